using System.Collections.Generic;
using System.Linq;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// The section of a pier cap definition: its parts as read, written back in the same order.
    /// </summary>
    internal class PierSection : SectionBase, IZip
    {
        public List<IZip> Parts { get; }

        public override XcSectionType SectionType => XcSectionType.RectCap;

        public PierSection(List<IZip> parts)
        {
            Parts = parts;
        }

        public byte[] ToArray()
        {
            return Parts.Where(p => p != null).SelectMany(p => p.ToArray()).ToArray();
        }
    }
}
