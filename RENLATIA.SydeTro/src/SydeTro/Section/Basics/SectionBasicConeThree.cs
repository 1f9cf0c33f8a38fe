/*
 * Names the three-step cone footing through its attribute and its SectionType override; it
 * declares no fields, so all of its dimensions are inherited from SectionLadderThreeBasic.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 三阶锥形独基
    /// </summary>
    [Serializable]
    [SectionType("三阶锥形独基")]
    public class SectionBasicConeThree : SectionLadderThreeBasic
    {
        /// <summary>
        /// 类型
        /// </summary>
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.SectionBasicConeThree;
            }
        }
    }
}
