// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public class ElementType : Element
    {
        public ElementType(Document document) : base(document) { }

        public string FamilyName { get; set; }

        /// <summary>A copy of the type under a new name, with its parameters' values; needs an open transaction.</summary>
        public ElementType Duplicate(string name)
        {
            var copy = (ElementType)System.Activator.CreateInstance(GetType(), Document);
            copy.Name = name;
            copy.FamilyName = FamilyName;
            copy.Category = Category;
            CopyParametersTo(copy);
            return Document.Add(copy);
        }
    }
}
