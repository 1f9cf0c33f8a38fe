/*
 * Names the one-step cone footing through its SectionType attribute and override; it declares no
 * fields, so every dimension it has is inherited from SectionLadderBasic.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 一阶锥形独基   
    /// </summary>
    [Serializable]
    [SectionType("一阶锥形独基")]
    public class SectionBasicCone : SectionLadderBasic
    {
        /// <summary>
        /// 类型
        /// </summary>
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.SectionBasicCone;
            }
        }
    }
}
