using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Utils;
using RENLATIA.SydeTro.Framework;
using System.Text.RegularExpressions;
namespace RENLATIA.SydeTro.Rebar.Outline
{
    /// <summary>
    /// 纵筋层集合, 层从外向内排列
    /// </summary>
    [Serializable]
    public class OLayerCollection : SynchronizeObject
    {
        private ControledObservableCollection<OLongitudinalCollection> _layers = new ControledObservableCollection<OLongitudinalCollection>();

        /// <summary>
        /// 层，从外向内排列
        /// </summary>
        public ControledObservableCollection<OLongitudinalCollection> Layers
        {
            get { return _layers; }
            set { _layers = value; }
        }

        public OLayerCollection() { }

        /// <summary>
        /// layerCount layers, each holding the bar group that value starts with, count first
        /// ("2-L16_4": 2 bars of 16).
        /// </summary>
        public OLayerCollection(int layerCount, string value)
        {
            Group grp = NumberParser.ParseDiameterCountGroup(value, false);
            for (int i = 0; i < layerCount; i++)
            {
                this.AddLayer(new OLongitudinal { Count = grp.Count, Diameter = grp.Diameter, Level = Constants.DEFAULT_LEVEL });
            }
        }

        /// <summary>
        /// Placement direction of the bars: 1 for corner bars, 0 for side bars. Setting it sets
        /// every bar of every layer; reading gives that of the first bar (0 when there is none).
        /// </summary>
        [XmlIgnore]
        public int PPTDirection
        {
            get { return Longitudinals.Select(p => p.PPTDirection).FirstOrDefault(); }
            set
            {
                foreach (var olong in Longitudinals)
                    olong.PPTDirection = value;
            }
        }

        /// <summary>
        /// 钢筋面积，单位：mm2
        /// </summary>
        public double Area => GetArea();

        /// <summary>
        /// 是否是空配筋
        /// </summary>
        public bool IsEmpty => GetCount() == 0;

        /// <summary>
        /// 复制另一纵筋层集合的值
        /// </summary>
        public void CopyFrom(OLayerCollection layers)
        {
            Synchronize(layers, SyncMode.Copy);
        }

        /// <summary>
        /// 由字符串值创建
        /// </summary>
        public static OLayerCollection Parse(string value)
        {
            return new OLayerCollection(value);
        }

        /// <summary>
        /// 由字符串值创建
        /// </summary>
        public static OLayerCollection Create(string value)
        {
            return new OLayerCollection(value);
        }

        /// <summary>
        /// 钢筋根数
        /// </summary>
        public int Count => GetCount();

        /// <summary>
        /// 是否没有钢筋
        /// </summary>
        public bool Zero => GetCount() == 0;

        /// <summary>
        /// 全部纵筋：各层的各组钢筋，从外向内；增删与排序作用在各层上
        /// </summary>
        [XmlIgnore]
        public OLayerLongitudinals Longitudinals => new OLayerLongitudinals(this);

        /// <summary>
        /// 是否有纵筋(已给定或已求得)
        /// </summary>
        [XmlIgnore]
        public bool Found => !IsEmpty;

        /// <summary>
        /// 保护层厚度，单位：mm(默认25)
        /// </summary>
        public int Cover { get; set; } = 25;

        /// <summary>
        /// 最大层数：未设置时为层数
        /// </summary>
        public int MaxLayer { get => _maxLayer > 0 ? _maxLayer : Layers.Count; set => _maxLayer = value; }

        /// <summary>
        /// XML keeps only a set value, so an unset MaxLayer still follows the layers after loading.
        /// </summary>
        public bool ShouldSerializeMaxLayer() { return _maxLayer > 0; }

        /// <summary>
        /// 水平方向的钢筋净距，单位：mm
        /// </summary>
        public int SpacingX { get; set; }

        /// <summary>
        /// 纵筋用途
        /// </summary>
        public BarType BarType { get; set; }

        /// <summary>
        /// 排布的起始方向
        /// </summary>
        public Direction Direction { get; set; }

        /// <summary>
        /// 每米重量，即UnitWeight
        /// </summary>
        public double R => UnitWeight;

        /// <summary>
        /// 每米重量，即UnitWeight
        /// </summary>
        public double ToR()
        {
            return UnitWeight;
        }

        /// <summary>
        /// 等效钢筋：根数与总面积都与各层钢筋相同的单一直径(mm)；没有钢筋时直径为0
        /// </summary>
        public SelectedRebar LowerThanSteelRebar => OLongitudinalCollection.GetEquivalentRebar(Longitudinals);

        private int _maxLayer;

        /// <summary>
        /// 各层，即Layers
        /// </summary>
        [XmlIgnore]
        public ControledObservableCollection<OLongitudinalCollection> Collection => Layers;

