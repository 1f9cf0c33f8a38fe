/*
 * Describes two lipped channels placed face to face with a spacing. The overall size, section-type
 * tag and spec string are supplied through SectionBase overrides. Apart from the width rule and
 * the type tag, the members match the back-to-back group, including the spec format.
 */
using System;
using Autodesk.Revit.DB;
using RENLATIA.SydeTro.Section;
using Autodesk.Revit.UI;
using RENLATIA;
using RENLATIA.XcGeometry;
namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 卷边槽钢面对面组合
    /// </summary>
    [Serializable]
    [SectionType("卷边槽钢面对面组合")]
    public class SectionLippedChannelFaceGroup : SectionBase
    {

        /// <summary>
        /// 宽
        /// </summary>
        [SectionProperty("宽")]
        public double Wwidth { get; set; }

        /// <summary>
        /// 腹板厚度
        /// </summary>
        [SectionProperty("腹板厚度")]
        public double MidWidth { get; set; }
        /// <summary>
        /// 总体高度
        /// </summary>
        [SectionProperty("总体高度", "Height", "H")]
        public double Hheight { get; set; }
        /// <summary>
        /// 间距
        /// </summary>
        [SectionProperty("间距")]
        public double Distance { get; set; }
        /// <summary>
        /// 卷边长
        /// </summary>
        [SectionProperty("卷边长")]
        public double Fwidth { get; set; }
        private double _MidWidth;
        private double _Hheight;
        private double _Distance;
        private double _R;
        private double _Fwidth;

        #region SectionBase虚拟属性
        public override double Width
        {
            get
            {
                // Both flange widths plus the gap, with no web term: Wwidth 60 and Distance 10
                // give 130.
                return 2 * Wwidth + Distance;
            }
            
        }

        public override double Height
        {
            get
            {
                return Hheight;
            }
        }

        public override XcSectionType SectionType
        {
            get { return XcSectionType.SectionLippedChannelFaceGroup; }
        }

        public override string Specification
        {
            // The layout matches the back-to-back group, so two groups with equal dimensions yield
            // the same string, e.g. "10C60*200*3*20". Only SectionType tells them apart.
            get { return string.Format("{0}C{1}*{2}*{3}*{4}", Distance, Wwidth, Hheight, MidWidth, Fwidth); }
        }
        #endregion

    }
}
