// Stand-in of the CAD import library's multiline text entity (the library is not served): only what the project calls.
namespace CADImport
{
    public class CADMText : CADEntity
    {
        public string Text { get; set; }

        public override EntityType EntType
        {
            get { return EntityType.MText; }
        }
    }
}
