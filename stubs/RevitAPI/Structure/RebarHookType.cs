// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    /// <summary>A hook: its bend angle (radians) and its straight extension as a multiple of the bar diameter.</summary>
    public class RebarHookType : ElementType
    {
        public RebarHookType(Document document) : base(document) { }

        public double HookAngle { get; set; }
        public double StraightLineMultiplier { get; set; }

        /// <summary>Adds a hook type to the document; needs an open transaction.</summary>
        public static RebarHookType Create(Document doc, double angle, double multiplier) =>
            doc.Add(new RebarHookType(doc) { HookAngle = angle, StraightLineMultiplier = multiplier });
    }
}
