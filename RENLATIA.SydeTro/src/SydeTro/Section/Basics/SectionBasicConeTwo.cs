/*
 * Names the two-step cone footing through its attribute and its SectionType override; it declares
 * no fields, so all of its dimensions are inherited from SectionLadderTwoBasic.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 二阶锥形独基
    /// </summary>
    [Serializable]
    [SectionType("二阶锥形独基")]
    public class SectionBasicConeTwo : SectionLadderTwoBasic
    {
        /// <summary>
        /// 类型
        /// </summary>
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.SectionBasicConeTwo;
            }
        }
    }
}
