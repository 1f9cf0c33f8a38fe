/*
 * Holds a column cap element with its slab node, slab calculation settings and lap settings. Like
 * XcBaseColumn it derives from XcBaseElem, and its constructor records only the element, its
 * document and its id, so the settings are assigned afterwards.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.Model.ColumnCap
{
    public class XcBaseColumnCap : XcBaseElem
    {
        public Element CurrentElemnt { get; set; }//当前的构件

        public XcNodeSlab CurrentColumnCapNode;//当期柱帽构件计算节点设置

        public string Category { get; set; }//柱帽类型

        /// <summary>
        /// A plain string, unlike the Level objects held by XcBaseColumn.
        /// </summary>
        public string Level { get; set; }//柱帽所在的构件层

        public string OtherStirrup { get; set; }//是否有其他箍筋


        public List<XcLapSetting> CurrentLapSetting;//柱子钢筋部位设置

        public XcSettingInfo SeetingInfo;//柱子钢筋部位设置

        public XcCalSlab CalCapSettingInfo { get; set; }//柱帽计算设置


        /// <summary>
        /// Doc and Id are taken from the element itself, so they always match its document.
        /// </summary>
        public XcBaseColumnCap(Element element, XcUIBaseColumnCap model)
        {
            CurrentElemnt = element;
            Doc = element.Document;
            Id = element.Id;
        }
    }
}
