// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    /// <summary>The project's information element (name, number, ...).</summary>
    public class ProjectInfo : Element
    {
        public ProjectInfo(Document document) : base(document)
        {
        }
    }
}
