using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Documents;
using RENLATIA.CommonControl;

namespace RENLATIA.Rebar.UI.Model.DataModel
{
    /// <summary>
    /// 栏目排序设置
    /// </summary>
    public class BeamUpSortSetting
    {
        /// <summary>
        /// 梁顶筋序号
        /// </summary>
        public string LogRebarNumber { get; set; }
        /// <summary>
        /// 左支座
        /// </summary>
        public string Left { get; set; }
        /// <summary>
        /// 跨中
        /// </summary>
        public string Middle { get; set; }
        /// <summary>
        /// 右支座
        /// </summary>
        public string Right { get; set; }
        /// <summary>
        /// The row's sections along the beam.
        /// </summary>
        public List<UpSortCutingSetting> UpSortCutingSettings { get; set; } = new List<UpSortCutingSetting>();

    }

    /// <summary>
    /// 对于树型的ViewModel
    /// </summary>
    public class CommonTreeView : NotifyPropertyBase
    {
        /// <summary>
        /// 父节点
        /// </summary>
        public CommonTreeView Parent { get; set; }

        /// <summary>
        /// 孩子节点
        /// </summary>
        public List<CommonTreeView> Children { get; set; }

        /// <summary>
        /// 节点名称
        /// </summary>
        public string NodeName { get; set; }

        /// <summary>
        /// 节点显示名称
        /// </summary>
        private string showNodename;

        /// <summary>
        /// 统计图元的数量
        /// </summary>
        public int ElementCount { get; set; }

        /// <summary>
        /// 节点是否选中（界面绑定Item.Ischecked）
        /// </summary>
        public System.Nullable<bool> _isChecked;

        /// <summary>
        /// 子节点选中的数量
        /// </summary>
        public int SelectedNumber { get; set; }

        /// <summary>
        /// 节点ID
        /// </summary>
        public int ElementID { get; set; }

        /// <summary>
        /// 楼层ID
        /// </summary>
        public int LevelID { get; set; }

        /// <summary>
        /// 节点类型
        /// </summary>
        public NodeType SelectedNodeType { get; set; }
    }

}
