// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    /// <summary>The 2019 and later way to lay out a shape-driven bar set; it acts on its bar set.</summary>
    public class RebarShapeDrivenAccessor
    {
        private readonly Rebar rebar;

        internal RebarShapeDrivenAccessor(Rebar rebar) { this.rebar = rebar; }

        public void ScaleToBox(XYZ origin, XYZ xVec, XYZ yVec) => rebar.ScaleToBox(origin, xVec, yVec);
        public void ScaleToBoxFor3D(XYZ origin, XYZ xVec, XYZ yVec, double barOffset) => rebar.ScaleToBoxFor3D(origin, xVec, yVec, barOffset);
        public void SetLayoutAsFixedNumber(int numberOfBarPositions, double arrayLength, bool barsOnNormalSide, bool includeFirstBar, bool includeLastBar) =>
            rebar.SetLayoutAsFixedNumber(numberOfBarPositions, arrayLength, barsOnNormalSide, includeFirstBar, includeLastBar);
        public void SetLayoutAsNumberWithSpacing(int numberOfBarPositions, double spacing, bool barsOnNormalSide, bool includeFirstBar, bool includeLastBar) =>
            rebar.SetLayoutAsNumberWithSpacing(numberOfBarPositions, spacing, barsOnNormalSide, includeFirstBar, includeLastBar);
    }
}