        /// <summary>
        /// 每米重量，单位：kg/m；每根 0.00617·d² (d 以 mm 计)
        /// </summary>
        public double UnitWeight
        {
            get
            {
                double weight = 0;
                foreach (OLongitudinal olong in this)
                    weight += 0.00617 * olong.Diameter * olong.Diameter * olong.Count;
                return weight;
            }
        }

        /// <summary>
        /// 第index层，从外向内
        /// </summary>
        public OLongitudinalCollection this[int index]
        {
            get { return Layers[index]; }
        }

        /// <summary>
        /// All bar groups of all layers, from the outer layer inwards. (Only the enumerator, so
        /// that XML still stores the collection through Layers.)
        /// </summary>
        public IEnumerator<OLongitudinal> GetEnumerator()
        {
            return Layers.SelectMany(p => p.OLongs).GetEnumerator();
        }

        /// <summary>
        /// A deep copy made by an XML round trip.
        /// </summary>
        public OLayerCollection Clone()
        {
            return MySerializer.CloneFromXMLSerialize<OLayerCollection>(this);
        }

        public OLayerCollection(string value, bool reverse = false)
        {
            SetStringValue(value, reverse);
        }

        /// <summary>
        /// 获得最大直径
        /// </summary>
        /// <returns></returns>
        public int GetDMax()
        {
            // Returns 0 for a null or empty layer list. Otherwise it takes the largest per-layer
            // maximum, and a layer with no bars gives 0 here. The double from GetMaxDiameter is
            // cast back to int, which is safe because diameters are stored as int.
            return Layers != null && Layers.Count > 0 ? (int)Layers.Select(p=>p.GetMaxDiameter()).Max() : 0;
        }

        /// <summary>
        /// 获得最小直径
        /// </summary>
        /// <param name="includeGZ_or_JL">是否包括构造与架立</param>
        /// <returns></returns>
        public int GetDMin(bool includeGZ_or_JL=false)
        {
            // GZ and AL bars are left out unless includeGZ_or_JL is true. DefaultIfEmpty(0) makes
            // the result 0 rather than throwing when every bar is filtered out or all layers are
            // empty.
            return Layers != null && Layers.Count > 0 ? Layers.SelectMany(p=>p.OLongs).
                Where(p=>(includeGZ_or_JL || (p.RebarType!=RebarType.GZ && p.RebarType!=RebarType.AL))).Select(p=>p.Diameter).DefaultIfEmpty(0).Min() : 0;
        }

