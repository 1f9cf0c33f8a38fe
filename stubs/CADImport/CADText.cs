// Stand-in of the CAD import library's single-line text entity (the library is not served): only what the project calls.
namespace CADImport
{
    public class CADText : CADEntity
    {
        public string Text { get; set; }

        public override EntityType EntType
        {
            get { return EntityType.Text; }
        }
    }
}
