/*
 * Rebar result for a rectangular column holding a corner bar configuration, two layer collections
 * for the H and B directions, and a hoop for each direction. Area properties scale stored areas by
 * fixed counts: four for corner bars, two for each layer collection, and NumberOfLegs for each
 * hoop. OLongR, HoopR and HoopRCompact divide those sums by values from the ColumnRInput of the
 * ISTSegment that ParentElement returns, so they need such a parent to be attached.
 * GetOLongitudinals flattens all longitudinal bars into one collection, GetHoopSpace prefers the
 * H-direction hoop, and CopyFrom and CreateKey copy data and build a key as the cross-column
 * output does.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;

namespace RENLATIA.SydeTro.Column.Rect
{
    /// <summary>
    /// 结构-构件-柱-配筋结果类
    /// </summary>
    [Serializable]
    public class STColumnCRectROut:BaseOutput, ISTRebarOut
    {
        #region ISTRebarOut
        /// <summary>
        /// 钢筋实体的取得方式
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public EntityMode EntityMode { get; set; }
        /// <summary>
        /// 钢筋实体
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public System.Collections.Generic.IList<object> EntityCollection { get; } = new System.Collections.Generic.List<object>();
        /// <summary>
        /// 锁定后作为基准的输出
        /// </summary>
        public bool IsBaseline { get; set; }
        /// <summary>
        /// 箍筋间距分段
        /// </summary>
        public System.Collections.Generic.List<int> Spaces { get; set; }
        #endregion

        /// <summary>
        /// The member the output belongs to.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public object ParentElement { get { return Owner; } }


        #region 字段
        /// <summary>
        /// A null field stands for an absent configuration. The string properties then give "" and
        /// the area properties give 0.0.
        /// </summary>
        OLongitudinal _olongConer;//角筋

        OLayerCollection _olongH;//x筋
        OLayerCollection _olongB;//y筋

        /// <summary>
        /// Each hoop contributes its own Area multiplied by its NumberOfLegs to HoopAreaWV.
        /// </summary>
        OHoop _hoopH;//H向箍筋
        OHoop _hoopB;//b向箍筋

        /// <summary>
        /// The required minimum ratios are only stored and notified here. No code in this class
        /// compares OLongR or HoopR against them.
        /// </summary>
        double _olongRmin;//长筋最小配筋率

        double _hoopRmin;//箍筋最小配筋率
        #endregion

        #region 属性
        /// <summary>
        /// 是否为空（暂时不用）
        /// </summary>
        public override bool IsEmpty
        {
            get { return true; }
        }

        /// <summary>
        /// 角筋
        /// </summary>
        public OLongitudinal OLongConer
        {
            get { return _olongConer; }
            set
            {
                if (_olongConer != value)
                {
                    _olongConer = value;
                    RaisePropertyChanged("OLongConer");
                }
            }
        }
        /// <summary>
        /// 角筋字符串
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public string OLongConerString
        {
            get
            {
                if(_olongConer!=null)
                    return _olongConer.ToString();
                else
                    return "";
            }
            set
            {
                // Parses into OLongConer, which notifies only on change, and then always notifies
                // OLongConerString.
                OLongConer = OLongitudinal.Parse(value);
                RaisePropertyChanged("OLongConerString");
            }
        }
        public double OLongConerArea
        {
            get
            {
                // Four times the corner configuration's Area, matching the four entries
                // GetOLongitudinals adds.
                if (_olongConer != null)
                    return _olongConer.Area*4;
                else
                    return 0.0;
            }
        }

        /// <summary>
        /// H向x筋
        /// </summary>
        public OLayerCollection OLongH
        {
            get { return _olongH; }
            set
            {
                if (_olongH != value)
                {
                    _olongH = value;
                    RaisePropertyChanged("OLongH");
                }
            }
        }

        /// <summary>
        /// H向x筋字符串
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public string OLongHString
        {
            get
            {
                if(_olongH!=null)
                    return _olongH.ToString();
                else
                    return "";
            }
            set
            {
                // OLayerCollection.Parse builds the whole collection from the text, and the result
                // replaces the previous collection.
                OLongH = OLayerCollection.Parse(value);
                RaisePropertyChanged("OLongHString");
            }
        }

        /// <summary>
        /// H向x筋字符串（完整）
        /// </summary>
        public string OLongHStringFull
        {
            get
            {
                // Produces the collection's own text, a CRLF, and then the text of its first
                // element.
                if (_olongH != null)
                    return _olongH + "\r\n" + _olongH[0].ToString();
                else
                    return "";
            }
        }

        /// <summary>
        /// H向x筋面积
        /// </summary>
        public double OLongHArea
        {
            get
            {
                // Twice the collection's Area. For example, 600 gives 1200. OLongBArea applies the
                // same doubling to the B collection.
                if (_olongH != null)
                    return _olongH.Area * 2;
                else
                    return 0.0;
            }
        }

        /// <summary>
        /// B向Y筋
        /// </summary>
        public OLayerCollection OLongB
        {
            get { return _olongB; }
            set
            {
                if (_olongB != value)
                {
                    _olongB = value;
                    RaisePropertyChanged("OLongB");
                }
            }
        }

        /// <summary>
        /// B向Y筋字符串
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public string OLongBString
        {
            get
            {
                if(_olongB!=null)
                    return _olongB.ToString();
                else
                    return "";
            }
            set
            {
                OLongB = OLayerCollection.Parse(value);
                RaisePropertyChanged("OLongBString");
            }
        }

        /// <summary>
        /// B向Y筋字符串（完整）
        /// </summary>
        public string OLongBStringFull
        {
            get
            {
                if (_olongB != null)
                    return _olongB + "\r\n" + _olongB[0].ToString();
                else
                    return "";

            }
        }

        /// <summary>
        /// B向Y筋面积
        /// </summary>
        public double OLongBArea
        {
            get
            {
                if (_olongB != null)
                    return _olongB.Area * 2;
                else
                    return 0.0;
            }
        }

        /// <summary>
        /// 配筋率
        /// </summary>
        public double OLongR
        {
            get 
            { 
                // Requires ParentElement to be an ISTSegment whose RebarInput is a ColumnRInput,
                // otherwise the casts throw. For example, corner Area 314 (×4 = 1256), H area 600
                // (×2 = 1200) and B area 400 (×2 = 800) total 3256, which over an AreaRegion of
                // 250000 gives about 0.013.
                return OLongAreaAll / ((ColumnRInput)((ISTSegment)ParentElement).RebarInput).AreaRegion;
            }
        }

        /// <summary>
        /// 配筋率要求
        /// </summary>
        public double OLongRMin
        {
            get { return _olongRmin; }
            set
            {
                if (_olongRmin != value)
                {
                    _olongRmin = value;
                    RaisePropertyChanged("OLongRMin");
                }
            }
        }

        /// <summary>
        /// 总长筋面积
        /// </summary>
        public double OLongAreaAll
        {
            get
            {
                // Sums the already-scaled areas, so corner bars count four times and each layer
                // collection twice.
                return OLongConerArea + OLongHArea + OLongBArea;
            }
        }

        /// <summary>
        /// H向箍筋
        /// </summary>
        public OHoop HoopH
        {
            get { return _hoopH; }
            set
            {
                if (_hoopH != value)
                {
                    _hoopH = value;
                    RaisePropertyChanged("HoopH");
                }
            }
        }

        /// <summary>
        /// H向箍筋字符串
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public string HoopHString
        {
            get
            {
                if (_hoopH!=null)
                    return _hoopH.ToString();
                else
                    return "";
            }
            set
            {
                HoopH = OHoop.Parse(value);
                RaisePropertyChanged("HoopHString");
            }
        }

        /// <summary>
        /// H向箍筋面积
        /// </summary>
        public double HoopHArea
        {
            get
            {
                // For example, a hoop with Area 78.5 and 4 legs gives 314.
                if (_hoopH != null)
                    return _hoopH.Area * _hoopH.NumberOfLegs;
                else
                    return 0.0;
            }
        }

        /// <summary>
        /// B向箍筋面积
        /// </summary>
        public double HoopBArea
        {
            get
            {
                if (_hoopB != null)
                    return _hoopB.Area * _hoopB.NumberOfLegs;
                else
                    return 0.0;
            }
        }

        /// <summary>
        /// 两向箍筋面积之和
        /// </summary>
        public double HoopAreaWV
        {
            // HoopR uses this combined area from both directions.
            get { return HoopHArea + HoopBArea; }
        }

        /// <summary>
        /// 配箍率
        /// </summary>
        public double HoopR
        {
            get 
            { 
                // Same parent precondition as OLongR, with AreaWV of the parent's input as the
                // divisor.
                return HoopAreaWV / ((ColumnRInput)((ISTSegment)ParentElement).RebarInput).AreaWV; 
            }
        }

        /// <summary>
        /// 配箍率要求
        /// </summary>
        public double HoopRMin
        {
            get { return _hoopRmin; }
            set
            {
                if (_hoopRmin != value)
                {
                    _hoopRmin = value;
                    RaisePropertyChanged("HoopRMin");
                }
            }
        }

        /// <summary>
        /// 体积配箍率
        /// </summary>
        public double HoopRCompact
        {
            get
            {
                // Needs both the parent input and a non-null HoopH, because the strength is read
                // from the H-direction hoop only. For example, HoopR 0.01, FcMPa 14.3 and
                // StrengthMPa 270 give 0.01 × 1.4 × 14.3 / 270 ≈ 0.00074.
                return HoopR * 1.4 * ((ColumnRInput)((ISTSegment)ParentElement).RebarInput).FcMPa / _hoopH.StrengthMPa;
            }
        }

        /// <summary>
        /// B向箍筋
        /// </summary>
        public OHoop HoopB
        {
            get { return _hoopB; }
            set
            {
                if (_hoopB != value)
                {
                    _hoopB = value;
                    RaisePropertyChanged("HoopB");
                }
            }
        }

        /// <summary>
        /// B向箍筋字符串
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public string HoopBString
        {
            get
            {
                if (_hoopB != null)
                    return _hoopB.ToString();
                else
                    return "";
            }
            set
            {
                HoopB = OHoop.Parse(value);
                RaisePropertyChanged("HoopBString");
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 获取全部纵筋
        /// </summary>
        /// <returns>全部纵筋配置集合</returns>
        public OLongitudinalCollection GetOLongitudinals()
        {
            // Corner bars come first, added four times so that each corner has its own entry. Then
            // every H item and every B item is added once, in collection order.
            var rtn = new OLongitudinalCollection();
            if (_olongConer != null)
            {
                rtn.Add(_olongConer);
                rtn.Add(_olongConer);
                rtn.Add(_olongConer);
                rtn.Add(_olongConer);
            }
            if (_olongH != null)
            {
                foreach (var item in _olongH)
                {
                    rtn.Add(item);
                }
            }
            if (_olongB != null)
            {
                foreach (var item in _olongB)
                {
                    rtn.Add(item);
                }
            }
            return rtn;
        }

        /// <summary>
        /// 取采取构造措施的间距与.
        /// </summary>
        /// <param name="spaceCompact"></param>
        /// <param name="space"></param>
        public override void GetHoopSpace(out int spaceCompact, out int space)
        {
            // The H-direction hoop wins when both are set. The B hoop is used only when HoopH is
            // null, and with neither set both outputs stay 0.
            spaceCompact = 0;
            space = 0;
            if (this.HoopH != null)
            {
                spaceCompact = this.HoopH.SpaceCompact;
                space = this.HoopH.Space;
            }
            else if (this.HoopB != null)
            {
                spaceCompact = this.HoopB.SpaceCompact;
                space = this.HoopB.Space;
            }
        }


        /// <summary>
        /// 复制数据
        /// </summary>
        /// <param name="obj">输入的 BaseOutput</param>
        public override void CopyFrom(BaseOutput obj)
        {
            //转换成正确的类型,无法转换则不做处理
            if (obj is STColumnCRectROut)
            {
                // Copies only the five bar and hoop configurations, sharing the objects through
                // the setters. Spaces, IsBaseline, EntityMode and the minimum ratios are not
                // copied, and arguments of other types are ignored.
                var columnRectR = (STColumnCRectROut)obj;
                this.OLongConer = columnRectR.OLongConer;
                this.OLongH = columnRectR.OLongH;
                this.OLongB = columnRectR.OLongB;
                this.HoopH = columnRectR.HoopH;
                this.HoopB = columnRectR.HoopB;
            }
        }

        /// <summary>
        /// 根据输入生成key.
        /// </summary>
        /// <returns>标识字符串</returns> 
        public override string CreateKey()
        {
            double b = 0;
            double h0 = 0;
            // b and h0 stay 0 unless the parent is an ISTSegment carrying a ColumnRInput.
            if (ParentElement is ISTSegment)
            {
                ISTSegment segment = (ISTSegment)ParentElement;
                ColumnRInput rinput = segment.RebarInput as ColumnRInput;
                if (rinput != null)
                {
                    b = rinput.AreaM;
                    h0 = rinput.H0M;
                }
            }
            // Outputs with equal AreaM and H0M in their parent input yield the same key, since
            // every other argument is fixed.
            return ColumnRInput.CreateKey(null, 0.0, 0.0, 0.0, String.Empty, b, h0);
        }
           
        #endregion

        /// <summary>
        /// 构造
        /// </summary>
        public STColumnCRectROut()
            : base()
        { }
    }
}
