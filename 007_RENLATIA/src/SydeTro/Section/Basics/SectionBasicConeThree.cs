using System;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Help;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 三阶锥形独基
    /// </summary>
    [Serializable]
    [SectionType("三阶锥形独基")]
    public class SectionBasicConeThree : SectionBasicLadderThree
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
