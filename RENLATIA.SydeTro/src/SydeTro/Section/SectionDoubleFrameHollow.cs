/*
 * Box-steel section that adds a free-text ProSize prefix and its own section type to
 * SectionDoubleFrame.
 */
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [SectionType("箱形劲空心")]
    public class SectionDoubleFrameHollow : SectionDoubleFrame
    {
        /// <summary>
        /// 规格前缀
        /// </summary>
        public string ProSize { get; set; }

        public override XcSectionType SectionType
        {
            get { return XcSectionType.DoubleFrameHollow; }
        }

        public override string Specification
        {
            // LRThickness is printed twice; a null ProSize formats as empty text, leaving a
            // leading *.
            get { return string.Format("{6}*HH{0}*{1}*{2}*{2}*{3}*{4}*{5}", Twidth, Uwidth, LRThickness, DUThickness, H, B, ProSize); }
        }
    }
}
