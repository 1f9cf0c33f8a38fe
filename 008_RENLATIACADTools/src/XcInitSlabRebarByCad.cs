using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.Model;
using RENLATIA.CADTools.Utils;
using RENLATIA.Common.Model;
using RENLATIA.Common.Revit;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.CADTools
{
    public class XcInitSlabRebarByCad
    {
        private readonly Document _doc;
        private readonly Regex _matchSlabRebar;

        private void ShowLayer(string layerName)
        {
            XcRevitApiUtil.SetLayersVisibility(_doc, new List<string> { layerName }, true);
        }

        private bool IsSlabRebarText(XcText text)
        {
            // The pattern is matched against the text after ReplaceBarText, not the raw drawing
            // text, so it must fit that replaced form.
            return _matchSlabRebar.IsMatch(RalvoZaStrUtilitys.ReplaceBarText(text.Text));
        }

        private bool IsSlabRebarNote(XcText text)
        {
            // Uses the same pattern and replacement as IsSlabRebarText, so a string passes both or
            // neither.
            return _matchSlabRebar.IsMatch(RalvoZaStrUtilitys.ReplaceBarText(text.Text));
        }
    }
}
