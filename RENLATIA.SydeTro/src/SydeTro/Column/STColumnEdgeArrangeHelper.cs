using RENLATIA.SydeTro.Wall;

namespace RENLATIA.SydeTro.Column
{
    /// <summary>
    /// Arrangement of the edges of a wall column.
    /// </summary>
    public static class STColumnEdgeArrangeHelper
    {
        /// <summary>
        /// The Lc of each edge, in edge order, carried over to the column's new place: a read-only
        /// Lc stays as it is; any other is kept no shorter than its edge.
        /// </summary>
        public static double[] TransferLcValue(STWallColumn column)
        {
            var lcs = new double[column.EdgeCount];
            for (int i = 0; i < lcs.Length; i++)
            {
                var edge = column.SectionEdges[i];
                lcs[i] = edge.IsLcReadOnly ? edge.Lc : System.Math.Max(edge.Lc, edge.Length);
            }
            return lcs;
        }
    }
}
