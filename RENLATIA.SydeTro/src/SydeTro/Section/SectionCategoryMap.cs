/*
 * Binds a named category to the sections assigned to it and to a list of material maps, and
 * answers material lookups over that list in both directions. The lookups and ToString read the
 * backing collections directly, so SectionFamilyMaps and MaterialMaps must be assigned first, or
 * the foreach and Count calls throw on null.
 */
using System.Text;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Section.Factory;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.Section
{
    public class SectionCategoryMap : NameMap
    {
        public Category Category { get; set; }

        public bool IsSectionValid { get; set; }


        private ControledObservableCollection<SectionData> _SectionFamilyMaps;

        private ControledObservableCollection<MaterialMap> _MaterialMaps;

        public ControledObservableCollection<SectionData> SectionFamilyMaps
        {
            get { return _SectionFamilyMaps; }
            set
            {
                _SectionFamilyMaps = value;
            }
        }

        public ControledObservableCollection<MaterialMap> MaterialMaps
        {
            get { return _MaterialMaps; }
            set
            {
                _MaterialMaps = value;
            }
        }

        public string GetMaterial(MaterialType type)
        {
            // Returns the ActualMaterial of the first map with this type, so later duplicates are
            // ignored, and null means no map matched.
            foreach (MaterialMap item in _MaterialMaps)
            {
                if (item.MaterialType == type)
                {
                    return item.ActualMaterial;
                }
            }

            return null;
        }

        public MaterialType GetMaterial(string strDesc)
        {
            foreach (MaterialMap item in _MaterialMaps)
            {
                if (item.Desc == strDesc)
                {
                    return item.MaterialType;
                }
            }

            // Matching on Desc is exact and case-sensitive, and an unmatched description falls
            // back to Steel.
            return MaterialType.Steel;
        }


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Name + "     assigned section:  ");
            if (_SectionFamilyMaps.Count <= 0)
            {
                sb.Append("None   ");
            }
            else
            {
                foreach (var section in _SectionFamilyMaps)
                {
                    sb.Append(section + "  ;  ");
                }
            }

            return sb.ToString();
        }
    }
}
