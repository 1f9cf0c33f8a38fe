/*
 * Resolves one border side of a CellStyle into a concrete line. The constructor picks the side,
 * decides whether it is drawn, and fills in color, style and width, substituting defaults for
 * unset values. Equals and ToString compare and print only those three values.
 */
using System;

namespace RENLATIA.XcFramework.Component.Table
{
    /// <summary>
    /// 线样式
    /// </summary>
    public class LineStyle
    {
        /// <summary>
        /// 颜色
        /// </summary>
        public CColor Color;
        /// <summary>
        /// 具体样式
        /// </summary>
        public BorderStyleType Style;
        /// <summary>
        /// 线宽
        /// </summary>
        public int Width;
        /// <summary>
        /// 根据单元格样式创建
        /// </summary>
        /// <param name="source"></param>
        /// <param name="borderType"></param>
        internal LineStyle(CellStyle source, int borderType)
        {
            // borderType selects the side: 0 left, 1 top, 2 right, 3 bottom. Any other value falls
            // through with IsDraw false and every field at its default: color 0,0,0, width 0 and
            // the enum's default style.
            switch (borderType)
            {
                case 0:
                    // A null style is not equal to None, so an unset side is still drawn, as a
                    // solid line unless other values are given. Only an explicit None leaves
                    // IsDraw false and the other fields at their defaults.
                    if (source.BorderLeftStyle != BorderStyleType.None)
                    {
                        this.IsDraw = true;
                        // Example: style null, color null and width 3 give a solid black line of
                        // width 3.
                        this.Style = source.BorderLeftStyle ?? BorderStyleType.Solid;

                        this.Color = source.BorderLeftColor ?? CColor.Black;

                        this.Width = source.BorderLeftWidth ?? 1;

                    }
                    break;
                case 1:
                    if (source.BorderTopStyle != BorderStyleType.None)
                    {
                        this.IsDraw = true;
                        this.Style = source.BorderTopStyle ?? BorderStyleType.Solid;
                        this.Color = source.BorderTopColor ?? CColor.Black;
                        this.Width = source.BorderTopWidth ?? 1;
                    }
                    break;
                case 2:
                    if (source.BorderRightStyle != BorderStyleType.None)
                    {
                        this.IsDraw = true;
                        this.Style = source.BorderRightStyle ?? BorderStyleType.Solid;
                        this.Color = source.BorderRightColor ?? CColor.Black;
                        this.Width = source.BorderRightWidth ?? 1;
                    }
                    break;
                case 3:
                    if (source.BorderBottomStyle != BorderStyleType.None)
                    {
                        this.IsDraw = true;
                        this.Style = source.BorderBottomStyle ?? BorderStyleType.Solid;
                        this.Color = source.BorderBottomColor ?? CColor.Black;
                        this.Width = source.BorderBottomWidth ?? 1;
                    }
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// 是否绘制
        /// </summary>
        protected internal bool IsDraw;

        /// <summary>
        /// 判断当前对象与目标对象是否相等
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(LineStyle other)
        {
            // IsDraw is not compared, so an undrawn line with default fields can equal a drawn
            // line that has the same color, style and width.
            return this.Color.Equals(other.Color) && this.Style == other.Style && this.Width == other.Width;
        }

        /// <summary>
        /// 字符串化
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return $"LineStyle:{{Color={this.Color}, Style={this.Style}, Width={this.Width}}}";
        }
    }
}
