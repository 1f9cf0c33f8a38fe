using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Utils;
using static RENLATIA.SydeTro.Rebar.Outline.OHoop;

namespace RENLATIA.SydeTro.Rebar.Outline
{
    [Serializable]
    public class OCHoop : NotifyPropertyChangedBase, IStringConvertable
    {
        Level _level;
        int _space;
        int[] _diameters;
        double _targetArea;

        [NonSerialized]
        private string _SValue;
        /// <summary>
        /// Returns a new empty hoop on each call, so callers may modify it freely.
        /// </summary>
        public static OCHoop NullHoop => new OCHoop();

        /// <summary>
        /// Names of the changes raised when the number of bar values or the diameters change.
        /// </summary>
        public const string Count = nameof(Count);
        public const string DiameterIndex = nameof(DiameterIndex);

        public OCHoop()
        {
        }

        /// <param name="name">The name the bar set is known by, e.g. "BotX".</param>
        public OCHoop(string name)
        {
            Name = name;
        }

        /// <summary>
        /// The name the bar set is known by.
        /// </summary>
        public string Name { get; set; }

        #region 钢筋属性
        /// <summary>
        /// 钢筋直径
        /// </summary>
        public int[] Diameters
        {
            get => _diameters;
            set
            {
                var count = GetValueCount();
                if (this.SetProperty(ref _diameters, value))
                {
                    if (count != GetValueCount())
                        this.RaisePropertyChanged(Count);
                    this.RaisePropertyChanged(DiameterIndex);
                }
            }
        }
        /// <summary>
        /// 钢筋间距
        /// </summary>
        public int Space { get => _space; set => this.SetProperty(ref _space, value); }

        /// <summary>
        /// 钢筋级别
        /// </summary>
        public Level Level { get => _level; set => this.SetProperty(ref _level, value); }

        public double TargetArea { get => _targetArea; set => this.SetProperty(ref _targetArea, value); }

        #endregion

        #region IStringConvertable
        [XmlIgnore]
        [SoapIgnore]
        public string SValue
        {
            get => _SValue;
            set
            {
                // Null is ignored and keeps the previous value, but any other string is parsed at
                // once and may throw.
                if (value == null) return;
                _SValue = value;
                SetValue(value);
            }
        }

        string c()
        {
            var r = REG_LEVEL_DIAMETER_SAPCE;
            try
            {
                // Rewrites the stored text with the first diameter and the spacing, keeping the
                // captured grade. It fails when Diameters is null or empty, and that error is
                // wrapped with the grade.
                _SValue = r.Replace(_SValue, "${Level}" + Diameters[0] + "/" + Space);
                return _SValue;
            }
            catch (Exception ex)
            {
                throw new ApplicationException("创建" + this.Level + "柱箍筋参数信息时出错；" + ex.Message, ex);
            }
        }

        /// <summary>
        /// 通过指定的字符串设置箍筋值
        /// </summary>
        /// <param name="value"></param>
        void SetValue(string value)
        {
            if (value == null) return;
            string sDiameter = "", sSpace = "";
            // On a failed match, sSpace stays empty and int.Parse throws FormatException.
            var r = REG_LEVEL_DIAMETER_SAPCE.Match(value);
            if (r.Success)
            {
                sDiameter = r.Groups["Diameter"].Value;
                sSpace = r.Groups["Space"].Value;
            }

            // Several diameters may be given, split by '/' or '_'. For example, "8/10" gives [8,
            // 10]. An empty diameter makes int.Parse throw.
            var ds = sDiameter?.Split('/', '_');
            this.Diameters = ds?.Select(int.Parse).Select(GetInt).ToArray();
            this.Space = int.Parse(sSpace);
        }

        #endregion

        /// <summary>
        /// Takes the grade, diameters and spacing of another bar set.
        /// </summary>
        public void SetValue(OCHoop hoop)
        {
            this.Level = hoop.Level;
            this.Diameters = hoop.Diameters?.ToArray();
            this.Space = hoop.Space;
        }

        /// <summary>
        /// Number of bar values, one a diameter: "8/10" gives 2.
        /// </summary>
        public int GetValueCount()
        {
            return this.Diameters?.Length ?? 0;
        }

        /// <summary>
        /// The bar values one by one, each a bar set of one diameter with this grade and spacing.
        /// </summary>
        public System.Collections.Generic.IEnumerable<OCHoop> _Gets()
        {
            if (this.Diameters == null)
                yield break;
            foreach (var d in this.Diameters)
                yield return new OCHoop(this.Name) { Level = this.Level, Diameters = new[] { d }, Space = this.Space };
        }

        /// <summary>
        /// Cross-section area of the bar set (mm²): of one bar when it holds one diameter.
        /// </summary>
        public double ToSectionArea()
        {
            return this.GetArea();
        }

        /// <summary>
        /// 面积*1000
        /// </summary>
        public double AreaCompact1000 => this.GetArea() * 1000;
        /// <summary>
        /// 是否是空钢筋
        /// </summary>
        public bool IsNull => this.Diameters == null || this.Diameters.Length == 0;
        /// <summary>
        /// 是否不是空配筋
        /// </summary>
        public bool IsNotNull => !this.IsNull;
        /// <summary>
        /// 获取筋的面积
        /// </summary>
        /// <returns></returns>
        public virtual double GetArea()
        {
            var area = 0.0;
            foreach (var item in this.Diameters)
            {
                // Sums the coefficient times d squared for each diameter; a null Diameters throws.
                area += Radius._peri * (item * item);
            }
            return area;
        }

        /// <summary>
        /// The larger spacing wins; on a tie, the larger area wins. With equal spacing and area,
        /// hoop1 is kept.
        /// </summary>
        public static OCHoop Max(OCHoop hoop1, OCHoop hoop2)
        {
            var item = hoop1;
            if (item.Space < hoop2.Space)
                item = hoop2;
            else if (item.Space == hoop2.Space)
            {
                if (item.GetArea() * 100 < hoop2.GetArea() * 100)
                    item = hoop2;
            }
            return item;
        }
        static readonly Regex OCHoopRegex = new Regex(@"(?<Level>[GB][36]00)(?<Diameter>\d+(\/\d+)*)\@(?<Space>\d+)\);");
        static string GetValue(Capture p_obj) => p_obj.Value;
        static int GetInt(int d) => d;
    }
}
