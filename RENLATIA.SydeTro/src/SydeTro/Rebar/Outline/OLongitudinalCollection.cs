using System;
using System.Linq;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Utils;
using RENLATIA.SydeTro.Framework;
namespace RENLATIA.SydeTro.Rebar.Outline
{
    /// <summary>
    /// 一排线的字符串集合。为了方便处理，都表达为一排
    /// </summary>
    [Serializable]
    public class OLongitudinalCollection : SynchronizeObject,IStringConvertable
    {
        private ControledObservableCollection<OLongitudinal> _olongs=new ControledObservableCollection<OLongitudinal>();
        [NonSerialized]
        string _SValue;

        /// <summary>
        /// 同排线的集合
        /// </summary>
        public ControledObservableCollection<OLongitudinal> OLongs
        {
            get { return _olongs; }
            set { _olongs = value; }
        }

        /// <summary>
        /// 获得此的字符串值集合(如: 2＋1Φ10／5Φ15)
        /// </summary>
        [XmlIgnore]
        public string SValue
        {
            get 
            {
                // A non-empty assigned text wins over the computed value. Otherwise the text is
                // computed from OLongs on every read.
                if (!this.IsEmptyText(_SValue)) return _SValue;
                // Joins the bar texts with the link character. An empty OLongs yields an empty
                // string through DefaultIfEmpty, so Aggregate never runs on an empty sequence.
                return this.OLongs.Select(GetSValue).DefaultIfEmpty(string.Empty).Aggregate((p, q) => string.Format("{0}{1}{2}",p,Constants.TXT_COUNT_LINK_CHAR,q));
            }
            // Assigning a value overrides the generated text, and it also bypasses the bars for as
            // long as it is non-empty.
            set { _SValue=value; }
        }

        /// <summary>
        /// .数量
        /// </summary>
        /// <returns></returns>
        public int GetCount()
        {
            if (this.OLongs != null)
            {
                // A null OLongs gives 0. The total adds up every bar group's Count, whatever its
                // type.
                return this.OLongs.Sum(Count);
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
            double area = 0;
            // Unlike GetCount, this loop has no null check, so a null OLongs throws here.
            foreach (OLongitudinal olong in this.OLongs)
            {
                area += olong.GetArea();
            }
            return area;
        }

        /// <summary>
        /// 获得最大直径,当没有钢筋时返回0
        /// </summary>
        /// <returns></returns>
        public double GetMaxDiameter()
        {
            // Returns 0 for an empty row rather than letting Max throw.
            return OLongs.Any() ? OLongs.Select(Diameter).Max() : 0;
        }

        /// <summary>
        /// 处理数据改变时的此对象的状态
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        protected override bool OnSynchronizing(SynchronizeObject obj, SyncMode mode)
        {
            // obj must be an OLongitudinalCollection. The clear runs before the null source would
            // fail.
            OLongitudinalCollection olb = obj as OLongitudinalCollection;
            this.OLongs.Clear();
            if (mode==SyncMode.Copy)
            {
                foreach (var v in olb.OLongs)
                {
                    // Copy mode adds deep copies made by an XML round trip, so the two collections
                    // share no bar objects.
                    this.OLongs.Add(Clone(v));
                }
            }
            else
            {
                foreach (var v in olb.OLongs)
                {
                    this.OLongs.Add(MagicConvert<OLongitudinal>(v));
                }
            }
            return true;
        }

        /// <summary>
        /// 和字符串值相同,相当于调用SValue属性
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.SValue;
        }

        public OLongitudinalCollection() 
        {
        }

        /// <summary>
        /// 本排的各组钢筋，即OLongs
        /// </summary>
        [XmlIgnore]
        public ControledObservableCollection<OLongitudinal> RebarSpecs => OLongs;

        /// <summary>
        /// 钢筋面积，单位：mm2
        /// </summary>
        public double Area => GetArea();

        /// <summary>
        /// 本排的各组钢筋，即OLongs
        /// </summary>
        [XmlIgnore]
        public ControledObservableCollection<OLongitudinal> Collection => OLongs;

        /// <summary>
        /// 添加一组纵筋
        /// </summary>
        public void Add(OLongitudinal olong)
        {
            this.OLongs.Add(olong);
        }

        /// <summary>
        /// 添加各层的全部纵筋
        /// </summary>
        public void AddRange(OLayerCollection layers)
        {
            foreach (OLongitudinal olong in layers)
                this.OLongs.Add(olong);
        }

        /// <summary>
        /// A deep copy made by an XML round trip.
        /// </summary>
        public OLongitudinalCollection Clone()
        {
            return MySerializer.CloneFromXMLSerialize<OLongitudinalCollection>(this);
        }

        /// <summary>
        /// 是否没有钢筋
        /// </summary>
        public bool IsEmpty => GetCount() == 0;

        /// <summary>
        /// 等效钢筋：根数与总面积都与本排钢筋相同的单一直径(mm)；没有钢筋时直径为0
        /// </summary>
        public SelectedRebar LowerThanSteelRebar => GetEquivalentRebar(OLongs);

        /// <summary>
        /// The equivalent bar of a set of bar groups: sqrt(Σ n·d² / Σ n), e.g. 4d25 and 2d20 give
        /// about 23.5.
        /// </summary>
        internal static SelectedRebar GetEquivalentRebar(System.Collections.Generic.IEnumerable<OLongitudinal> olongs)
        {
            double count = olongs.Sum(p => (double)p.Count);
            return new SelectedRebar(count == 0 ? 0 : Math.Sqrt(olongs.Sum(p => (double)p.Count * p.Diameter * p.Diameter) / count));
        }

        private bool IsEmptyText(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        private static int Count(OLongitudinal p_obj){return p_obj.Count;}
        private static int Diameter(OLongitudinal p_obj) { return p_obj.Diameter; }
        private static string GetSValue(OLongitudinal p_obj) { return p_obj.SValue; }
        private static OLongitudinal Clone(OLongitudinal p_obj) { return MySerializer.CloneFromXMLSerialize<OLongitudinal>(p_obj); }
    }
}
