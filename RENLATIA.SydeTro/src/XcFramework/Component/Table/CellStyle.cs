/*
 * Describes how a table cell is drawn: the color, line style and width of each of the four border
 * sides, the padding on each side, and an optional minimum size. Every setting is nullable, and
 * null means unset. When border lines are built, LineStyle substitutes a solid, black, one-unit
 * line for any side whose values are null. BorderColor, BorderStyle, BorderWidth and Padding are
 * write-only shortcuts that copy one value into all four sides, and Default supplies a fully
 * filled-in style.
 */
namespace RENLATIA.XcFramework.Component.Table
{
    /// <summary>
    /// 单元格样式
    /// </summary>
    public class CellStyle
    {
        #region 颜色

        /// <summary>
        /// 左边线颜色
        /// </summary>
        public CColor? BorderLeftColor;
        /// <summary>
        /// 右边线颜色
        /// </summary>
        public CColor? BorderRightColor;

        /// <summary>
        /// 上边线颜色
        /// </summary>
        public CColor? BorderTopColor;

        /// <summary>
        /// 下边线颜色
        /// </summary>
        public CColor? BorderBottomColor;

        /// <summary>
        /// 边线颜色
        /// </summary>
        public CColor? BorderColor
        {
            // Write-only: assigns the same value to all four side colors. Assigning null therefore
            // clears every side, and a later per-side assignment overrides just that one side.
            set
            {
                this.BorderBottomColor = value;
                this.BorderTopColor = value;
                this.BorderLeftColor = value;
                this.BorderRightColor = value;
            }
        }
        #endregion

        #region 样式

        /// <summary>
        /// 左边线样式
        /// </summary>
        public BorderStyleType? BorderLeftStyle;
        /// <summary>
        /// 右边线样式
        /// </summary>
        public BorderStyleType? BorderRightStyle;
        /// <summary>
        /// 上边线样式
        /// </summary>
        public BorderStyleType? BorderTopStyle;
        /// <summary>
        /// 下边线样式
        /// </summary>
        public BorderStyleType? BorderBottomStyle;
        /// <summary>
        /// 边线样式
        /// </summary>
        public BorderStyleType? BorderStyle
        {
            // Same pattern as BorderColor. Assigning BorderStyleType.None makes LineStyle leave
            // every side undrawn.
            set
            {
                this.BorderBottomStyle = value;
                this.BorderTopStyle = value;
                this.BorderLeftStyle = value;
                this.BorderRightStyle = value;
            }
        }
        #endregion

        #region 边线宽度

        /// <summary>
        /// 左边线宽度
        /// </summary>
        public int? BorderLeftWidth;
        /// <summary>
        /// 右边线宽度
        /// </summary>
        public int? BorderRightWidth;
        /// <summary>
        /// 上边线宽度
        /// </summary>
        public int? BorderTopWidth;
        /// <summary>
        /// 下边线宽度
        /// </summary>
        public int? BorderBottomWidth;
        /// <summary>
        /// 边线宽度
        /// </summary>
        public int? BorderWidth
        {
            // Copies one width into all four sides, including null, which LineStyle later turns
            // into a width of 1.
            set
            {
                this.BorderLeftWidth = value;
                this.BorderRightWidth = value;
                this.BorderTopWidth = value;
                this.BorderBottomWidth = value;
            }
        }
        #endregion 

        #region 填充属性

        /// <summary>
        /// 左填充
        /// </summary>
        public double? LeftPadding;
        /// <summary>
        /// 右填充
        /// </summary>
        public double? RightPadding;
        /// <summary>
        /// 上填充
        /// </summary>
        public double? TopPadding;
        /// <summary>
        /// 下填充
        /// </summary>
        public double? BottomPadding;
        /// <summary>
        /// 填充属性
        /// </summary>
        public double? Padding
        {
            // Copies one padding value into all four sides. Because this property has no getter,
            // the value can only be read back from the individual side fields.
            set
            {
                this.LeftPadding = value;
                this.RightPadding = value;
                this.TopPadding = value;
                this.BottomPadding = value;
            }
        }

        /// <summary>
        /// 最小高度
        /// </summary>
        public double? MinHeight;

        /// <summary>
        /// 最小宽度
        /// </summary>
        public double? MinWidth;

        #endregion

        #region 渲染静态默认样式
        /// <summary>
        /// 渲染静态默认样式
        /// </summary>
        public static CellStyle Default
        {
            // Builds a new instance on every read, so a caller that modifies the returned style
            // does not change the default that other callers see.
            get
            {
                // Sets every side explicitly to a solid black line of width 1 with padding 1. Both
                // minimum sizes stay null, so the cell has no size floor.
                return new CellStyle
                {
                    BorderLeftStyle = BorderStyleType.Solid,
                    BorderRightStyle = BorderStyleType.Solid,
                    BorderTopStyle = BorderStyleType.Solid,
                    BorderBottomStyle = BorderStyleType.Solid,

                    BorderLeftWidth = 1,
                    BorderRightWidth = 1,
                    BorderTopWidth = 1,
                    BorderBottomWidth = 1,

                    BorderLeftColor = CColor.Black,
                    BorderRightColor = CColor.Black,
                    BorderTopColor = CColor.Black,
                    BorderBottomColor = CColor.Black,

                    LeftPadding = 1,
                    RightPadding = 1,
                    TopPadding = 1,
                    BottomPadding = 1,
                    MinWidth = null,
                    MinHeight = null
                };
            }
        }
        #endregion

    }
}
