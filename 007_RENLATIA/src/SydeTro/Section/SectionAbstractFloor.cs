using RENLATIA.SydeTro.Material;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Rebar.SpecialComponent;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// Marks this type and the types derived from it as floors.
    /// </summary>
    [CategoryAt(new Category[]
    {
        Category.Floor
    })]
    public class SectionAbstractFloor : SectionArea
    {
        public SectionAbstractFloor()
        {
        }
    }
}
