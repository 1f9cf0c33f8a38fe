// Stand-in of the CAD import library's entity selector (the library is not served): only what the project calls.
namespace CADImport
{
    /// <summary>Finds the entities of a drawing under the cursor.</summary>
    public class CADSelector
    {
        public readonly CADHitMatrix eab;

        public CADSelector(CADImage image)
        {
            eab = new CADHitMatrix(image);
        }
    }
}
