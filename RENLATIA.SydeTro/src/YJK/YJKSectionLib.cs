using System.Collections.Generic;

namespace RENLATIA.YJK
{
    /// <summary>
    /// The sections built while a model file is read, so that a section name builds its shape once.
    /// </summary>
    class YJKSectionLib
    {
        public static YJKSectionLib Instance { get; } = new YJKSectionLib();

        public List<SectionType_Steel> SectionList { get; } = new List<SectionType_Steel>();
    }
}
