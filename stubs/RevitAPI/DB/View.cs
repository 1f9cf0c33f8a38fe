// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class View : Element
    {
        private readonly HashSet<ElementId> hiddenCategories = new HashSet<ElementId>();

        public View(Document document) : base(document) { }

        /// <summary>The level the view belongs to (a plan's level); null for views with none, as in the host.</summary>
        public Level GenLevel => Document?.GetElement(LevelId) as Level;

        /// <summary>The form of the host's releases before 2019: true shows the category.</summary>
        public void SetVisibility(Category category, bool visible) => SetCategoryHidden(category.Id, !visible);

        public void SetCategoryHidden(ElementId categoryId, bool hide)
        {
            if (hide) hiddenCategories.Add(categoryId); else hiddenCategories.Remove(categoryId);
        }

        private readonly HashSet<ElementId> hiddenElements = new HashSet<ElementId>();

        public void HideElements(ICollection<ElementId> elementIds)
        {
            foreach (var id in elementIds) hiddenElements.Add(id);
        }

        public void UnhideElements(ICollection<ElementId> elementIds)
        {
            foreach (var id in elementIds) hiddenElements.Remove(id);
        }

        internal bool IsElementHidden(ElementId elementId) => hiddenElements.Contains(elementId);
    }
}
