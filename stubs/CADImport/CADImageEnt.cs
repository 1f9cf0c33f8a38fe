// Stand-in of the CAD import library's raster image entity (the library is not served): only what the project calls.
using System.Drawing;

namespace CADImport
{
    /// <summary>A picture placed on the drawing by its four corners.</summary>
    public class CADImageEnt : CADEntity
    {
        public Image Picture { get; set; }
        public DPoint Point { get; set; }
        public DPoint Point1 { get; set; }
        public DPoint Point2 { get; set; }
        public DPoint Point3 { get; set; }
    }
}
