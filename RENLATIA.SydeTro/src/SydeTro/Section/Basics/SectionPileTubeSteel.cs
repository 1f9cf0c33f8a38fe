/*
 * Steel tube pile that keeps SectionPileTube's diameter and wall thickness and only changes
 * SectionType to PileSteel.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 钢管桩
    /// </summary>
    [Serializable]
    [SectionType("钢管桩")]
    public class SectionPileTubeSteel:SectionPileTube
    {

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.PileSteel;
            }
        }
    }
}
