// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    /// <summary>A container of bar sets hosted by one element.</summary>
    public class RebarContainer : Element
    {
        public RebarContainer(Document document) : base(document)
        {
            Category = Category.GetCategory(document, BuiltInCategory.OST_Rebar);
        }

        private readonly List<RebarContainerItem> items = new List<RebarContainerItem>();
        private ElementId hostId = ElementId.InvalidElementId;

        /// <summary>An empty container on the host; needs an open transaction.</summary>
        public static RebarContainer Create(Document doc, Element host, ElementId rebarContainerTypeId)
        {
            var container = doc.Add(new RebarContainer(doc) { hostId = host.Id });
            container.ChangeTypeId(rebarContainerTypeId);
            return container;
        }

        public ElementId GetHostId() => hostId;

        public int ItemsCount => items.Count;

        public RebarContainerItem GetItem(int itemIndex) => items[itemIndex];

        /// <summary>Adds a bar set along the curves, as Rebar.CreateFromCurves makes one.</summary>
        public RebarContainerItem AppendItemFromCurves(RebarStyle style, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, XYZ normal,
            IList<Curve> curves, RebarHookOrientation startHookOrient, RebarHookOrientation endHookOrient, bool useExistingShapeIfPossible, bool createNewShape)
        {
            return Append(Rebar.FromCurves(Document, style, barType, startHook, endHook, Document.GetElement(hostId), normal, curves, startHookOrient, endHookOrient));
        }

        /// <summary>Adds a bar set of the shape in the box, as Rebar.CreateFromRebarShape makes one.</summary>
        public RebarContainerItem AppendItemFromRebarShape(RebarShape rebarShape, RebarBarType barType, XYZ origin, XYZ xVec, XYZ yVec) =>
            Append(Rebar.FromShape(Document, rebarShape, barType, Document.GetElement(hostId), origin, xVec, yVec));

        private RebarContainerItem Append(Rebar bar)
        {
            var item = new RebarContainerItem(bar);
            items.Add(item);
            return item;
        }
    }
}
