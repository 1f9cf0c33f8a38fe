namespace RENLATIA.YJK
{
    /// <summary>
    /// A fixed-layout wall record in the binary project file. The numbers in the property summaries
    /// are byte offsets inside the record. Each double takes 8 bytes and each int takes 4.
    /// </summary>
    class WallWrapper : ElementWrapper
    {
        public override int Size { get; }
        /// <summary>
        /// 07，暂未知
        /// </summary>
        public int Num2 { get; }

        /// <summary>
        /// 08，暂未知
        /// </summary>
        public int Unknow1 { get; }

        /// <summary>
        /// 09，暂未知
        /// </summary>
        public int Unknow2 { get; }
        /// <summary>
        /// 10，暂未知
        /// </summary>
        public int Unknow3 { get; }
        /// <summary>
        /// 11，暂未知
        /// </summary>
        public int Unknow4 { get; }
        /// <summary>
        /// 12，墙碟坐标X
        /// </summary>
        public double Node_X { get; }
        /// <summary>
        /// 20，墙碟坐标Y
        /// </summary>
        public double Node_Y { get; }

        /// <summary>
        /// 28，暂未知
        /// </summary>
        public double Unknow5 { get; }

        /// <summary>
        /// 36，暂未知
        /// </summary>
        public double 底标高 { get; }

        /// <summary>
        /// 44，暂未知
        /// </summary>
        public double Unknow6 { get; }

        /// <summary>
        /// 52，暂未知
        /// </summary>
        public double Unknow7 { get; }

        /// <summary>
        /// 60，暂未知
        /// </summary>
        public double Unknow8 { get; }

        /// <summary>
        /// 68，暂未知
        /// </summary>
        public double Unknow9 { get; }

        /// <summary>
        /// 76，暂未知
        /// </summary>
        public double Unknow10 { get; }

        /// <summary>
        /// 84，暂未知
        /// </summary>
        public double Unknow11 { get; }
        /// <summary>
        /// 92 暂未知
        /// </summary>
        public int Unknow12 { get; }

        /// <summary>
        /// 96 暂未知
        /// </summary>
        public double Unknow13 { get; }

        /// <summary>
        /// 104 暂未知
        /// </summary>
        public double Unknow14 { get; }
        /// <summary>
        /// 112 暂未知
        /// </summary>
        public int Unknow15 { get; }

        /// <summary>
        /// Reads the record from data starting at nStartPos. The version is passed in because the
        /// record layout may depend on it. A record with offsets up to 112 plus an int needs at
        /// least 116 bytes from nStartPos.
        /// </summary>
        public WallWrapper(byte[] data, int nStartPos, YJKVersion version)
        {

        }

        /// <summary>
        /// Used only as a text form of the record, for example when inspecting it while debugging.
        /// </summary>
        public override string ToString()
        {
            return "";
        }

    }
}