        /// <summary>
        /// 获得数量
        /// </summary>
        /// <returns></returns>
        public int GetCount()
        {
            // A null Layers gives 0. An empty list also gives 0, because Sum over nothing is 0.
            if (this.Layers != null)
            {
                return Layers.Sum(p => p.GetCount());
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 获得钢筋面积
        /// </summary>
        /// <returns></returns>
        public double GetArea()
        {
            // Sums each bar's own GetArea, so an override in OLongitudinal is honoured. The result
            // is in mm2.
            double area = 0;
            if (this.Layers != null)
            {
                foreach (OLongitudinalCollection olongs in this.Layers)
                {
                    foreach (OLongitudinal olong in olongs.OLongs)
                    {
                        area += olong.GetArea();
                    }
                }
            }
            return area;
        }

        /// <summary>
        /// 增加层
        /// </summary>
        /// <param name="layer"></param>
        public void AddLayer(OLongitudinalCollection layer)
        {
            // Null layers are dropped silently, so Layers never gains a null entry through this
            // method.
            if (layer != null) this.Layers.Add(layer);
        }

        /// <summary>
        /// 增加层
        /// </summary>
        /// <param name="olongs"></param>
        public void AddLayer(params OLongitudinal[] olongs)
        {
            // A null or empty argument list adds nothing. That avoids appending an empty layer
            // that would render as an empty segment.
            if (null != olongs && olongs.Length > 0)
            {
                OLongitudinalCollection layer = new OLongitudinalCollection();
                foreach (OLongitudinal olong in olongs)
                {
                    layer.OLongs.Add(olong);
                }
                AddLayer(layer);
            }
        }

        /// <summary>
        /// 得到字符串值
        /// </summary>
        /// <param name="reverse">值是否反转</param>
        /// <returns></returns>
        public string GetStringValue(bool reverse = false)
        {
            string value = string.Empty;
            if (this.Layers != null && this.Layers.Count > 0)
            {
                StringBuilder result = new StringBuilder();
                if (reverse)
                {
                    // With reverse set, the text is written from the innermost layer outwards, and
                    // the stored order is left unchanged.
                    for (int i = Layers.Count - 1; i >= 0; i--)
                    {
                        result.AppendFormat("{0}{1}", Layers[i].SValue, Constants.DIGIT_SPLITER2);
                    }
                }
                else
                {
                    foreach (OLongitudinalCollection olongs in this.Layers)
                    {
                        result.AppendFormat("{0}{1}",olongs.SValue,Constants.DIGIT_SPLITER2);
                    }
                }
                // Every layer is followed by one separator character. This removes the last one,
                // so two layers give "A<sep>B" and not "A<sep>B<sep>".
                int n = result.Length;
                if (n > 0) value = result.Remove(n - 1, 1).ToString();
            }
            return value;
        }

        /// <summary>
        /// 设置字符串值 
        /// 每层由　Constants.CHAR_SPLITER2　分开
        /// 每层钢筋由 Constants.CHAR_SPLITER　分开
        /// </summary>
        /// <param name="value">值</param>
        /// <param name="reverse">值是否反转</param>
        public void SetStringValue(string value, bool reverse = false)
        {
            // Existing layers are cleared before parsing, so the call replaces the content rather
            // than appending to it. A null value throws on Split after this clear, which leaves
            // the collection empty.
            Layers.Clear();
            // RemoveEmptyEntries skips consecutive or trailing separators, so they produce no
            // empty layers.
            string[] layerStrs = value.Split(SPLITER_KG, StringSplitOptions.RemoveEmptyEntries);
            foreach (string layerStr in layerStrs)
            {
                OLongitudinalCollection olongs = new OLongitudinalCollection();
                // Only tokens matching SetStringValue_REG are kept: digits, optional non-digits,
                // then digits at the end or before whitespace. Other tokens are dropped without
                // any error.
                string[] olongStrs = layerStr.Split(SPLITER_XX, StringSplitOptions.RemoveEmptyEntries).Where(IsLayerMatch).ToArray();
                foreach (string olongStr in olongStrs)
                {
                    Group grp = NumberParser.ParseDiameterCountGroup(olongStr, false);
                    OLongitudinal olong = new OLongitudinal();
                    olong.Count = grp.Count;
                    olong.Diameter = grp.Diameter;
                    olongs.OLongs.Add(olong);
                    // Every parsed bar gets the default steel level, because the text notation
                    // does not carry one.
                    olong.Level = Constants.DEFAULT_LEVEL;
                }
                // A layer whose tokens were all filtered out is still added, as an empty layer.
                this.AddLayer(olongs);
            }

            // Reversal happens after parsing and works on XML-serialized clones. The setter
            // replaces the collection instance, so any handler attached to the old Layers
            // collection no longer sees changes.
            if (reverse) this.Layers = new ControledObservableCollection<OLongitudinalCollection>(this.Layers.Select(CloneLayer).Reverse());
        }

        /// <summary>
        /// 处理表达数据改变时的状态
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        protected override bool OnSynchronizing(SynchronizeObject obj, SyncMode mode)
        {
            // obj is expected to be an OLayerCollection. Any other type makes olb null, and the
            // loop below throws after Layers has already been cleared.
            OLayerCollection olb = obj as OLayerCollection;
            this.Layers.Clear();
            // Copy mode adds clones of the source layers. Any other mode goes through MagicConvert
            // instead.
            if (mode == SyncMode.Copy)
            {
                foreach (var v in olb.Layers)
                {
                    this.Layers.Add(v.Clone() as OLongitudinalCollection);
                }
            }
            else
            {
                foreach (var v in olb.Layers)
                {
                    this.Layers.Add(MagicConvert<OLongitudinalCollection>(v));
                }
            }
            return true;
        }

        /// <summary>
        /// 与GetStringValue()相同
        /// </summary>
        public override string ToString()
        {
            return this.GetStringValue();
        }

        private static int GetUnhookCount(OLongitudinal p_obj) { return p_obj.UnhookCount; }
        private static string GetSValue(OLongitudinalCollection p_obj) { return p_obj.SValue; }
        private static bool IsLayerMatch(string s) { return SetStringValue_REG.IsMatch(s); }
        private static OLongitudinalCollection CloneLayer(OLongitudinalCollection p_obj) { return MySerializer.CloneFromXMLSerialize<OLongitudinalCollection>(p_obj); }

        private static readonly char[] SPLITER_KG = { Constants.CHAR_SPLITER2 };
        private static readonly char[] SPLITER_XX = { Constants.CHAR_SPLITER };
        /// <summary>
        /// The match is anchored at the start, so the count and the diameter must both begin the
        /// token.
        /// </summary>
        private static readonly Regex SetStringValue_REG = new Regex(@"^[0-9]+[^0-9]*[0-9]+(\s|$)");
    }
}
