// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    /// <summary>A bar set: its shape, its placement box and its layout rule, as set by the caller.</summary>
    public class Rebar : Element
    {
        public Rebar(Document document) : base(document)
        {
            Category = Category.GetCategory(document, BuiltInCategory.OST_Rebar);
        }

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
