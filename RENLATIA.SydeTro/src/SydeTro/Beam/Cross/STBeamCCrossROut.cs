/*
 * Holds the rebar output of one beam span: top bars at span start, centre and end, bottom bars,
 * waist bars, stirrups, section sizes and six crack widths. Each layer can be set as an object or
 * through a string property that parses it. When parsing a top layer yields null, the string
 * property rebuilds it with CreateTopLayers. Area and ratio properties read the layers on demand,
 * while TopOLong merges the three top layers into one and writes that result back into all three.
 * CopyFrom goes through the string properties, so it stores parsed copies rather than shared
 * objects, and CreateKey turns the state into a cache key.
 */
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace RENLATIA.SydeTro.Beam.Cross
{
    /// <summary>
    /// 梁2维模型输出型钢筋对象
    /// </summary>
    [Serializable]
    public class STBeamCCrossROut : BaseOutput
    {
        /// <summary>
        /// 跨首梁面钢筋数据
        /// </summary>
        private OLayerCollection _topStart;

        /// <summary>
        /// 跨中梁面钢筋数据
        /// </summary>
        private OLayerCollection _topCenter;

        /// <summary>
        /// 跨尾梁面钢筋数据
        /// </summary>
        private OLayerCollection _topEnd;

        /// <summary>
        /// 梁底钢筋
        /// </summary>
        private OLayerCollection _bot;

        /// <summary>
        /// 腰筋数据
        /// </summary>
        private OLongitudinal _oWaist;

        /// <summary>
        /// 箍筋数据
        /// </summary>        
        private OHoop _oHoop;

        /// <summary>
        /// Crack widths of the top and bottom faces at span start, centre and end; in this class
        /// they are only exposed, copied by CopyFrom and put into CreateKey.
        /// </summary>
        private double _wTopStart;

        private double _wTopCenter;

        private double _wTopEnd;

        private double _wBotStart;

        private double _wBotCenter;

        private double _wBotEnd;

        /// <summary>
        /// 梁截面宽度、高度与混凝土保护层厚度(mm)
        /// </summary>
        public int Bwidth { get; set; }
        /// <summary>
        /// H less a layer's Cover is the depth that every top and bottom ratio divides by; WaistR
        /// uses the full H instead.
        /// </summary>
        public int H { get; set; }
        public int ConcreteCover { get; set; }

        /// <summary>
        /// 支座长度、跨中长度与支座柱直径(mm)
        /// </summary>
        public int BaseLength { get; set; }
        /// <summary>
        /// CenterLength and ColumnDiameter are both copied by CopyFrom, but only CenterLength
        /// enters CreateKey, so a change in ColumnDiameter alone keeps the same key.
        /// </summary>
        public int CenterLength { get; set; }
        public int ColumnDiameter { get; set; }

        /// <summary>
        /// 支座为方柱
        /// </summary>
        public bool FangZhu { get; set; }

        /// <summary>
        /// 梁类型
        /// </summary>
        public int BeamType { get; set; }

        /// <summary>
        /// 竖向梁、型钢梁、竖向型钢梁
        /// </summary>
        public bool IsBeamVertical { get; set; }
        /// <summary>
        /// IsBeamVertical, IsHSGB and IsHSGBVertical are read only by CreateTopLayers, where they
        /// choose which extra-group counts reduce the usable width; none of them is part of
        /// CreateKey.
        /// </summary>
        public bool IsHSGB { get; set; }
        public bool IsHSGBVertical { get; set; }

        /// <summary>
        /// 不是有效数据
        /// </summary>
        public override bool IsEmpty
        {
            // Empty when there is no stirrup or the stirrup reports empty. Otherwise it is empty
            // only when no top or bottom layer has an entry with a positive Count and there is no
            // waist bar. For example, a valid stirrup with a waist bar and all layers null is not
            // empty.
            get
            {
                bool result;
                if (this.Hoop == null || this.Hoop.IsEmpty)
                {
                    result = true;
                }
                else
                {
                    result = ((this.Bot == null || this.Bot.Longitudinals.Count<OLongitudinal>(STBeamCCrossROut.HasBars) == 0) && (this.TopCenter == null || this.TopCenter.Longitudinals.Count<OLongitudinal>(STBeamCCrossROut.HasBars) == 0) && (this.TopEnd == null || this.TopEnd.Longitudinals.Count<OLongitudinal>(STBeamCCrossROut.HasBars) == 0) && (this.TopStart == null || this.TopStart.Longitudinals.Count<OLongitudinal>(STBeamCCrossROut.HasBars) == 0) && (this.TopStart == null || this.TopStart.Longitudinals.Count<OLongitudinal>(STBeamCCrossROut.HasBars) == 0) && this.Waist == null);
                }
                return result;
            }
        }

        /// <summary>
        /// 跨首梁面
        /// </summary>
        public OLayerCollection TopStart
        {
            get { return this._topStart; }
            set { this._topStart = value; }
        }

        
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public string TopStartString
        {
            // The getter needs _topStart set, since ToString is called on it directly.
            get { return this._topStart.ToString(); }
            set
            {
                // _topStart is already null when CreateTopLayers runs, so the rebuilt start layer
                // comes only from the centre and end layers.
                this._topStart = OLayerCollection.Parse(value);
                if (this._topStart == null)
                {
                    this._topStart = this.CreateTopLayers();
                }
            }
        }

        /// <summary>
        /// 跨首梁面钢筋面积
        /// </summary>
        public double TopStartArea
        {
            get
            {
                double result;
                if (this.TopStart == null)
                {
                    result = 0.0;
                }
                else
                {
                    // Sums each Normal entry's own Area, unlike TopCenterArea and TopEndArea,
                    // which compute the area from Count, Legs and Diameter; entries of other bar
                    // types are left out.
                    result = this.TopStart.Longitudinals.Where((OLongitudinal t) => t.BarType == BarType.Normal).Sum((OLongitudinal t) => t.Area);
                }
                return result;
            }
        }

        /// <summary>
        /// 跨首梁面配筋率
        /// </summary>
        public double TopStartR
        {
            // A nonzero area implies TopStart is set, so Cover is read only then. Example: 1000
            // mm² over 300 × (500 − 25) = 142500 gives about 0.0070.
            get { return (this.TopStartArea != 0.0) ? (this.TopStartArea / ((double)this.Bwidth * (double)(this.H - this.TopStart.Cover))) : 0.0; }
        }

        /// <summary>
        /// 跨中梁面
        /// </summary>
        public OLayerCollection TopCenter
        {
            get { return this._topCenter; }
            set { this._topCenter = value; }
        }

        /// <summary>
        /// 字符串解析
        /// </summary>
        [System.Xml.Serialization.SoapIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string TopCenterString
        {
            get { return this._topCenter.ToString(); }
            set
            {
                // _topCenter is already null when CreateTopLayers runs, so the rebuilt layer comes
                // from the start and end layers; in its low-ratio branch that call also replaces
                // _topStart.
                this._topCenter = OLayerCollection.Parse(value);
                if (this._topCenter == null)
                {
                    this._topCenter = this.CreateTopLayers();
                }
            }
        }

        /// <summary>
        /// 跨中梁面钢筋面积
        /// </summary>
        public double TopCenterArea
        {
            get
            {
                double result;
                if (this.TopCenter == null)
                {
                    result = 0.0;
                }
                else
                {
                    // Area per entry is Count × Legs × π × (Diameter / 2)². For 4 bars of 20 mm
                    // with 1 leg that is 4 × π × 100 ≈ 1256.6 mm²; only Normal entries count.
                    result = this.TopCenter.Longitudinals.Where((OLongitudinal t) => t.BarType == BarType.Normal).Sum((OLongitudinal t) => t.Count * t.Legs * Math.PI * Math.Pow((double)t.Diameter / 2.0, 2.0));
                }
                return result;
            }
        }

        /// <summary>
        /// 跨中梁面配筋率
        /// </summary>
        public double TopCenterR
        {
            // Same form as TopStartR, with the centre layer's own Cover.
            get { return (this.TopCenterArea != 0.0) ? (this.TopCenterArea / ((double)this.Bwidth * (double)(this.H - this.TopCenter.Cover))) : 0.0; }
        }

        /// <summary>
        /// 跨尾梁面
        /// </summary>
        public OLayerCollection TopEnd
        {
            get { return this._topEnd; }
            set { this._topEnd = value; }
        }

        /// <summary>
        /// 字符串
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public string TopEndString
        {
            get { return this._topEnd.ToString(); }
            set
            {
                // As with TopCenterString, _topEnd is null when CreateTopLayers runs, so the
                // rebuilt layer draws on the start and centre layers and may also replace
                // _topStart.
                this._topEnd = OLayerCollection.Parse(value);
                if (this._topEnd == null)
                {
                    this._topEnd = this.CreateTopLayers();
                }
            }
        }

        /// <summary>
        /// 跨尾梁面钢筋面积
        /// </summary>
        public double TopEndArea
        {
            get
            {
                double result;
                if (this.TopEnd == null)
                {
                    result = 0.0;
                }
                else
                {
                    // Uses the same per-entry formula as TopCenterArea.
                    result = this.TopEnd.Longitudinals.Where((OLongitudinal t) => t.BarType == BarType.Normal).Sum((OLongitudinal t) => t.Count * t.Legs * Math.PI * Math.Pow((double)t.Diameter / 2.0, 2.0));
                }
                return result;
            }
        }

        /// <summary>
        /// 跨尾梁面配筋率
        /// </summary>
        public double TopEndR
        {
            get { return (this.TopEndArea != 0.0) ? (this.TopEndArea / ((double)this.Bwidth * (double)(this.H - this.TopEnd.Cover))) : 0.0; }
        }

        /// <summary>
        /// 梁面顶筋
        /// </summary>
        public OLayerCollection TopOLong
        {
            get
            {
                int extraStart = 0;
                int extraCenter = 0;
                int extraEnd = 0;
                // Counts the StdKey groups beyond the first in each raw top layer; the counts
                // widen the width deduction in the spacing below.
                this.IsDoubleTopFirst(ref extraStart, ref extraCenter, ref extraEnd);
                // These are merged copies, so the count top-up and the Layer changes below act on
                // copies, not on the bars of the three source layers.
                Dictionary<string, OLongitudinal> startBars = this.MergeByKey(this.TopStart);
                Dictionary<string, OLongitudinal> centerBars = this.MergeByKey(this.TopCenter);
                Dictionary<string, OLongitudinal> endBars = this.MergeByKey(this.TopEnd);
                int maxLayer = 0;
                if (this.TopStart != null)
                {
                    // maxLayer becomes the largest bar-entry count among the three positions and is
                    // used as the layer count.
                    if (maxLayer < this.TopStart.Longitudinals.Count<OLongitudinal>())
                    {
                        maxLayer = this.TopStart.Longitudinals.Count<OLongitudinal>();
                    }
                }
                if (this.TopCenter != null)
                {
                    if (maxLayer < this.TopCenter.Longitudinals.Count<OLongitudinal>())
                    {
                        maxLayer = this.TopCenter.Longitudinals.Count<OLongitudinal>();
                    }
                }
                if (this.TopEnd != null)
                {
                    if (maxLayer < this.TopEnd.Longitudinals.Count<OLongitudinal>())
                    {
                        maxLayer = this.TopEnd.Longitudinals.Count<OLongitudinal>();
                    }
                }
                // Clear spacing is the width, less two covers, 36 and 25 per counter, split into
                // maxLayer + 1 gaps. Example: 300 − (2×25 + 36) = 214, and 214 / 4 = 53 with three
                // entries. Integer division truncates.
                int spacing = (this.Bwidth - (this.ConcreteCover * 2 + 36 + extraStart * 25 + extraCenter * 25 + extraEnd * 25)) / (maxLayer + 1);
                OLayerCollection oLayerCollection = new OLayerCollection();
                oLayerCollection.MaxLayer = maxLayer;
                // Uses the start cover, or 25 when TopStart is null, as CreateTopLayers does.
                oLayerCollection.Cover = (this.TopStart != null) ? this.TopStart.Cover : 25;
                oLayerCollection.Longitudinals.AddRange(startBars.Values);
                oLayerCollection.Longitudinals.AddRange(centerBars.Values);
                oLayerCollection.Longitudinals.AddRange(endBars.Values);
                // barArea sums every entry's Area whatever its bar type, unlike TopStartArea,
                // which counts only Normal entries.
                double barArea = 0.0;
                if (oLayerCollection.Longitudinals.Count > 0)
                {
                    barArea = oLayerCollection.Longitudinals.Sum((OLongitudinal t) => t.Area);
                }
                double sectionArea = (double)this.Bwidth * (double)(this.H - oLayerCollection.Cover);
                // Below a ratio of 0.005 the layer is topped up. Example: Bwidth 300, H 500 and
                // Cover 25 give 142500 mm² and a required 712.5 mm². Then 712.5 / 28.27433 ≈ 25.2,
                // which Convert.ToInt32 rounds to the nearest whole number (ties to even), giving
                // 25 bars.
                if (barArea / sectionArea < 0.005)
                {
                    double requiredArea = sectionArea * 0.005;
                    int barCount = Convert.ToInt32(requiredArea / 28.27433);
                    // When the count needed does not exceed the number of start entries, one more
                    // Left Normal entry is added, with as many bars as there are start entries and
                    // the first start entry's diameter.
                    if (barCount <= startBars.Count)
                    {
                        oLayerCollection.Longitudinals.Add(new OLongitudinal
                        {
                            Count = startBars.Count,
                            Diameter = startBars.Values.First<OLongitudinal>().Diameter,
                            Direction = Direction.Left,
                            BarType = BarType.Normal
                        });
                    }
                    else
                    {
                        if (barCount > startBars.Count)
                        {
                            // With no start entries, the new entry takes the diameter of the first
                            // centre entry, else of the first end entry, else 6.
                            if (startBars.Count == 0)
                            {
                                OLongitudinal item = new OLongitudinal
                                {
                                    Count = barCount,
                                    Diameter = (centerBars.Count > 0) ? centerBars.Values.First<OLongitudinal>().Diameter : ((endBars.Count > 0) ? endBars.Values.First<OLongitudinal>().Diameter : 6),
                                    Direction = Direction.Left,
                                    BarType = BarType.Normal
                                };
                                oLayerCollection.Longitudinals.Add(item);
                            }
                            else
                            {
                                // Changes the count on the merged copy of the first start bar,
                                // which is in the returned layer.
                                startBars.Values.First<OLongitudinal>().Count = barCount;
                            }
                        }
                    }
                }
                // This order decides which two entries the block below picks. EndT entries come
                // first, by ascending LeftLength; the others follow by descending Layer and,
                // within one layer, by descending Count.
                oLayerCollection.Longitudinals.Sort(delegate(OLongitudinal left, OLongitudinal right)
                {
                    int result;
                    if (left.BarType == BarType.EndT || right.BarType == BarType.EndT)
                    {
                        if (left.BarType == right.BarType && left.BarType == BarType.EndT)
                        {
                            if (left.LeftLength == right.LeftLength)
                            {
                                result = 0;
                            }
                            else
                            {
                                if (left.LeftLength > right.LeftLength)
                                {
                                    result = 1;
                                }
                                else
                                {
                                    result = -1;
                                }
                            }
                        }
                        else
                        {
                            if (left.BarType == BarType.EndT)
                            {
                                result = -1;
                            }
                            else
                            {
                                result = 1;
                            }
                        }
                    }
                    else
                    {
                        if (left.Layer == right.Layer)
                        {
                            if (left.Count == right.Count)
                            {
                                result = 0;
                            }
                            else
                            {
                                if (left.Count > right.Count)
                                {
                                    result = -1;
                                }
                                else
                                {
                                    result = 1;
                                }
                            }
                        }
                        else
                        {
                            if (left.Layer > right.Layer)
                            {
                                result = -1;
                            }
                            else
                            {
                                result = 1;
                            }
                        }
                    }
                    return result;
                });
                // The first two sorted bars are copied into a separate two-layer collection and
                // kept in the returned layer; the rest are set to layer 1. That collection is
                // assigned to the three positions, but those assignments are overwritten right
                // after the if block.
                if (oLayerCollection.Longitudinals.Count > 1 && extraStart < 2)
                {
                    OLongitudinal firstBar = oLayerCollection.Longitudinals.First<OLongitudinal>();
                    OLongitudinal secondBar = oLayerCollection.Longitudinals.Skip(1).First<OLongitudinal>();
                    OLayerCollection twoLayers = new OLayerCollection();
                    twoLayers.MaxLayer = 2;
                    twoLayers.Cover = oLayerCollection.Cover;
                    twoLayers.Longitudinals.Add(firstBar);
                    twoLayers.Longitudinals.Add(secondBar);
                    oLayerCollection.Longitudinals.Remove(firstBar);
                    oLayerCollection.Longitudinals.Remove(secondBar);
                    maxLayer--;
                    foreach (OLongitudinal bar in oLayerCollection.Longitudinals)
                    {
                        bar.Layer = 1;
                    }
                    oLayerCollection.MaxLayer = maxLayer;
                    oLayerCollection.Longitudinals.AddRange(twoLayers.Longitudinals);
                    this.TopStart = twoLayers;
                    this.TopCenter = twoLayers;
                    this.TopEnd = twoLayers;
                }
                // The final order comes from the comparison CompareTopBars, which replaces the sort above for
                // the returned layer.
                oLayerCollection.Longitudinals.Sort(new Comparison<OLongitudinal>(this.CompareTopBars));
                // MaxLayer is set again because the block above may have lowered maxLayer;
                // SpacingX takes the spacing worked out before any top-up.
                oLayerCollection.MaxLayer = maxLayer;
                oLayerCollection.SpacingX = spacing;
                // Every read of TopOLong replaces all three top layers with this one collection,
                // so the next read merges from this result three times rather than from the
                // original layers.
                this.TopStart = oLayerCollection;
                this.TopCenter = oLayerCollection;
                this.TopEnd = oLayerCollection;
                return oLayerCollection;
            }
        }

        /// <summary>
        /// 字符串解析
        /// </summary>
        public string TopOlongString
        {
            // Reading this string runs TopOLong, including its write-back into the three top
            // layers.
            get { return this.TopOLong.ToString(); }
        }

        /// <summary>
        /// 梁面顶筋
        /// </summary>
        public double TopOLongArea
        {
            get
            {
                // TopOLong is read once so that the merge runs a single time.
                OLayerCollection topOLong = this.TopOLong;
                double result;
                if (topOLong == null)
                {
                    result = 0.0;
                }
                else
                {
                    result = topOLong.Area;
                }
                return result;
            }
        }

        /// <summary>
        /// 梁底钢筋
        /// </summary>
        public OLayerCollection Bot
        {
            get { return this._bot; }
            set { this._bot = value; }
        }

        /// <summary>
        /// 字符串解析
        /// </summary>
        [System.Xml.Serialization.SoapIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string BotString
        {
            // Needs _bot set, since ToString is called on it directly.
            get { return this._bot.ToString(); }
            set
            {
                this._bot = OLayerCollection.Parse(value);
                if (this._bot == null)
                {
                    // A null bottom parse is replaced with an empty layer.
                    this._bot = new OLayerCollection();
                }
            }
        }

        /// <summary>
        /// 梁底钢筋面积
        /// </summary>
        public double BotArea
        {
            get
            {
                double result;
                if (this.Bot == null)
                {
                    result = 0.0;
                }
                else
                {
                    // Takes the layer's own Area rather than summing Normal entries as
                    // TopStartArea does.
                    result = this.Bot.Area;
                }
                return result;
            }
        }

        /// <summary>
        /// 梁底配筋率
        /// </summary>
        public double BotR
        {
            get { return (this.BotArea != 0.0) ? (this.BotArea / ((double)this.Bwidth * (double)(this.H - this.Bot.Cover))) : 0.0; }
        }

        /// <summary>
        /// 腰筋钢筋
        /// </summary>
        public OLongitudinal Waist
        {
            get { return this._oWaist; }
            set { this._oWaist = value; }
        }

        /// <summary>
        /// 字符串解析
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public string WaistString
        {
            // A missing waist bar gives an empty string, which lets CreateKey run without a waist
            // bar.
            get { return (this.Waist == null) ? "" : this.Waist.ToString(); }
            set { this._oWaist = OLongitudinal.Parse(value); }
        }

        /// <summary>
        /// 腰筋钢筋面积
        /// </summary>
        public double WaistArea
        {
            get
            {
                double result;
                if (this.Waist == null)
                {
                    result = 0.0;
                }
                else
                {
                    result = this.Waist.Area;
                }
                return result;
            }
        }

        /// <summary>
        /// 腰筋配筋率
        /// </summary>
        public double WaistR
        {
            // Unlike the other ratios, this divides by the full Bwidth × H: 600 mm² over 300 × 500
            // gives 0.004.
            get { return (this.Waist != null && this.WaistArea != 0.0) ? (this.WaistArea / ((double)this.Bwidth * (double)this.H)) : 0.0; }
        }

        /// <summary>
        /// 箍筋钢筋
        /// </summary>
        public OHoop Hoop
        {
            get { return this._oHoop; }
            set { this._oHoop = value; }
        }

        /// <summary>
        /// 箍筋钢筋
        /// </summary>
        [System.Xml.Serialization.SoapIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string HoopString
        {
            // Needs _oHoop set. Unlike the top-layer strings, a null parse result is stored as it
            // is.
            get { return this._oHoop.ToString(); }
            set { this._oHoop = OHoop.Parse(value); }
        }

        /// <summary>
        /// 箍筋一肢体积率
        /// </summary>
        public double HoopR1
        {
            get
            {
                double result;
                if (this.Hoop == null)
                {
                    result = 0.0;
                }
                else
                {
                    result = this.Hoop.R1;
                }
                return result;
            }
        }

        /// <summary>
        /// 箍筋两肢体积率
        /// </summary>
        public double HoopR2
        {
            get
            {
                double result;
                if (this.Hoop == null)
                {
                    result = 0.0;
                }
                else
                {
                    result = this.Hoop.R2;
                }
                return result;
            }
        }

        /// <summary>
        /// 箍筋两肢体积率
        /// </summary>
        public string HoopRS
        {
            get
            {
                string result;
                if (this.Hoop == null)
                {
                    // Without a stirrup the text comes from R1 as a percentage with two decimals,
                    // so 0.0123 becomes 1.23%.
                    result = this.R1.ToString("0.00%");
                }
                else
                {
                    result = this.Hoop.RS;
                }
                return result;
            }
        }

        /// <summary>
        /// 梁面跨首裂缝
        /// </summary>
        [DisplayName("梁面跨首裂缝")]
        [Category("裂缝")]
        public double WTopStart
        {
            get { return this._wTopStart; }
            set { this._wTopStart = value; }
        }

        /// <summary>
        /// 梁面跨中裂缝
        /// </summary>
        [DisplayName("梁面跨中裂缝")]
        [Category("裂缝")]
        public double WTopCenter
        {
            get { return this._wTopCenter; }
            set { this._wTopCenter = value; }
        }

        /// <summary>
        /// 梁面跨尾裂缝
        /// </summary>
        [DisplayName("梁面跨尾裂缝")]
        [Category("裂缝")]
        public double WTopEnd
        {
            get { return this._wTopEnd; }
            set { this._wTopEnd = value; }
        }

        /// <summary>
        /// 梁底跨首裂缝
        /// </summary>
        [Category("裂缝")]
        [DisplayName("梁底跨首裂缝")]
        public double WBotStart
        {
            get { return this._wBotStart; }
            set { this._wBotStart = value; }
        }

        /// <summary>
        /// 梁底跨中裂缝
        /// </summary>
        [Category("裂缝")]
        [DisplayName("梁底跨中裂缝")]
        public double WBotCenter
        {
            get { return this._wBotCenter; }
            set { this._wBotCenter = value; }
        }

        /// <summary>
        /// 梁底跨尾裂缝
        /// </summary>
        [DisplayName("梁底跨尾裂缝")]
        [Category("裂缝")]
        public double WBotEnd
        {
            get { return this._wBotEnd; }
            set { this._wBotEnd = value; }
        }

        /// <summary>
        /// 生成并返回顶筋输出钢筋数据
        /// </summary>
        /// <returns>顶筋输出钢筋数据</returns>
        private OLayerCollection CreateTopLayers()
        {
            int extraStart = 0;
            int extraCenter = 0;
            int extraEnd = 0;
            // Each merged dictionary holds one entry per StdKey, so CountExtraGroups yields the
            // number of distinct keys less one for each position.
            Dictionary<string, OLongitudinal> startBars = this.MergeByKey(this._topStart);
            Dictionary<string, OLongitudinal> centerBars = this.MergeByKey(this._topCenter);
            Dictionary<string, OLongitudinal> endBars = this.MergeByKey(this._topEnd);
            this.CountExtraGroups(startBars, centerBars, endBars, ref extraStart, ref extraCenter, ref extraEnd);
            // For a non-vertical beam only the start groups reduce the width. For a steel beam in
            // vertical mode, the start count is replaced by the centre count, which is zero unless
            // the beam is also vertical.
            if (!this.IsBeamVertical)
            {
                extraEnd = (extraCenter = 0);
            }
            if (this.IsHSGB)
            {
                extraStart = (this.IsHSGBVertical ? extraCenter : extraStart);
            }
            bool condition = startBars.Count > 0;
            // BaseLength is deducted only when the start position has bars.
            int baseLength = (condition ? this.BaseLength : 0);
            condition = (this._topStart != null);
            int layerCover = (condition ? this._topStart.Cover : 25);
            int covers = this.ConcreteCover * 2 + layerCover * 2;
            // Example: Bwidth 300, ConcreteCover 20, layer cover 25, BaseLength 50, two start keys
            // and one key each at centre and end on a non-vertical beam. The usable width is 300 −
            // (90 + 50 + 25) − 21 − 21 = 93, and the spacing is 93 / (4 + 1) = 18 after
            // truncation.
            int usableWidth = this.Bwidth - (covers + baseLength + 25 * extraStart) - (21 + 25 * extraCenter) - (21 + 25 * extraEnd);
            int entryCount = startBars.Count + centerBars.Count + endBars.Count;
            int spacing = usableWidth / (entryCount + 1);
            OLayerCollection oLayerCollection = new OLayerCollection();
            oLayerCollection.Cover = layerCover;
            oLayerCollection.Longitudinals.AddRange(startBars.Values);
            oLayerCollection.Longitudinals.AddRange(centerBars.Values);
            oLayerCollection.Longitudinals.AddRange(endBars.Values);
            oLayerCollection.Longitudinals.Sort(new Comparison<OLongitudinal>(this.CompareTopBars));
            // MaxLayer starts as the total entry count across the three positions.
            oLayerCollection.MaxLayer = entryCount;
            if (this._topStart != null)
            {
                // A single-layer start with two or more entries is rebuilt. All entries are merged
                // again across positions, and the merged entries whose TextReal matches the start
                // layer's first two entries lead a new two-layer collection; the remaining merged
                // entries follow.
                if (this._topStart.MaxLayer == 1 && this._topStart.Longitudinals.Count<OLongitudinal>() > 1)
                {
                    List<OLongitudinal> allBars = new List<OLongitudinal>();
                    foreach (OLongitudinal item in oLayerCollection.Longitudinals)
                    {
                        allBars.Add(item);
                    }
                    Dictionary<string, OLongitudinal> merged = this.MergeCopiesByKey(allBars);
                    OLongitudinal startFirst = this._topStart.Longitudinals[0];
                    OLongitudinal startSecond = this._topStart.Longitudinals[1];
                    OLongitudinal firstBar = merged.Values.FirstOrDefault((OLongitudinal l) => l.TextReal == startFirst.TextReal);
                    OLongitudinal secondBar = merged.Values.FirstOrDefault((OLongitudinal l) => l.TextReal == startSecond.TextReal);
                    oLayerCollection = new OLayerCollection();
                    oLayerCollection.MaxLayer = 2;
                    oLayerCollection.Cover = this._topStart.Cover;
                    oLayerCollection.Longitudinals.Add(firstBar);
                    oLayerCollection.Longitudinals.Add(secondBar);
                    merged.Remove(firstBar.StdKey);
                    merged.Remove(secondBar.StdKey);
                    // The centre and end bars are already merged into the remaining bars, so those
                    // dictionaries are emptied before the layer is filled.
                    centerBars.Clear();
                    endBars.Clear();
                    oLayerCollection.Longitudinals.AddRange(merged.Values);
                    oLayerCollection.Longitudinals.AddRange(centerBars.Values);
                    oLayerCollection.Longitudinals.AddRange(endBars.Values);
                }
            }
            // When the ratio is below OValueGeneral.BeamTopLevel, the result comes from MergeTopLayers over the
            // three positions and is also stored in _topStart.
            if (oLayerCollection.Area / ((double)this.Bwidth * (double)(this.H - layerCover)) < OValueGeneral.BeamTopLevel)
            {
                // MergeTopLayers sets neither SpacingX nor MaxLayer, so this result carries no
                // spacing from above.
                this._topStart = this.MergeTopLayers(this.TopStart, this._topCenter, this._topEnd);
                oLayerCollection = this._topStart;
            }
            else
            {
                // MaxLayer is set back to the entry count here, also after the two-layer rebuild
                // above.
                oLayerCollection.BarType = BarType.Normal;
                oLayerCollection.MaxLayer = entryCount;
                oLayerCollection.Direction = Direction.Left;
                oLayerCollection.SpacingX = spacing;
            }
            return oLayerCollection;
        }

        /// <summary>
        /// 键值处理
        /// </summary>
        /// <param name="layers">钢筋层</param>
        /// <returns>按键合并后的钢筋</returns>
        private Dictionary<string, OLongitudinal> MergeByKey(OLayerCollection layers)
        {
            Dictionary<string, OLongitudinal> dictionary = new Dictionary<string, OLongitudinal>();
            // A null layer yields an empty dictionary, which callers treat as zero entries.
            if (layers != null)
            {
                foreach (OLongitudinal oLongitudinal in layers.Longitudinals)
                {
                    // Bars with the same StdKey merge into a copy of the first instance and their
                    // counts add to it, so the source layer is not changed.
                    string stdKey = oLongitudinal.StdKey;
                    if (!dictionary.ContainsKey(stdKey))
                    {
                        dictionary.Add(stdKey, oLongitudinal.Clone());
                    }
                    else
                    {
                        dictionary[stdKey].Count += oLongitudinal.Count;
                    }
                }
            }
            return dictionary;
        }

        /// <summary>
        /// 键值处理
        /// </summary>
        /// <param name="target">目标</param>
        /// <param name="source">来源</param>
        private void MergeInto(Dictionary<string, OLongitudinal> target, Dictionary<string, OLongitudinal> source)
        {
            // The source entry takes over the key and absorbs the target's count: target A×2 and
            // source A×3 leave the source object in target with Count 5. MergeTopLayers passes
            // fresh MergeByKey results, so bars in the layers are not changed.
            foreach (KeyValuePair<string, OLongitudinal> keyValuePair in source)
            {
                string key = keyValuePair.Key;
                OLongitudinal value = keyValuePair.Value;
                if (target.ContainsKey(key))
                {
                    value.Count += target[key].Count;
                }
                target[key] = value;
            }
        }

        /// <summary>
        /// 获取当前箍筋的间距
        /// </summary>
        /// <param name="spaceCompact">加密区间距（有加密区时）</param>
        /// <param name="space">非加密区间距</param>
        public override void GetHoopSpace(out int spaceCompact, out int space)
        {
            spaceCompact = 0;
            space = 0;
            if (this.Hoop != null)
            {
                // Each zone length is divided by Count − 1 gaps with integer division, so 5
                // stirrups over 400 give 100. Count must be above 1, because a single stirrup
                // gives zero gaps and integer division by zero throws.
                int gaps = this.Hoop.Count - 1;
                spaceCompact = this.Hoop.WholeCompact1 / gaps;
                space = this.Hoop.WholeNormal / gaps;
            }
        }

        /// <summary>
        /// 复制数据
        /// </summary>
        /// <param name="obj">来源数据</param>
        public override void CopyFrom(BaseOutput obj)
        {
            // Any other type leaves this object unchanged. The source's top layers, bottom layer
            // and stirrup must be set, because their string getters call ToString directly.
            if (obj is STBeamCCrossROut)
            {
                STBeamCCrossROut stbeamCCrossROut = obj as STBeamCCrossROut;
                // Order matters here. A top string that fails to parse is rebuilt by
                // CreateTopLayers from this object's own Bwidth, H, cover and flags, which
                // CopyFrom does not copy, and from whichever top layers are set by then.
                this.TopStartString = stbeamCCrossROut.TopStartString;
                this.TopCenterString = stbeamCCrossROut.TopCenterString;
                this.TopEndString = stbeamCCrossROut.TopEndString;
                this.BotString = stbeamCCrossROut.BotString;
                this.HoopString = stbeamCCrossROut.HoopString;
                this.WaistString = stbeamCCrossROut.WaistString;
                this.WTopStart = stbeamCCrossROut.WTopStart;
                this.WTopCenter = stbeamCCrossROut.WTopCenter;
                this.WTopEnd = stbeamCCrossROut.WTopEnd;
                this.WBotStart = stbeamCCrossROut.WBotStart;
                this.WBotCenter = stbeamCCrossROut.WBotCenter;
                this.WBotEnd = stbeamCCrossROut.WBotEnd;
                // A zero BaseLength in the source keeps the current value.
                this.BaseLength = ((stbeamCCrossROut.BaseLength == 0) ? this.BaseLength : stbeamCCrossROut.BaseLength);
                this.CenterLength = stbeamCCrossROut.CenterLength;
                this.ColumnDiameter = stbeamCCrossROut.ColumnDiameter;
            }
        }

        /// <summary>
        /// 生成缓存对象键
        /// </summary>
        /// <returns>缓存对象键</returns>
        public override string CreateKey()
        {
            // The key changes whenever any rebar text, size, crack width or the version tag
            // changes; a null layer or stirrup throws.
            return string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16},{17},{18},{19},{20}", new object[]
            {
                "跨间钢筋3维",
                "ver 1.6",
                this.TopStart.ToString(),
                this.TopCenter.ToString(),
                this.TopEnd.ToString(),
                this.Bot.ToString(),
                this.Hoop.ToString(),
                this.WaistString,
                this.ConcreteCover,
                this.Bwidth,
                this.H,
                this.BaseLength,
                this.CenterLength,
                this.FangZhu,
                this.BeamType,
                this.WTopStart,
                this.WTopCenter,
                this.WTopEnd,
                this.WBotStart,
                this.WBotCenter,
                this.WBotEnd
            });
        }

        /// <summary>
        /// 无箍筋时的箍筋一肢体积率
        /// </summary>
        public double R1 { get; set; }

        /// <summary>
        /// 求跨首、跨中、跨尾面筋在第一组之外多出的纵筋组数(按标准键计)；返回跨首面筋是否为双排
        /// </summary>
        private bool IsDoubleTopFirst(ref int start, ref int center, ref int end)
        {
            // Reads the raw layers, so several entries with one StdKey count as a single group.
            start = this.ExtraGroups(this.TopStart);
            center = this.ExtraGroups(this.TopCenter);
            end = this.ExtraGroups(this.TopEnd);
            return start > 0;
        }

        /// <summary>
        /// 一处面筋在第一组之外多出的纵筋组数(按标准键计)
        /// </summary>
        private int ExtraGroups(OLayerCollection layers)
        {
            // Example: entries with keys A, A and B give two distinct keys and so 1; a null or
            // empty layer gives 0.
            return (layers == null) ? 0 : Math.Max(layers.Longitudinals.Select((OLongitudinal t) => t.StdKey).Distinct<string>().Count<string>() - 1, 0);
        }

        /// <summary>
        /// 由按键合并后的跨首、跨中、跨尾面筋求各处在第一组之外多出的纵筋组数
        /// </summary>
        private void CountExtraGroups(Dictionary<string, OLongitudinal> startBars, Dictionary<string, OLongitudinal> centerBars, Dictionary<string, OLongitudinal> endBars, ref int start, ref int center, ref int end)
        {
            // Dictionary keys are already distinct, so for MergeByKey results this matches
            // ExtraGroups on the unmerged layer.
            start = Math.Max(startBars.Count - 1, 0);
            center = Math.Max(centerBars.Count - 1, 0);
            end = Math.Max(endBars.Count - 1, 0);
        }

        /// <summary>
        /// 按标准键合并一列纵筋的副本，根数相加
        /// </summary>
        private Dictionary<string, OLongitudinal> MergeCopiesByKey(List<OLongitudinal> bars)
        {
            Dictionary<string, OLongitudinal> dictionary = new Dictionary<string, OLongitudinal>();
            // Unlike MergeByKey, this takes a list and has no null check, so a null list throws
            // when enumerated.
            foreach (OLongitudinal oLongitudinal in bars)
            {
                if (dictionary.ContainsKey(oLongitudinal.StdKey))
                {
                    dictionary[oLongitudinal.StdKey].Count += oLongitudinal.Count;
                }
                else
                {
                    dictionary.Add(oLongitudinal.StdKey, oLongitudinal.Clone());
                }
            }
            return dictionary;
        }

        /// <summary>
        /// 面筋配筋率不足时，把跨首、跨中、跨尾的面筋按标准键合并为一层集合
        /// </summary>
        private OLayerCollection MergeTopLayers(OLayerCollection start, OLayerCollection center, OLayerCollection end)
        {
            // Centre and then end entries replace start entries with the same key and carry the
            // summed count. Example: start A×2, centre A×3 and B×2, and end B×1 give A×5 and B×3.
            Dictionary<string, OLongitudinal> dictionary = this.MergeByKey(start);
            this.MergeInto(dictionary, this.MergeByKey(center));
            this.MergeInto(dictionary, this.MergeByKey(end));
            OLayerCollection oLayerCollection = new OLayerCollection();
            // Without a start layer the cover falls back to 25, as in CreateTopLayers and
            // TopOLong.
            oLayerCollection.Cover = (start != null) ? start.Cover : 25;
            oLayerCollection.Longitudinals.AddRange(dictionary.Values);
            oLayerCollection.Longitudinals.Sort(new Comparison<OLongitudinal>(this.CompareTopBars));
            oLayerCollection.BarType = BarType.Normal;
            oLayerCollection.Direction = Direction.Left;
            return oLayerCollection;
        }

        /// <summary>
        /// 面筋的最终次序：直径大的在前，直径相同时根数多的在前
        /// </summary>
        private int CompareTopBars(OLongitudinal left, OLongitudinal right)
        {
            // Operands are swapped so that larger diameters, then larger counts, sort first. Ties
            // return 0, and List.Sort does not keep the input order of equal entries.
            int result = STBeamCCrossROut.GetDiameter(right).CompareTo(STBeamCCrossROut.GetDiameter(left));
            return (result != 0) ? result : right.Count.CompareTo(left.Count);
        }

        private static int GetDiameter(OLongitudinal bar)
        {
            return bar.Diameter;
        }

        private static bool HasBars(OLongitudinal bar)
        {
            // Used by IsEmpty, where an entry counts only when its Count is above zero.
            return bar.Count > 0;
        }
    }
}
