using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Utils;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
namespace RENLATIA.SydeTro.Rebar.Outline
{
    /// <summary>
    /// 表达纵筋的模型
    /// </summary>
    [Serializable]
    public class OLongitudinal : OutlineBase,IStringConvertable
    {
        /// <summary>
        /// 弯钩数量(默认0)。0（顶弯）；1（底弯）；2（顶弯＋底弯）
        /// </summary>
        public int UnhookCount
        {
            get { return _unhookCount; }
            set { SetProperty(ref _unhookCount, value, () => UnhookCount); }
        }

        /// <summary>
        /// 钢筋类型(默认Default)
        /// </summary>
        public RebarType RebarType
        {
            get { return _type; }
            set { SetProperty(ref _type, value, () => RebarType); }
        }

        /// <summary>
        /// 获得和设置字符串值(形如“(2+1)２２＋３３＋(2+2)３４Ｕ”)
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public string SValue
        {
            get 
            {
                // The prefix depends on the bar type: GZ and AL bars use their own marker text in
                // place of the count text.
                string name = Constants.TXT_COUNT;
                if (this.RebarType == RebarType.GZ)
                {
                    name=Constants.TXT_GZ;
                }
                else if (this.RebarType == RebarType.AL)
                {
                    name = Constants.TXT_AL;
                }

                // The unhook marker is added whenever UnhookCount is above 0, so values 1 and 2
                // render the same here.
                string unhook = this.UnhookCount > 0 ? Constants.TXT_VECTOR_ONLY : String.Empty;//用正则表达式替换匹值会死机，这里改为String，直接加
                // Count is not written into this text. Reading it back through the setter
                // therefore needs the count to come from the parsed patterns.
                string p_result = string.Format("{0}{1}{2}", name, this.Diameter, unhook);          
                return p_result; 
            }
            set 
            {
                // Groups[1] is read as the count and passed to int.Parse, which throws when the
                // match carries no numeric count.
                Group grp = NumberParser.ParseNumberGroup(value, ((IList<Regex>)Constants.LONGS_DIAMETER_COUNT_PATTERNS));
                this.Diameter = grp.Diameter; this.Count = int.Parse(grp.Groups[1].Value);
                // A match with fewer than three groups means there is no hook suffix, which gives
                // UnhookCount 0.
                string unhook = grp.Groups.Count < 3 ? String.Empty : grp.Groups[2].Value;
                if (unhook == String.Empty)
                {
                    this.UnhookCount = 0;
                }
                else if (Constants.Value_UNHOOK_PATTERNS_QJ.IsMatch(unhook) || Constants.Value_UNHOOK_PATTERNS_JQ.IsMatch(unhook))
                {
                    this.UnhookCount = 2;
                }
                else
                {
                    var o = Global.JBPZSectionParser.JBPZBLH_ORGLTDA.Where(p => p.KeyWords == unhook);
                    // Hook keywords come from the global section table. A keyword that is not
                    // found, or one whose TopOrBottom is false, gives 0. Only a match with
                    // TopOrBottom true gives 1.
                    this.UnhookCount = o.Count() > 0 ? o.First().TopOrBottom ? 1 : 0 : 0;
                }
            }
        }

        /// <summary>
        /// .钢筋面积
        /// </summary>
        /// <returns></returns>
        public override double GetArea()
        {
            // Area is PI4 × d² × count in mm2. For example, 2 bars of 20 mm give 0.78538 × 400 × 2
            // ≈ 628.3.
            return PI4 * Diameter * Diameter * this.Count;           
        }

        /// <summary>
        /// 和字符串值相同,相当于调用SValue属性
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.SValue;
        }

        public OLongitudinal() 
        {
            UnhookCount = 0;
            RebarType = RebarType.Main;
        }

        /// <summary>
        /// 由字符串值创建
        /// </summary>
        public OLongitudinal(string value)
            : this()
        {
            SValue = value;
        }

        /// <summary>
        /// 由字符串值创建
        /// </summary>
        public static OLongitudinal Parse(string value)
        {
            return new OLongitudinal(value);
        }

        /// <summary>
        /// 钢筋面积，单位：mm2
        /// </summary>
        public double Area => GetArea();

        private int _pptDirection;
        /// <summary>
        /// Placement direction: 1 for corner bars, 0 for side bars.
        /// </summary>
        public int PPTDirection
        {
            get { return _pptDirection; }
            set { SetProperty(ref _pptDirection, value, () => PPTDirection); }
        }

        /// <summary>
        /// 根数
        /// </summary>
        public double Number => Count;

        /// <summary>
        /// 是否没有钢筋
        /// </summary>
        public bool Zero => Count == 0 || Diameter == 0;

