/*
 * Holds ten miscellaneous node-detail choices, each an XcNodeItems created in the constructor by
 * the base class's SetNode from a name key. SetValue passes all ten, in constructor order, as one
 * array to SetDockInfo.
 */
using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model
{
    public partial class XcNodeOther : DataModel.XcNodeValueChange
    {
        [DisplayName("筏板后浇带下沉加强筋锚入筏板构造")]
        public XcNodeItems FfhjddwjqjlaffGz { get; set; }
        [DisplayName("外墙后浇带外扩加强筋锚入外墙构造")]
        public XcNodeItems WwhjdoutjqbarinwwGz { get; set; }
        [DisplayName("外墙后浇带外扩拉筋布置构造")]
        public XcNodeItems WwhjdoutljsetGz { get; set; }
        [DisplayName("栏板垂直钢筋根部节点")]
        public XcNodeItems LbvbarrtNd { get; set; }
        [DisplayName("栏板垂直钢筋顶部单侧对齐节点")]
        public XcNodeItems LbvbartopdcneatNd { get; set; }
        [DisplayName("栏板垂直钢筋顶部无单侧对齐节点")]
        public XcNodeItems LbvbartopneatNd { get; set; }
        [DisplayName("栏板水平钢筋相交内测节点")]
        public XcNodeItems LbhbarinNd { get; set; }
        [DisplayName("栏板水平钢筋正交丁字节点")]
        public XcNodeItems LbhbarTNd { get; set; }
        [DisplayName("栏板水平钢筋端部节点")]
        public XcNodeItems LbhbarendNd { get; set; }
        [DisplayName("栏板拉筋布置构造")]
        public XcNodeItems LbljsetGz { get; set; }
        /// <summary>
        /// SetNode is called directly here, with no Init wrapper. FfhjddwjqjlaffGz is declared
        /// first but created last.
        /// </summary>
        public XcNodeOther()
        {
            WwhjdoutjqbarinwwGz = SetNode("WwhjdoutjqbarinwwGz");
            WwhjdoutljsetGz = SetNode("WwhjdoutljsetGz");
            LbvbarrtNd = SetNode("LbvbarrtNd");
            LbvbartopdcneatNd = SetNode("LbvbartopdcneatNd");
            LbvbartopneatNd = SetNode("LbvbartopneatNd");
            LbhbarinNd = SetNode("LbhbarinNd");
            LbhbarTNd = SetNode("LbhbarTNd");
            LbhbarendNd = SetNode("LbhbarendNd");
            LbljsetGz = SetNode("LbljsetGz");
            FfhjddwjqjlaffGz = SetNode("FfhjddwjqjlaffGz");
        }

        public void SetValue()
        {
            // A node that is created in the constructor but left out of this array is not passed
            // to SetDockInfo.
            XcNodeItems[] xcNodes = { WwhjdoutjqbarinwwGz,WwhjdoutljsetGz,LbvbarrtNd,LbvbartopdcneatNd,LbvbartopneatNd,LbhbarinNd,LbhbarTNd,LbhbarendNd,LbljsetGz,FfhjddwjqjlaffGz };
            SetDockInfo(xcNodes);
        }
    }
}
