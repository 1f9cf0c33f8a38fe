/*
 * Holds sixteen node-detail choices for slabs, column caps and drop panels, each an XcNodeItems
 * built in the constructor through the base class's SetNode from a name key. SetValue gathers all
 * sixteen, in the constructor's order, into one array for the base class's SetDockInfo. A new node
 * must therefore be added in both places.
 */
using System.ComponentModel;
using RENLATIA.Rebar.UI.Model.DataModel;

namespace RENLATIA.Rebar.UI.Model
{
    public class XcNodeSlab:XcNodeValueChange
    {
        [DisplayName("阳角无支座上部钢筋")]
        public XcNodeItems YajnobearUpbar{ get; set; }
        [DisplayName("阳角无支座下部钢筋")]
        public XcNodeItems YajnobearDnbar{ get; set; }
        [DisplayName("阳角有支座上部钢筋")]
        public XcNodeItems YajhvbearUpbar{ get; set; }
        [DisplayName("阳角有支座下部钢筋")]
        public XcNodeItems YajhvbearDnbar{ get; set; }
        [DisplayName("阴角无支座上部钢筋")]
        public XcNodeItems YijnobearUpbar{ get; set; }
        [DisplayName("阴角无支座下部钢筋")]
        public XcNodeItems YijnobearDnbar{ get; set; }
        [DisplayName("阴角有支座上部钢筋")]
        public XcNodeItems YijhvbearUpbar{ get; set; }
        [DisplayName("板拉筋布置方式")]
        public XcNodeItems FljarrMth {  get; set; }
        [DisplayName("板马凳筋布置方式")]
        public XcNodeItems FmdjarrMth {  get; set; }
        [DisplayName("柱帽纵筋锚入板内节点")]
        public XcNodeItems ZmvbarlainF {  get; set; }
        [DisplayName("柱帽纵筋锚入柱内节点")]
        public XcNodeItems ZmvbarlainC {  get; set; }
        [DisplayName("一阶托板纵筋锚入板内节点")]
        public XcNodeItems Yjtbzjmrbnjd { get; set; }
        [DisplayName("二阶托板纵筋锚入板内节点")]
        public XcNodeItems Ejtbzjmrbnjd { get; set; }
        [DisplayName("托板纵筋锚入板内节点")]
        public XcNodeItems Tbzjmrbnjd { get; set; }
        [DisplayName("柱帽托板纵筋锚入板内节点")]
        public XcNodeItems Zmtbzjmrbnjd { get; set; }
        [DisplayName("柱帽托板纵筋锚入柱内节点")]
        public XcNodeItems Zmtbzjmrznjd { get; set; }
        /// <summary>
        /// No property has an initializer, so the items exist only because they are created here.
        /// </summary>
        public XcNodeSlab()
        {
            YajnobearUpbar = Init("YajnobearUpbar");
            YajnobearDnbar = Init("YajnobearDnbar");
            YajhvbearUpbar = Init("YajhvbearUpbar");
            YajhvbearDnbar = Init("YajhvbearDnbar");
            YijnobearUpbar = Init("YijnobearUpbar");
            YijnobearDnbar = Init("YijnobearDnbar");
            YijhvbearUpbar = Init("YijhvbearUpbar");
            FljarrMth = Init("FljarrMth");
            FmdjarrMth = Init("FmdjarrMth");
            ZmvbarlainF = Init("ZmvbarlainF");
            ZmvbarlainC = Init("ZmvbarlainC");
            // From here on, five keys end in "No" while their properties do not. SetNode receives
            // only the string, so renaming a property does not change its key.
            Yjtbzjmrbnjd= Init("YjtbzjmrbnjdNo");
            Ejtbzjmrbnjd= Init("EjtbzjmrbnjdNo");
            Tbzjmrbnjd= Init("TbzjmrbnjdNo");
            Zmtbzjmrbnjd= Init("ZmtbzjmrbnjdNo");
            Zmtbzjmrznjd = Init("ZmtbzjmrznjdNo");
        }
        public void SetValue()
        {
            // Every property set in the constructor appears here exactly once.
            XcNodeItems[] xcNodes = { YajnobearUpbar,YajnobearDnbar,YajhvbearUpbar,YajhvbearDnbar,YijnobearUpbar, YijnobearDnbar, YijhvbearUpbar, FljarrMth, FmdjarrMth, ZmvbarlainF, ZmvbarlainC, Yjtbzjmrbnjd, Ejtbzjmrbnjd, Tbzjmrbnjd, Zmtbzjmrbnjd, Zmtbzjmrznjd };
            SetDockInfo(xcNodes);
        }
        /// <summary>
        /// Passes the key unchanged to SetNode and returns its result.
        /// </summary>
        private XcNodeItems Init(string nodeName)
        {
            return SetNode(nodeName);
        }
    }
}
