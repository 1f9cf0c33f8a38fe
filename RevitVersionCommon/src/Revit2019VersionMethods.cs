/*
 * Wraps the host's rebar, ellipse, plane and view-visibility calls behind object-typed parameters,
 * as the 2016 version does. Rebar shape and layout calls go through the rebar's shape-driven
 * accessor instead of through the rebar itself. If the rebar argument is not a Rebar, "as" gives
 * null and the accessor call throws NullReferenceException.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Revit2019Version
{
    /// <summary>
    /// The host's 2019 and 2020 releases: the same calls as Revit2016VersionMethods, through the
    /// forms those releases give them. Parameters are typed object, as in the 2016 version.
    /// </summary>
    public static class Revit2019VersionMethods
    {
        public static object EllipseCreateCurve19(object center, double xRadius, double yRadius, object xAxis, object yAxis, double startParameter, double endParameter)
        {
            // The start and end parameters are passed through unchanged and bound the curve drawn
            // on the ellipse.
            return Ellipse.CreateCurve(center as XYZ, xRadius, yRadius, xAxis as XYZ, yAxis as XYZ, startParameter, endParameter);
        }

        public static void ScaleToBoxFor3D(object rebar, object Origin, object XVec, object YVec, double ArrayLength)
        {
            (rebar as Rebar).GetShapeDrivenAccessor().ScaleToBoxFor3D(Origin as XYZ, XVec as XYZ, YVec as XYZ, ArrayLength);
        }

        public static void ScaleToBox(object rebar, object Origin, object XVec, object YVec)
        {
            (rebar as Rebar).GetShapeDrivenAccessor().ScaleToBox(Origin as XYZ, XVec as XYZ, YVec as XYZ);
        }

        public static void SetLayoutAsFixedNumber(object rebar, Int32 Count, double ArrayLength, bool IsBarsOnNormalSide, bool IsIncludeFirstBar, bool IsIncludeLastBar)
        {
            (rebar as Rebar).GetShapeDrivenAccessor().SetLayoutAsFixedNumber(Count, ArrayLength, IsBarsOnNormalSide, IsIncludeFirstBar, IsIncludeLastBar);
        }

        public static void SetLayoutAsNumberWithSpacing(object rebar, Int32 Count, Double Space, Boolean IsBarsOnNormalSide, Boolean IsIncludeFirstBar, Boolean IsIncludeLastBar)
        {
            (rebar as Rebar).GetShapeDrivenAccessor().SetLayoutAsNumberWithSpacing(Count, Space, IsBarsOnNormalSide, IsIncludeFirstBar, IsIncludeLastBar);
        }

        public static object GetShapeId(object rebar)
        {
            // The id is returned boxed as object, so callers must cast it back to ElementId.
            return (rebar as Rebar).GetShapeId();
        }

        /// <summary>
        /// Hides the category in the active view, as the 2016 version does.
        /// </summary>
        public static void SetCategoryHidden(object doc, object hiddenCategoryId)
        {
            (doc as Document).ActiveView.SetCategoryHidden(hiddenCategoryId as ElementId, true);
        }

        public static object CreatePlane(Object normal, Object Origin)
        {
            // The normal comes first and the origin second, as in the 2016 constructor; the
            // factory method replaces that constructor here.
            return Plane.CreateByNormalAndOrigin(normal as XYZ, Origin as XYZ);
        }
    }
}
