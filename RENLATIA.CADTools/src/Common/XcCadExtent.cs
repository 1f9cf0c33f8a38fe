/*
 * Holds the smallest and largest corner of a CAD entity's extent, each coordinate taken on its own
 * axis.
 */
using CADImport;

namespace RENLATIA.CADTools.Common
{
    /// <summary>
    /// CAD图元的范围框
    /// </summary>
    public class XcCadExtent
    {
        public DPoint MinPoint { get; set; }

        public DPoint MaxPoint { get; set; }
    }
}
