/*
 * Keeps the SL形SectionWrapper section shape; the SectionBase override simply forwards to base.
 */
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    class T型钢SSectionWrapper : SL形SectionWrapper
    {
        protected override SectionBase SectionBase
        {
            get
            {
                return base.SectionBase;
            }
        }
    }
}
