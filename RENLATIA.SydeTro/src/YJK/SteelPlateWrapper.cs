namespace RENLATIA.YJK
{
    /// <summary>
    /// YJK钢板构件
    /// </summary>
    class SteelPlateWrapper : ElementWrapper
    {
        /// <summary>
        /// Start-position record of this plate; it is kept private and only the shown code's
        /// constructor could fill it.
        /// </summary>
        private StartPosWrapper _Start;
        /// <summary>
        /// 构件大小
        /// </summary>
        public override int Size
        {
            // Returns the byte length set when the record was read, so the reader can step past it
            // to the next record.
            get {
                return mSize;
            }
        }
        /// <summary>
        /// 构件序号
        /// </summary>
        public int Num { get; }
        /// <summary>
        /// 构件Id
        /// </summary>
        public int Id { get; }
        /// <summary>
        /// 构件Id2
        /// </summary>
        public int Id2 { get; }
        /// <summary>
        /// 构件类别号
        /// </summary>
        public int TypeNum { get; }
        /// <summary>
        /// 构件名称
        /// </summary>
        public string Name { get; }
        /// <summary>
        /// 构件生产厂商
        /// </summary>
        public string 生产厂商 { get; }
        /// <summary>
        /// 构件强度
        /// </summary>
        public double 强度 { get; }
        /// <summary>
        /// 构件板宽
        /// </summary>
        public double 板宽 { get; }
        /// <summary>
        /// 构件板厚
        /// </summary>
        public double 板厚 { get; }
        /// <summary>
        /// 构件波高
        /// </summary>
        public double 波高 { get; }
        /// <summary>
        /// 构件波距1
        /// </summary>
        public double 波距1 { get; }
        /// <summary>
        /// 构件波距2
        /// </summary>
        public double 波距2 { get; }
        /// <summary>
        /// 构件波距3
        /// </summary>
        public double 波距3 { get; }
        /// <summary>
        /// 构件N13
        /// </summary>
        public double N13 { get; }
        /// <summary>
        /// 构件展开宽度
        /// </summary>
        public double 展开宽度 { get; }
        /// <summary>
        /// 构件净重
        /// </summary>
        public double 净重 { get; }
        /// <summary>
        /// 构件毛重
        /// </summary>
        public double 毛重 { get; }
        /// <summary>
        /// 构件全截面I
        /// </summary>
        public double 全截面I { get; }
        /// <summary>
        /// 构件全截面W
        /// </summary>
        public double 全截面W { get; }
        /// <summary>
        /// 构件有效I
        /// </summary>
        public double 有效I { get; }
        /// <summary>
        /// 构件有效W
        /// </summary>
        public double 有效W { get; }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data"></param>
        /// <param name="nStartPos"></param>
        /// <param name="version"></param>
        public SteelPlateWrapper(byte[] data, int nStartPos, YJKVersion version) { }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString() { return null; }
    }
}
