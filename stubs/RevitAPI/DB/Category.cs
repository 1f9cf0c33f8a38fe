// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public class Category
    {
        public Category(ElementId id, string name) { Id = id; Name = name; }

        public ElementId Id { get; }
        public string Name { get; }
        public Category Parent { get; internal set; }
        public Color LineColor { get; set; } = new Color(0, 0, 0);

        public CategoryNameMap SubCategories { get; } = new CategoryNameMap();
        internal System.Collections.Generic.Dictionary<GraphicsStyleType, GraphicsStyle> Styles { get; } = new System.Collections.Generic.Dictionary<GraphicsStyleType, GraphicsStyle>();
        private readonly System.Collections.Generic.Dictionary<GraphicsStyleType, int> lineWeights = new System.Collections.Generic.Dictionary<GraphicsStyleType, int>();

        public void SetLineWeight(int lineWeight, GraphicsStyleType graphicsStyleType) => lineWeights[graphicsStyleType] = lineWeight;

        /// <summary>The style of a subcategory made in the document; null for the built-in categories here.</summary>
        public GraphicsStyle GetGraphicsStyle(GraphicsStyleType graphicsStyleType) => Styles.TryGetValue(graphicsStyleType, out var style) ? style : null;

        public static Category GetCategory(Document document, ElementId categoryId) =>
            new Category(categoryId, System.Enum.GetName(typeof(BuiltInCategory), categoryId.IntegerValue) ?? categoryId.ToString());

        public static Category GetCategory(Document document, BuiltInCategory categoryId) => GetCategory(document, new ElementId(categoryId));
    }
}
