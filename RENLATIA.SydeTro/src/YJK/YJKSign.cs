using System.Collections.Generic;

namespace RENLATIA.YJK.Core
{
    /// <summary>
    /// The record layouts of each file version that the wrappers read by count.
    /// </summary>
    static class YJKSign
    {
        /// <summary>
        /// One entry a version: how many name blocks a cored slab section record holds.
        /// </summary>
        public static readonly List<DefineSignInfo> mDefineSignInfo = new List<DefineSignInfo>
        {
            new DefineSignInfo(YJKVersion.None),
            new DefineSignInfo(YJKVersion.YJK3try),
            new DefineSignInfo(YJKVersion.yjkpyV110),
            new DefineSignInfo(YJKVersion.Version_1_6_2),
            new DefineSignInfo(YJKVersion.Version_1_8_3),
            new DefineSignInfo(YJKVersion.YJK_V_4_1),
            new DefineSignInfo(YJKVersion.VERSION_570),
            new DefineSignInfo(YJKVersion.VERSION_630),
            new DefineSignInfo(YJKVersion.V1145),
            new DefineSignInfo(YJKVersion.V1900),
            new DefineSignInfo(YJKVersion.YJK1903),
            new DefineSignInfo(YJKVersion.YJK2021),
        };
    }

    /// <summary>
    /// The layout counts of one file version.
    /// </summary>
    class DefineSignInfo
    {
        public YJKVersion Version { get; }

        /// <summary>
        /// Name blocks of a cored slab's custom name: one.
        /// </summary>
        public int CoredSlabCustomNameCount { get; set; } = 1;

        /// <summary>
        /// Name blocks of a cored slab's section name: one.
        /// </summary>
        public int CoredSlabSectionNameCount { get; set; } = 1;

        public DefineSignInfo(YJKVersion version)
        {
            Version = version;
        }
    }
}
