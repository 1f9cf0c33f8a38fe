// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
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
    }
}
