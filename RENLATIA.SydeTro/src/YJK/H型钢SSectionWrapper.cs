/*
 * Reuses SL形SectionWrapper and only sets the section type to ModelSection.H型钢S.
 */
namespace RENLATIA.YJK
{
    class H型钢SSectionWrapper : SL形SectionWrapper
    {
	    protected override SydeTro.Section.SectionBase SectionBase => SydeTro.SectionMaterial.SectionManager.ModelSection.H型钢S;
    }
}
