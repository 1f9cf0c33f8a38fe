// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    /// <summary>An element placed with a transform of its own, such as a family or import instance.</summary>
    public abstract class Instance : Element
    {
        protected Instance(Document document) : base(document) { }

        /// <summary>Where the instance stands (set by the host when it places it).</summary>
        public Transform Transform { get; set; } = Transform.Identity;

        public Transform GetTransform() => Transform;
    }
}
