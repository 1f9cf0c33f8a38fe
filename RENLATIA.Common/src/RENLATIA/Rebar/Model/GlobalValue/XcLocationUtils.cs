/*
 * Reads an element's model bounding box to give its plan extent, its X and Y spans, and its top
 * and bottom heights; each method fetches the box anew on every call.
 */
using Autodesk.Revit.DB;

namespace RENLATIA.Rebar.Model.GlobalValue
{
    /// <summary>
    /// 图元位置范围
    /// </summary>
    public static class XcLocationUtils
    {
        /// <summary>
        /// 图元包围盒的平面范围、宽（Y 向）、长（X 向）与顶面标高
        /// </summary>
        public static void GetBoxRegion(Element element, out double westing, out double easting, out double southing, out double northing, out double width, out double length, out double heigthZ)
        {
            // Passing null asks for the model box rather than the box shown in a view.
            BoundingBoxXYZ box = element.get_BoundingBox(null);
            westing = box.Min.X;
            easting = box.Max.X;
            southing = box.Min.Y;
            northing = box.Max.Y;
            // Width is the Y span and length is the X span, so Y from 2 to 5 gives a width of 3.
            width = northing - southing;
            length = easting - westing;
            heigthZ = box.Max.Z;
        }

        /// <summary>
        /// 图元各面的最低标高
        /// </summary>
        public static double GetFaceMinZ(Element element)
        {
            // Only the box bottom is read, so for a sloped element this is the lowest point of the
            // whole box.
            return element.get_BoundingBox(null).Min.Z;
        }
    }
}
