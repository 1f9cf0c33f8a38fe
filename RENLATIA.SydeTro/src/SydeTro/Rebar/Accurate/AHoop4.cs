/*
 * Hoop described by four 3D points P1–P4, four values D1–D4 and cap settings. It counts as a
 * single leg inside an AHoopSet, and ToString gives a type label followed by level and diameter.
 */
using System;
using RENLATIA.XcGeometry;
namespace RENLATIA.SydeTro.Rebar.Accurate
{
    /// <summary>
    /// 箍筋的四个点表达的箍筋的精确描述
    /// </summary>
    [Serializable]
    public sealed class AHoop4 : AHoop
    {
        /// <summary>
        /// 第1号点
        /// </summary>
        public GePoint3d P1 { get; set; }
        /// <summary>
        /// 第2号点
        /// </summary>
        public GePoint3d P2 { get; set; }
        /// <summary>
        /// 第3号点
        /// </summary>
        public GePoint3d P3 { get; set; }
        /// <summary>
        /// 第4号点
        /// </summary>
        public GePoint3d P4 { get; set; }

        public double D1 { get; set; }
        public double D2 { get; set; }
        public double D3 { get; set; }
        public double D4 { get; set; }

        /// <summary>
        /// 1、2、3、4(默认2)
        /// </summary>
        public int CapLocation 
        {
            // Defaults to 2, and the setter stores any int without checking that it lies in 1–4.
            get { return _capLocation; }
            set { _capLocation = value; } 
        }

        /// <summary>
        /// Ture:上弯折  False：弯折上下面布筋参与计算
        /// </summary>
        public bool CapShop
        {
            get { return _capShop; }
            set { _capShop = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public AHoop4() { }

        /// <summary>
        /// 箍筋的肢数
        /// </summary>
        public override int Legcount
        {
            // Always one leg, so AHoopSet.LegCount adds 1 for each such hoop.
            get { return 1; }
        }

        public override string ToString()
        {
            // Level's numeric value and Diameter are appended with no separator, so level 3 and
            // diameter 10 put "310" after the label.
            return "普通箍筋 " + ((int)this.Level) + this.Diameter;
        }

        private int _capLocation=2;
        private bool _capShop=false;
    }
}
