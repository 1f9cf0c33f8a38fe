// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public class Reference
    {
        public Reference(Element element)
        {
            ElementId = element.Id;
        }

        public ElementId ElementId { get; }

        /// <summary>A reference to one geometry object of the element, as a pick on it gives.</summary>
        public Reference(Element element, GeometryObject geometryObject) : this(element)
        {
            GeometryObject = geometryObject;
        }

        internal GeometryObject GeometryObject { get; }

        /// <summary>The id of the element in the linked document, where the reference points into a link.</summary>
        public ElementId LinkedElementId { get; set; } = ElementId.InvalidElementId;
    }
}
