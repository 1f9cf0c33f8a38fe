/*
 * Standard books numbered 1 to 5, each carrying its display text in a DescriptionAttribute from
 * System.ComponentModel.
 */
using System.ComponentModel;

namespace RENLATIA.XcFramework.Standard
{
    public enum StandardBook
    {
        /// <summary>
        /// 混规
        /// </summary>
        [Description("《混规》（GB50010-2010）")]
        ConcreStruct=1,
        /// <summary>
        /// 高规
        /// </summary>
        [Description("《高规》（JGJ3-2010）")]
        HighBuild=2,
        /// <summary>
        /// 抗规
        /// </summary>
        [Description("《抗规》（GB50011-2010）")]
        EarthQuakeBuild=3,
        /// <summary>
        /// G101 and Basic have no summary, so their Description text is their only label.
        /// </summary>
        [Description("G101图集")]
        G101=4,
        [Description("常规")]
        Basic=5,
    }
}
