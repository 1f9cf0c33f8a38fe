using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// One row of lap settings for a bar group and diameter range. Each member type's rule is kept
    /// as text, and the two stock lengths are numbers.
    /// </summary>
    public class XcLapSetting
    {
        /// <summary>
        /// 组
        /// </summary>
        [DisplayName("组")]
        public string Group { get; set; }
        /// <summary>
        /// 直径范围
        /// </summary>
        [DisplayName("直径范围")]
        public string Diameter { get; set; }
        /// <summary>
        /// 基础
        /// </summary>
        [DisplayName("基础")]
        public string Base { get; set; }
        /// <summary>
        /// 框架梁
        /// </summary>
        [DisplayName("框架梁")]
        public string FramBeam { get; set; }
        /// <summary>
        /// 非框架梁
        /// </summary>
        [DisplayName("非框架梁")]
        public string NoFramBeam { get; set; }
        /// <summary>
        /// 柱
        /// </summary>
        [DisplayName("柱")]
        public string Column { get; set; }
        /// <summary>
        /// 板
        /// </summary>
        [DisplayName("板")]
        public string Slab { get; set; }
        /// <summary>
        /// 墙水平筋
        /// </summary>
        [DisplayName("墙水平筋")]
        public string HorWallBar { get; set; }
        /// <summary>
        /// 墙垂直筋
        /// </summary>
        [DisplayName("墙垂直筋")]
        public string VerWallBar { get; set; }
        /// <summary>
        /// 其他
        /// </summary>
        [DisplayName("其他")]
        public string Other { get; set; }
        /// <summary>
        /// 墙柱垂直定尺
        /// </summary>
        [DisplayName("墙柱垂直定尺")]
        public double WallColumnVerSizing { get; set; }
        /// <summary>
        /// 其余钢筋定尺
        /// </summary>
        [DisplayName("其余钢筋定尺")]
        public double OtherBarSizing { get; set; }

        /// <summary>
        /// A plain backing field with no change notification; nothing in this class ever sets it.
        /// </summary>
        private bool valueIsChanged;
        /// <summary>
        /// Callers must set and clear this flag themselves, because changing the other properties
        /// does not touch it.
        /// </summary>
        public bool ValueIsChanged
        {
            get
            {
                return valueIsChanged;
            }
            set
            {
                valueIsChanged = value;
            }
        }

        /// <summary>
        /// A copy of the row's values, which the lap window's grid edits.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// The colour of the border that marks the row as computed from sample data (none when
        /// null), and that sample row.
        /// </summary>
        public string BorderBrush { get; set; }

        public XcLapAnalysis SourceRow { get; set; }

        /// <summary>
        /// Takes away the row's marking border.
        /// </summary>
        public void ResetBorderBrush()
        {
            this.BorderBrush = null;
        }
    }
}
