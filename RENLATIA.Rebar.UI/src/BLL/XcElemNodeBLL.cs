using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Rebar.UI;

namespace RENLATIA.Rebar.BLL
{
    /// <summary>
    /// The nodes of the element tree: which are ticked, and of which kinds.
    /// </summary>
    public static class XcElemNodeBLL
    {
        /// <summary>
        /// The ticked nodes.
        /// </summary>
        public static List<XcElemNode> GetCheckedXC(List<XcElemNode> nodes)
        {
            return nodes.Where(n => n.IsChecked == true).ToList();
        }

        /// <summary>
        /// The ticked nodes by the type of their elements in the open document: the first node of
        /// each type.
        /// </summary>
        public static List<XcElemNode> GetTypeByType(List<XcElemNode> nodes)
        {
            var doc = RevitHelper.ActiveUIDocument?.Document;
            return GetCheckedXC(nodes)
                .GroupBy(n => doc?.GetElement(new ElementId(n.Id))?.GetTypeId()?.IntegerValue ?? -1)
                .Select(g => g.First()).ToList();
        }
    }
}
