using RENLATIA.XcGeometry;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Concurrent;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 带台身形状的超类：包含有 CapHeight 属性
    /// </summary>
    [CategoryAt(Category.Base)]
    public abstract class CapSectionShape : SectionBase
    {
        /// <summary>
        /// 取设置台应身高度 单位 cm
        /// </summary>
        private double _CapHeight;

        /// <summary>
        /// 台身高
        /// </summary>
        [SectionProperty(1, "高")]
        public double CapHeight
        {
            get { return _CapHeight; }
            set { _CapHeight = value; }
        }
    }
}
