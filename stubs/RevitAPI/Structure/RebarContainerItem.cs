// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    /// <summary>A bar set within a container: it keeps what it was made from and its layout, as a bar set does.</summary>
    public class RebarContainerItem
    {
        internal RebarContainerItem(Rebar bar) { Bar = bar; }

        /// <summary>The bar set this item keeps, not added to the document.</summary>
        internal Rebar Bar { get; }

        public ElementId BarTypeId => Bar.GetTypeId();
        public int NumberOfBarPositions => Bar.NumberOfBarPositions;
        public double ArrayLength => Bar.ArrayLength;

        public IList<Curve> GetCenterlineCurves(bool adjustForSelfIntersection, bool suppressHooks, bool suppressBendRadius) =>
            Bar.GetCenterlineCurves(adjustForSelfIntersection, suppressHooks, suppressBendRadius);

        public void SetLayoutAsFixedNumber(int numberOfBarPositions, double arrayLength, bool barsOnNormalSide, bool includeFirstBar, bool includeLastBar) =>
            Bar.SetLayoutAsFixedNumber(numberOfBarPositions, arrayLength, barsOnNormalSide, includeFirstBar, includeLastBar);
    }
}
