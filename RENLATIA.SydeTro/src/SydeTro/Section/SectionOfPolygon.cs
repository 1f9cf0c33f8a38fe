/*
 * Describes a section as a list of vertices and derives its size and spec strings from them
 * through SectionBase overrides. Height and Width are the largest Y and X coordinates, not the
 * span between the extremes. ShortSpecification returns the full point-list string.
 */
using System;
using System.Collections.Generic;
using RENLATIA;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Longitudinal;


namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 多边形截面
    /// </summary>
    [Serializable]
    [SectionType("多边形截面")]
    public class SectionOfPolygon : SectionBase
    {
        /// <summary>
        /// 顶点列表的私有属性
        /// </summary>
        private List<Point> _points;
        /// <summary>
        /// 顶点列表
        /// </summary>
        public List<Point> PointList
        {
            get
            {
                return _points;
            }
        }
        #region ISectionCalulate的设置高度、宽度

        public override double Height
        {
            get
            {
                // Starts from 0, so a list with no points or only negative Y values gives 0.
                // Points at Y -5, 10 and 30 give 30.
                double t_max_y = 0;
                foreach (Point p in _points)
                {
                    if (t_max_y<p.Y)
                    {
                        t_max_y = p.Y;
                    }
                }
                return t_max_y;
            }
        }
        /// <summary>
        /// 设置截面的宽度
        /// </summary>
        public override double Width
        {
            get
            {
                // Same rule as Height, applied to X: points at X -20, 15 and 40 give 40, not the
                // 60 between the extremes.
                double t_max_x = 0;
                foreach (Point p in _points)
                {
                    if (t_max_x < p.X)
                    {
                        t_max_x = p.X;
                    }
                }
                return t_max_x;
            }
                
        }
        public override XcSectionType SectionType
        {
            get { return XcSectionType.SectionOfPolygon; }
        }

        #endregion
        public override string ShortSpecification
        {
            get
            {
                return this.Specification;
            }
        }
        public override string Specification 
        {
            get
            {
                // Each vertex becomes "(X,Y)", with semicolons between vertices and none after the
                // last. Points (0,0), (10,0) and (10,5) give "(0,0);(10,0);(10,5)", and an empty
                // list gives an empty string.
                string specification = "";
                int pointCount = _points.Count;
                for (int i = 0; i < pointCount; i++)
                {
                    specification += "(" + _points[i].X + "," + _points[i].Y + ")";
                    if (i < pointCount - 1)
                    {
                        specification += ";";
                    }
                }
                return specification;
            }
        }
    }
}
