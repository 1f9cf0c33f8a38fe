/*
 * Gets the top-layer rebar of the given floors from an imported CAD drawing by passing the text
 * and negative-rebar layers to XcInitSlabRebarByCad. ShowLayer makes a single CAD layer visible
 * through XcRevitApiUtil.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.Model;
using RENLATIA.CADTools.UI;
using RENLATIA.CADTools.Utils;
using RENLATIA.Common.Model;
using RENLATIA.Common.Revit;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.UI.ElemData;

namespace RENLATIA.CADTools
{
    public class XcInitSlabNegativeRebar
    {
        private readonly UIDocument _uiDoc;
        private readonly Document _doc;
        private string _strGoupName;

        public XcInitSlabNegativeRebar(UIDocument uiDoc)
        {
            _uiDoc = uiDoc;
            _doc = uiDoc.Document;
        }

        /// <summary>
        /// 板负筋为板顶的钢筋：负筋图层的线与文字图层的负筋文字按 XcInitSlabRebarByCad 的规则归入楼板，得各楼板的顶层 X、Y 向钢筋
        /// </summary>
        public List<XcSlab> GetNegativeRebar(ImportInstance import, List<string> textLayers, List<string> negativeLayers, List<Floor> floors)
        {
            // An empty list is passed for the layer slot after negativeLayers, so only the text
            // and negative layers feed the result.
            return new XcInitSlabRebarByCad(_doc).GetSlabRebar(import, textLayers, negativeLayers, new List<string>(), floors);
        }

        private void ShowLayer(string layerName)
        {
            XcRevitApiUtil.SetLayersVisibility(_doc, new List<string> { layerName }, true);
        }
    }
}
