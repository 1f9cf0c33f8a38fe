// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB.Architecture
{
    public class StairsLanding : Element
    {
        public StairsLanding(Document document) : base(document) { }

        /// <summary>The landing's thickness.</summary>
        public double Thickness { get; set; }
    }
}
