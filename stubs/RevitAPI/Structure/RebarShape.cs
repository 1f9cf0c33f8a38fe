// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    /// <summary>A named bar shape and the style of the bars made from it.</summary>
    public class RebarShape : ElementType
    {
        public RebarShape(Document document) : base(document) { }

        public RebarStyle RebarStyle { get; set; }
    }
}
