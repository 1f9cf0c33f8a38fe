// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    /// <summary>The type of a bar container.</summary>
    public class RebarContainerType : ElementType
    {
        public RebarContainerType(Document document) : base(document) { }

        /// <summary>Adds a container type to the document and gives its id; needs an open transaction.</summary>
        public static ElementId CreateDefaultRebarContainerType(Document doc) => doc.Add(new RebarContainerType(doc)).Id;
    }
}
