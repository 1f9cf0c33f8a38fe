// Stand-in of the CAD import library's multiline text entity (the library is not served): only what the project calls.
namespace CADImport
{
    public class CADMText : CADEntity
    {
        public string Text { get; set; }

        /// <summary>The insertion point.</summary>
        public DPoint Point0 { get; set; }

        /// <summary>The text as shown.</summary>
        public string CaptionString
        {
            get { return Text; }
        }

        public override EntityType EntType
        {
            get { return EntityType.MText; }
        }
    }
}
