// Stand-in of the CAD import library's entity converter (the library is not served): only what the project calls.
namespace CADImport
{
    /// <summary>Turns the entities of a drawing into what is drawn.</summary>
    public class CADConverter
    {
        /// <summary>How many segments a full circle is drawn with.</summary>
        public int NumberOfPartsInCircle = 36;
    }
}
