namespace RENLATIA.YJK
{
    /// <summary>
    /// 梁号信息: one 80-byte entry of the beam number table; the floor, the layer and the beam's
    /// ID are its first int32 fields.
    /// </summary>
    internal class BeamNumWrapper : RefElementWrapper
    {
        public override int Size => 80;

        /// <summary>
        /// 层表编号
        /// </summary>
        public int FloorNumber => GetInt32(0);

        /// <summary>
        /// 楼层号
        /// </summary>
        public int LayerNumber => GetInt32(4);

        /// <summary>
        /// 梁的ID
        /// </summary>
        public int ID => GetInt32(8);

        public BeamNumWrapper(byte[] data, int nStartPos, int nIndex) : base(data, nStartPos, nIndex)
        {
        }
    }
}
