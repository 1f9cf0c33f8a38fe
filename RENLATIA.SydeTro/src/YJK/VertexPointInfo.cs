namespace RENLATIA.YJK
{
    /// <summary>
    /// The vertex list of a floor slab record.
    /// </summary>
    class VertexPointInfo
    {
        public int PointCount;
    }
}
