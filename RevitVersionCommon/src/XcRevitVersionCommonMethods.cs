/*
 * Routes each call, by an exact version string such as "2019", to the matching method in either
 * Revit2016Version.Revit2016VersionMethods or Revit2019Version.Revit2019VersionMethods, passing
 * arguments as Object so callers can stay independent of both. Each method is a stateless switch
 * on that string. For the rebar and ellipse methods, "2016" to "2018" go to the 2016 set and
 * "2019" to "2020" go to the 2019 set. SetCategoryHidden and CreatePlane send only "2016" to the
 * 2016 set and "2017" to "2020" to the 2019 set. Any other string makes value-returning methods
 * return null and void methods do nothing.
 */
using System;

namespace RevitVersionCommon
{
    public static class XcRevitVersionCommonMethods
    {
        /// <summary>
        /// For example, "2017" reaches EllipseCreateCurve16 and "2020" reaches
        /// EllipseCreateCurve19. Any other string, including null or "2021", returns null, so
        /// callers should check the result before using it.
        /// </summary>
        public static Object EllipseCreateCurve(String versionNumber, Object center, Double xRadius, Double yRadius, Object xAxis, Object yAxis, Double startParameter, Double endParameter)
        {
            switch (versionNumber)
            {
                // Matching is an exact, case-sensitive string comparison, so values like "2016 "
                // or "R2016" fall through to default.
                case "2016":
                case "2017":
                case "2018":
                    return Revit2016Version.Revit2016VersionMethods.EllipseCreateCurve16(center, xRadius, yRadius, xAxis, yAxis, startParameter, endParameter);
                case "2019":
                case "2020":
                    return Revit2019Version.Revit2019VersionMethods.EllipseCreateCurve19(center, xRadius, yRadius, xAxis, yAxis, startParameter, endParameter);
                default:
                    return null;
            }

        }

        /// <summary>
        /// Uses the same version grouping as EllipseCreateCurve. There is no default branch, so an
        /// unmatched version returns without calling either set and without reporting anything.
        /// </summary>
        public static void ScaleToBoxFor3D(String versionNumber, Object rebar, Object Origin, Object XVec, Object YVec, Double ArrayLength)
        {
            switch (versionNumber)
            {
                case "2016":
                case "2017":
                case "2018":
                    Revit2016Version.Revit2016VersionMethods.ScaleToBoxFor3D(rebar, Origin, XVec, YVec, ArrayLength);
                    break;
                case "2019":
                case "2020":
                    Revit2019Version.Revit2019VersionMethods.ScaleToBoxFor3D(rebar, Origin, XVec, YVec, ArrayLength);
                    break;
            }
        }

        /// <summary>
        /// Behaves like ScaleToBoxFor3D without the ArrayLength argument, with the same silent
        /// no-op for unknown versions.
        /// </summary>
        public static void ScaleToBox(String versionNumber, Object rebar, Object Origin, Object XVec, Object YVec)
        {
            switch (versionNumber)
            {
                case "2016":
                case "2017":
                case "2018":
                    Revit2016Version.Revit2016VersionMethods.ScaleToBox(rebar, Origin, XVec, YVec);
                    break;
                case "2019":
                case "2020":
                    Revit2019Version.Revit2019VersionMethods.ScaleToBox(rebar, Origin, XVec, YVec);
                    break;
            }
        }

        /// <summary>
        /// The three bool flags are forwarded by position. Any change to their order here or in the
        /// targets' signatures would still compile and silently swap meanings.
        /// </summary>
        public static void SetLayoutAsFixedNumber(String versionNumber, Object rebar, int Count, double ArrayLength, bool IsBarsOnNormalSide, bool IsIncludeFirstBar, bool IsIncludeLastBar)
        {
            switch (versionNumber)
            {
                case "2016":
                case "2017":
                case "2018":
                    Revit2016Version.Revit2016VersionMethods.SetLayoutAsFixedNumber(rebar, Count, ArrayLength, IsBarsOnNormalSide, IsIncludeFirstBar, IsIncludeLastBar);
                    break;
                case "2019":
                case "2020":
                    Revit2019Version.Revit2019VersionMethods.SetLayoutAsFixedNumber(rebar, Count, ArrayLength, IsBarsOnNormalSide, IsIncludeFirstBar, IsIncludeLastBar);
                    break;
            }
        }

        /// <summary>
        /// Differs from SetLayoutAsFixedNumber only in passing a spacing value in place of an array
        /// length. Unknown versions are ignored.
        /// </summary>
        public static void SetLayoutAsNumberWithSpacing(String versionNumber, Object rebar, int Count, double space, bool IsBarsOnNormalSide, bool IsIncludeFirstBar, bool IsIncludeLastBar)
        {
            switch (versionNumber)
            {
                case "2016":
                case "2017":
                case "2018":
                    Revit2016Version.Revit2016VersionMethods.SetLayoutAsNumberWithSpacing(rebar, Count, space, IsBarsOnNormalSide, IsIncludeFirstBar, IsIncludeLastBar);
                    break;
                case "2019":
                case "2020":
                    Revit2019Version.Revit2019VersionMethods.SetLayoutAsNumberWithSpacing(rebar, Count, space, IsBarsOnNormalSide, IsIncludeFirstBar, IsIncludeLastBar);
                    break;
            }
        }

        /// <summary>
        /// A null result from this method can mean either an unmatched version or a null returned
        /// by the selected target. The caller cannot tell which.
        /// </summary>
        public static Object GetShapeId(String versionNumber, Object rebar)
        {
            switch (versionNumber)
            {
                case "2016":
                case "2017":
                case "2018":
                    return Revit2016Version.Revit2016VersionMethods.GetShapeId(rebar);
                case "2019":
                case "2020":
                    return Revit2019Version.Revit2019VersionMethods.GetShapeId(rebar);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Uses a different split from the rebar methods: "2017" and "2018" are handled by the 2019
        /// set here.
        /// </summary>
        public static void SetCategoryHidden(String versionNumber, Object doc, Object hiddenCategoryId)
        {
            switch (versionNumber)
            {
                case "2016":
                    Revit2016Version.Revit2016VersionMethods.SetCategoryHidden(doc, hiddenCategoryId);
                    break;
                case "2017":
                case "2018":
                case "2019":
                case "2020":
                    Revit2019Version.Revit2019VersionMethods.SetCategoryHidden(doc, hiddenCategoryId);
                    break;
            }
        }

        /// <summary>
        /// Uses the same split as SetCategoryHidden. So for "2018", CreatePlane uses the 2019 set
        /// while EllipseCreateCurve uses the 2016 set.
        /// </summary>
        public static Object CreatePlane(String versionNumber, Object normal, Object origin)
        {
            switch (versionNumber)
            {
                case "2016":
                    return Revit2016Version.Revit2016VersionMethods.CreatePlane(normal, origin);
                case "2017":
                case "2018":
                case "2019":
                case "2020":
                    return Revit2019Version.Revit2019VersionMethods.CreatePlane(normal, origin);
                default:
                    return null;
            }
        }
    }
}
