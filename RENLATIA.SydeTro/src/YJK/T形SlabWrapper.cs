namespace RENLATIA.YJK
{
    /// <summary>
    /// T形楼板数据
    /// </summary>
    class T形SlabWrapper : CoredSlabWrapper
    {
        /// <summary>
        /// 楼板厚度
        /// </summary>
        public int 楼板厚度 { get; set; }

        /// <summary>
        /// 板顶厚度
        /// </summary>
        public int 板顶厚度 { get; set; }

        /// <summary>
        /// 肋间宽度
        /// </summary>
        public int 肋间宽度 { get; set; }

        /// <summary>
        /// 肋间长度
        /// </summary>
        public int 肋间长度 { get; set; }

        /// <summary>
        /// 顺肋宽
        /// </summary>
        public int 顺肋宽 { get; set; }

        /// <summary>
        /// 横肋宽
        /// </summary>
        public int 横肋宽 { get; set; }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString() { return null; }
    }
}
