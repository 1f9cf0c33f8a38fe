/*
 * Loads the column and wall-column node settings: anchorage on shear walls, starter bars into
 * foundations, section changes between floors and top-floor anchorage. SetValue fills all thirteen
 * XcNodeItems properties, each through Init with the text of the property's DisplayName as the
 * key. Init reads the drawing list from the column lookup, replaces every item's Bitmap with what
 * Common.GetImageBytes returns and pairs the list with the name. Reading a property before
 * SetValue runs gives null.
 */
using System.ComponentModel;
using RENLATIA.Rebar.UI.Model.DataModel;

namespace RENLATIA.Rebar.UI.Model
{
    public class XcNodeColumnAndWallColumn : XcNodeValueChange
    {
        /// <summary>
        /// 剪力墙上柱锚固构造
        /// </summary>
        [DisplayName("剪力墙上柱锚固构造")]
        public XcNodeItems ConwlaGz { get; set; }

        /// <summary>
        /// 地下一层比首层多出纵筋锚固
        /// </summary>
        [DisplayName("地下一层比首层多出纵筋锚固")]
        public XcNodeItems UgfrexvbarLa { get; set; }

        /// <summary>
        /// 基础插筋
        /// </summary>
        [DisplayName("基础插筋")]
        public XcNodeItems BaiStbar { get; set; }

        /// <summary>
        /// 墙柱纵筋插筋节点
        /// </summary>
        [DisplayName("墙柱纵筋插筋节点")]
        public XcNodeItems WcvbariStbar { get; set; }

        /// <summary>
        /// 墙柱纵筋顶层锚固节点
        /// </summary>
        [DisplayName("墙柱纵筋顶层锚固节点")]
        public XcNodeItems WcvbartlaNd { get; set; }

        /// <summary>
        /// 梁上柱、板上柱底部构造
        /// </summary>
        [DisplayName("梁上柱、板上柱底部构造")]
        public XcNodeItems CorfonbboNe { get; set; }

        /// <summary>
        /// 楼层变截面顶部一侧无梁锚固
        /// </summary>
        [DisplayName("楼层变截面顶部一侧无梁锚固")]
        public XcNodeItems DifsznobLaDingB { get; set; }

        /// <summary>
        /// 楼层变截面顶部一侧有梁锚固
        /// </summary>
        [DisplayName("楼层变截面顶部一侧有梁锚固")]
        public XcNodeItems DifszhvbLaDingB { get; set; }

        /// <summary>
        /// 楼层变截面底部一侧无梁锚固
        /// </summary>
        [DisplayName("楼层变截面底部一侧无梁锚固")]
        public XcNodeItems DifsznobLaDB { get; set; }

        /// <summary>
        /// 楼层变截面底部一侧有梁锚固
        /// </summary>
        [DisplayName("楼层变截面底部一侧有梁锚固")]
        public XcNodeItems DifszhvbLaDB { get; set; }

        /// <summary>
        /// 顶层中柱
        /// </summary>
        [DisplayName("顶层中柱")]
        public XcNodeItems Topmidc { get; set; }

        /// <summary>
        /// 顶层边角柱内侧纵筋
        /// </summary>
        [DisplayName("顶层边角柱内侧纵筋")]
        public XcNodeItems TopsdcinVbar { get; set; }

        /// <summary>
        /// 顶层边角柱外侧纵筋
        /// </summary>
        [DisplayName("顶层边角柱外侧纵筋")]
        public XcNodeItems TopsdcoutVbar { get; set; }

        /// <summary>
        /// Rebuilds every slot on each call rather than updating the existing ones.
        /// </summary>
        public void SetValue()
        {
            ConwlaGz = Init("剪力墙上柱锚固构造");

            UgfrexvbarLa = Init("地下一层比首层多出纵筋锚固");
            BaiStbar = Init("基础插筋");
            WcvbariStbar = Init("墙柱纵筋插筋节点");
            WcvbartlaNd = Init("墙柱纵筋顶层锚固节点");
            CorfonbboNe = Init("梁上柱、板上柱底部构造");
            // The four section-change cases differ only in top or bottom and in whether a beam
            // sits on one side; each has its own lookup name, so each has its own drawing list.
            DifsznobLaDingB = Init("楼层变截面顶部一侧无梁锚固");
            DifszhvbLaDingB = Init("楼层变截面顶部一侧有梁锚固");
            DifsznobLaDB = Init("楼层变截面底部一侧无梁锚固");
            DifszhvbLaDB = Init("楼层变截面底部一侧有梁锚固");
            // The top-floor middle column and the inner and outer bars of edge and corner columns
            // are separate settings.
            Topmidc = Init("顶层中柱");
            TopsdcinVbar = Init("顶层边角柱内侧纵筋");
            TopsdcoutVbar = Init("顶层边角柱外侧纵筋");
        }

        private XcNodeItems Init(string nodeName)
        {
            // The lookup must return a list: null would fail at data.Count, while an empty list
            // gives a slot with no drawings.
            var data = Common.Get柱与墙柱节点设置(nodeName);

            for (int i = 0; i < data.Count; i++)
            {
                data[i].Bitmap = Common.GetImageBytes(data[i].Bitmap);
            }

            return new XcNodeItems { NodeEditName = nodeName, NodeInfos = data };
        }
    }
}
