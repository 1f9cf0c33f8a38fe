/*
 * Canopy floor slab section that turns CalculateWH on and prints its thickness without rounding.
 */
using System;
using RENLATIA.SydeTro.Material;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [Serializable]
    [SectionType("雨棚板")]
    public class SectionAreaCanpyFloor : SectionAbstractFloor
    {
        public override XcSectionType SectionType
        {
            get { return XcSectionType.SectionAreaCanpyFloor; }
        }

        public override string Specification
        {
            // Unlike SectionArea this uses no format, so 120.5 prints as 板:120.5.
            get { return string.Format("板:{0}", this.Thickness); }
        }

        public SectionAreaCanpyFloor()
        {
            this.CalculateWH = true;
        }
    }
}
