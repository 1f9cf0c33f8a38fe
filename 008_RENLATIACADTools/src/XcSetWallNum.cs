using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.UI;
using RENLATIA.CADTools.Utils;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.CADTools
{
    public class XcSetWallNum
    {
        private readonly Document _doc;

        private void ShowLayer(string layerName)
        {
            // Sets just this one layer visible; other layers are not passed in.
            XcRevitApiUtil.SetLayersVisibility(_doc, new List<string> { layerName }, true);
        }
    }
}
