using System.Xml.Serialization;

using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Rebar;

using RENLATIA.SydeTro.Column.Round;
using RENLATIA.SydeTro.Column.Rect;
using RENLATIA.SydeTro.Specialized;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Rebar.Outline;
using System.ComponentModel;

namespace RENLATIA.SydeTro.Column
{
    /// <summary>
    /// 柱配筋输入，集中部分私有变量属性
    /// </summary>
    public abstract class ColumnRInput : BaseInput
    {
        /// <summary>
        /// Every hoop area starts at zero, so an input that has not been filled in contributes no
        /// hoop steel.
        /// </summary>
        protected ColumnRInput()
        {
            _asvx = 0;
            _asvy = 0;
            _asv0x = 0;
            _asv0y = 0;

            _asvj = 0;
        }

        /// <summary>
        /// The hoop area is kept separately for the X and Y directions, and HoopAsv reads X only.
        /// </summary>
        protected double _asvx, _asvy;
        [XmlIgnore]
        public double HoopAsv { get { return _asvx; } set { _asvx = _asvy = value; } }
        public double AsvX { get { return _asvx; } set { _asvx = value; } }
        public double AsvY { get { return _asvy; } set { _asvy = value; } }

        protected double _asv0x, _asv0y;
        /// <summary>
        /// HoopAsv0 is not serialized, because Asv0X and Asv0Y already hold the same data and a
        /// second copy would collide on load.
        /// </summary>
        [XmlIgnore]
        public double HoopAsv0 { get { return _asv0x; } set { _asv0x = _asv0y = value; } }
        public double Asv0X { get { return _asv0x; } set { _asv0x = value; } }
        public double Asv0Y { get { return _asv0y; } set { _asv0y = value; } }

        protected double _asvj;
        /// <summary>
        /// 拉结筋面积
        /// </summary>
        public double HoopAsvj { get { return _asvj; } set { _asvj = value; } }

        /// <summary>
        /// 构件类别: 0 为柱, 1 为梁(BarCategoryType)
        /// </summary>
        public int BarCategory { get; set; }
        /// <summary>
        /// 截面类别: 0 为矩形, 1 为圆形(CrossSectionSort)
        /// </summary>
        public int CrossSectionType { get; set; }
        /// <summary>
        /// 箍筋加密区长度
        /// </summary>
        public double Hc { get; set; }
        /// <summary>
        /// 箍筋直径
        /// </summary>
        public double Hd { get; set; }
        /// <summary>
        /// 箍筋间距
        /// </summary>
        public double Hs { get; set; }
        /// <summary>
        /// 体积配箍率
        /// </summary>
        public double Hoop { get; set; }
        /// <summary>
        /// 纵筋面积
        /// </summary>
        public double LongArea { get; set; }
        /// <summary>
        /// 截面面积,纵筋配筋率的分母
        /// </summary>
        public double AreaRegion { get; set; }
        /// <summary>
        /// 箍筋核心区面积,体积配箍率的分母
        /// </summary>
        public double AreaWV { get; set; }
        /// <summary>
        /// 混凝土轴心抗压强度设计值(MPa)
        /// </summary>
        public double FcMPa { get; set; }
        /// <summary>
        /// 截面宽度与有效高度,配筋标识键的组成部分
        /// </summary>
        public double AreaM { get; set; }
        public double H0M { get; set; }

        /// <summary>
        /// Clears the record of which values changed since the input was last taken over.
        /// </summary>
        public void ClearChanged()
        {
            _changed.Clear();
        }
        [System.NonSerialized]
        private readonly System.Collections.Generic.HashSet<string> _changed = new System.Collections.Generic.HashSet<string>();
        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            _changed.Add(propertyName);
        }

        /// <summary>
        /// The key an input is matched by: its values joined with '|', so inputs with equal values
        /// share one key.
        /// </summary>
        public static string CreateKey(string name, double x, double y, double z, string text, double b, double h0)
        {
            return string.Join("|", name, x, y, z, text, b, h0);
        }
    }

    /// <summary>
    /// 构件类别
    /// </summary>
    public enum BarCategoryType
    {
        Column = 0,
        Beam = 1,
    }

    /// <summary>
    /// 截面类别
    /// </summary>
    public enum CrossSectionSort
    {
        Rectangle = 0,
        Round = 1,
    }

    /// <summary>
    /// 柱配筋基础
    /// </summary>
    public abstract class STColumnC : STColumn
    {
        /// <summary>
        /// Names of the properties shown in the column views, raised as change notices.
        /// </summary>
        public enum VMPropertysName
        {
            IsExpanded,
            Level,
            VMLength,
            VMLc,
            VMDiameter,
            VMSpace,
            Diameter,
            Space,
            SpaceCompact,
            LengthMain,
            LengthOther,
        }

        /// <summary>
        /// The lock is not serialized, so a reloaded column always starts unlocked.
        /// </summary>
        private bool _IsLocked = false;
        /// <summary>
        /// 当前配筋已存在结果，且已锁定配筋,锁定后，在计算配筋时不再计算钢筋单元
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public virtual bool IsLocked { get { return _IsLocked; } set { _IsLocked = value; } }

        private int _BPT = LocalSet.DefaultValue.BPT;
        /// <summary>
        /// 箍筋强度等级
        /// </summary>
        public int BPT { get { return _BPT; } set { _BPT = value; } }

        /// <summary>
        /// An empty string means the column is not merged into another column.
        /// </summary>
        private string _SIDCombinTo = string.Empty;
        /// <summary>
        /// 联合构件 当前柱合并至同部位的同标记号下某一根柱构件
        /// </summary>
        public string SIDCombinTo { get { return _SIDCombinTo; } set { _SIDCombinTo = value; } }

        /// <summary>
        /// 输出(标准层配筋)的约束改变
        /// </summary>
        protected void StandardChanged()
        {
            InvokePropertyChanged(PropertyNotification.ConstrainModified);
        }

        private string _SIDCombinToInRStorey = string.Empty;
        /// <summary>
        /// 同标准层下存在区域的多层框架柱合并至另一层部位的区域层配筋
        /// </summary>
        public string SIDCombinToInRStorey { get { return _SIDCombinToInRStorey; } set { _SIDCombinToInRStorey = value; } }
    }
}
