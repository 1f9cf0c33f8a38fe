// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB.Structure
{
    /// <summary>A named rebar cover distance.</summary>
    public class RebarCoverType : ElementType
    {
        public RebarCoverType(Document document) : base(document) { }

        /// <summary>The cover distance, in feet.</summary>
        public double CoverDistance { get; set; }
    }
}
