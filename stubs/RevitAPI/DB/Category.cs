// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public class Category
    {
        public Category(ElementId id, string name) { Id = id; Name = name; }

        public ElementId Id { get; }
        public string Name { get; }

        public static Category GetCategory(Document document, ElementId categoryId) =>
            new Category(categoryId, System.Enum.GetName(typeof(BuiltInCategory), categoryId.IntegerValue) ?? categoryId.ToString());

        public static Category GetCategory(Document document, BuiltInCategory categoryId) => GetCategory(document, new ElementId(categoryId));
    }
}
