// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    /// <summary>The projection or cut style of a category, as an element of the document.</summary>
    public class GraphicsStyle : Element
    {
        public GraphicsStyle(Document document, Category category, GraphicsStyleType type) : base(document)
        {
            GraphicsStyleCategory = category;
            GraphicsStyleType = type;
            Name = category.Name;
        }

        public Category GraphicsStyleCategory { get; }
        public GraphicsStyleType GraphicsStyleType { get; }
    }
}
