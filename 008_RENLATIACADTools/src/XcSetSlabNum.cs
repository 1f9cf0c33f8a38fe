using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.UI;
using RENLATIA.CADTools.Utils;

namespace RENLATIA.CADTools
{
    public class XcSetSlabNum
    {
        private readonly Document _doc;

        private void ShowLayer(string layerName)
        {
            // Wraps the one name in a list and sets that layer visible.
            XcRevitApiUtil.SetLayersVisibility(_doc, new List<string> { layerName }, true);
        }
    }
}
