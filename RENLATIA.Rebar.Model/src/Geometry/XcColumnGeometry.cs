/*
 * Geometry containers for rebar modelling. The base class holds the bottom profile curves, a list
 * of planar faces and the solid. The column class adds section data: outer corner points, the
 * inner contour and its corner points, section and bottom faces, H, B, radius, height, rotation
 * and top and bottom face areas. Both constructors give list members empty lists and numbers zero,
 * so callers can add to lists without null checks. SecFace and BottomFace start null.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace RENLATIA.Rebar.Model.Geometry
{

    /// <summary>
    /// 元素几何形状
    /// </summary>
    public class XcElemGeometry
    {
        #region property

        /// <summary>
        /// 底部轮廓
        /// </summary>
        public List<Autodesk.Revit.DB.Curve> Profile
        {
            get;
            set;
        }

        /// <summary>
        /// 底面
        /// </summary>
        public List<Autodesk.Revit.DB.PlanarFace> Faces
        {
            get;
            set;
        }

        /// <summary>
        /// 实体
        /// </summary>
        public Autodesk.Revit.DB.Solid Solid
        {
            get;
            set;
        }
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public XcElemGeometry()
        {
            // Lists start empty rather than null so code can call Add at once; Solid is set to
            // null explicitly, which is already its default.
            Profile =new List<Curve>();
            Faces =new List<PlanarFace>();
            Solid =null;
        }
    }

    /// <summary>
    /// 柱子几何体
    /// </summary>
    public class XcColumnGeometry : XcElemGeometry
    {
        #region property
        /// <summary>
        /// 柱子角点
        /// </summary>
        public List<Autodesk.Revit.DB.XYZ> SecEndPoints
        {
            // Outer corners are kept here and inner corners in InnerPoints; the two lists are
            // separate, and nothing here keeps them in step or equal in count.
            get;
            set;
        }

        /// <summary>
        /// 内轮廓
        /// </summary>
        public List<Autodesk.Revit.DB.Line> InnerContour
        {
            // Stored as Line segments, so a round section's inner contour cannot be held here as
            // arcs.
            get;
            set;
        }

        /// <summary>
        /// 截面内角点
        /// </summary>
        public List<Autodesk.Revit.DB.XYZ> InnerPoints
        {
            get;
            set;
        }



       


        /// <summary>
                 /// 柱子横截面
                 /// </summary>
        public Autodesk.Revit.DB.PlanarFace SecFace
        {
            get;
            set;
        }

        /// <summary>
        /// 底面 
        /// </summary>
        public Autodesk.Revit.DB.PlanarFace BottomFace
        {
            get;
            set;
        }

        /// <summary>
        /// 高
        /// </summary>
        public double H
        {
            get;
            set;
        }

        /// <summary>
        /// 宽
        /// </summary>
        public double B
        {
            get;
            set;
        }

        /// <summary>
        /// 半径
        /// </summary>
        public double Radius {
            get;
            set;
        }

        /// <summary>
        /// 高度
        /// </summary>
        public double Height
        {
            get;
            set;
        }

        /// <summary>
        /// 旋转角度(锚固钢筋用到)
        /// </summary>
        public double Rotation
        {
            get;
            set;
        }

        /// <summary>
        /// 柱子顶面面积
        /// </summary>
        public double TopFaceArea { get; set; }
        /// <summary>
        /// 柱子底面面积
        /// </summary>
        public double BottomFaceArea { get; set; }
        #endregion


        /// <summary>
        /// 构造函数
        /// </summary>
        public XcColumnGeometry()
        {
            // The base constructor runs first, so Profile and Faces are already empty lists at
            // this point.
            SecEndPoints = new List<XYZ>();
            InnerPoints = new List<XYZ>();
            InnerContour = new List<Line>();
            // These resets equal a double's default; Height, TopFaceArea and BottomFaceArea are
            // not touched and are also 0.
            Radius = 0;
            B = 0;
            H = 0;
            Rotation = 0;
        }
    }
}
