/*
 * Cassion section variant whose only own member is its type code; every dimension and size comes
 * from SectionCassionBase.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    [SectionType("井字型钢")]
    [Serializable]
    public class SectionCassionSteelHash : SectionCassionBase
    {
        public override XcSectionType SectionType
        {
            get { return XcSectionType.CassionSteelHash; }
        }
    }
}
