// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    /// <summary>A bar type: its diameter in feet.</summary>
    public class RebarBarType : ElementType
    {
        public RebarBarType(Document document) : base(document) { }

        public double BarDiameter { get; set; }

        /// <summary>Adds a bar type to the document; needs an open transaction.</summary>
        public static RebarBarType Create(Document doc) => doc.Add(new RebarBarType(doc));
    }
}
