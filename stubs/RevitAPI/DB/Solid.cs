// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    /// <summary>A box-shaped solid between two corners.</summary>
    public class Solid : GeometryObject
    {
        private readonly XYZ min;
        private readonly XYZ max;

        public Solid(XYZ min, XYZ max) { this.min = min; this.max = max; }

        public double Volume => (max.X - min.X) * (max.Y - min.Y) * (max.Z - min.Z);

        /// <summary>The centre of the box.</summary>
        public XYZ ComputeCentroid() => (min + max) / 2;

        public BoundingBoxXYZ GetBoundingBox() => new BoundingBoxXYZ { Min = min, Max = max };

        /// <summary>The six faces of the box, each with its outward normal.</summary>
        public FaceArray Faces
        {
            get
            {
                XYZ P(double x, double y, double z) => new XYZ(x, y, z);
                double x0 = min.X, y0 = min.Y, z0 = min.Z, x1 = max.X, y1 = max.Y, z1 = max.Z;
                var faces = new FaceArray();
                faces.Append(new PlanarFace(new[] { P(x0, y0, z1), P(x1, y0, z1), P(x1, y1, z1), P(x0, y1, z1) }));
                faces.Append(new PlanarFace(new[] { P(x0, y0, z0), P(x0, y1, z0), P(x1, y1, z0), P(x1, y0, z0) }));
                faces.Append(new PlanarFace(new[] { P(x0, y0, z0), P(x1, y0, z0), P(x1, y0, z1), P(x0, y0, z1) }));
                faces.Append(new PlanarFace(new[] { P(x1, y1, z0), P(x0, y1, z0), P(x0, y1, z1), P(x1, y1, z1) }));
                faces.Append(new PlanarFace(new[] { P(x0, y1, z0), P(x0, y0, z0), P(x0, y0, z1), P(x0, y1, z1) }));
                faces.Append(new PlanarFace(new[] { P(x1, y0, z0), P(x1, y1, z0), P(x1, y1, z1), P(x1, y0, z1) }));
                return faces;
            }
        }
    }
}
