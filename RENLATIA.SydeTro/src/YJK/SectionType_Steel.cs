using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    /// <summary>
    /// A steel section of the section library, found by its key name.
    /// </summary>
    class SectionType_Steel : SectionL
    {
        /// <summary>
        /// The name the section is kept under in the library.
        /// </summary>
        public string KeyName { get; set; }

        /// <summary>
        /// The section class the library keeps it as (1028: a section read from a model file).
        /// </summary>
        public int SectClassID { get; set; }

        /// <summary>
        /// The id of the section record it was read from.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 填充宽度: the width of the section's hatch band.
        /// </summary>
        public double HatchWid { get; set; }

        public SectionType_Steel Clone()
        {
            return (SectionType_Steel)MemberwiseClone();
        }
    }
}
