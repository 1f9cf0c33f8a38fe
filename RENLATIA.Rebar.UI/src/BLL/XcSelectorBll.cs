using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using RENLATIA.Rebar.UI;

namespace RENLATIA.Rebar.BLL
{
    /// <summary>
    /// The ways the selection window picks elements and makes them tree nodes.
    /// </summary>
    public static class XcSelectorBll
    {
        /// <summary>
        /// The nodes of the elements the user picks in the view that stand on the level (all
        /// picked elements when no level is given).
        /// </summary>
        public static List<XcElemNode> BoxSelectElement(View view, Level level)
        {
            return BoxSelectElement(view as View3D, level, null);
        }

        /// <summary>
        /// As for a plan view; the picks of a 3D view pass the filter when one is given.
        /// </summary>
        public static List<XcElemNode> BoxSelectElement(View3D view, Level level, ISelectionFilter filter)
        {
            var uiDoc = RevitHelper.ActiveUIDocument;
            var picked = uiDoc.Selection.PickObjects(ObjectType.Element, filter, "请框选构件")
                .Select(r => uiDoc.Document.GetElement(r))
                .Where(e => e != null && (level == null || e.LevelId == level.Id)).ToList();
            return GetElemNodes(picked);
        }

        /// <summary>
        /// A ticked node for each element.
        /// </summary>
        public static List<XcElemNode> GetElemNodes(List<Element> elements)
        {
            return elements.Select(e => new XcElemNode { Id = e.Id.IntegerValue, IsChecked = true }).ToList();
        }

        /// <summary>
        /// The columns of the document of the same type as the column the user picks.
        /// </summary>
        public static List<Element> GetModelByColumnType()
        {
            var uiDoc = RevitHelper.ActiveUIDocument;
            var picked = uiDoc.Document.GetElement(uiDoc.Selection.PickObject(ObjectType.Element, "请选择柱"));
            var typeId = picked.GetTypeId();
            return new FilteredElementCollector(uiDoc.Document).OfCategory(BuiltInCategory.OST_StructuralColumns)
                .WhereElementIsNotElementType().Where(e => e.GetTypeId() == typeId).ToList();
        }
    }
}
