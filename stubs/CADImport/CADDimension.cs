// Stand-in of the CAD import library's dimension entity (the library is not served): only what the project calls.
namespace CADImport
{
    public class CADDimension : CADEntity
    {
        public DPoint ControlPoint { get; set; }

        /// <summary>The block of entities that draw the dimension (its lines and text), or null.</summary>
        public CADBlock XDataBlock { get; set; }

        public override EntityType EntType
        {
            get { return EntityType.Dimension; }
        }
    }
}
