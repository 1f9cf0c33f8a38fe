using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 一阶等腰三桩承台
    /// </summary>
    [Serializable]
    [SectionType("一阶等腰三桩承台")]
    public class SectionCapIsoscelesTriangle : SectionBase
    {
        /// <summary>
        /// Only the section type is overridden in this class.
        /// </summary>
        public override XcSectionType SectionType => XcSectionType.IsoscelesTriangleCap;
    }
}
