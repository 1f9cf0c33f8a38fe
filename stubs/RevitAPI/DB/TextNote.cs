// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    /// <summary>A text placed in one view at a point.</summary>
    public class TextNote : Element
    {
        public TextNote(Document document) : base(document) { }

        public string Text { get; set; }
        public XYZ Coord { get; set; }
        public ElementId OwnerViewId { get; private set; }
        public ElementId TypeId { get; private set; }
        public HorizontalTextAlignment HorizontalAlignment { get; set; }
        /// <summary>The turn of the text in its view, in radians.</summary>
        public double Rotation { get; set; }

        /// <summary>Adds a text of the type to the view; needs an open transaction.</summary>
        public static TextNote Create(Document document, ElementId viewId, XYZ position, string text, ElementId typeId) =>
            Create(document, viewId, position, text, new TextNoteOptions(typeId));

        public static TextNote Create(Document document, ElementId viewId, XYZ position, string text, TextNoteOptions options)
        {
            if (!(document.GetElement(options.TypeId) is TextNoteType))
                throw new Autodesk.Revit.Exceptions.ArgumentException("The type id must be a text note type of the document.");
            return document.Add(new TextNote(document)
            {
                Text = text, Coord = position, OwnerViewId = viewId, TypeId = options.TypeId,
                HorizontalAlignment = options.HorizontalAlignment, Rotation = options.Rotation
            });
        }
    }
}
