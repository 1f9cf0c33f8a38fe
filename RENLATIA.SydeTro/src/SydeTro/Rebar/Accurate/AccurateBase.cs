/*
 * Holds the data shared by every accurate rebar model: a Guid identity, the schedule index, the
 * segment id, the steel level, the diameter in mm and a description. The XmlInclude attributes let
 * XmlSerializer write and read the listed derived types through a base-typed reference. Grade is
 * XmlIgnore, so XML stores the level only once, through Level.
 */
using System;
using System.ComponentModel;
using RENLATIA.SydeTro.Rebar.Outline;
using System.Xml.Serialization;
namespace RENLATIA.SydeTro.Rebar.Accurate
{
    /// <summary>
    /// 精确模型的抽象类。提供了基本的名称、级别、直径和描述。
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(AStretchHalfEllipse))]
    [XmlInclude(typeof(APartStraight))]
    [XmlInclude(typeof(APartAnchor))]
    [XmlInclude(typeof(AHoopCircular))]
    [XmlInclude(typeof(APartLap))]
    [XmlInclude(typeof(ALongitudinal))]
    [XmlInclude(typeof(AHoopSingleFlex))]
    [XmlInclude(typeof(AStretchModelS))]
    [XmlInclude(typeof(AHoopSingle))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [XmlInclude(typeof(AHoopRectangle))]
    [XmlInclude(typeof(ASleeve))]
    [XmlInclude(typeof(AHoopSet))]
    public abstract class AccurateBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public AccurateBase() { }

        /// <summary>
        /// 钢筋的唯一标识,主要用于拉参数式钢筋与钢筋之间的关系联系
        /// </summary>
        public Guid UID { get; set; }

        /// <summary>
        /// 钢筋序号
        /// 用于明细表中统计时计算数量
        /// 参与统计的构件可以不对序号要求唯一，但需要保持一致
        /// 而明细表中统计的所有数据，序号应确保唯一
        /// 主要用于计算钢筋的数量
        /// 当标记值一至且级别和直径也一至，明细表统计的钢筋数量会汇总，而不会作为不同的两类钢筋列出。
        /// 如：
        /// 暗梁区的:序号:暗梁图元序号,编号:AL1_1(作为第一列),AL1_2(作为第二列)
        /// 暗柱区的:序号:柱图元序号,编号:AZ1_1(作为第一列),AZ1_2(作为第二列)
        /// </summary>
        public string SIndex { get; set; }

        /// <summary>
        /// 图元ID
        /// </summary>
        public string SegmentID { get; set; }

        /// <summary>
        /// 钢筋级别
        /// </summary>
        public virtual Level Level { get; set; }

        /// <summary>
        /// 钢筋强度等级，即钢筋级别
        /// </summary>
        [XmlIgnore]
        public Level Grade
        {
            // Grade reads through the virtual Level, so a derived class that overrides Level also
            // changes what Grade returns.
            get { return Level; }
            // Writing Grade also goes through any Level override, so both names always hold the
            // same value.
            set { Level = value; }
        }

        /// <summary>
        /// 钢筋直径，单位：mm
        /// </summary>
        public virtual int Diameter { get; set; }

        /// <summary>
        /// 钢筋描述
        /// </summary>
        public string Description { get; set; }
    }
}
