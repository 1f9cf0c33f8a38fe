/*
 * Static stair helpers: one reads a landing's thickness straight from the Revit landing, and the
 * other gets an element's solid through the shared GetSolid extension.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using RENLATIA.Common.Revit;

namespace RENLATIA.Rebar.Model.Stair
{
    /// <summary>
    /// 楼梯图元方法集合类
    /// </summary>
    public static class XcBuShiStair
    {
        /// <summary>
        /// 楼梯平台厚度
        /// </summary>
        public static double GetStadLandThick(StairsLanding landing)
        {
            // Revit reports this thickness in internal feet, and it is returned without any unit
            // conversion.
            return landing.Thickness;
        }

        /// <summary>
        /// 楼梯平台几何体
        /// </summary>
        public static Solid GetSolidOfStairsLanding(this Element element)
        {
            return element.GetSolid();
        }
    }
}
