/*
 * Describes two lipped channels placed back to back with a spacing. The SectionBase overrides give
 * the overall size, the section-type tag and the spec string from five public dimensions. Height
 * comes straight from Hheight, while the width is built from the flange width, the two web
 * thicknesses and the gap.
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
    /// 卷边槽钢背对背组合
    /// </summary>
    [Serializable]
    [SectionType("卷边槽钢背对背组合")]
    public class SectionLippedChannelBackGroup : SectionBase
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
                // One flange width plus both webs and the gap: Wwidth 60, MidWidth 3 and Distance
                // 10 give 76.
                return Wwidth + 2 * MidWidth + Distance;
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
            get { return XcSectionType.SectionLippedChannelBackGroup; }
        }

        public override string Specification
        {
            // The spacing comes first, then the width, height, web thickness and lip: Distance 10,
            // Wwidth 60, Hheight 200, MidWidth 3 and Fwidth 20 give "10C60*200*3*20".
            get { return string.Format("{0}C{1}*{2}*{3}*{4}", Distance, Wwidth, Hheight, MidWidth, Fwidth); }
        }
        #endregion

    }
}
