// Stand-in of the CAD import library's selection marker (the library is not served): only what the project calls.
namespace CADImport.FaceModule.SnapModule
{
    /// <summary>A grip of a selected entity: the entity and the exact point of the grip.</summary>
    public class Marker
    {
        public CADEntity Entity;
        public DPoint Point;
    }
}
