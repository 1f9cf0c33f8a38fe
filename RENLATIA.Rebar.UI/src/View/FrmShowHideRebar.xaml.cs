/*
 * A single shared window that lets the user choose which rebar groups stay visible in the active
 * Revit view. When it loads, it builds a two-level tree. Rebars that carry a "钢筋类型" parameter are
 * traced to their host elements, the hosts are grouped by category name to form the top nodes, and
 * each category's rebars are grouped by that parameter's text to form the leaves. Each leaf's Tag
 * holds its rebar list. On OK, ticked leaves feed the visible list and unticked leaves feed the
 * hidden list. SetRebarVisibility is then passed to an ExternalEvent handler, so the hide and
 * unhide calls run later, inside Revit's API context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using FamilyNodeModel = RENLATIA.Rebar.UI.Model.DataModel.FamilyNode;

namespace RENLATIA.Rebar.UI.View
{
    /// <summary>
    /// FrmShowHideRebar.xaml 的交互逻辑
    /// </summary>
    public partial class FrmShowHideRebar
    {
        /// <summary>
        /// revit的文档
        /// </summary>
        private Document _doc;

        /// <summary>
        /// revit单次api操作的事件
        /// </summary>
        private readonly ExecuteEventHandler _executeEventHandler;

        /// <summary>
        /// 外部操作事件
        /// </summary>
        private readonly ExternalEvent _externalEvent;

        /// <summary>
        /// 构件节点
        /// </summary>
        private List<FamilyNodeModel> lstFamilyNode;

        /// <summary>
        /// 最后一级的TreeView
        /// </summary>
        private List<FamilyNodeModel> lstLastNode;

        /// <summary>
        /// 隐藏的钢筋
        /// </summary>
        public List<Autodesk.Revit.DB.Structure.Rebar> hiddenrebardbs;

        /// <summary>
        /// 可见的钢筋
        /// </summary>
        public List<Autodesk.Revit.DB.Structure.Rebar> visiblerebardbs;

        /// <summary>
        /// 所有钢筋
        /// </summary>
        private IEnumerable<Autodesk.Revit.DB.Structure.Rebar> lstAllRebar;

        /// <summary>
        /// 单例
        /// </summary>
        private static FrmShowHideRebar _single;

        /// <summary>
        /// 显示/隐藏钢筋(单例)
        /// </summary>
        /// <param name="doc">revit的文档</param>
        /// <param name="executeEventHandler">revit单次api操作的事件</param>
        /// <param name="externalEvent">外部操作事件</param>
        /// <param name="allrebars">所有钢筋</param>
        private FrmShowHideRebar(Document doc, ExecuteEventHandler executeEventHandler, ExternalEvent externalEvent,
          IEnumerable<Autodesk.Revit.DB.Structure.Rebar> allrebars)
        {
            // The tree is built in the Loaded handler rather than here, so each new instance
            // builds it once when it is first shown.
            this.InitializeComponent();
            Loaded += FrmShowHideRebar_load;
            Closing += FrmShowHideRebar_closing;
            // These four values are fixed for the life of the instance; GetSingle ignores the
            // arguments it gets while it keeps reusing an existing instance.
            _doc = doc;
            _executeEventHandler = executeEventHandler;
            _externalEvent = externalEvent;
            visiblerebardbs = new List<Autodesk.Revit.DB.Structure.Rebar>();
            hiddenrebardbs = new List<Autodesk.Revit.DB.Structure.Rebar>();
            lstAllRebar = allrebars;
        }

        /// <summary>
        /// 获取显示/隐藏钢筋窗体(单例)
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="executeEventHandler"></param>
        /// <param name="externalEvent"></param>
        /// <param name="allrebars"></param>
        public static FrmShowHideRebar GetSingle(Document doc, ExecuteEventHandler executeEventHandler, ExternalEvent externalEvent,
          IEnumerable<Autodesk.Revit.DB.Structure.Rebar> allrebars)
        {
            // A closed WPF window cannot be shown again, and IsLoaded is false once it has closed,
            // so a closed instance is dropped and rebuilt. An instance that was created but not
            // yet shown is also not loaded, so it is replaced too.
            if (_single != null && !_single.IsLoaded)
            {
                _single = null;
            }

            if (_single == null)
            {
                _single = new FrmShowHideRebar(doc, executeEventHandler, externalEvent, allrebars);
            }

            return _single;
        }

        /// <summary>
        /// 初始化构件树
        /// </summary>
        private void InitTreeCombox()
        {
            lstFamilyNode = new List<FamilyNodeModel>();
            lstLastNode = new List<FamilyNodeModel>();
            //筛选有钢筋类型参数的钢筋
            var lstRebar = lstAllRebar.Where(o => o.GetParameters("钢筋类型").FirstOrDefault() != null).ToList();
            //按主体分组
            var firstgroup = lstRebar.GroupBy(n => n.GetHostId());
            // Each host group yields one element, looked up by the host id of the group's first
            // rebar, so every distinct host appears once in elemlist.
            List<Element> elemlist = firstgroup.Select(m => m.First().Document.GetElement(m.First().GetHostId())).ToList();
            //按类别分组
            foreach (var elemgroup in elemlist.GroupBy(n => n.Category.Name))
            {
                var FamilyNode = new FamilyNodeModel();
                FamilyNode.Name = elemgroup.Key;
                FamilyNode.Children = new List<FamilyNodeModel>();
                lstFamilyNode.Add(FamilyNode);
                //按钢筋类型分组
                var instancegroup = lstRebar.Where(n => elemgroup.Select(m => m.Id).ToList().Contains(n.GetHostId())).GroupBy(m => m.LookupParameter("钢筋类型").AsString());
                // Groups only the rebars whose host lies in the current category, using the text
                // value of "钢筋类型" as the key. For example, three rebars valued "A", "A" and "B"
                // give two leaves holding 2 and 1 rebars.
                foreach (var item in instancegroup)
                {
                    string sName = item.Key;

                    // A null or empty type value gets no leaf. Those rebars end up in neither list
                    // on OK, so their visibility is never changed. A category left with no leaves
                    // still shows as an empty top node.
                    if (!string.IsNullOrEmpty(sName))
                    {
                        FamilyNodeModel itemNode = new FamilyNodeModel();
                        itemNode.Name = sName;
                        itemNode.Value = sName;
                        // Tag holds a List of Rebar, which AddVisibleRebars and AddHiddenRebars
                        // cast back to a sequence of rebars.
                        itemNode.Tag = item.ToList();
                        FamilyNode.Children.Add(itemNode);
                        // lstLastNode is a flat list of every leaf, and btnOK_Click reads the tick
                        // state from it.
                        lstLastNode.Add(itemNode);
                    }
                }
            }
            treeView_Family.ItemsSource = lstFamilyNode;
        }

        /// <summary>
        /// 添加可见钢筋
        /// </summary>
        /// <param name="m"></param>
        private void AddVisibleRebars(FamilyNodeModel m)
        {
            // The cast relies on Tag having been set to a rebar list in InitTreeCombox.
            visiblerebardbs.AddRange((IEnumerable<Autodesk.Revit.DB.Structure.Rebar>)m.Tag);
        }

        /// <summary>
        /// 添加隐藏钢筋
        /// </summary>
        /// <param name="m"></param>
        private void AddHiddenRebars(FamilyNodeModel m)
        {
            hiddenrebardbs.AddRange((IEnumerable<Autodesk.Revit.DB.Structure.Rebar>)m.Tag);
        }

        /// <summary>
        /// 显示/隐藏钢筋
        /// </summary>
        /// <param name="app"></param>
        private void SetRebarVisibility(UIApplication app)
        {
            //显示钢筋
            if (visiblerebardbs != null && visiblerebardbs.Count() > 0)
            {
                // Only rebars that are currently hidden in the active view are passed on, so
                // rebars that are already visible are not unhidden again. The ids are evaluated
                // lazily, and both Count and ToList enumerate them.
                var ids = visiblerebardbs.Where(n => n.IsHidden(_doc.ActiveView)).ToList().
                    Select(m => m.Id);
                if (ids != null && ids.Count() > 0)
                {

                    // Revit only allows model changes inside a started transaction, and each
                    // direction gets its own transaction. No transaction is opened when there is
                    // nothing to change.
                    Transaction trans = new Transaction(_doc, "显示钢筋");
                    trans.Start();
                    _doc.ActiveView.UnhideElements(ids.ToList());
                    trans.Commit();
                }
            }
            //隐藏钢筋
            if (hiddenrebardbs != null && hiddenrebardbs.Count() > 0)
            {
                // This is the mirror of the unhide step: only rebars that are still visible are
                // hidden.
                var ids = hiddenrebardbs.Where(n => !n.IsHidden(_doc.ActiveView)).ToList().
                  Select(m => m.Id);
                if (ids != null && ids.Count() > 0)
                {

                    Transaction trans = new Transaction(_doc, "隐藏钢筋");
                    trans.Start();
                    _doc.ActiveView.HideElements(ids.ToList());
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllselect_Click(object sender, RoutedEventArgs e)
        {
            // Only the category nodes are set here; the children follow through the category node,
            // as the existing comment notes.
            foreach (var n in lstFamilyNode)
            {
                // Ticking a category ticks its children.
                n.IsSelected = true;
            }
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllNoselect_Click(object sender, RoutedEventArgs e)
        {
            foreach (var n in lstFamilyNode)
            {
                // The category's new value passes to its children, so theirs are flipped from
                // the values they had before.
                var flipped = n.Children.Select(m => !m.IsSelected).ToList();
                n.IsSelected = !n.IsSelected;
                if (n.Children.Count > 0)
                    for (int i = 0; i < flipped.Count; i++)
                    {
                        n.Children[i].IsSelected = flipped[i];
                    }
            }
        }

        /// <summary>
        /// 全部展开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllZk_Click(object sender, RoutedEventArgs e)
        {
            SetNodeExpandedState(treeView_Family, true);
        }

        /// <summary>
        /// 全部收缩
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllSq_Click(object sender, RoutedEventArgs e)
        {
            SetNodeExpandedState(treeView_Family, false);
        }

        /// <summary>
        /// 设置节点扩展状态
        /// </summary>
        /// <param name="control"></param>
        /// <param name="expandNode"></param>
        private void SetNodeExpandedState(ItemsControl control, bool expandNode)
        {
            // A child's container exists only after its parent has been expanded and laid out.
            // UpdateLayout generates those containers before the recursive call looks for them.
            // Items that still have no container are skipped.
            for (int i = control.Items.Count - 1; i >= 0; i--)
            {
                var treeViewItem = control.ItemContainerGenerator.ContainerFromIndex(i) as TreeViewItem;
                if (treeViewItem != null)
                {
                    treeViewItem.IsExpanded = expandNode;
                    treeViewItem.UpdateLayout();
                    SetNodeExpandedState(treeViewItem, expandNode);
                }
            }
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Both lists are rebuilt from scratch on each OK, so an earlier run's choices do not
            // pile up.
            hiddenrebardbs = new List<Autodesk.Revit.DB.Structure.Rebar>();
            visiblerebardbs = new List<Autodesk.Revit.DB.Structure.Rebar>();

            // IsSelected is nullable, and Value assumes every leaf holds a definite true or false.
            // Each leaf lands in exactly one of the two lists.
            var lstSelected = lstLastNode.Where(n => n.IsSelected.Value).ToList();
            if (lstSelected.Count > 0)
            {
                foreach (var n in lstSelected)
                {
                    AddVisibleRebars(n);
                }
            }

            var lstUnselected = lstLastNode.Where(n => !n.IsSelected.Value).ToList();
            if (lstUnselected.Count > 0)
            {
                foreach (var n in lstUnselected)
                {
                    AddHiddenRebars(n);
                }
            }
            // Raise only queues the event. SetRebarVisibility runs when Revit handles it, after
            // Close, and it reads the lists that are still held on this instance at that time.
            _executeEventHandler.ExecuteAction = SetRebarVisibility;
            _externalEvent.Raise();
            // Closing marks the instance as not loaded, so the next GetSingle call builds a fresh
            // window.
            Close();
        }

        /// <summary>
        /// 操作钢筋隐藏
        /// </summary>
        private void OperatorRebarHidden()
        {
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 单例页面的初始化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmShowHideRebar_load(object sender, RoutedEventArgs e)
        {
            InitTreeCombox();
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmShowHideRebar_closing(object sender, CancelEventArgs e)
        {

        }
    }
}
