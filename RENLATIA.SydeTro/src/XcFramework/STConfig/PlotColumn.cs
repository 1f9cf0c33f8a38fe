/*
 * Holds the column drawing options, such as colours, border weight, rebar fill, leader length and
 * a scale factor, as a serializable settings object. Each property setter stores a new value and
 * calls NotifyPropertyChanged with its name only when the value differs from the stored one.
 * Nothing checks ranges, so a zoom of 0 or a negative leader length is kept as given. A new
 * instance starts with Color.Empty colours, zero numbers and false.
 */
using System;
using System.Drawing;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.XcFramework.STConfig
{
    /// <summary>
    /// Formatter-based serialization of this class writes the private _c_ fields, including the
    /// Color values, rather than the properties.
    /// </summary>
    [Serializable]
    public class PlotColumn : NotifyPropertyChangedBase
    {
        #region 柱参数
        /// <summary>
        /// 柱颜色
        /// </summary>
        private Color _c_columnFill;

        /// <summary>柱边线颜色</summary>
        private Color _c_columnBorder;

        /// <summary>纵筋颜色</summary>
        private Color _c_rebarColor;

        /// <summary>柱边线线宽</summary>
        private int _c_columnBorderWeight;

        /// <summary>纵筋填充模式</summary>
        private int _c_rebarFillMode;

        /// <summary>引出线长度</summary>
        private int _c_leaderLength;

        /// <summary>绘制比例因子</summary>
        private double _c_columnZoom;

        /// <summary>柱参数边线是否顶底对齐</summary>
        private bool _c_columnAllSnap;

        #region 柱参数属性
        /// <summary>
        /// 柱颜色
        /// </summary>
        public Color ColorOfColumnFill
        {
            get
            {
                return this._c_columnFill;
            }
            set
            {
                // Color inequality compares more than the ARGB value. Color.Red and
                // Color.FromArgb(255, 0, 0) are unequal because one is a named colour, so swapping
                // one for the other stores it and notifies.
                if (this._c_columnFill != value)
                {
                    this._c_columnFill = value;
                    NotifyPropertyChanged("ColorOfColumnFill");
                }
            }
        }

        /// <summary>
        /// 柱边线颜色
        /// </summary>
        public Color ColorOfColumnBorder
        {
            get
            {
                return this._c_columnBorder;
            }
            set
            {
                if (this._c_columnBorder != value)
                {
                    this._c_columnBorder = value;
                    NotifyPropertyChanged("ColorOfColumnBorder");
                }
            }
        }

        /// <summary>
        /// 柱边线线宽
        /// </summary>
        public int ColumnBorderWeight
        {
            get
            {
                return this._c_columnBorderWeight;
            }
            set
            {
                // Any int is stored as the border weight, including 0 or a negative number.
                if (this._c_columnBorderWeight != value)
                {
                    this._c_columnBorderWeight = value;
                    NotifyPropertyChanged("ColumnBorderWeight");
                }
            }
        }

        /// <summary>
        /// 纵筋颜色
        /// </summary>
        public Color ColorOfRebar
        {
            get
            {
                return this._c_rebarColor;
            }
            set
            {
                if (this._c_rebarColor != value)
                {
                    this._c_rebarColor = value;
                    NotifyPropertyChanged("ColorOfRebar");
                }
            }
        }


        /// <summary>
        /// 纵筋填充模式
        /// </summary>
        public int RebarFillMode
        {
            get
            {
                return this._c_rebarFillMode;
            }
            set
            {
                // The fill mode is a bare int with no codes listed here, and the setter keeps any
                // value.
                if (this._c_rebarFillMode != value)
                {
                    this._c_rebarFillMode = value;
                    NotifyPropertyChanged("RebarFillMode");
                }
            }
        }

        /// <summary>
        /// 绘制比例因子
        /// </summary>
        public double ColumnZoom
        {
            get
            {
                return this._c_columnZoom;
            }
            set
            {
                // The double comparison is exact. Setting 1.0 over 1.0 raises nothing, while
                // 1.0000001 over 1.0 counts as a change. Zero is stored like any other value.
                if (this._c_columnZoom != value)
                {
                    this._c_columnZoom = value;
                    NotifyPropertyChanged("ColumnZoom");
                }
            }
        }

        /// <summary>
        /// 引出线长度
        /// </summary>
        public int LeaderLength
        {
            get
            {
                return this._c_leaderLength;
            }
            set
            {
                if (this._c_leaderLength != value)
                {
                    this._c_leaderLength = value;
                    NotifyPropertyChanged("LeaderLength");
                }
            }
        }

        /// <summary>
        /// 柱参数边线是否顶底对齐
        /// </summary>
        public bool AllSnap
        {
            get
            {
                return this._c_columnAllSnap;
            }
            set
            {
                // Only a real flip of the snap flag stores it and raises the notification.
                if (this._c_columnAllSnap != value)
                {
                    this._c_columnAllSnap = value;
                    NotifyPropertyChanged("AllSnap");
                }
            }
        }
        #endregion
        #endregion
    }
}
