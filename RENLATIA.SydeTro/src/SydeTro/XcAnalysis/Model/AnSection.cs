/*
 * Wraps a SectionBase as a numbered AnObject; the implicit conversions let an AnSection and a
 * SectionBase stand in for each other.
 */
using RENLATIA.SydeTro.BLL;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.XcAnalysis.Model
{
    public class AnSection : AnObject
    {
        public SectionBase Section { get; set; }

        public AnSection()
        {

        }

        public AnSection(SectionBase sect)
        {
            Section = sect;
        }

        /// <summary>
        /// A null AnSection throws NullReferenceException here.
        /// </summary>
        public static implicit operator SectionBase(AnSection section)
        {
            return section.Section;
        }

        public static implicit operator AnSection(SectionBase section)
        {
            return new AnSection(section);
        }
    }
}
