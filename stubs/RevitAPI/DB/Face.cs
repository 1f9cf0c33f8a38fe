// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    /// <summary>A bounded face: points come from (u, v) parameters; the bounding box is taken over them.</summary>
    public abstract class Face : GeometryObject
    {
        /// <summary>Set where the geometry was asked for with ComputeReferences.</summary>
        public Reference Reference { get; set; }

        public abstract XYZ Evaluate(UV @params);

        /// <summary>The nearest point of the face, its (u, v) and the distance to it.</summary>
        public abstract IntersectionResult Project(XYZ point);

        public abstract BoundingBoxUV GetBoundingBox();

        /// <summary>Whether (u, v) lies on the face: here, within its parameter ranges.</summary>
        public virtual bool IsInside(UV point)
        {
            BoundingBoxUV box = GetBoundingBox();
            return point.U >= box.Min.U && point.U <= box.Max.U && point.V >= box.Min.V && point.V <= box.Max.V;
        }
    }
}
