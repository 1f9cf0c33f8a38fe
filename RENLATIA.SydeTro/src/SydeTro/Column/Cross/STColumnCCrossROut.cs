/*
 * Rebar result for a cross-shaped column holding one corner bar configuration, one common bar
 * configuration and one hoop. Each has a string twin that formats it with ToString and parses it
 * back with the type's Parse. The area properties scale the single configuration's Area by a fixed
 * count: four for corner bars and eight for common bars. OLongAreaAll adds the two. CopyFrom
 * copies the three configurations from another instance of this type, and CreateKey derives a key
 * from the input of the parent segment.
 */
using System;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;
using RENLATIA.SydeTro.Framework;

namespace RENLATIA.SydeTro.Column.Cross
{
    /// <summary>
    /// 结构-构件-柱-十字型构件-配筋结果类
    /// </summary>
    [Serializable]
    public class STColumnCCrossROut : BaseOutput
    {
        #region 字段
        OHoop _hoop;//箍筋

        /// <summary>
        /// A null field means no configuration of that kind. The string and area properties then
        /// report "" and 0.0 instead of failing.
        /// </summary>
        OLongitudinal _olongCorner;//角筋
        OLongitudinal _olongCommon;//公共筋
        #endregion

        #region 属性
        /// <summary>
        /// 角筋
        /// </summary>
        public OLongitudinal OLongCorner
        {
            get { return _olongCorner; }
            set
            {
                if (_olongCorner != value)
                {
                    _olongCorner = value;
                    RaisePropertyChanged("OLongCorner");
                }
            }
        }
        /// <summary>
        /// 角筋字符串
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public string OLongCornerString
        {
            get
            {
                // Returns "" rather than null when no corner bar is set, so bound text fields
                // never receive null.
                if(_olongCorner!=null)
                    return _olongCorner.ToString();
                else
                    return "";
            }
            set
            {
                // Goes through OLongCorner, so OLongCorner is notified only if the parsed object
                // differs, while OLongCornerString is notified on every assignment.
                OLongCorner = OLongitudinal.Parse(value);
                RaisePropertyChanged("OLongCornerString");
            }
        }
        public double OLongCornerArea
        {
            get
            {
                // Four times the single configuration's Area. For example, Area 314.16 gives
                // 1256.64.
                if (_olongCorner != null)
                    return _olongCorner.Area * 4;
                else
                    return 0.0;
            }
        }


        /// <summary>
        /// 公共筋
        /// </summary>
        public OLongitudinal OLongCommon
        {
            get { return _olongCommon; }
            set
            {
                if (_olongCommon != value)
                {
                    _olongCommon = value;
                    RaisePropertyChanged("OLongCommon");
                }
            }
        }

        /// <summary>
        /// 公共筋字符串
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public string OLongCommonString
        {
            get
            {
                if(_olongCommon!=null)
                    return _olongCommon.ToString();
                else
                    return "";
            }
            set
            {
                // Same pattern as the corner string: the parsed value is routed through
                // OLongCommon, then OLongCommonString is always notified.
                OLongCommon = OLongitudinal.Parse(value);
                RaisePropertyChanged("OLongCommonString");
            }
        }

        public double OLongCommonArea
        {
            get
            {
                // Eight times the single configuration's Area. For example, Area 201 gives 1608.
                if (_olongCommon != null)
                    return _olongCommon.Area * 8;
                else
                    return 0.0;
            }
        }

        /// <summary>
        /// 配筋率
        /// </summary>
        public double OLongR
        {
            get { return 0.0; }
        }
        /// <summary>
        /// 总配筋面积
        /// </summary>
        public double OLongAreaAll
        {
            get
            {
                // For example, 1256.64 from corner bars plus 1608 from common bars gives 2864.64.
                // A missing configuration contributes 0.
                return OLongCornerArea + OLongCommonArea;
            }
        }

        /// <summary>
        /// 箍筋
        /// </summary>
        public OHoop Hoop
        {
            get { return _hoop; }
            set
            {
                if (_hoop != value)
                {
                    _hoop = value;
                    RaisePropertyChanged("Hoop");
                }
            }
        }

        /// <summary>
        /// 箍筋字符串
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public string HoopString
        {
            get
            {
                if(_hoop!=null)
                    return _hoop.ToString();
                else
                    return "";
            }
            set
            {
                Hoop = OHoop.Parse(value);
                RaisePropertyChanged("HoopString");
            }
        }

        /// <summary>
        /// 配箍率
        /// </summary>
        public double HoopR
        {
            get { return 0.0; }
        }

        /// <summary>
        /// 体积配箍率
        /// </summary>
        public double HoopRCompact
        {
            get { return 0.0; }
        }

        /// <summary>
        /// 是否为空
        /// </summary>
        public override bool IsEmpty
        {
            get { return true; }
        }
        #endregion
        #region 方法
        /// <summary>
        /// 取采取构造措施的间距与.
        /// </summary>
        /// <param name="spaceCompact"></param>
        /// <param name="space"></param>
        public override void GetHoopSpace(out int spaceCompact, out int space)
        {
            // Both outputs start at 0 and keep that value when no hoop is set.
            spaceCompact = 0;
            space = 0;
            if (this.Hoop != null)
            {
                spaceCompact = this.Hoop.SpaceCompact;
                space = this.Hoop.Space;
            }
        }

        /// <summary>
        /// 复制数据
        /// </summary>
        /// <param name="obj">输入的 BaseOutput</param>
        public override void CopyFrom(BaseOutput obj)
        {
            //转换成正确的类型,无法转换则不做处理
            if (obj is STColumnCCrossROut)
            {
                // Assigns through the property setters, so the target raises notifications for
                // each changed value. The objects are shared by reference, not cloned by this
                // code. An argument of any other type, or null, leaves this instance unchanged.
                var columnCross = (STColumnCCrossROut)obj;
                this.OLongCorner = columnCross.OLongCorner;
                this.OLongCommon = columnCross.OLongCommon;
                this.Hoop = columnCross.Hoop;
            }
        }

        /// <summary>
        /// 根据输入生成key.
        /// </summary>
        /// <returns>标识字符串</returns>
        public override string CreateKey()
        {
            // The null-conditional chain yields null when ParentElement is null, is not an
            // ISTSegment, or its input is not a ColumnRInput. b and h0 then fall back to 0.
            ColumnRInput rinput = (ParentElement as ISTSegment)?.RebarInput as ColumnRInput;
            double b = rinput != null ? rinput.AreaM : 0;
            double h0 = rinput != null ? rinput.H0M : 0;

            // Only b and h0 vary, so two outputs whose parent inputs share AreaM and H0M produce
            // the same key.
            return ColumnRInput.CreateKey(null, 0.0, 0.0, 0.0, String.Empty, b, h0);
        }
        #endregion

        /// <summary>
        /// 构造
        /// </summary>
        public STColumnCCrossROut()
            : base()
        { }
    }

}
