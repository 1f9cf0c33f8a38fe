/*
 * Collects CAD layer names for slab rebar into three list boxes: text, top rebar and bottom rebar.
 * A choose button stores a routing code in _selType, and the next AddItem call puts the supplied
 * name into the list that code selects; without a prior choose click the name is dropped. Confirm
 * needs all three lists non-empty before it sets Result to OK; cancel sets Cancel. Every close
 * passes ToolTips to SetLayerVisible, and the Get methods return the names afterwards.
 */
using Arthas.Controls.Metro;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using RENLATIA.Common.Model;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// XcSelectSlabDJMJCadLayer.xaml 的交互逻辑
    /// </summary>
    public partial class XcSelectSlabDJMJCadLayer : MetroWindow
    {

        #region 属性变量
        /// <summary>
        /// Stays at its default value unless confirm or cancel sets it, e.g. when the title bar
        /// closes the window.
        /// </summary>
        public MyDialogResult Result { get; private set; }//框选用户操作结果

        /// <summary>
        /// Must be assigned before the window closes, because Window_Closed calls it directly with
        /// ToolTips.
        /// </summary>
        public SetVisible SetLayerVisible;
        public string ToolTips = "";
        public delegate void SetVisible(string strLayer);

        /// <summary>
        /// Routing code for AddItem: 9 text, 10 top rebar, 11 bottom rebar. The default 0 adds
        /// nothing. The value persists, so consecutive AddItem calls go to the same list.
        /// </summary>
        private int _selType;
        #endregion

        #region 构造函数
        public XcSelectSlabDJMJCadLayer()
        {
            InitializeComponent();
        }

        #endregion

        #region 事件
        /// <summary>
        /// No duplicate check is made; the same name can be listed twice and is then returned twice
        /// by its getter.
        /// </summary>
        public void AddItem(string strName)
        {
            switch (_selType)
            {
                case 9:
                    this.ListbTextLayer.Items.Add(strName);
                    break;
                case 10:
                    this.ListbSlabTopRebarLayer.Items.Add(strName);
                    break;
                case 11:
                    this.ListbSlabBottomRebarLayer.Items.Add(strName);
                    break;
                default:
                    break;
            }
        }

        private void BtnChooseTopRebarLayer_Click(object sender, RoutedEventArgs e)
        {
            _selType = 10;

        }

        private void BtnDeleteTopRebarLayer_Click(object sender, RoutedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, which leads to the prompt instead of a
            // removal.
            int index = this.ListbSlabTopRebarLayer.SelectedIndex;

            if (index > -1)
            {
                this.ListbSlabTopRebarLayer.Items.RemoveAt(index);
                return;
            }


            MessageBox.Show("请先选择板顶筋钢筋线的图层", "提示");

        }

        private void BtnChooseSlabBottomRebarLayer_Click(object sender, RoutedEventArgs e)
        {
            _selType = 11;

        }

        private void BtnDeleteSlabBottomRebarLayer_Click(object sender, RoutedEventArgs e)
        {
            int index = this.ListbSlabBottomRebarLayer.SelectedIndex;

            if (index > -1)
            {
                this.ListbSlabBottomRebarLayer.Items.RemoveAt(index);
                return;
            }


            MessageBox.Show("请先选择板底筋钢筋线的图层", "提示");
        }

        private void BtnChooseTextLayer_Click(object sender, RoutedEventArgs e)
        {
            _selType = 9;

        }

        private void BtnDeleteTextLayer_Click(object sender, RoutedEventArgs e)
        {
            int index = this.ListbTextLayer.SelectedIndex;

            if (index > -1)
            {
                this.ListbTextLayer.Items.RemoveAt(index);
                return;
            }

            MessageBox.Show("请先选择文字图层", "提示");


        }

        /// <summary>
        /// The lists are checked in order text, top, bottom; the first empty one shows its message
        /// and returns with the window still open.
        /// </summary>
        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {
            //判断是否选中XC图层
            if (this.ListbTextLayer.Items.Count == 0)
            {
                MetroMessageBox.Show("请选择文字图层", "提示");
                return;
            }

            if (this.ListbSlabTopRebarLayer.Items.Count == 0)
            {
                MetroMessageBox.Show("请选择板顶筋图层", "提示");
                return;
            }
            if (this.ListbSlabBottomRebarLayer.Items.Count == 0)
            {
                MetroMessageBox.Show("请选择板底筋线图层", "提示");
                return;
            }

            // Reached only when all three lists hold at least one layer name.
            this.Result = MyDialogResult.OK;
            this.Close();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Result = MyDialogResult.Cancel;
            this.Close();
        }


        /// <summary>
        /// Runs after confirm, cancel or any other close, so the callback fires once per window.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            //窗口关闭时，设置锁定图层
            this.SetLayerVisible(ToolTips);
        }

        #endregion

        #region 方法

        /// <summary>
        /// Returns a new list of each item's ToString in display order, empty when nothing was
        /// added; the other two getters work the same way.
        /// </summary>
        public List<string> GetTextLayers()
        {
            List<string> aimCheckBoxes = new List<string>();

            for (int i = 0; i < this.ListbTextLayer.Items.Count; i++)
            {
                aimCheckBoxes.Add(this.ListbTextLayer.Items[i].ToString());
            }
            return aimCheckBoxes;
        }

        public List<string> GetTopRebarLayers()
        {
            List<string> aimCheckBoxes = new List<string>();

            for (int i = 0; i < this.ListbSlabTopRebarLayer.Items.Count; i++)
            {
                aimCheckBoxes.Add(ListbSlabTopRebarLayer.Items[i].ToString());
            }
            return aimCheckBoxes;
        }


        public List<string> GetBottomRebarLayers()
        {
            List<string> aimCheckBoxes = new List<string>();

            for (int i = 0; i < this.ListbSlabBottomRebarLayer.Items.Count; i++)
            {
                aimCheckBoxes.Add(this.ListbSlabBottomRebarLayer.Items[i].ToString());
            }
            return aimCheckBoxes;
        }

        #endregion
    }
}
