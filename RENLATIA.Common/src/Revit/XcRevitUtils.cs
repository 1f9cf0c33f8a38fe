using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RENLATIA.Common.Revit
{
    /// <summary>
    /// Helpers on Revit's user interface.
    /// </summary>
    public static class XcRevitUtils
    {
        /// <summary>
        /// Zooms the open view of the active view to the box between max and min.
        /// </summary>
        public static void ZoomBox(UIDocument uiDoc, XYZ max, XYZ min)
        {
            UIView view = uiDoc.GetOpenUIViews().FirstOrDefault(v => v.ViewId == uiDoc.ActiveView.Id);
            view?.ZoomAndCenterRectangle(min, max);
        }
    }
}
