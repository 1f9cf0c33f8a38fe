using System.Collections.Generic;
using System.Text.RegularExpressions;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.UI;
using RENLATIA.CADTools.Utils;
using RENLATIA.Common.Model;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.CADTools
{
    public class XcSetColumnNum
    {
        private readonly Document _doc;
        /// <summary>
        /// Readonly; every match in this instance uses one pattern.
        /// </summary>
        private readonly Regex _matchName;

        private void ShowLayer(string layerName)
        {
            // Only the named layer is passed; it is set visible.
            XcRevitApiUtil.SetLayersVisibility(_doc, new List<string> { layerName }, true);
        }
    }
}
