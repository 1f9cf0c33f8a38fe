// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    /// <summary>A bar set: its shape, its placement box and its layout rule, as set by the caller.
    /// One made by CreateFrom* keeps what it was made from (curves, bar type, hooks, host), so that
    /// it can be read back.</summary>
    public class Rebar : Element
    {
        public Rebar(Document document) : base(document)
        {
            Category = Category.GetCategory(document, BuiltInCategory.OST_Rebar);
        }

        private IList<Curve> curves = new List<Curve>();
        private readonly ElementId[] hookTypeIds = { ElementId.InvalidElementId, ElementId.InvalidElementId };
        private readonly RebarHookOrientation[] hookOrientations = { RebarHookOrientation.Left, RebarHookOrientation.Left };

        public RebarStyle Style { get; private set; }
        public XYZ Normal { get; private set; }

        /// <summary>A bar set along the curves, in the plane of the normal; needs an open transaction.</summary>
        public static Rebar CreateFromCurves(Document doc, RebarStyle style, RebarBarType barType, RebarHookType startHook, RebarHookType endHook,
            Element host, XYZ norm, IList<Curve> curves, RebarHookOrientation startHookOrient, RebarHookOrientation endHookOrient,
            bool useExistingShapeIfPossible, bool createNewShape) =>
            doc.Add(FromCurves(doc, style, barType, startHook, endHook, host, norm, curves, startHookOrient, endHookOrient));

        /// <summary>A bar set of the shape, fitted to the box of origin, xVec and yVec; needs an open transaction.</summary>
        public static Rebar CreateFromRebarShape(Document doc, RebarShape rebarShape, RebarBarType barType, Element host, XYZ origin, XYZ xVec, XYZ yVec) =>
            doc.Add(FromShape(doc, rebarShape, barType, host, origin, xVec, yVec));

        /// <summary>A bar set of the shape in the box, not yet added to the document.</summary>
        internal static Rebar FromShape(Document doc, RebarShape rebarShape, RebarBarType barType, Element host, XYZ origin, XYZ xVec, XYZ yVec)
        {
            if (rebarShape == null) throw new ArgumentNullException(nameof(rebarShape));
            var rebar = New(doc, rebarShape.RebarStyle, barType, host, xVec.CrossProduct(yVec).Normalize());
            rebar.RebarShapeId = rebarShape.Id;
            rebar.ScaleToBox(origin, xVec, yVec);
            return rebar;
        }

        /// <summary>A bar set along the curves, not yet added to the document.</summary>
        internal static Rebar FromCurves(Document doc, RebarStyle style, RebarBarType barType, RebarHookType startHook, RebarHookType endHook,
            Element host, XYZ norm, IList<Curve> curves, RebarHookOrientation startHookOrient, RebarHookOrientation endHookOrient)
        {
            if (curves == null || curves.Count == 0) throw new Autodesk.Revit.Exceptions.ArgumentException("The bar needs at least one curve.");
            var rebar = New(doc, style, barType, host, norm);
            rebar.curves = new List<Curve>(curves);
            rebar.SetHookTypeId(0, startHook?.Id ?? ElementId.InvalidElementId);
            rebar.SetHookTypeId(1, endHook?.Id ?? ElementId.InvalidElementId);
            rebar.hookOrientations[0] = startHookOrient;
            rebar.hookOrientations[1] = endHookOrient;
            return rebar;
        }

        private static Rebar New(Document doc, RebarStyle style, RebarBarType barType, Element host, XYZ norm)
        {
            if (barType == null) throw new ArgumentNullException(nameof(barType));
            if (host == null) throw new ArgumentNullException(nameof(host));
            var rebar = new Rebar(doc) { Style = style, Normal = norm };
            rebar.ChangeTypeId(barType.Id);
            rebar.SetHostId(doc, host.Id);
            return rebar;
        }

        /// <summary>The curves the bar was made along (no hooks or bends are added here).</summary>
        public IList<Curve> GetCenterlineCurves(bool adjustForSelfIntersection, bool suppressHooks, bool suppressBendRadius) => new List<Curve>(curves);

        /// <summary>The hook type at end 0 (start) or 1 (end); invalid where there is none.</summary>
        public ElementId GetHookTypeId(int end) => hookTypeIds[end];

        public void SetHookTypeId(int end, ElementId hookTypeId) => hookTypeIds[end] = hookTypeId;

        public RebarHookOrientation GetHookOrientation(int end) => hookOrientations[end];

        private ElementId hostId = ElementId.InvalidElementId;

        /// <summary>The element that hosts the bars.</summary>
        public ElementId GetHostId() => hostId;

        public void SetHostId(Document doc, ElementId hostId) => this.hostId = hostId;

        public ElementId RebarShapeId { get; set; } = ElementId.InvalidElementId;
        public ElementId GetShapeId() => RebarShapeId;

        public XYZ BoxOrigin { get; private set; }
        public XYZ BoxXVec { get; private set; }
        public XYZ BoxYVec { get; private set; }
        public double ArrayLength { get; private set; }
        public RebarLayoutRule LayoutRule { get; private set; } = RebarLayoutRule.Single;
        public int NumberOfBarPositions { get; private set; } = 1;
        public double MaxSpacing { get; private set; }
        public bool BarsOnNormalSide { get; private set; }
        public bool IncludeFirstBar { get; private set; } = true;
        public bool IncludeLastBar { get; private set; } = true;

        /// <summary>The form of the host's releases before 2019.</summary>
        public void ScaleToBox(XYZ origin, XYZ xVec, XYZ yVec)
        {
            BoxOrigin = origin; BoxXVec = xVec; BoxYVec = yVec;
        }

        public void ScaleToBoxFor3D(XYZ origin, XYZ xVec, XYZ yVec, double barOffset)
        {
            ScaleToBox(origin, xVec, yVec);
            ArrayLength = barOffset;
        }

        public void SetLayoutAsFixedNumber(int numberOfBarPositions, double arrayLength, bool barsOnNormalSide, bool includeFirstBar, bool includeLastBar)
        {
            LayoutRule = RebarLayoutRule.FixedNumber;
            SetLayout(numberOfBarPositions, arrayLength, barsOnNormalSide, includeFirstBar, includeLastBar);
            MaxSpacing = numberOfBarPositions > 1 ? arrayLength / (numberOfBarPositions - 1) : 0;
        }

        public void SetLayoutAsNumberWithSpacing(int numberOfBarPositions, double spacing, bool barsOnNormalSide, bool includeFirstBar, bool includeLastBar)
        {
            LayoutRule = RebarLayoutRule.NumberWithSpacing;
            SetLayout(numberOfBarPositions, spacing * (numberOfBarPositions - 1), barsOnNormalSide, includeFirstBar, includeLastBar);
            MaxSpacing = spacing;
        }

        private void SetLayout(int count, double arrayLength, bool normalSide, bool first, bool last)
        {
            NumberOfBarPositions = count;
            ArrayLength = arrayLength;
            BarsOnNormalSide = normalSide;
            IncludeFirstBar = first;
            IncludeLastBar = last;
        }

        /// <summary>The form of the host's 2019 and later releases.</summary>
        public RebarShapeDrivenAccessor GetShapeDrivenAccessor() => new RebarShapeDrivenAccessor(this);
    }
}
