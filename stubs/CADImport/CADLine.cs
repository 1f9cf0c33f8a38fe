// Stand-in of the CAD import library's line entity (the library is not served): only what the project calls.
namespace CADImport
{
    public class CADLine : CADEntity
    {
        public DPoint Point { get; set; }
        public DPoint Point1 { get; set; }

        public override EntityType EntType
        {
            get { return EntityType.Line; }
        }
    }
}
