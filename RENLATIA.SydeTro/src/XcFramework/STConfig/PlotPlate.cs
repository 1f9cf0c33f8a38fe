/*
 * Holds the slab drawing and rebar options as a serializable settings object. Every setter stores
 * a new value and calls NotifyPropertyChanged with the property name only when the value differs
 * from the stored one. Several options pair a switch with a number, such as UseMaxInLR and
 * AlwaysUseMaxInLR with MaxInLR, or UseAutoCross with AutoCross. The class stores each half
 * independently and never ties them together, so a number set while its switch is off is still
 * kept and notified. No setter checks ranges or signs.
 */
using System;
using RENLATIA.SydeTro.Rebar.Outline;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.XcFramework.STConfig
{

    /// <summary>
    /// When _originalAnnotationHoop holds an object, its type also has to be serializable for
    /// formatter-based serialization of this class to succeed, because the private fields, not the
    /// properties, are written.
    /// </summary>
    [Serializable]
    public class PlotPlate : NotifyPropertyChangedBase
    {
        #region 板参数
        /// <summary>
        /// 画X板筋
        /// </summary>
        private bool _drawXb;

        /// <summary>
        /// 板平面图中同二向板筋归并
        /// </summary>
        private bool _focusMerge;

        /// <summary>
        /// 板平面图中同位置板筋归并
        /// </summary>
        private bool _originalMerge;
        /// <summary>
        /// 板跨数字体按长度统计
        /// </summary>
        private bool _topBarLengthTake1Of4;
        /// <summary>
        /// 板平面图中同跨板筋合并到一根通长筋
        /// </summary>
        private bool _spanMerge;
        /// <summary>
        /// 顶部纵筋长度调整，扣除的误差值
        /// </summary>
        private int _topBarLengthMod;
        /// <summary>
        /// 中间层跨度的配筋长度，多出来长度 
        /// </summary>
        private int _autoCross;
        /// <summary>
        /// 启用支座内侧最大筋
        /// </summary>
        private bool _useMaxInLR;

        /// <summary>
        /// 最支座内侧大筋
        /// </summary>
        private int _maxInLR;


        /// <summary>
        /// Switch paired with _autoCross and exposed as UseAutoCross. Like every bool field here,
        /// it is false until set.
        /// </summary>
        private bool _useAutoCross;
        /// <summary>
        /// 顶筋编号标注疏密版比例
        /// </summary>
        private double _topBarDiameterScale;

        /// <summary>
        /// 顶筋向板内延伸的倒钩设置
        /// </summary>
        private bool _useHook;
        /// <summary>
        /// 始终启用支座内侧最大筋
        /// </summary>
        private bool _alwaysUseMaxInLR;

        /// <summary>
        /// 原位标注样式
        /// </summary>
        private int _originalAnnotationStyle;
        /// <summary>
        /// 最小锚入长度
        /// </summary>
        private int _minIntoLength;
        /// <summary>
        /// 原位标注箍筋及肢数
        /// </summary>
        private OCHoop _originalAnnotationHoop;

        /// <summary>
        /// 板跨数字体统计方法
        /// </summary>
        private bool _spanLengthType;
        #endregion

        #region 板参数
        /// <summary>
        /// 画X板筋
        /// </summary>
        public bool DrawXb
        {
            get
            {
                return this._drawXb;
            }
            set
            {
                if (this._drawXb != value)
                {
                    this._drawXb = value;
                    // The notified name matches the property name DrawXb exactly. It must be kept
                    // in step if the property is renamed.
                    NotifyPropertyChanged("DrawXb");
                }
            }
        }

        /// <summary>
        /// 板平面图中同二向板筋归并
        /// </summary>
        public bool FocusMerge
        {
            get
            {
                return this._focusMerge;
            }
            set
            {
                if (this._focusMerge != value)
                {
                    this._focusMerge = value;
                    NotifyPropertyChanged("FocusMerge");
                }
            }
        }

        /// <summary>
        /// 板平面图中同位置板筋归并
        /// </summary>
        public bool OriginalMerge
        {
            get
            {
                return this._originalMerge;
            }
            set
            {
                if (this._originalMerge != value)
                {
                    this._originalMerge = value;
                    NotifyPropertyChanged("OriginalMerge");
                }
            }
        }




        /// <summary>
        /// 顶筋编号标注疏密版比例
        /// </summary>
        public double TopBarDiameterScale
        {
            get
            {
                return this._topBarDiameterScale;
            }
            set
            {
                // The double comparison is exact, so a scale written again with a tiny rounding
                // difference, such as 0.1 + 0.2 over 0.3, counts as a change and notifies.
                if (this._topBarDiameterScale != value)
                {
                    this._topBarDiameterScale = value;
                    NotifyPropertyChanged("TopBarDiameterScale");
                }
            }
        }



        /// <summary>
        /// 原位标注样式
        /// </summary>
        public int OriginalAnnotationStyle
        {
            get
            {
                return this._originalAnnotationStyle;
            }
            set
            {
                // The style is stored as a raw int, with no mapping or range check in the setter.
                if (this._originalAnnotationStyle != value)
                {
                    this._originalAnnotationStyle = value;
                    NotifyPropertyChanged("OriginalAnnotationStyle");
                }
            }
        }
        /// <summary>
        /// 原位标注箍筋及肢数
        /// </summary>
        public OCHoop OriginalAnnotationHoop
        {
            get
            {
                return this._originalAnnotationHoop;
            }
            set
            {
                // This uses the != operator of OCHoop. If that type does not overload it, two
                // separate objects with the same content still count as a change. Replacing a
                // stored hoop with null also counts as a change and notifies.
                if (this._originalAnnotationHoop != value)
                {
                    this._originalAnnotationHoop = value;
                    NotifyPropertyChanged("OriginalAnnotationHoop");
                }
            }
        }
        /// <summary>
        /// 板跨数字体统计方法
        /// </summary>
        public bool SpanLengthType
        {
            get
            {
                return this._spanLengthType;
            }
            set
            {
                if (this._spanLengthType != value)
                {
                    this._spanLengthType = value;
                    NotifyPropertyChanged("SpanLengthType");
                }
            }
        }


        /// <summary>
        /// 板跨数字体按长度统计
        /// </summary>
        public bool TopBarLengthTake1Of4
        {
            get
            {
                return this._topBarLengthTake1Of4;
            }
            set
            {
                if (this._topBarLengthTake1Of4 != value)
                {
                    this._topBarLengthTake1Of4 = value;
                    NotifyPropertyChanged("TopBarLengthTake1Of4");
                }
            }
        }
        /// <summary>
        /// 顶部纵筋长度调整，扣除的误差值
        /// </summary>
        public int TopBarLengthMod
        {
            get
            {
                return this._topBarLengthMod;
            }
            set
            {
                // Stored as an int with no sign check, so a negative adjustment is accepted.
                if (this._topBarLengthMod != value)
                {
                    this._topBarLengthMod = value;
                    NotifyPropertyChanged("TopBarLengthMod");
                }
            }
        }
        /// <summary>
        /// 最小锚入长度
        /// </summary>
        public int MinIntoLength
        {
            get
            {
                return this._minIntoLength;
            }
            set
            {
                // Any int is accepted, including 0, as the minimum anchorage length.
                if (this._minIntoLength != value)
                {
                    this._minIntoLength = value;
                    NotifyPropertyChanged("MinIntoLength");
                }
            }
        }



        /// <summary>
        /// 启用支座内侧最大筋
        /// </summary>
        public bool UseMaxInLR
        {
            get
            {
                return this._useMaxInLR;
            }
            set
            {
                // Writes only the switch. MaxInLR keeps its stored number whether this flag is on
                // or off.
                if (this._useMaxInLR != value)
                {
                    this._useMaxInLR = value;
                    NotifyPropertyChanged("UseMaxInLR");
                }
            }
        }


        /// <summary>
        /// 最支座内侧大筋
        /// </summary>
        public int MaxInLR
        {
            get
            {
                return this._maxInLR;
            }
            set
            {
                // Stored whether or not UseMaxInLR or AlwaysUseMaxInLR is on, because the setter
                // does not consult either flag.
                if (this._maxInLR != value)
                {
                    this._maxInLR = value;
                    NotifyPropertyChanged("MaxInLR");
                }
            }
        }
        /// <summary>
        /// 始终启用支座内侧最大筋
        /// </summary>
        public bool AlwaysUseMaxInLR
        {
            get
            {
                return this._alwaysUseMaxInLR;
            }
            set
            {
                // Independent of UseMaxInLR here: turning this on does not set UseMaxInLR.
                if (this._alwaysUseMaxInLR != value)
                {
                    this._alwaysUseMaxInLR = value;
                    NotifyPropertyChanged("AlwaysUseMaxInLR");
                }
            }
        }



        /// <summary>
        /// 板平面图中同跨板筋合并到一根通长筋
        /// </summary>
        public bool SpanMerge
        {
            get
            {
                return this._spanMerge;
            }
            set
            {
                if (this._spanMerge != value)
                {
                    this._spanMerge = value;
                    NotifyPropertyChanged("SpanMerge");
                }
            }
        }

        /// <summary>
        /// 中间层跨度的配筋长度，多出来长度 
        /// </summary>
        public bool UseAutoCross
        {
            get
            {
                return this._useAutoCross;
            }
            set
            {
                // Writes _useAutoCross only. AutoCross keeps its value while this flag is off, so
                // turning the flag back on finds the earlier length.
                if (this._useAutoCross != value)
                {
                    this._useAutoCross = value;
                    NotifyPropertyChanged("UseAutoCross");
                }
            }
        }

        /// <summary>
        /// 中间层跨度的配筋长度，多出来长度 
        /// </summary>
        public int AutoCross
        {
            get
            {
                return this._autoCross;
            }
            set
            {
                // Accepts any int, so zero or a negative extra length is stored as given.
                if (this._autoCross != value)
                {
                    this._autoCross = value;
                    NotifyPropertyChanged("AutoCross");
                }
            }
        }
        /// <summary>
        /// 顶筋向板内延伸的倒钩设置
        /// </summary>
        public bool UseHook
        {
            get
            {
                return this._useHook;
            }
            set
            {
                // Only a real flip stores the hook flag and raises the notification.
                if (this._useHook != value)
                {
                    this._useHook = value;
                    NotifyPropertyChanged("UseHook");
                }
            }
        }
        #endregion
    }
}
