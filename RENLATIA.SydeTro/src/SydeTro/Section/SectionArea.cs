/*
 * Plate-like section defined by a thickness, with a floor-band thickness beside it. It reports a
 * fixed width, formats its specification from the thickness and tests its family name to tell
 * holes apart.
 */
using System;
using System.Linq;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 面截面
    /// </summary>
    [Serializable]
    [SectionType("面截面")]
    public class SectionArea : SectionBase
    {
        private double _thickness;

        private double _bendThick;

        /// <summary>
        /// 厚度
        /// </summary>
        [SectionPropertyAttribute(1, "厚度")]
        public double Thickness
        {
            get { return this._thickness; }
            set { this._thickness = value; }
        }

        /// <summary>
        /// 楼板带厚度
        /// <remarks>
        /// 当量尺寸计算时，如果楼板带不存在，
        /// 当前值需赋值为CntWidth</remarks>
        /// </summary>
        public double BendThick
        {
            get { return this._bendThick; }
            set { this._bendThick = value; }
        }

        /// <summary>
        /// 类型
        /// </summary>
        public override XcSectionType SectionType
        {
            get { return XcSectionType.SectionArea; }
        }

        /// <summary>
        /// 规格
        /// <remarks>尺寸以cm为单位</remarks>
        /// </summary>
        public override string Specification
        {
            // Thickness is rounded to a whole number, so 160 gives 板:160.
            get { return string.Format("板:{0:0}", this.Thickness); }
        }

        /// <summary>
        /// 默认宽度
        /// <remarks>建族时用于给棒体赋值</remarks>
        /// </summary>
        public override double Width
        {
            // Width is always 400, whatever the thickness.
            get { return 400.0; }
        }

        /// <summary>
        /// 是否是洞
        /// </summary>
        /// <returns>判断结果</returns>
        /// <summary>
        /// 族名称
        /// </summary>
        public string Family { get; set; }

        /// <summary>
        /// Family is not set by the constructor, so it must be assigned before this call; any
        /// family name containing 洞 counts as a hole.
        /// </summary>
        public bool IsHole()
        {
            return this.Family.Contains("洞");
        }

        /// <summary>
        /// New sections start 160 thick with no floor-band thickness.
        /// </summary>
        public SectionArea()
        {
            this.Thickness = 160.0;
            this.BendThick = 0.0;
        }
    }
}
