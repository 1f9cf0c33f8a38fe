/*
 * Holds the shared sizes of angle-like sections as four settable widths and derives the rest from
 * them, with Tw reading Bwidth and Tf reading Fwidth. Dir chooses how Width and Height combine the
 * widths, GetArea sums plate areas from the same values, and GetBorder lays out two overlapping
 * closed rectangles. Every output is computed on read, so a change to a width or to Dir takes
 * effect at the next access without any update call.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// L、T、J型构件基类
    /// </summary>
    public abstract class SectionLBase : SectionBase
    {
        private double _Tw;
        private double _Bf;
        private double _Height;
        private double _Fwidth;
        private double _Tf;

        /// <summary>
        /// 腹板厚度
        /// </summary>
        public double Tw { get => Bwidth; }
        /// <summary>
        /// 腹板厚度
        /// </summary>
        public double D { get => _Tw; }
        /// <summary>
        /// 翼缘厚度
        /// </summary>
        public double Bf { get => _Bf; }
        /// <summary>
        /// 翼缘厚度
        /// </summary>
        public double Tf { get => Fwidth; }
        /// <summary>
        /// 边宽
        /// </summary>
        [SectionPropertyAttribute("侧宽", "边厚度", "t1", "s")]
        public double Bwidth { get; set; }
        /// <summary>
        ///  长边宽度
        /// </summary>
        [SectionPropertyAttribute("侧高", "边宽度", "长边宽度", "H", "h")]
        public double Hwidth { get; set; }
        /// <summary>
        /// 宽度
        /// </summary>  
        [SectionPropertyAttribute("底宽", "B", "b")]
        public double Dwidth { get; set;  }
        /// <summary>
        /// 厚度
        /// </summary>
        [SectionPropertyAttribute("底高", "边厚度", "t2","t")]
        public double Fwidth { get; set; }

        /// <summary>
        /// 加工方向，以角度左横轴逆时针方向为准
        /// </summary >
        /// <![CDATA[            
        ///以Y轴正向为开始计量，->为0度
        ///.______________.
        ///|     |   0    |
        ///|  1    '-->(__)|
        ///|     | |2     |
        ///|0____|_|______|   
        ///]]>
        /// <value>方向</value>
        public int Dir { get; set; } = 0;

        /// <summary>
        /// 获取型材宽度
        /// </summary>
        public override double Width
        {
            get
            {
                // Width by Dir: 0 gives twice Bwidth, 1 gives Bwidth plus Dwidth, and 2 gives
                // Bwidth plus Hwidth. Example: Bwidth 10, Dwidth 60 and Hwidth 100 give 20, 70 or
                // 110.
                if (Dir ==0 )
                {
                    return 2 * Bwidth;
                }
                else if (Dir == 1)
                {
                    return Bwidth +  Dwidth;
                }
                else if (Dir == 2)
                {
                    return Bwidth + Hwidth;
                }
                else
                {
                    // Any Dir outside 0 to 2, including negative values, falls back to 1 instead
                    // of throwing.
                    return 1;
                }

            }
        }

        /// <summary>
        /// 获取型材高度
        /// </summary>
        public override double Height
        {
            get
            {
                // Height is Hwidth for Dir 0 and 1 and twice Dwidth for Dir 2, so Dwidth 60 with
                // Dir 2 gives 120.
                if (Dir == 0)
                {
                    return Hwidth ;
                }
                else if (Dir == 1)
                {
                    return Hwidth;
                }
                else if (Dir == 2)
                {
                    return 2 * Dwidth;
                }
                else
                {
                    // This uses the same fallback as Width, so any other Dir reports 1.
                    return 1;
                }

            }
        }

        /// <summary>
        /// 规格
        /// </summary>
        public override string Specification
        {
            get
            {
                return SectionTypeName;
            }
        }

        /// <summary>
        /// 简要规格
        /// </summary>
        public override string ShortSpecification
        {
            get { return SectionTypeName; }
        }

        /// <summary>
        /// 获取面积
        /// </summary>
        /// <param name="bpt"></param>
        /// <returns></returns>
        public override double GetArea(int bpt = 0)
        {
            //面积=腹板面积+ 翼缘面积
            double result = 0;
            // Tw and Tf read Bwidth and Fwidth, so this step adds Hwidth × Bwidth for the long
            // leg, and the next adds 2 × Bwidth × Fwidth.
            result += Hwidth * Tw;
            result += Bwidth * Tf * 2;
            // The bottom leg, Dwidth less one Fwidth, is added only when Dwidth is positive, so
            // zero or a negative value leaves it out. Example: Hwidth 100, Bwidth 8, Fwidth 10,
            // Dwidth 50 gives 800 + 160 + 40 × 8 = 1280.
            if (Dwidth > 0)
            {
                result += (Dwidth - Tf) * Tw;
            }
            return result;
        }

        /// <summary>
        /// 获取3维坐标拆分
        /// </summary>
        /// <returns></returns>
        public override IList<GePoint3d[]> GetBorder()
        {
            // Each rectangle is stored as five points with the first one repeated at the end, so
            // each ring comes out closed.
            var result = new List<GePoint3d[]>();
            #region 拆分为2个矩形
           
            //横向矩形
            var pl1 = new GePoint3d(0, Dwidth - 2 * Fwidth);
            // The horizontal strip spans x from 0 to Hwidth and y from Dwidth − 2·Fwidth to Dwidth
            // − Fwidth, one Fwidth below the top. With Dwidth 50 and Fwidth 10 that is y 30 to 40.
            var pl2 = new GePoint3d(0, Dwidth - Fwidth);
            var pl3 = new GePoint3d(Hwidth, Dwidth - Fwidth);
            var pl4 = new GePoint3d(Hwidth, Dwidth - 2 * Fwidth);
            result.Add(new[] { pl1,pl2, pl3, pl4,pl1 });
            //竖向矩形
            var pw1 = new GePoint3d(0, Dwidth - 2 * Fwidth);
            // The vertical strip runs from x 0 to Bwidth and from y Dwidth-2*Fwidth up to Dwidth,
            // so it overlaps the horizontal strip's rows.
            var pw2 = new GePoint3d(0, Dwidth);
            var pw3 = new GePoint3d(Bwidth, Dwidth);
            var pw4 = new GePoint3d(Bwidth, Dwidth - 2 * Fwidth);
            // Both rings list their corners in the same order (bottom-left, top-left, top-right,
            // bottom-right), so they share one winding direction.
            result.Add(new[] { pw1,pw2, pw3, pw4,pw1 });

            return result;
            #endregion
        }
    }
}
