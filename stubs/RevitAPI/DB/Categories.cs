// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>The document's categories: one object a built-in category, and the subcategories made under them.</summary>
    public class Categories
    {
        private readonly Document document;
        private readonly Dictionary<BuiltInCategory, Category> builtIn = new Dictionary<BuiltInCategory, Category>();

        internal Categories(Document document) { this.document = document; }

        public Category get_Item(BuiltInCategory categoryId)
        {
            if (!builtIn.TryGetValue(categoryId, out var category))
                builtIn[categoryId] = category = Category.GetCategory(document, categoryId);
            return category;
        }

        /// <summary>Makes a subcategory with its projection and cut styles; the name must be new under the parent. Needs an open transaction.</summary>
        public Category NewSubcategory(Category parentCategory, string name)
        {
            if (parentCategory.SubCategories.Contains(name))
                throw new Autodesk.Revit.Exceptions.ArgumentException("The name is already in use.");
            var category = new Category(document.NextElementId(), name) { Parent = parentCategory };
            category.Styles[GraphicsStyleType.Projection] = document.Add(new GraphicsStyle(document, category, GraphicsStyleType.Projection));
            category.Styles[GraphicsStyleType.Cut] = document.Add(new GraphicsStyle(document, category, GraphicsStyleType.Cut));
            parentCategory.SubCategories.Insert(name, category);
            return category;
        }
    }
}
