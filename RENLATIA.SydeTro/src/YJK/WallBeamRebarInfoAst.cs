namespace RENLATIA.YJK
{
    /// <summary>
    /// Top, bottom and shear reinforcement results for one wall beam.
    /// </summary>
    class WallBeamRebarInfoAst
    {
        public double TopM { get; set; }

        /// <summary>
        /// 非9999为一般配筋
        /// </summary>
        public int TopLoadCase { get; set; }

        /// <summary>
        /// 规范
        /// </summary>
        public double TopAst { get; set; }

        /// <summary>
        /// 配筋
        /// </summary>
        public double TopSteel { get; set; }

        public double BottomM { get; set; }

        /// <summary>
        /// 非9999为一般配筋
        /// </summary>
        public int BottomLoadCase { get; set; }

        /// <summary>
        /// 规范
        /// </summary>
        public double BottomAst { get; set; }

        /// <summary>
        /// 配筋
        /// </summary>
        public double BottomSteel { get; set; }

        public double V { get; set; }
        /// <summary>
        /// 包含地震工况，规范同上
        /// </summary>
        public int VLoadCase { get; set; }
        //area of stirrup
        public double Asv { get; set; }
        public double Rsv { get; set; }
    }
}
