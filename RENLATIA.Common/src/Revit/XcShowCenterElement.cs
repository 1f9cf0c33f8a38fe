/*
 * Asks the active UI document to bring the given element into view.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RENLATIA.Common.Revit
{
    public class XcShowCenterElement
    {
        public void ShowCenter(UIApplication uiApp, ElementId p_ShowId)
        {
            uiApp.ActiveUIDocument.ShowElements(p_ShowId);
        }
    }
}
