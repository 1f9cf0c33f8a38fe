// Stand-in of the CAD import library's circle entity (the library is not served): only what the project calls.
namespace CADImport
{
    public class CADCircle : CADPolylineBase
    {
        /// <summary>The centre.</summary>
        public DPoint Point { get; set; }

        public double Radius { get; set; }

        /// <summary>The thickness along Z.</summary>
        public float ZThick { get; set; }

        public override EntityType EntType
        {
            get { return EntityType.Circle; }
        }
    }
}
