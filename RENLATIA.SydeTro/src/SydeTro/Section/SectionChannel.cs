/*
 * Exposes the inherited channel geometry as a registered section type, changing only the reported
 * type.
 */
using System;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [SectionType("槽形",11)]
    [Serializable]
    public class SectionChannel : SectionChannelBase
    {
        /// <summary>
        /// Replaces the base's Concrete type, while the base's dimensions, label, border and area
        /// stay unchanged.
        /// </summary>
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.Channel;
            }
        }
    }
}
