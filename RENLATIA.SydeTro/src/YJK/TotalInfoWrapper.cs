namespace RENLATIA.YJK
{
    /// <summary>
    /// YJK总层数信息
    /// </summary>
    class TotalInfoWrapper : ElementWrapper
    {
        /// <summary>
        /// 位置
        /// </summary>
        public StartPosWrapper _Start { get; set; }

        /// <summary>
        /// 参数
        /// </summary>
        public ParametersWrapper _Parameter { get; set; }

        /// <summary>
        /// 大小
        /// </summary>
        public override int Size
        {
            // Returns the byte length of the record, used by the caller to locate the next record.
            get
            {
                return mSize;
            }
        }

        /// <summary>
        /// 序号
        /// </summary>
        public int Num { get; set; }

        /// <summary>
        /// 网格号
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 参数
        /// </summary>
        public int 参数 { get; set; }

        /// <summary>
        /// LastId
        /// </summary>
        public int LastId { get; set; }

        /// <summary>
        /// 标准层数
        /// </summary>
        public int StdLayerNum { get; set; }

        /// <summary>
        /// 吊车折减系数2
        /// </summary>
        public double 吊车折减系数2 { get; set; }

        /// <summary>
        /// 吊车折减系数4
        /// </summary>
        public double 吊车折减系数4 { get; set; }

        /// <summary>
        /// 标准层数2
        /// </summary>
        public int StdLayerNum2 { get; set; }

        /// <summary>
        /// 其他值
        /// </summary>
        public int U1 { get; set; }

        /// <summary>
        /// 其他值
        /// </summary>
        public int U2 { get; set; }

        /// <summary>
        /// 其他值
        /// </summary>
        public int U3 { get; set; }

        /// <summary>
        /// 其他值
        /// </summary>
        public int U4 { get; set; }
        /// <summary>
        /// 其他值
        /// </summary>
        public int U5 { get; set; }
        /// <summary>
        /// 其他值
        /// </summary>
        public double U6 { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data"></param>
        /// <param name="nStartPos"></param>
        /// <param name="version"></param>
        public TotalInfoWrapper(byte[] data, int nStartPos, YJKVersion version) { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="start"></param>
        /// <param name="parameter"></param>
        /// <param name="version"></param>
        public TotalInfoWrapper(StartPosWrapper start, ParametersWrapper parameter, YJKVersion version) { }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString() { return null; }
    }
}
