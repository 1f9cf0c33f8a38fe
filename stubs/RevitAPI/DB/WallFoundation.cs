// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    /// <summary>A strip foundation under a wall.</summary>
    public class WallFoundation : Element
    {
        public WallFoundation(Document document) : base(document)
        {
            Category = Category.GetCategory(document, BuiltInCategory.OST_StructuralFoundation);
        }

        public ElementId WallId { get; private set; }
        public ElementId FoundationTypeId { get; private set; }

        /// <summary>Adds a foundation of the type under the wall; needs an open transaction.</summary>
        public static WallFoundation Create(Document document, ElementId wallFoundationTypeId, ElementId wallId)
        {
            if (!(document.GetElement(wallId) is Wall) || !(document.GetElement(wallFoundationTypeId) is WallFoundationType))
                throw new Autodesk.Revit.Exceptions.ArgumentException("The ids must be a wall and a wall foundation type of the document.");
            return document.Add(new WallFoundation(document) { WallId = wallId, FoundationTypeId = wallFoundationTypeId });
        }
    }
}
