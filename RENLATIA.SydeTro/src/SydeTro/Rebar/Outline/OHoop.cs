/*
 * Models one hoop (stirrup) of a single diameter on top of OutlineBase and converts it to and from
 * text. Setting SValue stores the text and parses grade, diameter, spacing and count from it,
 * using a pattern that extends REG_LEVEL_DIAMETER_SAPCE; SValue is reached through Hoop, the
 * string constructor, Parse and Create. The other members derive values from the stored numbers,
 * such as stirrup ratio, unit weight, compact-zone spacing and design strength. A change of
 * CountCompact is copied into the count through OnPropertyChanged. The stored text is not rebuilt
 * from the numbers, so ToString shows the last text given, followed by CountCompact.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Framework;

namespace RENLATIA.SydeTro.Rebar.Outline
{
    /// <summary>
    /// Besides the single diameter, spacing and count, it keeps a compact zone (SpaceCompact,
    /// CountCompact, TargetAreaCompact) and range lengths; the many alias properties below only
    /// forward to these values.
    /// </summary>
    [Serializable]
    public class OHoop : OutlineBase, IStringConvertable
    {
        /// <summary>
        /// Grade, diameter(s) and spacing of a hoop text, e.g. "C8@100"; several diameters are
        /// split by '/' or '_'.
        /// </summary>
        public static readonly Regex REG_LEVEL_DIAMETER_SAPCE = new Regex(@"(?<Level>[^\d\s@]*)(?<Diameter>\d+(?:[/_]\d+)*)@(?<Space>\d+)");

        /// <summary>
        /// Area of one bar per squared diameter.
        /// </summary>
        public static class Radius
        {
            /// <summary>
            /// OCHoop.GetArea adds _peri·d² for each of its diameters, so this constant is the
            /// factor that turns a squared diameter into a bar area.
            /// </summary>
            public const double _peri = PI4;
        }

        private RCSType _sType;
        /// <summary>
        /// 钢筋类别
        /// </summary>
        public RCSType SType { get => _sType; set => SetProperty(ref _sType, value); }

        /// <summary>
        /// 面积，单位：mm2
        /// </summary>
        public double Area => _area;

        /// <summary>
        /// Recomputed by GetArea on every read, with nothing cached; Area, IsNull, AreaCompact1000
        /// and Max all go through it, so they follow the current values at once.
        /// </summary>
        private double _area => GetArea();

        /// <summary>
        /// Parameterless constructor needed by XML serialization, which Clone relies on; SValue
        /// stays null and every number keeps its default.
        /// </summary>
        public OHoop() { }

        /// <summary>
        /// 肢数，即Count
        /// </summary>
        public int Number => Count;

        /// <summary>
        /// 普通箍筋直径，即Diameter
        /// </summary>
        public int RCommon => Diameter;

        /// <summary>
        /// 附加箍筋直径：一个OHoop只有一种直径，没有附加箍筋
        /// </summary>
        public int RAdditional => 0;

        /// <summary>
        /// 加密区箍筋直径：一个OHoop只有一种直径，即Diameter
        /// </summary>
        public int RCompact => Diameter;

        /// <summary>
        /// 判定两箍筋相同的组成：级别、直径、加密区/非加密区间距与肢数，如 "HRB400-8-100/200-4/4"
        /// </summary>
        public string EqualComponent => $"{Level}-{Diameter}-{SpaceCompact}/{Space}-{CountCompact}/{Count}";

        /// <summary>
        /// 箍筋内部半径(mm): the inner radius of the bend, half of the bend diameter 2.5d.
        /// </summary>
        public double R => 1.25 * Diameter;

        /// <summary>
        /// Spacing in the compact zone: SpaceCompact when given, else half the spacing.
        /// </summary>
        public double SpaceCompacted => SpaceCompact > 0 ? SpaceCompact : Space / 2.0;

        private bool _fillingCategory74;
        /// <summary>
        /// The hoop is filled in by category 74; a result key marks it with '*' instead of '#'.
        /// </summary>
        public bool FillingCategory74 { get => _fillingCategory74; set => SetProperty(ref _fillingCategory74, value); }

        /// <summary>
        /// 字符串值，即SValue
        /// </summary>
        [XmlIgnore]
        public string Hoop { get => SValue; set => SValue = value; }

        /// <summary>
        /// 加密区间距，即SpaceCompact
        /// </summary>
        public int Space1 => SpaceCompact;

        /// <summary>
        /// 非加密区间距，即Space
        /// </summary>
        public int Space2 => Space;

        /// <summary>
        /// 加密区肢数，即CountCompact
        /// </summary>
        public int Number1 => CountCompact;

        /// <summary>
        /// 非加密区肢数，即Count
        /// </summary>
        public int Number2 => Count;

        /// <summary>
        /// 箍筋肢数：文字中括号内的数，如 "C8@100（4）" 为4肢箍
        /// </summary>
        public int NumberOfLegs => Count;

        /// <summary>
        /// 箍筋抗拉强度设计值，单位：MPa(GB 50010)
        /// </summary>
        public double StrengthMPa
        {
            get
            {
                // Maps the grade to its design tensile strength; grades of one class share a
                // value, e.g. HRB400, HRBF400, RRB400, R4 and RR4 all give 360.
                switch (Level)
                {
                    case Level.HPB235:
                        return 210;
                    case Level.HPB300:
                        return 270;
                    case Level.HRB335:
                    case Level.HRBF335:
                        return 300;
                    case Level.CRB550:
                        return 400;
                    case Level.HRB400:
                    case Level.HRBF400:
                    case Level.RRB400:
                    case Level.R4:
                    case Level.RR4:
                        return 360;
                    case Level.HRB500:
                    case Level.HRBF500:
                        return 435;
                    // Any grade not listed, including one never set, gives 0, so a product with
                    // this strength comes out 0 instead of failing.
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// 由直径、间距和肢数创建，如 (8, 200, 2) 为直径8间距200的2肢箍
        /// </summary>
        public OHoop(int diameter, int space, int count)
        {
            // The numbers are set directly and SValue stays null, so ToString returns only the
            // count suffix, e.g. "（0）" while CountCompact is 0 and SType is not D1.
            Diameter = diameter;
            Space = space;
            Count = count;
        }

        /// <summary>
        /// 由字符串值创建
        /// </summary>
        public OHoop(string value)
        {
            // Goes through the SValue setter: null leaves an empty hoop, and a text that does not
            // match the pattern throws FormatException from int.Parse.
            SValue = value;
        }

        /// <summary>
        /// 由字符串值创建
        /// </summary>
        public static OHoop Parse(string value)
        {
            // Same as the constructor, so Parse(null) gives an empty hoop rather than throwing.
            return new OHoop(value);
        }

        /// <summary>
        /// 复制另一箍筋的值
        /// </summary>
        public void CopyFrom(OHoop hoop)
        {
            // Only these ten values are taken; SValue, FillingCategory74, the ranges, StickCount,
            // LinearList, Spaces and Hoop1 to Hoop4 keep their own values. CountCompact is
            // assigned after Count, and when that assignment reaches OnPropertyChanged the
            // override copies CountCompact into the count, replacing the Count copied just before.
            Level = hoop.Level;
            Diameter = hoop.Diameter;
            Count = hoop.Count;
            Length = hoop.Length;
            Space = hoop.Space;
            SpaceCompact = hoop.SpaceCompact;
            CountCompact = hoop.CountCompact;
            TargetArea = hoop.TargetArea;
            TargetAreaCompact = hoop.TargetAreaCompact;
            SType = hoop.SType;
        }

        /// <summary>
        /// 把本箍筋的值复制给另一箍筋
        /// </summary>
        public void CopyTo(OHoop hoop)
        {
            // Runs CopyFrom on the target, so the same subset of values moves; a null target
            // throws NullReferenceException.
            hoop.CopyFrom(this);
        }

        /// <summary>
        /// A deep copy made by an XML round trip.
        /// </summary>
        public OHoop Clone()
        {
            // Hoop and SValue are marked XmlIgnore, which XmlSerializer skips, so an XML copy
            // carries the numbers but not the text.
            return MySerializer.CloneFromXMLSerialize<OHoop>(this);
        }



        /// <summary>
        /// 由字符串值创建
        /// </summary>
        public static OHoop Create(string value)
        {
            // Identical to Parse and the string constructor.
            return new OHoop(value);
        }

        /// <summary>
        /// 计算所用间距：有加密区时为加密区间距，否则为非加密区间距
        /// </summary>
        private int RatioSpace => SpaceCompact > 0 ? SpaceCompact : Space;

        /// <summary>
        /// 一肢的配箍量 Asv1/s：一肢面积与间距之比(mm²/mm)；没有间距时为0
        /// </summary>
        public double R1 => RatioSpace == 0 ? 0 : PI4 * Diameter * Diameter / RatioSpace;

        /// <summary>
        /// 两肢的配箍量 2·Asv1/s
        /// </summary>
        public double R2 => R1 * 2;

        /// <summary>
        /// 一肢配箍量的百分数文字，如 "0.50%"
        /// </summary>
        public string RS => R1.ToString("0.00%");

        /// <summary>
        /// 加密区直径：一个OHoop只有一种直径，即Diameter
        /// </summary>
        public int CompactDiameter => Diameter;

        /// <summary>
        /// 非加密区直径，即Diameter
        /// </summary>
        public int NormalDiameter => Diameter;

        /// <summary>
        /// 加密区范围(长度)，单位：mm
        /// </summary>
        public int CompactRange { get => _compactRange; set => SetProperty(ref _compactRange, value); }

        /// <summary>
        /// 非加密区范围(长度)，单位：mm
        /// </summary>
        public int NormalRange { get => _normalRange; set => SetProperty(ref _normalRange, value); }

        /// <summary>
        /// 非加密区的箍筋道数：范围按间距分段，两端各一道
        /// </summary>
        public int NormalCount => Space > 0 ? NormalRange / Space + 1 : 0;

        /// <summary>
        /// 第一加密区全长，即CompactRange
        /// </summary>
        public int WholeCompact1 => CompactRange;

        /// <summary>
        /// 非加密区全长，即NormalRange
        /// </summary>
        public int WholeNormal => NormalRange;

        /// <summary>
        /// 附加箍筋区的范围(长度)，单位：mm
        /// </summary>
        public int RangeRange { get => _rangeRange; set => SetProperty(ref _rangeRange, value); }

        /// <summary>
        /// 附加箍筋区的箍筋道数
        /// </summary>
        public int RangeCount { get => _rangeCount; set => SetProperty(ref _rangeCount, value); }

        /// <summary>
        /// 拉筋根数
        /// </summary>
        public int StickCount { get => _stickCount; set => SetProperty(ref _stickCount, value); }

        /// <summary>
        /// 拉筋是否加密
        /// </summary>
        public bool IsStickCompacted { get => _isStickCompacted; set => SetProperty(ref _isStickCompacted, value); }

        /// <summary>
        /// 两端加密区是否等长
        /// </summary>
        public bool IsFarBEq { get => _isFarBEq; set => SetProperty(ref _isFarBEq, value); }

        /// <summary>
        /// 箍筋类型编号
        /// </summary>
        public string TypeIndex { get => _typeIndex; set => SetProperty(ref _typeIndex, value); }

        /// <summary>
        /// 箍筋各直线段的长度，单位：mm
        /// </summary>
        public List<int> LinearList { get => _linearList; set => _linearList = value; }

        /// <summary>
        /// 加密区每米重量，单位：kg/m：每道 0.00617·d²·Length/1000，每米 1000/间距 道
        /// </summary>
        public double UnitWeightPerMeter1 => SpaceCompact == 0 ? 0 : 0.00617 * Diameter * Diameter * Length / SpaceCompact;

        /// <summary>
        /// 非加密区每米重量，单位：kg/m
        /// </summary>
        public double UnitWeightPerMeter2 => Space == 0 ? 0 : 0.00617 * Diameter * Diameter * Length / Space;

        /// <summary>
        /// 复合箍的第1~4个箍，没有时为null
        /// </summary>
        public OHoop Hoop1 { get; set; }
        public OHoop Hoop2 { get; set; }
        public OHoop Hoop3 { get; set; }
        public OHoop Hoop4 { get; set; }

        /// <summary>
        /// 各间距段：每段的间距与道数
        /// </summary>
        public List<OHoopSpace> Spaces { get => _spaces; set => _spaces = value; }

        private int _compactRange;
        private int _normalRange;
        private int _rangeRange;
        private int _rangeCount;
        private int _stickCount;
        private bool _isStickCompacted;
        private bool _isFarBEq;
        private string _typeIndex;
        /// <summary>
        /// LinearList and Spaces start as empty lists; their setters write the field directly
        /// without SetProperty, so replacing a list raises no change notification.
        /// </summary>
        private List<int> _linearList = new List<int>();
        private List<OHoopSpace> _spaces = new List<OHoopSpace>();

        /// <summary>
        /// A SpaceCompact of 0 means there is no compact zone: RatioSpace falls back to Space,
        /// SpaceCompacted to half of Space, and UnitWeightPerMeter1 returns 0. E.g. Space 200 with
        /// SpaceCompact 0 gives RatioSpace 200 and SpaceCompacted 100.
        /// </summary>
        private int _spaceCompact;
        private int _space;
        private int _countCompact;
        private double _targetAreaCompact;
        private double _targetArea;
        private double _length;
        /// <summary>
        /// The length of one hoop feeds the unit weights: d = 8, Length 1000 and Space 200 give
        /// 0.00617·64·1000/200 = 1.9744 kg/m in UnitWeightPerMeter2.
        /// </summary>
        public double Length { get => _length; set => SetProperty(ref _length, value); }
        public int SpaceCompact { get => _spaceCompact; set => SetProperty(ref _spaceCompact, value); }

        public int Space { get => _space; set => SetProperty(ref _space, value); }

        /// <summary>
        /// Setting CountCompact also overwrites the count; see OnPropertyChanged.
        /// </summary>
        public int CountCompact { get => _countCompact; set => SetProperty(ref _countCompact, value); }

        public double TargetAreaCompact { get => _targetAreaCompact; set => this.SetProperty(ref _targetAreaCompact, value); }

        public double TargetArea { get => _targetArea; set => this.SetProperty(ref _targetArea, value); }

        #region IStringConvertable
        /// <summary>
        /// Holds the last text given to SValue exactly as given; later changes to Space, Diameter
        /// or Count do not rewrite it, so it can differ from the numbers.
        /// </summary>
        [NonSerialized]
        private string _SValue;
        [XmlIgnore]
        [SoapIgnore]
        public string SValue
        {
            get => _SValue;
            set
            {
                // A null text is ignored, and the previous text and values stay.
                if (value == null) return;
                // The text is stored before parsing, so if SetValue throws, SValue already returns
                // the new text, and any values assigned before the failing field stay changed.
                _SValue = value;
                SetValue(value);
            }
        }

        /// <summary>
        /// Rewrites every grade, diameter, spacing and count match in the stored text using the
        /// current Space and Count in full-width brackets. It reads _SValue but stores nothing, and
        /// throws ArgumentNullException while no text has been set.
        /// </summary>
        string c()
        {
            var text = REG_LEVEL_DIAMETER_SAPCE_COUNT.Replace(_SValue,
                type => "${Level}" + type.Groups["Diameter"] + "/" + this.Space + "（" + Count + "）");
            return text;
        }
        #endregion

        /// <summary>
        /// 面积*1000
        /// </summary>
        public double AreaCompact1000 => this.Area * 1000;

        /// <summary>
        /// Empty means the area from GetArea is 0; this is judged from the numbers, not from
        /// whether any text was given.
        /// </summary>
        public bool IsNull => this._area == 0;
        /// <summary>
        /// 是否不是空配筋
        /// </summary>
        public bool IsNotNull => !this.IsNull;


        /// <summary>
        /// Picks the hoop with the larger spacing, or at equal spacing the one with the larger
        /// area; hoop1 wins a full tie. E.g. 8@100 against 10@100 gives the second, and 8@200
        /// against 10@100 gives the first. A null argument throws NullReferenceException.
        /// </summary>
        public static OHoop Max(OHoop hoop1, OHoop hoop2)
        {
            var item = hoop1;
            if (item.Space < hoop2.Space)
                item = hoop2;
            else if (item.Space == hoop2.Space)
            {
                if (item.Area * 100 < hoop2.Area * 100)
                    item = hoop2;
            }
            return item;
        }
        static readonly Regex REG_LEVEL_DIAMETER_SAPCE_COUNT = new Regex(REG_LEVEL_DIAMETER_SAPCE.ToString() + @default.COUNT);
        void SetValue(string value)
        {
            if (value == null) return;
            // The match result is not checked: when nothing matches, every group value is empty
            // and the first int.Parse throws FormatException.
            var r = REG_LEVEL_DIAMETER_SAPCE_COUNT.Match(value);
            var level = r.Groups["Level"].Value;
            // The grade text sets only SType, through FromString and ToSType; Level is not
            // assigned here.
            this.SType = level.FromString().ToSType();
            // The Diameter group must hold one integer; a group with several diameters, such as
            // "8/10", makes int.Parse throw.
            this.Diameter = int.Parse(r.Groups["Diameter"].Value);
            this.Space = int.Parse(r.Groups["Space"].Value);
            // Count is set last; CountCompact is not read from the text and keeps its value.
            Count = int.Parse(r.Groups["Count"].Value);
        }
        /// <summary>
        /// Keeps the count field in step with CountCompact: setting CountCompact to 4 makes the
        /// count 4. The field is written directly, so no Count change is raised, and the base
        /// handler still runs afterwards for every property.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(CountCompact):
                    this._count = this.CountCompact;
                    break;
                default:
                    break;
            }
            base.OnPropertyChanged(propertyName);
        }
        /// <summary>
        /// E.g. SValue "C8@100" with CountCompact 4 gives "C8@100（4）". For SType D1 the text is
        /// returned unchanged, and a null SValue gives only the suffix.
        /// </summary>
        public override string ToString()
        {
            var s = SValue;

            switch (this.SType)
            {
                case RCSType.D1:
                    break;
                default:
                    s += "（" + CountCompact + "）";
                    break;
            }

            return s;
        }
    }
}
