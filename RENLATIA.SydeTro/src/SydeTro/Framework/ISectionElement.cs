/*
 * Settable section and material, a read-only category, and a method to refresh the section name.
 */
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.Framework
{
    public interface ISectionElement
    {
        SectionBase Section { get; set; }
        MaterialBase Material { get; set; }
        Category Category { get; }

        void UpdateSectionName();
    }

    
}
