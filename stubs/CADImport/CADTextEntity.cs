// Stand-in of the CAD import library's text entity base (the library is not served): only what the project calls.
namespace CADImport
{
    /// <summary>A text of a drawing given by its insertion point.</summary>
    public class CADTextEntity : CADEntity
    {
        public DPoint InsertPoint { get; set; }

        public string Text { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
