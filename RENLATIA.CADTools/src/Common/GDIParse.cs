/*
 * Declares an empty GDIParse class and a Rectangle3D struct whose four corner points are get-only,
 * so only construction can set them.
 */
using Autodesk.Revit.UI.Selection;
using CADImport;

namespace RENLATIA.CADTools.Common
{
    public class GDIParse
    { 
    }

    /// <summary>
    /// 用于描述一个矩形范围
    /// </summary>
    public struct Rectangle3D
    {
        public Point3D LowerLeft { get; }
        public Point3D LowerRight { get; }
        public Point3D UpperLeft { get; }
        public Point3D UpperRight { get; }
    }
}
