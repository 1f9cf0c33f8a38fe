/*
 * Holds one beam's rebar result: top bars at start, centre and end, bottom bars, waist bars, a
 * hoop and six crack widths. Each bar group is also shown as text, area and unit weight, giving an
 * empty string or zero when unset. CreateKey turns the bars and hoop into a dash-separated
 * classification key that is cached in a non-serialized field. CopyFrom takes over another
 * result's values, and GetHoopSpace hands the owner's hoop input and the lap diameters to
 * RebarHoopHelpper to get stirrup spacings. GroupBySectionArea and MergeGroups group bars by
 * section area and combine two such groupings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel;
using RENLATIA.SydeTro.Utils;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;
using Outline = RENLATIA.SydeTro.Rebar.Outline;
namespace RENLATIA.SydeTro.Beam.Round
{
    [Serializable]
    public class STBeamCRoundROut : BaseOutput
    {
        private OLayerCollection _topStart = null;
        private OLayerCollection _topCenter = null;
        private OLayerCollection _topEnd = null;
        private OLayerCollection _bot = null;
        private OLongitudinal _oWaist = null;
        private OHoop _oHoop = null;
        /// <summary>
        /// Crack widths default to 0; CopyFrom copies them as they are.
        /// </summary>
        private double _wTopStart = 0;
        private double _wTopCenter = 0;
        private double _wTopEnd = 0;
        private double _wBotStart = 0;
        private double _wBotCenter = 0;
        private double _wBotEnd = 0;
        /// <summary>
        /// Only the hoop decides emptiness, so a result with bars but no hoop counts as empty.
        /// CreateKey cannot run on such a result because it reads the hoop without a check.
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                return _oHoop == null;
            }
        }
        #region 梁面筋

        #region topStart
        /// <summary>
        /// 梁顶钢筋
        /// </summary>
        public OLayerCollection TopStart
        {
            get { return _topStart; }
            set { _topStart = value; }
        }

        /// <summary>
        /// 获取或设置梁顶面筋字符串
        /// </summary>
        [XmlIgnore, SoapIgnore]
        public string TopStartString
        {
            // Returns an empty string rather than null when unset. The setter replaces the
            // collection with whatever OLayerCollection.Create parses from the text; the centre,
            // end and bottom text properties behave the same way.
            get { return null != _topStart ? _topStart.ToString() : String.Empty; }
            set
            {
                _topStart = OLayerCollection.Create(value);
            }
        }
        public double TopStartArea
        {
            get
            {
                return null == _topStart ? 0 : _topStart.Area;
            }
        }
        /// <summary>
        /// Unit weight of the bars, or 0 when no top-start bars are set; TopCenterR, TopEndR and
        /// BotR follow the same rule.
        /// </summary>
        public double TopStartR
        {
            get
            {
                double r = 0;
                if (_topStart != null)
                    r = _topStart.UnitWeight;
                return r;
            }
        }
        #endregion

        #region topCenter
        /// <summary>
        /// 跨中面筋
        /// </summary>
        public OLayerCollection TopCenter
        {
            get { return _topCenter; }
            set { _topCenter = value; }
        }
        [XmlIgnore, SoapIgnore]
        public string TopCenterString
        {
            get { return null != _topCenter ? _topCenter.ToString() : String.Empty; }
            set
            {
                _topCenter = OLayerCollection.Create(value);
            }
        }
        public double TopCenterArea
        {
            get
            {
                return null == _topCenter ? 0 : _topCenter.Area;
            }
        }
        public double TopCenterR
        {
            get
            {
                double r = 0;
                if (_topCenter != null)
                    r = _topCenter.UnitWeight;
                return r;
            }
        }
        #endregion
        #region topEnd
        /// <summary>
        /// 尾支座面筋
        /// </summary>
        public OLayerCollection TopEnd
        {
            get { return _topEnd; }
            set { _topEnd = value; }
        }
        /// <summary>
        /// 获取或设置支座面筋字符串
        /// </summary>
        [XmlIgnore, SoapIgnore]
        public string TopEndString
        {
            get { return null != _topEnd ? _topEnd.ToString() : String.Empty; }
            set
            {
                _topEnd = OLayerCollection.Create(value);
            }
        }
        public double TopEndArea
        {
            get
            {
                return null == _topEnd ? 0 : _topEnd.Area;
            }
        }
        public double TopEndR
        {
            get
            {
                double r = 0;
                if (_topEnd != null)
                    r = _topEnd.UnitWeight;
                return r;
            }
        }
        #endregion
        #region 梁顶面筋--原始（通长筋）
        /// <summary>
        /// 梁顶面筋--原始（通长筋）
        /// </summary>
        public OLayerCollection TopOLong
        {
            // Built anew on each read by GetTopOriginal, so it is never null and is not stored; it
            // has no setter.
            get { return GetTopOriginal(); }
        }
        public string TopOlongString
        {
            //用于文本输出
            get
            {
                // Read once into a local, since each read of TopOLong builds a new collection.
                OLayerCollection topOLong = TopOLong;
                return null != topOLong ? topOLong.ToString() : String.Empty;
            }
        }
        public double TopOLongArea
        {
            get
            {
                OLayerCollection topOLong = TopOLong;
                return null == topOLong ? 0 : topOLong.Area;
            }
        }
        #endregion
        #endregion

        #region 梁底筋
        public OLayerCollection Bot
        {
            get { return _bot; }
            set { _bot = value; }
        }
        [XmlIgnore, SoapIgnore]
        public string BotString
        {
            get { return null != _bot ? _bot.ToString() : String.Empty; }
            set
            {
                _bot = OLayerCollection.Create(value);
            }
        }
        public double BotArea
        {
            get
            {
                return null == _bot ? 0 : _bot.Area;
            }
        }
        public double BotR
        {
            get
            {
                return null == _bot ? 0 : _bot.UnitWeight;
            }
        }
        #endregion

        #region 梁腰筋
        /// <summary>
        /// 腰筋
        /// </summary>
        public OLongitudinal Waist
        {
            get { return _oWaist; }
            set { _oWaist = value; }
        }
        [XmlIgnore, SoapIgnore]
        public string WaistString
        {
            get { return null != _oWaist ? _oWaist.ToString() : String.Empty; }
            // The text is always parsed as a waist bar, with OSteelType.WaistBar passed to
            // OLongitudinal.Create.
            set { _oWaist = OLongitudinal.Create(value, Rebar.OSteelType.WaistBar); }
        }
        public double WaistArea
        {
            get { return null != _oWaist ? _oWaist.Area : 0; }
        }
        public double WaistR
        {
            get { return _oWaist == null ? 0 : _oWaist.UnitWeight; }
        }
        #endregion

        #region 箍筋
        /// <summary>
        /// 箍筋
        /// </summary>
        public OHoop Hoop
        {
            get { return _oHoop; }
            set { _oHoop = value; }
        }
        [XmlIgnore, SoapIgnore]
        public string HoopString
        {
            get { return null != _oHoop ? _oHoop.ToString() : String.Empty; }
            set { _oHoop = OHoop.Create(value); }
        }
        /// <summary>
        /// The hoop's two per-metre weights, or 0 without a hoop; CreateKey uses both, floored to
        /// integers.
        /// </summary>
        public double HoopR1
        {
            get
            {
                return null == _oHoop ? 0 : _oHoop.UnitWeightPerMeter1;
            }
        }
        public double HoopR2
        {
            get
            {
                return null == _oHoop ? 0 : _oHoop.UnitWeightPerMeter2;
            }
        }
        /// <summary>
        /// 箍筋类型编号
        /// </summary>
        public string HoopRS
        {
            get
            {
                // Null, not empty, when no hoop is set.
                return null == _oHoop ? null : _oHoop.TypeIndex;
            }
        }
        #endregion

        #region 裂缝
        /// <summary>
        /// 梁面跨首裂缝
        /// </summary>
        [DisplayName("梁面跨首裂缝"), Category("裂缝")]
        public double WTopStart
        {
            get
            {
                return _wTopStart;
            }
            set
            {
                _wTopStart = value;
            }
        }

        /// <summary>
        /// 梁面跨中裂缝
        /// </summary>
        [DisplayName("梁面跨中裂缝"), Category("裂缝")]
        public double WTopCenter
        {
            get { return _wTopCenter; }
            set { _wTopCenter = value; }
        }

        /// <summary>
        /// 梁面跨尾裂缝
        /// </summary>
        [DisplayName("梁面跨尾裂缝"), Category("裂缝")]
        public double WTopEnd
        {
            get
            {
                return _wTopEnd;
            }
            set
            {
                _wTopEnd = value;
            }
        }

        /// <summary>
        /// 梁底跨首裂缝
        /// </summary>
        [DisplayName("梁底跨首裂缝"), Category("裂缝")]
        public double WBotStart
        {
            get
            {
                return _wBotStart;
            }
            set
            {
                _wBotStart = value;
            }
        }

        /// <summary>
        /// 梁底跨中裂缝
        /// </summary>
        [DisplayName("梁底跨中裂缝"), Category("裂缝")]
        public double WBotCenter
        {
            get { return _wBotCenter; }
            set { _wBotCenter = value; }
        }

        /// <summary>
        /// 梁底跨尾裂缝
        /// </summary>
        [DisplayName("梁底跨尾裂缝"), Category("裂缝")]
        public double WBotEnd
        {
            get
            {
                return _wBotEnd;
            }
            set
            {
                _wBotEnd = value;
            }
        }
        #endregion

        #region 获取梁面原始
        private OLayerCollection GetTopOriginal()
        {
            // Layers are added in the order start, centre, end, each as item.Clone; with all three
            // groups null the result is an empty collection.
            OLayerCollection l = new OLayerCollection();
            if (TopStart != null)
            {
                foreach (OLongitudinalCollection item in TopStart.Layers)
                {
                    l.Layers.Add(item.Clone<OLongitudinalCollection>());
                }
            }
            if (TopCenter != null)
            {
                foreach (OLongitudinalCollection item in TopCenter.Layers)
                {
                    l.Layers.Add(item.Clone<OLongitudinalCollection>());
                }
            }
            if (TopEnd != null)
            {
                foreach (OLongitudinalCollection item in TopEnd.Layers)
                {
                    l.Layers.Add(item.Clone<OLongitudinalCollection>());
                }
            }
            return l;
        }
        #endregion

        /// <summary>
        /// Sums bar counts per section area, keyed by the text of SectionArea. Bars with a count of
        /// 0 or less are skipped, and a null collection or layer list gives an empty dictionary.
        /// The first bar of each area is stored as the same object found in the layer, so later
        /// counts are added to that object's Count. For example, two layers each with 3 bars of one
        /// area give one entry whose count is 6.
        /// </summary>
        private Dictionary<string, OLongitudinal> GroupBySectionArea(OLayerCollection p_obj)
        {
            Dictionary<string, OLongitudinal> dicTemp = new Dictionary<string, OLongitudinal>();
            if (null == p_obj || p_obj.Layers == null) return dicTemp;
            foreach (OLongitudinalCollection item in p_obj.Layers)
            {
                foreach (OLongitudinal olong in item.RebarSpecs)
                {
                    if (olong.Count <= 0) continue;
                    if (dicTemp.ContainsKey(olong.SectionArea.ToString()))
                    {
                        int c = dicTemp[olong.SectionArea.ToString()].Count + olong.Count;
                        dicTemp[olong.SectionArea.ToString()].Count = c;
                    }
                    else
                    {
                        dicTemp[olong.SectionArea.ToString()] = olong;
                    }
                }
            }
            return dicTemp;
        }
        /// <summary>
        /// Merges the source groups into p_target key by key. A new key is added, and a larger
        /// source count replaces the target entry. With equal counts the source replaces the target
        /// when the target's Greater returns true against it; otherwise the target entry's count is
        /// set to 0. For example, target 5 and source 3 on one key leave the target entry with
        /// count 0.
        /// </summary>
        private void MergeGroups(Dictionary<string, OLongitudinal> p_obj, Dictionary<string, OLongitudinal> p_target)
        {
            foreach (string key in p_obj.Keys)
            {
                if (!p_target.ContainsKey(key))
                {
                    p_target.Add(key, p_obj[key]);
                    continue;
                }
                if (p_target[key].Count < p_obj[key].Count)
                {
                    p_target[key] = p_obj[key];
                    continue;
                }
                if (p_target[key].Count == p_obj[key].Count && p_target[key].Greater(p_obj[key]))
                {
                    p_target[key] = p_obj[key];
                    continue;
                }
                p_target[key].Count = 0;
            }
        }
        /// <summary>
        /// Requires the owner to be an STBeamCRoundR whose RebarInput is an STBeamCRoundRIn;
        /// otherwise the as-casts give null and the call throws NullReferenceException. BotLap and
        /// TopStartLap go along with the hoop input, and the last argument is false.
        /// </summary>
        public override void GetHoopSpace(out int spaceCompact, out int space)
        {
            STBeamCRoundR stbeamcr = BaseInput as STBeamCRoundR;
            STBeamCRoundRIn input = stbeamcr.RebarInput as STBeamCRoundRIn;
            STBeamCRoundROut output = this;
            RebarHoopHelpper.GetHoopSpacesBeam(stbeamcr.MyParent, input.HoopIn, output.BotLap, output.TopStartLap, out spaceCompact, out space, false);
        }
        /// <summary>
        /// Does nothing when obj is not an STBeamCRoundROut. Bar groups that are null in the source
        /// are not copied, so this object keeps its own values there, while the error status and
        /// all six crack widths are always copied. The cached key is not cleared, so a key built
        /// before the copy is still returned.
        /// </summary>
        public override void CopyFrom(BaseOutput obj)
        {
            STBeamCRoundROut p2 = obj as STBeamCRoundROut;
            if (p2 == null) return;
            if (p2.TopStart != null)
                this._topStart = p2.TopStart.Clone<OLayerCollection>();
            if (p2.TopCenter != null)
                this._topCenter = p2.TopCenter.Clone<OLayerCollection>();
            if (p2.TopEnd != null)
                this._topEnd = p2.TopEnd.Clone<OLayerCollection>();
            if (p2.Bot != null)
                this._bot = p2.Bot.Clone<OLayerCollection>();
            if (p2.Hoop != null)
                this._oHoop = p2.Hoop.Clone<OHoop>();
            if (p2.Waist != null)
                this._oWaist = p2.Waist.Clone<OLongitudinal>();
            this.ErrorStatus = p2.ErrorStatus;
            this._wBotCenter = p2.WBotCenter;
            this._wBotEnd=p2.WBotEnd;
            this._wBotStart = p2.WBotStart;
            this._wTopCenter = p2.WTopCenter;
            this._wTopEnd = p2.WTopEnd;
            this._wTopStart = p2.WTopStart;
            // Marks the result as computed and takes a clone of the source's cached plans.
            this.HasProcessed = true;
            this.CachedRebarPlans = p2.CachedRebarPlans.Clone<Outline.RebarPlan_OL>();
        }
        /// <summary>
        /// 计算归类
        /// </summary>
        /// <returns></returns>
        public override string CreateKey()
        {
            // Cached after the first build. The setters here do not clear _key, so a key built
            // earlier is returned even after the bars change. Because the field is NonSerialized,
            // a deserialized object builds it again.
            if (_key != null)
                return _key;

            string str = "D";
            string longitudinalPart = "";
            string stirrupMarker = "ZJ";
            // Each top or bottom group writes its index and then n-d-c. In the one-layer branch n
            // is the group's floored LowerThanSteelRebar diameter, and d and c are the first
            // spec's diameter and count; for example, 20, 20 and 4 give "1-20-20-4". With several
            // layers, n is the largest floored per-layer value, while d and c list each layer's
            // first-spec diameter and GetCount joined by commas, as in "1-25-25,20-4,2". The
            // one-layer branch needs at least one layer with at least one spec.
            if (this.TopStart != null)
            {
                longitudinalPart = longitudinalPart + "1-";
                if (this.TopStart.Layers.Count > 1)
                {
                    var query = from p in this.TopStart.Layers select Math.Floor(p.LowerThanSteelRebar.Diameter);
                    int n = Convert.ToInt32(query.Max());
                    var query1 = from p in this.TopStart.Layers select Floor(p.RebarSpecs[0].Diameter);
                    var query2 = from p in this.TopStart.Layers select Floor(p.GetCount());
                    var query1str = String.Join(",", query1);
                    var query2str = String.Join(",", query2);
                    longitudinalPart = longitudinalPart + String.Format("{0}-{1}-{2}", n,query1str, query2str);
                }
                else
                {
                    var query = Math.Floor(this.TopStart.LowerThanSteelRebar.Diameter);
                    int n = Convert.ToInt32(query);
                    longitudinalPart = longitudinalPart + String.Format("{0}-{1}-{2}", n, Floor(TopStart.Layers[0].RebarSpecs[0].Diameter), Floor(TopStart.Layers[0].RebarSpecs[0].Count));
                }
            }
            else
            {
                // A missing top-start group writes four zeros after its index, while the other
                // missing groups write three.
                longitudinalPart = longitudinalPart + "1-0-0-0-0";
            }
            

            if (this.TopCenter != null)
            {
                // The centre, end and bottom groups repeat the top-start pattern with indexes 2, 3
                // and 4, each preceded by a dash.
                longitudinalPart = longitudinalPart + "-2-";
                if (this.TopCenter.Layers.Count > 1)
                {
                    var query = from p in this.TopCenter.Layers select Math.Floor(p.LowerThanSteelRebar.Diameter);
                    int n = Convert.ToInt32(query.Max());
                    var query1 = from p in this.TopCenter.Layers select Floor(p.RebarSpecs[0].Diameter);
                    var query2 = from p in this.TopCenter.Layers select Floor(p.GetCount());
                    var query1str = String.Join(",", query1);
                    var query2str = String.Join(",", query2);
                    longitudinalPart = longitudinalPart + String.Format("{0}-{1}-{2}", n, query1str, query2str);
                }
                else
                {
                    var query = Math.Floor(this.TopCenter.LowerThanSteelRebar.Diameter);
                    int n = Convert.ToInt32(query);
                    longitudinalPart = longitudinalPart + String.Format("{0}-{1}-{2}", n, Floor(TopCenter.Layers[0].RebarSpecs[0].Diameter), Floor(TopCenter.Layers[0].RebarSpecs[0].Count));
                }
            }
            else
            {
                longitudinalPart = longitudinalPart + "-2-0-0-0";
            }
          


            if (this.TopEnd != null)
            {
                longitudinalPart = longitudinalPart + "-3-";
                if (this.TopEnd.Layers.Count > 1)
                {
                    var query = from p in this.TopEnd.Layers select Math.Floor(p.LowerThanSteelRebar.Diameter);
                    int n = Convert.ToInt32(query.Max());
                    var query1 = from p in this.TopEnd.Layers select Floor(p.RebarSpecs[0].Diameter);
                    var query2 = from p in this.TopEnd.Layers select Floor(p.GetCount());
                    var query1str = String.Join(",", query1);
                    var query2str = String.Join(",", query2);
                    longitudinalPart = longitudinalPart + String.Format("{0}-{1}-{2}", n, query1str, query2str);
                }
                else
                {
                    var query = Math.Floor(this.TopEnd.LowerThanSteelRebar.Diameter);
                    int n = Convert.ToInt32(query);
                    longitudinalPart = longitudinalPart + String.Format("{0}-{1}-{2}", n, Floor(TopEnd.Layers[0].RebarSpecs[0].Diameter), Floor(TopEnd.Layers[0].RebarSpecs[0].Count));
                }
            }
            else
            {
                longitudinalPart = longitudinalPart + "-3-0-0-0";
            }

            if (this.Bot != null)
            {
                longitudinalPart = longitudinalPart + "-4-";
                if (this.Bot.Layers.Count > 1)
                {
                    var query = from p in this.Bot.Layers select Math.Floor(p.LowerThanSteelRebar.Diameter);
                    int n = Convert.ToInt32(query.Max());
                    var query1 = from p in this.Bot.Layers select Floor(p.RebarSpecs[0].Diameter);
                    var query2 = from p in this.Bot.Layers select Floor(p.GetCount());
                    var query1str = String.Join(",", query1);
                    var query2str = String.Join(",", query2);
                    longitudinalPart = longitudinalPart + String.Format("{0}-{1}-{2}", n, query1str, query2str);
                }
                else
                {
                    var query = Math.Floor(this.Bot.LowerThanSteelRebar.Diameter);
                    int n = Convert.ToInt32(query);
                    longitudinalPart = longitudinalPart + String.Format("{0}-{1}-{2}", n, Floor(Bot.Layers[0].RebarSpecs[0].Diameter), Floor(Bot.Layers[0].RebarSpecs[0].Count));
                }
          
            }
            else
            {
                longitudinalPart = longitudinalPart + "-4-0-0-0";
            }

           // Waist bars appear only when set with a positive count, as "-6-" followed by the
           // floored diameter, range and count; otherwise no field with index 6 is written.
           if (this.Waist != null && this.Waist.Count>0)
            {
                longitudinalPart = longitudinalPart + String.Format("-6-{0}-{1}-{2}", Floor(this.Waist.Diameter),Floor(this.Waist.Range),Floor(this.Waist.Count));
            }
            
            // The stirrup segment holds: the compact diameter, two flag digits, the leg count, a
            // constant filler block, then weights, ranges, diameters and counts. It ends with the
            // linear list from GetLongList. The empty strings at argument indexes 9 and 10 have no
            // placeholder; those extra arguments are ignored by String.Format.
            string stirrupPart = "Z";
            // Hoop is read without a null check, so a result without a hoop throws here.
            stirrupPart = stirrupPart + Floor(this.Hoop.CompactDiameter);
            stirrupPart = stirrupPart + (this.Hoop.IsFarBEq ? "1" : "0");
            stirrupPart = stirrupPart + (this.Hoop.IsStickCompacted ? "1" : "0");
            stirrupPart = stirrupPart + (this.Hoop.StickCount.ToString());
            stirrupPart = stirrupPart + "-0-0-0-2-2-0-0";
            string linearList = STBeamCRoundFun.GetLongList(this.Hoop.LinearList);
            stirrupPart = stirrupPart + String.Format("-{0}-{1}-{2}-{3}-{4}-{5}-{6}-{7}-{8}-{11}",
                 Floor(this.HoopR1), Floor(this.HoopR2), Floor(this.Hoop.CompactRange), Floor(this.Hoop.NormalDiameter), Floor(this.Hoop.NormalRange), Floor(this.Hoop.NormalCount), Floor(this.Hoop.RangeRange), Floor(this.Hoop.RangeCount), "", "","", linearList);
            // The full key is "D", the bar part, "ZJ", then the stirrup part starting with "Z".
            // With only 20-diameter top-start bars set it begins
            // "D1-20-20-4-2-0-0-0-3-0-0-0-4-0-0-0ZJZ".
            return _key = str + longitudinalPart + stirrupMarker + stirrupPart;
        }
        /// <summary>
        /// CreateKey的结果，首次求出后保留
        /// </summary>
        [NonSerialized]
        private string _key;

        /// <summary>
        /// 配筋的构件，即Owner
        /// </summary>
        [XmlIgnore, SoapIgnore]
        public INeedRebar BaseInput => Owner;

        /// <summary>
        /// 配筋出错的状态码，0为无错
        /// </summary>
        public int ErrorStatus { get; set; }

        /// <summary>
        /// 是否已算出结果
        /// </summary>
        public bool HasProcessed { get; set; }

        /// <summary>
        /// 已算出的配筋方案
        /// </summary>
        public RebarPlan_OL CachedRebarPlans { get; set; } = new RebarPlan_OL();

        /// <summary>
        /// 跨首面筋的搭接纵筋直径(mm)，0为无搭接
        /// </summary>
        public int TopStartLap { get; set; }

        /// <summary>
        /// 底筋的搭接纵筋直径(mm)，0为无搭接
        /// </summary>
        public int BotLap { get; set; }

        /// <summary>
        /// 向下取整，用于键值中的各数
        /// </summary>
        private static int Floor(double value)
        {
            // Rounds toward negative infinity before the cast, so 12.7 gives 12 and -0.5 gives -1.
            return (int)Math.Floor(value);
        }

        private static int GetDiameter(OLongitudinal p_obj)
        {
            return p_obj.Diameter;
        }
        private static bool HasCount(OLongitudinal p_obj)
        {
            // True only for a positive count, the same rule CreateKey applies to waist bars.
            return p_obj.Count > 0;
        }
    }
}
