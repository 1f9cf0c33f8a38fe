/*
 * Implements a Metro-styled WPF dialog where the user gathers Revit walls and structural columns
 * into a tree, checks some of them and confirms. The choose button fills ElemNodes according to
 * SelectStyle and rebinds the tree. The OK button derives CheckedElemNodes and sets IsCreate
 * before closing, so a caller reads those members after the window closes. Cancel closes without
 * touching either, leaving IsCreate false.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.Common.Model;
using RENLATIA.Common.Revit;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.BLL;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// SelectFormCheck.xaml 的交互逻辑
    /// </summary>
    public partial class SelectForm : Arthas.Controls.Metro.MetroWindow
    {
        /// <summary>
        /// 是否创建按钮点击标记
        /// </summary>
        public bool IsCreate = false;

        public bool IsCreateHorseRebar = false;
        public SelectForm()
        {
            this.InitializeComponent();
        }

        public List<XcElemNode> ElemNodes { get; set; }

        public List<XcElemNode> CheckedElemNodes { get; set; }
        public bool IsContinu { get; set; }

        public bool IsHide { get; set; }

        /// <summary>
        /// 选择样式
        /// </summary>
        public XcSelectStyle SelectStyle { get; set; }

        public SelectForm(List<XcElemNode> elemNodes)
        {
            this.InitializeComponent();
            // The given list becomes the tree's source directly, so the tree shows the same node
            // objects that OK later inspects.
            this.ElemNodes= elemNodes;
            treeElement.ItemsSource= elemNodes;
        }

        #region 事件

        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {          
            // With no nodes, the dialog stays open and IsCreate remains false.
            if (this.ElemNodes==null||this.ElemNodes.Count==0)
            {
                MessageBox.Show("没有构件可生成！");
                return;
            }
            //获取checked的构件
            this.CheckedElemNodes = XcElemNodeBLL.GetCheckedXC(this.ElemNodes);
            //根据构件类型分类
            List<XcElemNode> list = XcElemNodeBLL.GetTypeByType(this.ElemNodes);

            // IsCreate is decided by this list, which is built from ElemNodes rather than from
            // CheckedElemNodes; an empty result closes the dialog with IsCreate still false.
            if (list.Count > 0)   this.IsCreate = true;
            this.Close();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
           this.Close();
        }

        private void BtnChoose_Click(object sender, RoutedEventArgs e)
        {
            //获取
            Autodesk.Revit.DB.View view = RevitHelper.ActiveView;
            // The active level is passed only to the box selection calls.
            Level level = RevitHelper.ActiveLevel;
          
            List<Autodesk.Revit.DB.Element> list = new List<Autodesk.Revit.DB.Element>();

            try
            {
                switch (this.SelectStyle)
                {
                    //范围框方式选择构件
                    case XcSelectStyle.BOX:
                        // A 3D view uses the View3D overload with a null third argument; any other
                        // view uses the two-argument overload.
                        if (view is View3D)
                        {
                            this.ElemNodes = XcSelectorBll.BoxSelectElement(view as View3D, level, null);
                        }
                        else
                        {
                            this.ElemNodes = XcSelectorBll.BoxSelectElement(view, level);
                        }
                        break;
                    //视图方式选择
                    case XcSelectStyle.VIEW:
                        //图元选择方式
                        list = XcUiUtilitys.SelectElements("请选择构件", new ElementClassFilter(typeof(Wall)).Or(new ElementCategoryFilter(BuiltInCategory.OST_StructuralColumns)));

                        // The interactive pick is limited to elements of class Wall or category
                        // OST_StructuralColumns, and the picked elements are then turned into tree
                        // nodes.
                        this.ElemNodes = XcSelectorBll.GetElemNodes(list);

                        break;
                    //族类型方式选择构件
                    case XcSelectStyle.FAMILY:

                        this.ElemNodes = XcSelectorBll.GetElemNodes(XcSelectorBll.GetModelByColumnType());

                        break;
                    // An unrecognised style leaves ElemNodes unchanged, though the tree is still
                    // rebound below.
                    default:
                        break;
                }
                treeElement.ItemsSource = this.ElemNodes;
                
            }
            catch (Exception ex)
            {
                // If selection throws, the message is shown and the tree keeps its previous
                // source, because the rebinding line is skipped.
                MessageBox.Show(ex.Message);
            }

        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion
    }
}
