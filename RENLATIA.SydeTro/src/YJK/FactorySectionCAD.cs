using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    /// <summary>
    /// Builds the model section of a slab section record.
    /// </summary>
    static class FactorySectionCAD
    {
        /// <summary>
        /// The slab section of the given kind (0x0002 空心板, 0x002C 实心矩形板) with the record's
        /// width, length and thickness, each divided by nScale (the record's units per model unit).
        /// </summary>
        public static SectionBase CreateSectionCAD(int nSectionType, int nWidth, int nLong, int nThickness, int nScale)
        {
            return new SectionSlab
            {
                RWidth = (double)nWidth / nScale,
                RHeight = (double)nLong / nScale,
                Thickness = (double)nThickness / nScale
            };
        }
    }
}
