/*
 * Holds the beam drawing options as a serializable settings object. Private backing fields carry
 * the values, and public properties are the only way in or out. Every setter works the same way:
 * it compares the incoming value with the stored one, and only when they differ does it store the
 * new value and call NotifyPropertyChanged with the property's own name, so writing an equal value
 * twice raises nothing. No setter checks ranges or codes, so any int, string or double is kept as
 * given. A fresh instance starts with 0, false and null in its numeric, flag and string fields.
 */
using System;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.XcFramework.STConfig
{
    /// <summary>
    /// 梁出图参数
    /// </summary>
    [Serializable]
    public class PlotBeam : NotifyPropertyChangedBase
    {
        #region 梁标注

        /// <summary>
        /// 标高标注样式
        /// </summary>
        private int _elevStyle;
        /// <summary>
        /// 标高字符串
        /// </summary>
        private string _elevString;
        /// <summary>
        /// 不绘制标高与截面
        /// </summary>
        private bool _noElevAndSection;
        /// <summary>
        /// 关键层出图
        /// </summary>
        private int _plotType;
        /// <summary>
        /// 按方向编号标注,出图梁编号启用
        /// </summary>
        private bool _beamIndex_DirEanbled;

        /// <summary>
        /// 按居左,居右,居中标注
        /// </summary>
        private int _beamIndex_DirType;

        /// <summary>
        /// 后缀类型：0X，X0，优先X;1Y，Y1，优先Y;2区域标识
        /// </summary>
        private int _beamIndex_XYType;

        /// <summary>
        /// 悬挑统一带A前缀
        /// </summary>
        private bool _beamName_XL_WithA;
        /// <summary>
        /// 角筋对齐注梁箭头末端
        /// </summary>
        private bool _showDotAtFocusTagLeader;

        /// <summary>
        /// 底通筋时，底筋第一排统一不绘制弯锚
        /// </summary>
        private bool _focusNoBotRebar;

        /// <summary>
        /// 附加当顶筋底筋穿通出图
        /// 0 顶筋标注 1 底筋标注 2 统一标注
        /// </summary>
        private int _addwhatWhenTopFullThrough;

        /// <summary>
        /// 附加钢筋束时，标注钢筋束的箍筋
        /// </summary>
        private bool _gjAdditinalTagInPlot;

        /// <summary>
        /// 附加钢筋束时，标注钢筋束中的非加密通长钢筋
        /// </summary>
        private bool _gjAdditinalRebarInPlot;
        /// <summary>
        /// 附加钢筋束时，标注钢筋束中的非通长钢筋
        /// </summary>
        private bool _gjAdditinalRebarWithoutBPT;

        /// <summary>
        /// 附加斜钢筋束时，标注钢筋束的标注
        /// </summary>
        private bool _djAdditinalTagInPlot;

        /// <summary>
        /// 单个梁出图时，只标注钢梁的截面标注
        /// </summary>
        private bool _isSteelColumnIndexOnly;
        #endregion

        #region 整体出图

        /// <summary>
        /// 是否按顺时针排列框架梁
        /// </summary>
        private string _KJL;

        /// <summary>
        /// 是否按顺时针排列次梁
        /// </summary>
        private string _CL;
        /// <summary>
        /// 是否按顺时针排列框支梁
        /// </summary>
        private string _KZL;
        /// <summary>
        /// 是否按顺时针排列悬挑梁
        /// </summary>
        private string _XTL;

        /// <summary>
        /// 梁平法图中镜像合并归一
        /// </summary>
        private bool _MirrorMerge;

        /// <summary>
        /// 梁平法图中文字偏移归一
        /// </summary>
        private bool _PJMerge;

        /// <summary>
        /// 梁平法图中梁腰筋是否绘制
        /// </summary>
        private bool _TagGZWaist;

        /// <summary>
        /// 梁腰筋标注时是否标注构造筋
        /// </summary>
        private bool _tagWaistWithGN;

        /// <summary>
        /// 梁腰筋标注时,无腰筋时何种钢筋
        /// </summary>
        private int _tagWhatWhenNoWaist;

        /// <summary>
        /// 阳角梁合并样式
        /// </summary>
        private CornerBeamPJStyle _CornerBeamPJStyle;

        /// <summary>
        /// 梁宽差异判定基数
        /// </summary>
        private double _BeamWidthDifferDis;

        /// <summary>
        /// 梁高差异判定基数
        /// </summary>
        private double _BeamHeightDifferDis;

        /// <summary>
        /// 绘制墙梁
        /// </summary>
        private bool _DrawWallBeam;

        /// <summary>
        /// 图中连梁自添加层以下延伸
        /// </summary>
        private string _QL;
        #endregion

        #region 墙梁出图参数
        /// <summary>
        /// Backing field for DrawLLTable, false on a fresh instance. Because the class is marked
        /// [Serializable], formatter-based serialization writes private fields like this one rather
        /// than the properties, so renaming a field changes the saved form of the object.
        /// </summary>
        private bool _drawLLTable;
        #endregion

        #region 钢结构出图参数
        /// <summary>
        /// Backing field read and written only through CenterLineEnableKL, with its own change test
        /// and notification.
        /// </summary>
        private bool _centerLineEnableKL;

        /// <summary>
        /// Backing field for CenterLineEnableL, kept separately from _centerLineEnableKL, so each
        /// of the two centre-line flags can be on while the other is off.
        /// </summary>
        private bool _centerLineEnableL;
        #endregion

        #region 梁参数
        #region 梁标注
        /// <summary>
        /// 标高标注样式
        /// </summary>
        public int ElevStyle
        {
            get
            {
                return this._elevStyle;
            }
            set
            {
                // The inequality guard ties the notification to real changes. Setting ElevStyle
                // from 2 to 2 stores nothing and raises nothing, while setting it from 2 to 3
                // stores 3 and raises once.
                if (this._elevStyle != value)
                {
                    this._elevStyle = value;
                    // The literal must match the property name exactly. If ElevStyle is renamed
                    // and this string is left behind, the notification announces a name that no
                    // longer matches any property.
                    NotifyPropertyChanged("ElevStyle");
                }
            }
        }
        /// <summary>
        /// 标高字符串
        /// </summary>
        public string ElevString
        {
            get
            {
                return this._elevString;
            }
            set
            {
                // For strings, != compares content. Assigning a different string instance with the
                // same characters raises nothing, but null and the empty string count as
                // different, so switching between them stores and notifies.
                if (this._elevString != value)
                {
                    this._elevString = value;
                    NotifyPropertyChanged("ElevString");
                }
            }
        }
        /// <summary>
        /// 不绘制标高与截面
        /// </summary>
        public bool NoElevAndSection
        {
            get
            {
                return this._noElevAndSection;
            }
            set
            {
                if (this._noElevAndSection != value)
                {
                    this._noElevAndSection = value;
                    NotifyPropertyChanged("NoElevAndSection");
                }
            }
        }


        /// <summary>
        /// 关键层出图
        /// </summary>
        public int PlotType
        {
            get
            {
                return this._plotType;
            }
            set
            {
                // PlotType is an int with no range check, so negative or large values are stored
                // and announced like any other.
                if (this._plotType != value)
                {
                    this._plotType = value;
                    NotifyPropertyChanged("PlotType");
                }
            }
        }

        /// <summary>
        /// 按方向编号标注,出图梁编号启用
        /// </summary>
        public bool BeamIndex_DirEanbled
        {
            get
            {
                return this._beamIndex_DirEanbled;
            }
            set
            {
                if (this._beamIndex_DirEanbled != value)
                {
                    this._beamIndex_DirEanbled = value;
                    NotifyPropertyChanged("BeamIndex_DirEanbled");
                }
            }
        }


        /// <summary>
        /// 按居左，居右，居中标注
        /// </summary>
        public int BeamIndex_DirType
        {
            get
            {
                return this._beamIndex_DirType;
            }
            set
            {
                // The setter keeps the raw int and does not map it to the left, right or centre
                // placements described above.
                if (this._beamIndex_DirType != value)
                {
                    this._beamIndex_DirType = value;
                    NotifyPropertyChanged("BeamIndex_DirType");
                }
            }
        }


        /// <summary>
        /// 后缀类型：0X，X0，优先X;1Y，Y1，优先Y;2区域标识
        /// </summary>
        public int BeamIndex_XYType
        {
            get
            {
                return this._beamIndex_XYType;
            }
            set
            {
                // Only the codes 0, 1 and 2 are described, but the setter stores any int. A value
                // of 5, for example, is kept and notified as it is.
                if (this._beamIndex_XYType != value)
                {
                    this._beamIndex_XYType = value;
                    NotifyPropertyChanged("BeamIndex_XYType");
                }
            }
        }


        /// <summary>
        /// 悬挑统一带A前缀
        /// </summary>
        public bool BeamName_XLWithA
        {
            get
            {
                return this._beamName_XL_WithA;
            }
            set
            {
                if (this._beamName_XL_WithA != value)
                {
                    this._beamName_XL_WithA = value;
                    // The notified name follows the property name BeamName_XLWithA, not the
                    // underscored form of its backing field, _beamName_XL_WithA.
                    NotifyPropertyChanged("BeamName_XLWithA");
                }
            }
        }


        /// <summary>
        /// 角筋对齐注梁箭头末端
        /// </summary>
        public bool ShowDotAtFocusTagLeader
        {
            get
            {
                return this._showDotAtFocusTagLeader;
            }
            set
            {
                if (this._showDotAtFocusTagLeader != value)
                {
                    this._showDotAtFocusTagLeader = value;
                    // A bool setter can notify only on a real flip: false to true or true to
                    // false.
                    NotifyPropertyChanged("ShowDotAtFocusTagLeader");
                }
            }
        }


        /// <summary>
        /// 底通筋时，底筋第一排统一不绘制弯锚
        /// </summary>
        public bool FocusNoBotRebar
        {
            get
            {
                return this._focusNoBotRebar;
            }
            set
            {
                if (this._focusNoBotRebar != value)
                {
                    this._focusNoBotRebar = value;
                    NotifyPropertyChanged("FocusNoBotRebar");
                }
            }
        }


        /// <summary>
        /// 附加当顶筋底筋穿通出图
        /// 0 顶筋标注 1 底筋标注 2 统一标注
        /// </summary>
        public int AddWhatWhenTopFullThrough
        {
            get
            {
                return this._addwhatWhenTopFullThrough;
            }
            set
            {
                // As with the other coded ints, values outside 0 to 2 are stored without
                // complaint.
                if (this._addwhatWhenTopFullThrough != value)
                {
                    this._addwhatWhenTopFullThrough = value;
                    NotifyPropertyChanged("AddWhatWhenTopFullThrough");
                }
            }
        }

        /// <summary>
        /// 附加钢筋束时，标注钢筋束的箍筋
        /// </summary>
        public bool GJAdditinalTagInPlot
        {
            get
            {
                return this._gjAdditinalTagInPlot;
            }
            set
            {
                // The three GJ flags have separate fields, so setting one never changes the other
                // two.
                if (this._gjAdditinalTagInPlot != value)
                {
                    this._gjAdditinalTagInPlot = value;
                    NotifyPropertyChanged("GJAdditinalTagInPlot");
                }
            }
        }

        /// <summary>
        /// 附加钢筋束时，标注钢筋束中的非加密通长钢筋
        /// </summary>
        public bool GJAdditinalRebarInPlot
        {
            get
            {
                return this._gjAdditinalRebarInPlot;
            }
            set
            {
                if (this._gjAdditinalRebarInPlot != value)
                {
                    this._gjAdditinalRebarInPlot = value;
                    NotifyPropertyChanged("GJAdditinalRebarInPlot");
                }
            }
        }

        /// <summary>
        /// 附加钢筋束时，标注钢筋束中的非通长钢筋
        /// </summary>
        public bool GJAdditinalRebarWithoutBPT
        {
            get
            {
                return this._gjAdditinalRebarWithoutBPT;
            }
            set
            {
                if (this._gjAdditinalRebarWithoutBPT != value)
                {
                    this._gjAdditinalRebarWithoutBPT = value;
                    NotifyPropertyChanged("GJAdditinalRebarWithoutBPT");
                }
            }
        }

        /// <summary>
        /// 附加钢筋束时，标注钢筋束的上下标注
        /// </summary>
        public bool DJNAdditinalTagInPlot
        {
            get
            {
                return this._djAdditinalTagInPlot;
            }
            set
            {
                if (this._djAdditinalTagInPlot != value)
                {
                    this._djAdditinalTagInPlot = value;
                    // The property name DJNAdditinalTagInPlot differs from its field
                    // _djAdditinalTagInPlot. The notification uses the property name.
                    NotifyPropertyChanged("DJNAdditinalTagInPlot");
                }
            }
        }

        /// <summary>
        /// 单个梁出图时，只标注钢梁的截面标注
        /// </summary>
        public bool IsSteelColumnIndexOnly
        {
            get
            {
                return this._isSteelColumnIndexOnly;
            }
            set
            {
                if (this._isSteelColumnIndexOnly != value)
                {
                    this._isSteelColumnIndexOnly = value;
                    NotifyPropertyChanged("IsSteelColumnIndexOnly");
                }
            }
        }
        #endregion
        #region 整体出图
        /// <summary>
        /// 是否按顺时针排列框架梁
        /// </summary>
        public string KJL
        {
            get
            {
                return this._KJL;
            }
            set
            {
                // KJL, CL, KZL and XTL are strings, so the change test is content equality. A null
                // value is stored and notified like any other, and setting the same text twice
                // raises only once.
                if (this._KJL != value)
                {
                    this._KJL = value;
                    NotifyPropertyChanged("KJL");
                }
            }
        }

        /// <summary>
        /// 是否按顺时针排列次梁
        /// </summary>
        public string CL
        {
            get
            {
                return this._CL;
            }
            set
            {
                if (this._CL != value)
                {
                    this._CL = value;
                    NotifyPropertyChanged("CL");
                }
            }
        }

        /// <summary>
        /// 是否按顺时针排列框支梁
        /// </summary>
        public string KZL
        {
            get
            {
                return this._KZL;
            }
            set
            {
                if (this._KZL != value)
                {
                    this._KZL = value;
                    NotifyPropertyChanged("KZL");
                }
            }
        }
        /// <summary>
        /// 是否按顺时针排列悬挑梁
        /// </summary>
        public string XTL
        {
            get
            {
                return this._XTL;
            }
            set
            {
                if (this._XTL != value)
                {
                    this._XTL = value;
                    NotifyPropertyChanged("XTL");
                }
            }
        }

        /// <summary>
        /// 梁平法图中镜像合并归一
        /// </summary>
        public bool MirrorMerge
        {
            get
            {
                return this._MirrorMerge;
            }
            set
            {
                // Like every bool flag here, MirrorMerge is independent of PJMerge. Setting one
                // leaves the other as it was.
                if (this._MirrorMerge != value)
                {
                    this._MirrorMerge = value;
                    NotifyPropertyChanged("MirrorMerge");
                }
            }
        }

        /// <summary>
        /// 梁平法图中文字偏移归一
        /// </summary>
        public bool PJMerge
        {
            get
            {
                return this._PJMerge;
            }
            set
            {
                if (this._PJMerge != value)
                {
                    this._PJMerge = value;
                    NotifyPropertyChanged("PJMerge");
                }
            }
        }

        /// <summary>
        /// 梁平法图中梁腰筋是否绘制
        /// </summary>
        public bool TagGZWaist
        {
            get
            {
                return this._TagGZWaist;
            }
            set
            {
                if (this._TagGZWaist != value)
                {
                    this._TagGZWaist = value;
                    NotifyPropertyChanged("TagGZWaist");
                }
            }
        }

        /// <summary>
        /// 梁腰筋标注时是否标注构造筋
        /// </summary>
        public bool TagwaistWithGN
        {
            get
            {
                return this._tagWaistWithGN;
            }
            set
            {
                if (this._tagWaistWithGN != value)
                {
                    this._tagWaistWithGN = value;
                    // The lowercase w in the notified name matches the property's spelling,
                    // TagwaistWithGN, not the field's spelling, _tagWaistWithGN.
                    NotifyPropertyChanged("TagwaistWithGN");
                }
            }
        }

        /// <summary>
        /// 梁腰筋标注时,无腰筋时何种钢筋 0 构造筋 1 抗扭筋
        /// </summary>
        public int TagWhatWhenNoWaist
        {
            get
            {
                return this._tagWhatWhenNoWaist;
            }
            set
            {
                // Codes 0 and 1 are the ones described, but the setter keeps any other int too.
                if (this._tagWhatWhenNoWaist != value)
                {
                    this._tagWhatWhenNoWaist = value;
                    NotifyPropertyChanged("TagWhatWhenNoWaist");
                }
            }
        }

        /// <summary>
        /// 阳角梁合并样式
        /// </summary>
        public CornerBeamPJStyle CornerBeamPJStyle
        {
            get
            {
                return this._CornerBeamPJStyle;
            }
            set
            {
                // The change test uses the inequality of the CornerBeamPJStyle type, so what
                // counts as a change depends on how that type compares values.
                if (this._CornerBeamPJStyle != value)
                {
                    this._CornerBeamPJStyle = value;
                    NotifyPropertyChanged("CornerBeamPJStyle");
                }
            }
        }

        /// <summary>
        /// 梁宽差异判定基数
        /// </summary>
        public double BeamWidthDifferDis
        {
            get
            {
                return this._BeamWidthDifferDis;
            }
            set
            {
                // The double comparison is exact. Storing 0.1 + 0.2 after 0.3 counts as a change
                // and notifies. NaN is never equal to itself, so writing NaN again raises every
                // time.
                if (this._BeamWidthDifferDis != value)
                {
                    this._BeamWidthDifferDis = value;
                    NotifyPropertyChanged("BeamWidthDifferDis");
                }
            }
        }

        /// <summary>
        /// 梁高差异判定基数
        /// </summary>
        public double BeamHeightDifferDis
        {
            get
            {
                return this._BeamHeightDifferDis;
            }
            set
            {
                // This uses the same exact double test as BeamWidthDifferDis. The two thresholds
                // are independent, and neither is checked for zero or a negative value.
                if (this._BeamHeightDifferDis != value)
                {
                    this._BeamHeightDifferDis = value;
                    NotifyPropertyChanged("BeamHeightDifferDis");
                }
            }
        }

        /// <summary>
        /// Flag backed by _DrawWallBeam. It starts false, and as with the other flags, only a real
        /// flip stores and notifies.
        /// </summary>
        public bool DrawWallBeam
        {
            get
            {
                return this._DrawWallBeam;
            }
            set
            {
                if (this._DrawWallBeam != value)
                {
                    this._DrawWallBeam = value;
                    NotifyPropertyChanged("DrawWallBeam");
                }
            }
        }

        /// <summary>
        /// false:图中连梁自添加层以下延伸 
        /// true：图中连梁自添加层以上延伸
        /// </summary>
        public string QL
        {
            get
            {
                return this._QL;
            }
            set
            {
                // QL holds text even though its description speaks of false and true. The setter
                // compares content only and neither parses nor restricts the text to those two
                // words.
                if (this._QL != value)
                {
                    this._QL = value;
                    NotifyPropertyChanged("QL");
                }
            }
        }
        #endregion

        #region 墙梁出图
        /// <summary>
        /// Exposes _drawLLTable. It is grouped under the wall-beam region, and its notification
        /// name matches this property.
        /// </summary>
        public bool DrawLLTable
        {
            get
            {
                return this._drawLLTable;
            }
            set
            {
                if (this._drawLLTable != value)
                {
                    this._drawLLTable = value;
                    NotifyPropertyChanged("DrawLLTable");
                }
            }
        }
        #endregion

        #region 钢结构梁
        /// <summary>
        /// Reads and writes only _centerLineEnableL. Changing it does not touch CenterLineEnableKL.
        /// </summary>
        public bool CenterLineEnableL
        {
            get
            {
                return this._centerLineEnableL;
            }
            set
            {
                if (this._centerLineEnableL != value)
                {
                    this._centerLineEnableL = value;
                    NotifyPropertyChanged("CenterLineEnableL");
                }
            }
        }
        /// <summary>
        /// Mirrors CenterLineEnableL, with its own field and its own notification name.
        /// </summary>
        public bool CenterLineEnableKL
        {
            get
            {
                return this._centerLineEnableKL;
            }
            set
            {
                if (this._centerLineEnableKL != value)
                {
                    this._centerLineEnableKL = value;
                    NotifyPropertyChanged("CenterLineEnableKL");
                }
            }
        }
        #endregion
        #endregion
    }
}
