namespace RENLATIA.YJK
{
    /// <summary>
    /// Builds the library sections of the shapes a model file names.
    /// </summary>
    static class SectionLib
    {
        /// <summary>
        /// An L section: leg height along the normal, flange width and thickness, web thickness
        /// (model units), kept under the given name and material.
        /// </summary>
        public static SectionType_Steel GetL形(string name, string material, double hatchWid, double height, double flangeWidth, double flangeThickness, double webThickness)
        {
            return new SectionType_Steel
            {
                KeyName = name,
                Name = name,
                Material = material,
                HatchWid = hatchWid,
                Hwidth = height,
                Dwidth = flangeWidth,
                Fwidth = flangeThickness,
                Bwidth = webThickness
            };
        }

        /// <summary>
        /// The L section of a version 160 file: the same sizes in the same order.
        /// </summary>
        public static SectionType_Steel GetL形_160(string name, string material, double hatchWid, double height, double flangeWidth, double flangeThickness, double webThickness)
        {
            return GetL形(name, material, hatchWid, height, flangeWidth, flangeThickness, webThickness);
        }
    }
}
