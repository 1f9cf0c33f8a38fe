/*
 * Static wrappers that take every argument as object, cast it with `as` to the Revit type it
 * should be, and pass it on to the Revit API call. Each method is a single call that keeps no
 * state, and none depends on another being called first.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Revit2016Version
{
    public static class Revit2016VersionMethods
    {
        public static object EllipseCreateCurve16(object center, double xRadius, double yRadius, object xAxis, object yAxis, double startParameter, double endParameter)
        {
            // Start and end parameters set the arc of the ellipse that is kept. An argument of the
            // wrong type becomes null through `as` and goes to Create as null.
            return (Autodesk.Revit.DB.Ellipse.Create(center as Autodesk.Revit.DB.XYZ, xRadius, yRadius, xAxis as Autodesk.Revit.DB.XYZ, yAxis as Autodesk.Revit.DB.XYZ, startParameter, endParameter));
        }

        /// <summary>
        /// If rebar is not a Rebar, the cast gives null and the call throws NullReferenceException;
        /// the same holds for the other rebar methods.
        /// </summary>
        public static void ScaleToBoxFor3D(object rebar, object Origin, object XVec, object YVec, double ArrayLength)
        {
            (rebar as Autodesk.Revit.DB.Structure.Rebar).ScaleToBoxFor3D(Origin as Autodesk.Revit.DB.XYZ, XVec as Autodesk.Revit.DB.XYZ, YVec as Autodesk.Revit.DB.XYZ, ArrayLength);
        }

        public static void ScaleToBox(object rebar, object Origin, object XVec, object YVec)
        {
            (rebar as Autodesk.Revit.DB.Structure.Rebar).ScaleToBox(Origin as Autodesk.Revit.DB.XYZ, XVec as Autodesk.Revit.DB.XYZ, YVec as Autodesk.Revit.DB.XYZ);
        }

        /// <summary>
        /// Count bars are spread over ArrayLength, and the last two flags choose whether the end
        /// bars are included.
        /// </summary>
        public static void SetLayoutAsFixedNumber(object rebar, Int32 Count, double ArrayLength, bool IsBarsOnNormalSide, bool IsIncludeFirstBar, bool IsIncludeLastBar)
        {
            (rebar as Autodesk.Revit.DB.Structure.Rebar).SetLayoutAsFixedNumber(Count, ArrayLength, IsBarsOnNormalSide, IsIncludeFirstBar, IsIncludeLastBar);
        }

        /// <summary>
        /// Unlike the fixed-number layout, the bars are Space apart.
        /// </summary>
        public static void SetLayoutAsNumberWithSpacing(object rebar, Int32 Count, Double Space, Boolean IsBarsOnNormalSide, Boolean IsIncludeFirstBar, Boolean IsIncludeLastBar)
        {
            (rebar as Autodesk.Revit.DB.Structure.Rebar).SetLayoutAsNumberWithSpacing(Count, Space, IsBarsOnNormalSide, IsIncludeFirstBar, IsIncludeLastBar);
        }

        public static object GetShapeId(object rebar)
        {
            // The ElementId is returned boxed as object.
            return (rebar as Autodesk.Revit.DB.Structure.Rebar).RebarShapeId;
        }

        /// <summary>
        /// Hides the category in the active view (this release's SetVisibility takes "visible").
        /// </summary>
        public static void SetCategoryHidden(object doc, object hiddenCategoryId)
        {
            (doc as Autodesk.Revit.DB.Document).ActiveView.SetVisibility
                                    (Autodesk.Revit.DB.Category.GetCategory(doc as Autodesk.Revit.DB.Document, hiddenCategoryId as Autodesk.Revit.DB.ElementId), false);
        }

        public static object CreatePlane(Object normal, Object Origin)
        {
            // The normal comes first, then the origin.
            return new Autodesk.Revit.DB.Plane(normal as Autodesk.Revit.DB.XYZ, Origin as Autodesk.Revit.DB.XYZ);
        }

    }
}
