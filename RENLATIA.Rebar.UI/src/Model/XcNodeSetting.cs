/*
 * Root of the node settings: it groups ten per-category node objects and a list of saved choices
 * per node. SetValue resets each category and then, when an active setting exists, calls its
 * GetNodeSetting once all ten resets are done.
 */
using System.ComponentModel;
using RENLATIA.Common;
using RENLATIA.Rebar.UI;

namespace RENLATIA.Rebar.UI.Model
{
    public class XcNodeSetting
    {
        /// <summary>
        /// Public field that starts false; SetValue leaves it unchanged.
        /// </summary>
        public bool ValueIsChanged = false;

        /// <summary>
        /// The ten category properties have no initializer, so all of them must be assigned before
        /// SetValue runs, or it throws NullReferenceException.
        /// </summary>
        [DisplayName("基础主梁、承台梁")]
        public XcNodeBaseBeam BaseBeam { get; set; }

        [DisplayName("基础次梁")]
        public XcNodeBaseNextBeam BaseNextBeam{ get; set; }
        [DisplayName("基础")]
        public XcNodeBase Base { get; set; }
        [DisplayName("柱、墙柱")]
        public XcNodeColumnAndWallColumn ColumnAndWallColumn { get; set; }

        [DisplayName("框架梁")]
        public XcNodeFramBeam FramBeam { get; set; }

        [DisplayName("砌体结构")]
        public XcNodeMasonryStr MasonryStructure { get; set; }

        [DisplayName("非框架梁")]
        public XcNodeNoFramBeam NoFramBeam { get; set; }

        [DisplayName("其他")]
        public XcNodeOther Other { get; set; }

        [DisplayName("楼板")]
        public XcNodeSlab Slab { get; set; }

        [DisplayName("剪力墙")]
        public XcNodeWall Wall { get; set; }

        /// <summary>
        /// The saved choices of each node, by node name.
        /// </summary>
        public System.Collections.Generic.List<XcNodeSetItemInfo> XcNodeSetItemInfos { get; set; } = new System.Collections.Generic.List<XcNodeSetItemInfo>();

        public void SetValue()
        {
            // When GetSetting returns null, only the ten resets take effect.
            ActiveSetting setting = ActiveSetting.GetSetting();

            Base.SetValue();
            BaseBeam.SetValue();
            BaseNextBeam.SetValue();
            ColumnAndWallColumn.SetValue();
            FramBeam.SetValue();
            MasonryStructure.SetValue();
            NoFramBeam.SetValue();
            Other.SetValue();
            Slab.SetValue();
            Wall.SetValue();

            setting?.GetNodeSetting();
        }
    }
}
