using System;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Framework;

namespace RENLATIA.SydeTro.Rebar.Outline
{
    [Serializable]
    public class OHoop : OutlineBase, IStringConvertable
    {


        private int _spaceCompact;
        private int _space;
        private int _countCompact;
        private double _targetAreaCompact;
        private double _targetArea;
        private double _length;
        public double Length { get => _length; set => SetProperty(ref _length, value); }
        public int SpaceCompact { get => _spaceCompact; set => SetProperty(ref _spaceCompact, value); }

        public int Space { get => _space; set => SetProperty(ref _space, value); }

        public int CountCompact { get => _countCompact; set => SetProperty(ref _countCompact, value); }

        public double TargetAreaCompact { get => _targetAreaCompact; set => this.SetProperty(ref _targetAreaCompact, value); }

        public double TargetArea { get => _targetArea; set => this.SetProperty(ref _targetArea, value); }

        #region IStringConvertable
        [NonSerialized]
        private string _SValue;
        [XmlIgnore]
        [SoapIgnore]
        public string SValue
        {
            get => _SValue;
            set
            {
                if (value == null) return;
                _SValue = value;
                SetValue(value);
            }
        }

        /// <summary>
        /// Rebuilds the text as grade, diameter, "/" spacing and the count in full-width brackets.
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
        /// Emptiness is decided by a zero area, not by the diameter.
        /// </summary>
        public bool IsNull => this._area == 0;
        /// <summary>
        /// 是否不是空配筋
        /// </summary>
        public bool IsNotNull => !this.IsNull;


        /// <summary>
        /// Same rule as OCHoop.Max: larger spacing first, then larger area, and hoop1 on a full
        /// tie.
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
        /// <summary>
        /// This is the grade, diameter and spacing pattern followed by a count group.
        /// </summary>
        static readonly Regex REG_LEVEL_DIAMETER_SAPCE_COUNT = new Regex(REG_LEVEL_DIAMETER_SAPCE.ToString() + @default.COUNT);
        void SetValue(string value)
        {
            if (value == null) return;
            // The match success is not checked, so non-matching text makes int.Parse throw on
            // empty groups.
            var r = REG_LEVEL_DIAMETER_SAPCE_COUNT.Match(value);
            var level = r.Groups["Level"].Value;
            this.SType = level.FromString().ToSType();
            this.Diameter = int.Parse(r.Groups["Diameter"].Value);
            this.Space = int.Parse(r.Groups["Space"].Value);
            Count = int.Parse(r.Groups["Count"].Value);
        }
        protected override void OnPropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(CountCompact):
                    // Setting CountCompact also overwrites the stored count, so the two stay equal
                    // until Count is set again.
                    this._count = this.CountCompact;
                    break;
                default:
                    break;
            }
            base.OnPropertyChanged(propertyName);
        }
        public override string ToString()
        {
            var s = SValue;

            // The compact count is added in full-width brackets for every SType except D1.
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
