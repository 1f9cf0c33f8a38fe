// Stand-in of the CAD import library's solid entity (the library is not served): only what the project calls.
namespace CADImport
{
    /// <summary>A filled quadrilateral; its edges run Point, Point1, Point3, Point2.</summary>
    public class CADSolid : CADEntity
    {
        public DPoint Point { get; set; }
        public DPoint Point1 { get; set; }
        public DPoint Point2 { get; set; }
        public DPoint Point3 { get; set; }

        public override EntityType EntType
        {
            get { return EntityType.Solid; }
        }
    }
}
