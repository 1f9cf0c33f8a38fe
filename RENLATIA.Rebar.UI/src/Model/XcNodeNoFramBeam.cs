/*
 * Holds the node-detail choices for non-frame beams, one XcNodeItems per case, each shown under a
 * display name. The constructor builds every item through the base class's SetNode, keyed by a
 * node-name string. SetValue passes all of them as one array to the base class's SetDockInfo. A
 * node takes part in both steps only if it is created in the constructor and also listed in that
 * array; at present both lists hold the same 21 items.
 */
using System.ComponentModel;
using RENLATIA.Rebar.UI.Model.DataModel;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// The base XcNodeValueChange supplies the SetNode and SetDockInfo used below.
    /// </summary>
    public class XcNodeNoFramBeam: XcNodeValueChange
    {
        [DisplayName("直形非框架梁中间节点宽度或纵筋数量不同时")]
        public XcNodeItems StrlminndszorvbarnumDif { get; set; }
        [DisplayName("直形非框架梁中间节点顶标高不同时")]
        public XcNodeItems StrlmidndtoplevDif { get; set; }
        [DisplayName("直形非框架梁中间节点底标高不同时")]
        public XcNodeItems StrlmidndlowlevDif { get; set; }
        [DisplayName("直形非框架梁端节点")]
        public XcNodeItems StrlendNd { get; set; }
        [DisplayName("弧形非框架梁中间节点宽度或纵筋数量不同时")]
        public XcNodeItems CurlminndszorvbarnumDif { get; set; }
        [DisplayName("弧形非框架梁端节点")]
        public XcNodeItems CurlendNd { get; set; }
        [DisplayName("斜梁阳角无支座节点")]
        public XcNodeItems XlyajnobearNd { get; set; }
        [DisplayName("斜梁阴角无支座节点")]
        public XcNodeItems XlyijnobearNd { get; set; }
        [DisplayName("悬挑端钢筋图号选择")]
        public XcNodeItems XlbarChoose { get; set; }
        [DisplayName("非框架悬臂梁悬臂跨标高平于相邻跨时")]
        public XcNodeItems Fkjxblxbkbgpyxlks { get; set; }
        [DisplayName("非框架悬臂梁悬臂跨顶标高高于相邻跨时")]
        public XcNodeItems FKJXBLXBKDBGGYXLKS { get; set; }
        [DisplayName("非框架悬臂梁悬臂跨顶标高低于相邻跨时")]
        public XcNodeItems FKJXBLXBKDBGDYXLKS { get; set; }
        [DisplayName("悬臂梁节点")]
        public XcNodeItems XlNd { get; set; }
        [DisplayName("水平折梁节点")]
        public XcNodeItems HzlNd { get; set; }
        [DisplayName("梁侧面受扭纵筋锚固节点")]
        public XcNodeItems BnbarlaNdNo { get; set; }
        [DisplayName("非框架梁上部、侧面受扭钢筋锚入平行墙支座节点")]
        public XcNodeItems LklnbarlaparW { get; set; }
        [DisplayName("基础联系梁底面平齐或高于基础顶面节点")]
        public XcNodeItems BabbotnolowbatNd { get; set; }
        [DisplayName("基础联系梁顶面平齐或低于基础顶面节点")]
        public XcNodeItems BabbotnohighbatNd { get; set; }
        [DisplayName("基础联系梁顶面高于但底面低于基础顶面节点")]
        public XcNodeItems BabbotlowtophighbatNd { get; set; }
        [DisplayName("纵向钢筋弯钩与机械锚固形式")]
        public XcNodeItems VbarhkandmchLa { get; set; }
        [DisplayName("端支座非框架梁下部纵筋弯锚构造")]
        public XcNodeItems Dzzfkjlxbzjwmgz { get; set; }

        /// <summary>
        /// No property has an initializer, so these calls are what make the items non-null; a
        /// property listed in SetValue but never created here would put null into the array.
        /// </summary>
        public XcNodeNoFramBeam()
        {            
            // SetNode receives the key string, not the property name, and the two may differ: here
            // the key ends in lower-case "dif" while the property ends in "Dif". Renaming the
            // property therefore leaves the key as it is.
            StrlminndszorvbarnumDif = Init("Strlminndszorvbarnumdif");
            StrlmidndtoplevDif = Init("StrlmidndtoplevDif");
            StrlmidndlowlevDif = Init("StrlmidndlowlevDif");
            StrlendNd = Init("StrlendNd");
            CurlminndszorvbarnumDif = Init("CurlminndszorvbarnumDif");
            CurlendNd = Init("CurlendNd");
            XlyajnobearNd = Init("XlyajnobearNd");
            XlyijnobearNd = Init("XlyijnobearNd");
            XlbarChoose = Init("XlbarChoose");
            Fkjxblxbkbgpyxlks = Init("Fkjxblxbkbgpyxlks");
            FKJXBLXBKDBGGYXLKS = Init("FKJXBLXBKDBGGYXLKS");
            FKJXBLXBKDBGDYXLKS = Init("FKJXBLXBKDBGDYXLKS");
            XlNd = Init("XlNd");
            HzlNd = Init("HzlNd");
            BnbarlaNdNo = Init("BnbarlaNdNo");
            LklnbarlaparW = Init("LklnbarlaparW");
            BabbotnolowbatNd = Init("BabbotnolowbatNd");
            BabbotnohighbatNd = Init("BabbotnohighbatNd");
            BabbotlowtophighbatNd = Init("BabbotlowtophighbatNd");
            VbarhkandmchLa = Init("VbarhkandmchLa");
            Dzzfkjlxbzjwmgz = Init("Dzzfkjlxbzjwmgz");
        }
        public void SetValue()
        {
            // The array order differs from the constructor's, with XlbarChoose placed before
            // XlyajnobearNd. Any new node property must be added both to the constructor and to
            // this array.
            XcNodeItems[] xcNodes = { StrlminndszorvbarnumDif, StrlmidndtoplevDif, StrlmidndlowlevDif, StrlendNd, CurlminndszorvbarnumDif, CurlendNd, XlbarChoose, XlyajnobearNd, XlyijnobearNd, Fkjxblxbkbgpyxlks, FKJXBLXBKDBGGYXLKS, FKJXBLXBKDBGDYXLKS, XlNd, HzlNd, BnbarlaNdNo, LklnbarlaparW, BabbotnolowbatNd, BabbotnohighbatNd, BabbotlowtophighbatNd, VbarhkandmchLa, Dzzfkjlxbzjwmgz };
            SetDockInfo(xcNodes);
        }
        /// <summary>
        /// Passes the key straight to SetNode and returns its result unchanged.
        /// </summary>
        private XcNodeItems Init(string nodeName)
        {
            return SetNode(nodeName);
        }
    }
}
