// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public class Wall : Element
    {
        public Wall(Document document) : base(document)
        {
            Category = Category.GetCategory(document, BuiltInCategory.OST_Walls);
        }

        public double Width { get; set; }

        /// <summary>The wall's type: the element of its type id in the document.</summary>
        public WallType WallType
        {
            get => Document?.GetElement(GetTypeId()) as WallType;
            set => ChangeTypeId(value.Id);
        }
    }
}