        /// <summary>
        /// 字符串值，即SValue
        /// </summary>
        [XmlIgnore]
        public string _Long { get => SValue; set => SValue = value; }

        /// <summary>
        /// 钢筋半径，单位：mm(配筋率计算所用的圆半径)
        /// </summary>
        public double R => Diameter / 2.0;

        /// <summary>
        /// 全部钢筋面积，单位：mm2
        /// </summary>
        public double AllArea => GetArea();

        /// <summary>
        /// 单根钢筋的截面面积，单位：mm2
        /// </summary>
        public double SectionArea => PI4 * Diameter * Diameter;

        /// <summary>
        /// 每米重量，单位：kg/m；每根 0.00617·d² (d 以 mm 计)
        /// </summary>
        public double UnitWeight => 0.00617 * Diameter * Diameter * Count;

        /// <summary>
        /// 把本纵筋的值复制给另一纵筋
        /// </summary>
        public void CopyTo(OLongitudinal olong)
        {
            olong.CopyFrom(this);
        }

        /// <summary>
        /// 复制另一纵筋的值
        /// </summary>
        public void CopyFrom(OLongitudinal olong)
        {
            Level = olong.Level;
            Diameter = olong.Diameter;
            Count = olong.Count;
            UnhookCount = olong.UnhookCount;
            RebarType = olong.RebarType;
        }

        /// <summary>
        /// Two groups of one bar joined: a copy of a whose count is the sum, e.g. 2 and 3 bars of
        /// d20 give 5 bars of d20.
        /// </summary>
        public static OLongitudinal operator +(OLongitudinal a, OLongitudinal b)
        {
            var result = a.Clone();
            result.Count = a.Count + b.Count;
            return result;
        }

        /// <summary>
        /// The bars of b taken from a: a copy of a whose count is the difference.
        /// </summary>
        public static OLongitudinal operator -(OLongitudinal a, OLongitudinal b)
        {
            var result = a.Clone();
            result.Count = a.Count - b.Count;
            return result;
        }

        /// <summary>
        /// A deep copy made by an XML round trip.
        /// </summary>
        public OLongitudinal Clone()
        {
            return MySerializer.CloneFromXMLSerialize<OLongitudinal>(this);
        }

        /// <summary>
        /// 由字符串值创建，并按钢筋用途定钢筋类型(腰筋为 G)
        /// </summary>
        public static OLongitudinal Create(string value, OSteelType steelType)
        {
            var olong = new OLongitudinal(value);
            if (steelType == OSteelType.WaistBar) olong.RebarType = RebarType.G;
            return olong;
        }

        /// <summary>
        /// 纵筋用途(默认Normal)
        /// </summary>
        public BarType BarType { get => _barType; set => SetProperty(ref _barType, value); }

        /// <summary>
        /// 排布的起始方向
        /// </summary>
        public Direction Direction { get => _direction; set => SetProperty(ref _direction, value); }

        /// <summary>
        /// 所在层，从外向内自1起
        /// </summary>
        public int Layer { get => _layer; set => SetProperty(ref _layer, value); }

        /// <summary>
        /// 肢数(并筋数，默认1)：每根位置上的钢筋根数
        /// </summary>
        public int Legs { get => _legs; set => SetProperty(ref _legs, value); }

        /// <summary>
        /// 左端伸出长度，单位：mm
        /// </summary>
        public double LeftLength { get => _leftLength; set => SetProperty(ref _leftLength, value); }

        /// <summary>
        /// 布置范围(长度)，单位：mm
        /// </summary>
        public double Range { get => _range; set => SetProperty(ref _range, value); }

        /// <summary>
        /// 标准键：级别、直径与用途相同的纵筋可以合并(与根数无关)
        /// </summary>
        public string StdKey => string.Format("{0}-{1}-{2}", Level, Diameter, BarType);

        /// <summary>
        /// 带根数的实际文字，如 "4Φ20"
        /// </summary>
        public string TextReal => Count + SValue;

        /// <summary>
        /// 每米重量，即UnitWeight
        /// </summary>
        public double ToR()
        {
            return UnitWeight;
        }

        /// <summary>
        /// 是否比另一纵筋"大"：直径大，或直径相同而级别高
        /// </summary>
        public bool Greater(OLongitudinal other)
        {
            return Diameter > other.Diameter || (Diameter == other.Diameter && Level > other.Level);
        }

        private int _unhookCount;
        private RebarType _type;
        private BarType _barType;
        private Direction _direction;
        private int _layer;
        private int _legs = 1;
        private double _leftLength;
        private double _range;

        private static readonly Regex REG_COUNT_LEVEL_DIAMETER = new Regex(@"^也１５");
        private static readonly Regex REG_COUNT_LEVEL_DIAMETER_JL = new Regex(@"^");
    }
}
