/*
 * Holds the rebar result of an STBeamCRect span: top bars at the start, centre and end, the bottom
 * bars, the waist bars, a hoop and six crack widths. Each layer set has a string form that
 * ORebarFormat prints and parses for editing; these strings are kept out of XML, so the object
 * properties are what gets serialized. The through top bars are never stored: BuildTopOLong groups
 * the three top positions by diameter and cancels shared counts on every read. CopyFrom clones the
 * rebar positions from another output, and CreateKey joins them with the grade into a text key.
 */
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;
using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.SydeTro.Framework;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RENLATIA.SydeTro.Beam.Rect
{
    [Serializable]
    public class STBeamCRectROut : BaseOutput
    {
        private OLayerCollection _topStart;
        private OLayerCollection _topCenter;
        private OLayerCollection _topEnd;
        private OLayerCollection _bot;
        private OLongitudinal _oWaist;
        private OHoop _oHoop;
        private double _wTopStart = 0;
        private double _wTopCenter = 0;
        private double _wTopEnd = 0;
        private double _wBotStart = 0;
        private double _wBotCenter = 0;
        private double _wBotEnd = 0;

        /// <summary>
        /// Empty only when all four layer sets hold no bars and there are no waist bars and no
        /// hoop; the four layer sets must be non-null here, while the waist bars and hoop may be
        /// null.
        /// </summary>
        public override bool IsEmpty => _topStart.IsEmpty && _topCenter.IsEmpty && _topEnd.IsEmpty && _bot.IsEmpty && _oWaist == null && Hoop == null;
        public STBeamCRect OwnerBeam => Owner as STBeamCRect;
        #region 顶筋
        /// <summary>
        /// 选筋所用的钢筋等级
        /// </summary>
        public Level UseRebarGrade { get; set; }

        /// <summary>
        /// 复合箍的内箍个数: 0 for a single hoop
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Starts as a new instance, so MaxSection is not null on a freshly built output.
        /// </summary>
        private STBeamCRectMaxSection _maxSection = new STBeamCRectMaxSection();
        /// <summary>
        /// 控制截面钢筋
        /// </summary>
        public STBeamCRectMaxSection MaxSection { get => _maxSection; set => _maxSection = value; }
        public OLayerCollection TopStart { get => _topStart; set => _topStart = value; }
        /// <summary>
        /// Setting the text replaces the whole start layer set with the parsed result; the centre,
        /// end and bottom strings work the same way.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public string TopStartString
        {
            get => ORebarFormat.ToString(_topStart);
            set => _topStart = ORebarFormat.FromString(value);
        }
        public double TopStartArea => _topStart.Area;
        public double TopStartR => _topStart.ToR();
        public OLayerCollection TopCenter { get => _topCenter; set => _topCenter = value; }

        [XmlIgnore]
        [SoapIgnore]
        public string TopCenterString
        {
            get => ORebarFormat.ToString(_topCenter);
            set => _topCenter = ORebarFormat.FromString(value);
        }
        public double TopCenterArea => _topCenter.Area;
        public double TopCenterR => _topCenter.ToR();
        public OLayerCollection TopEnd { get => _topEnd; set => _topEnd = value; }
        [XmlIgnore]
        [SoapIgnore]
        public string TopEndString
        {
            get => ORebarFormat.ToString(_topEnd);
            set => _topEnd = ORebarFormat.FromString(value);
        }
        public double TopEndArea => _topEnd.Area;
        public double TopEndR => _topEnd.ToR();

        /// <summary>
        /// Rebuilt on every read, so each access regroups and cancels the three top positions
        /// again; the through bars follow from those positions, so an assigned value is dropped.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public OLayerCollection TopOLong { get => BuildTopOLong(); set { } }
        /// <summary>
        /// Each of these reads rebuilds TopOLong from the three top positions, so the grouping runs
        /// again every time.
        /// </summary>
        public string TopOlongString => ORebarFormat.ToString(TopOLong);
        public double TopOLongArea => TopOLong.Area;
        #endregion
        #region 底筋
        public OLayerCollection Bot { get => _bot; set => _bot = value; }
        [XmlIgnore]
        [SoapIgnore]
        public string BotString
        {
            get => ORebarFormat.ToString(_bot);
            set => _bot = ORebarFormat.FromString(value);
        }
        public double BotArea => _bot.Area;
        public double BotR => _bot.ToR();

        #endregion
        #region 腰筋
        public OLongitudinal Waist { get => _oWaist; set => _oWaist = value; }
        [SoapIgnore]
        [XmlIgnore]
        public string WaistString
        {
            get => ORebarFormat.ToString(_oWaist, true);
            set => _oWaist = ORebarFormat.FromString(value);
        }
        /// <summary>
        /// Zero when there are no waist bars; WaistR doubles the waist ToR value and is also zero
        /// without waist bars.
        /// </summary>
        public double WaistArea => _oWaist == null ? 0 : _oWaist.Area;
        public double WaistR => (_oWaist == null ? 0 : _oWaist.ToR()) * 2;
        #endregion
        #region 箍筋
        public OHoop Hoop { get => _oHoop; set => _oHoop = value; }
        [XmlIgnore]
        [SoapIgnore]
        public string HoopString
        {
            // Parsed with ToHoopFromString, not FromString, so the text is turned into an OHoop.
            get => ORebarFormat.ToString(_oHoop, false);
            set => _oHoop = ORebarFormat.ToHoopFromString(value);
        }
        /// <summary>
        /// Both values are zero without a hoop; otherwise they are STRebarAssist.R of the dense
        /// spacing Space1 and of the normal spacing Space2.
        /// </summary>
        public double HoopR1 => _oHoop == null ? 0 : STRebarAssist.R(_oHoop.Space1);
        public double HoopR2 => _oHoop == null ? 0 : STRebarAssist.R(_oHoop.Space2);
        /// <summary>
        /// Empty text without a hoop; a hoop of diameter 8 with spacings 100 and 200 reads
        /// "ф8@100/200".
        /// </summary>
        public string HoopRS
        {
            get
            {
                if (_oHoop == null) return "";
                return $"ф{_oHoop.Diameter}@{_oHoop.Space1}/{_oHoop.Space2}";
            }
        }
        #endregion
        #region 裂缝

        /// <summary>
        /// DisplayName and Category put these six widths under one heading in a property grid; each
        /// stays 0 until a result is written.
        /// </summary>
        [DisplayName("梁面跨首裂缝")]
        [Category("裂缝")]
        public double WTopStart { get => _wTopStart; set => _wTopStart = value; }
        [DisplayName("梁面跨中裂缝")]
        [Category("裂缝")]
        public double WTopCenter { get => _wTopCenter; set => _wTopCenter = value; }
        [DisplayName("梁面跨尾裂缝")]
        [Category("裂缝")]
        public double WTopEnd { get => _wTopEnd; set => _wTopEnd = value; }
        [DisplayName("梁底跨首裂缝")]
        [Category("裂缝")]
        public double WBotStart { get => _wBotStart; set => _wBotStart = value; }
        [DisplayName("梁底跨中裂缝")]
        [Category("裂缝")]
        public double WBotCenter { get => _wBotCenter; set => _wBotCenter = value; }
        [DisplayName("梁底跨尾裂缝")]
        [Category("裂缝")]
        public double WBotEnd { get => _wBotEnd; set => _wBotEnd = value; }
        #endregion

        /// <summary>
        /// Starts from a copy of the start layers, whose bars are replaced by copies of the groups
        /// left in the three dictionaries after cancelling, in one layer: start, center, end.
        /// </summary>
        private OLayerCollection BuildTopOLong()
        {
            var obj = _topStart.Clone() as OLayerCollection;
            var dictStart = GroupByDiameter(_topStart);
            var dictCenter = GroupByDiameter(_topCenter);
            var dictEnd = GroupByDiameter(_topEnd);
            // The order matters because each call changes both maps. Take 4 d20 at the start, 2 at
            // the centre and 4 at the end: start against centre leaves 2 at the start and drops
            // the centre entry; centre against end is skipped because the centre no longer has
            // d20; start against end leaves 2 at the end. The result holds 2 + 2 d20 bars.
            CancelCommon(dictStart, dictCenter);
            CancelCommon(dictCenter, dictEnd);
            CancelCommon(dictStart, dictEnd);
            obj.Layers.Clear();
            // The groups are cloned because GroupByDiameter stores the first bar of each diameter
            // straight from the layers, so the returned set would otherwise share bar objects with
            // _topStart, _topCenter or _topEnd.
            obj.AddLayer(dictStart.Values.Concat(dictCenter.Values).Concat(dictEnd.Values).Select(p => p.Clone()).ToArray());
            return obj;
        }
        /// <summary>
        /// The key is "d" followed by the diameter, so bars of one diameter from every layer merge
        /// into one entry through the + operator; the first bar of each diameter is stored as it is
        /// and is not copied.
        /// </summary>
        private Dictionary<string, OLongitudinal> GroupByDiameter(OLayerCollection layers)
        {
            var obj = new Dictionary<string, OLongitudinal>();
            foreach (var item in layers.Collection)
            {
                foreach (var item1 in item.Collection)
                {
                    if (obj.ContainsKey($"d{item1.Diameter}"))
                        obj[$"d{item1.Diameter}"] += item1;
                    else
                        obj.Add($"d{item1.Diameter}", item1);
                }
            }
            return obj;
        }
        /// <summary>
        /// For every diameter present in both maps the smaller count is removed from the larger
        /// group; equal counts drop the key from the second map. Example: 4 vs 2 leaves 2 in the
        /// first entry and removes the second; 2 vs 4 leaves 2 in the second entry.
        /// </summary>
        private void CancelCommon(Dictionary<string, OLongitudinal> first, Dictionary<string, OLongitudinal> second)
        {
            // The keys are copied to a list first because the loop reassigns entries of first
            // while it runs over them.
            foreach (var item in first.Keys.ToList())
            {
                if (!second.ContainsKey(item)) continue;
                var count = first[item].Count;
                var count1 = second[item].Count;
                if (count > count1)
                {
                    first[item] -= second[item];
                    second.Remove(item);
                    continue;
                }
                if (count == count1)
                {
                    second.Remove(item);
                    continue;
                }
                second[item] -= first[item];
            }
        }

        /// <param name="spaceCompact">加密间距</param>
        /// <param name="space">非加密间计</param>
        public override void GetHoopSpace(out int spaceCompact, out int space)
        {
            // Both spacings start at 0, so callers get defined values when there is no hoop.
            spaceCompact = 0;
            space = 0;
            if (_oHoop == null) return;
            spaceCompact = _oHoop.Space1;
            space = _oHoop.Space2;
        }
        /// <summary>
        /// A source of another output type is ignored. The top and bottom layer sets are cloned,
        /// not assigned, and the source must have all four of them. Waist bars and hoop become null
        /// when the source has none. Crack widths, grade, Count and MaxSection are not copied.
        /// </summary>
        public override void CopyFrom(BaseOutput obj)
        {
            var input = obj as STBeamCRectROut;
            if (input == null) return;
            TopStart = input.TopStart.Clone() as OLayerCollection;
            TopCenter = input.TopCenter.Clone() as OLayerCollection;
            TopEnd = input.TopEnd.Clone() as OLayerCollection;
            Bot = input.Bot.Clone() as OLayerCollection;
            Waist = input.Waist?.Clone() as OLongitudinal;
            Hoop = input.Hoop?.Clone() as OHoop;
        }

        public override string CreateKey()
        {
            // Null when the owner has no engineering beam context, that context has no rect
            // context, or the active input is not an STBeamCRectRIn.
            var ri = OwnerBeam.GetContext<EngineeringBeamContext>()?.RectContext?.ActivedInput as STBeamCRectRIn;

            var suffix = "";
            if (ri != null && ri.Selective.Hooping)
            {
                if (_oHoop != null && !_oHoop.IsEmpty)
                {
                    suffix = $"箍筋-B{_oHoop.Diameter}-" +
                        $"S{_oHoop.Space1}/{_oHoop.Space2}-" +
                        $"{(_oHoop.Hoop1 == null || _oHoop.Hoop1.Spaces.Count == 0 ? -1 : _oHoop.Hoop1.Spaces[0].Count)}/" +
                        $"{(_oHoop.Hoop2 == null || _oHoop.Hoop2.Spaces.Count == 0 ? -1 : _oHoop.Hoop2.Spaces[0].Count)}/" +
                        $"{(_oHoop.Hoop3 == null || _oHoop.Hoop3.Spaces.Count == 0 ? -1 : _oHoop.Hoop3.Spaces[0].Count)}/" +
                        $"{(_oHoop.Hoop4 == null || _oHoop.Hoop4.Spaces.Count == 0 ? -1 : _oHoop.Hoop4.Spaces[0].Count)}-" +
                        $"{(Count == 0 ? "单箍" : "复合箍")}";
                }
            }
            else if (ri != null && ri.Selective.AntiSliding)
            {
                if (_oHoop != null && !_oHoop.IsEmpty)
                    suffix = $"箍筋-B{_oHoop.Diameter}-S{_oHoop.Space1}/{_oHoop.Space2}-2/2";
                else suffix = "箍筋-B10-S100/150-2/2";
            }
            else
            {
                if (_oHoop != null && !_oHoop.IsEmpty)
                    suffix = $"箍筋-B{_oHoop.Diameter}-S{_oHoop.Space1}/{_oHoop.Space2}-{_oHoop.Number1}/{_oHoop.Number2}-构造箍";
                else suffix = $"箍筋-B10-S100/150-2/2-构造箍";
            }
            suffix = "";
            // Joins the four layer sets, the waist bars, the suffix and the rebar grade with
            // hyphens, each through its ToString; a null waist gives an empty segment.
            return $"" +
                $"{_topStart}-" +
                $"{_topCenter}-" +
                $"{_topEnd}-" +
                $"{_bot}-" +
                $"{_oWaist}-" +
                $"{suffix}-" +
                $"{UseRebarGrade.ToString()}";
        }
    }
}
