using System;
using System.Xml.Serialization;
namespace RENLATIA.SydeTro.Rebar.Accurate
{
    /// <summary>
    /// 箍筋的精确模型
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(AHoopCircular))]
    [XmlInclude(typeof(AHoop4))]
    [XmlInclude(typeof(AHoopSingle))]
    [XmlInclude(typeof(AHoopRectangle))]
    public abstract class AHoop : AccurateBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        protected AHoop() { }

        /// <summary>
        /// 箍筋左端到全部箍筋起点的距离，单位:mm
        /// </summary>
        public double Start
        {
            get { return _start; }
            set { _start = value; }
        }

        /// <summary>
        /// 箍筋方向
        /// </summary>
        public Position Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }

        /// <summary>
        /// 箍筋弯钩长度，单位:mm
        /// </summary>
        public double HookLength
        {
            get { return _hookLength; }
            set { _hookLength = value; }
        }

        /// <summary>
        /// 箍筋条件
        /// </summary>
        public string Flag { get; set; }

        /// <summary>
        /// 箍筋的肢数
        /// </summary>
        public abstract int Legcount { get; }

        /// <summary>
        /// 箍筋左端到全部箍筋起点的距离，单位:mm
        /// </summary>
        private double _start = 0;
        /// <summary>
        /// 箍筋方向
        /// </summary>
        private Position _direction = Position.Normal;
        /// <summary>
        /// 箍筋弯钩长度，单位:mm
        /// </summary>
        private double _hookLength = 0;
    }
}
