using System;
using RENLATIA.SydeTro.Rebar.Accurate;

namespace RENLATIA.SydeTro.Rebar.R3D
{
    /// <summary>
    /// 钢筋组：名称、级别、直径和长度都相同的一组钢筋
    /// </summary>
    [Serializable]
    public class RRebarGroup
    {
        /// <summary>
        /// Weight of steel per metre of a 1 mm bar, in kg: 7850 kg/m³ × π/4 × 1 mm².
        /// </summary>
        private const double KG_PER_M_PER_MM2 = 0.00617;

        public RRebarGroup() { }

        public RRebarGroup(string name, AccurateBase aRebar, string lengthD, string lengthF, double length, RImage image, bool isStar)
        {
            Name = name;
            Level = aRebar.Level;
            Diameter = aRebar.Diameter;
            LengthD = lengthD;
            LengthF = lengthF;
            Length = length;
            Image = image;
            IsStar = isStar;
        }

        /// <summary>
        /// 序号，钢筋组按它排列
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 钢筋级别
        /// </summary>
        public Level Level { get; set; }

        /// <summary>
        /// 直径，单位：mm
        /// </summary>
        public int Diameter { get; set; }

        /// <summary>
        /// 长度描述
        /// </summary>
        public string LengthD { get; set; }

        /// <summary>
        /// 长度公式
        /// </summary>
        public string LengthF { get; set; }

        /// <summary>
        /// 单根长度，单位：mm
        /// </summary>
        public double Length { get; set; }

        /// <summary>
        /// 根数
        /// </summary>
        public int Count { get; set; } = 1;

        /// <summary>
        /// 钢筋形状图
        /// </summary>
        public RImage Image { get; set; }

        /// <summary>
        /// 特殊钢筋
        /// </summary>
        public bool IsStar { get; set; }

        /// <summary>
        /// 总重，单位：kg
        /// </summary>
        public double WeightT
        {
            get { return Count * Length / 1000 * KG_PER_M_PER_MM2 * Diameter * Diameter; }
        }

        /// <summary>
        /// 配筋相同：名称、级别、直径、长度和根数都相同
        /// </summary>
        public bool IsIdentical(RRebarGroup group)
        {
            return group != null
                && Name == group.Name
                && Level == group.Level
                && Diameter == group.Diameter
                && LengthD == group.LengthD
                && LengthF == group.LengthF
                && Length == group.Length
                && Count == group.Count
                && IsStar == group.IsStar;
        }
    }
}
