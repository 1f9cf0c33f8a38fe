/*
 * Collects CAD layer names for a column detail drawing into six list boxes (text, profile, PRebar,
 * mark and the two auxiliary lists). Each "choose" button only stores a routing code in _selType,
 * and a later AddItem call puts the supplied name into the list that code selects. So a choose
 * click must come before AddItem, or the name is dropped. Confirm and cancel set Result and close
 * the window. Closing by any route passes ToolTips to SetLayerVisible, and the Get methods read
 * the collected names back out.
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
    /// XcSelectColumnDetailLayer.xaml 的交互逻辑
    /// </summary>
    public partial class XcSelectColumnDetailLayer : MetroWindow
    {

        #region 属性变量
        /// <summary>
        /// Keeps its default value until confirm or cancel sets it, so a window closed from the
        /// title bar leaves Result unchanged.
        /// </summary>
        public MyDialogResult Result { get; private set; }//框选用户操作结果

        /// <summary>
        /// This class only reads this string: Window_Closed hands it to SetLayerVisible unchanged.
        /// </summary>
        public string ToolTips = "";
        public delegate void SetVisible(string strLayer);

        /// <summary>
        /// Must be assigned before the window closes, because Window_Closed calls it directly.
        /// </summary>
        public SetVisible SetLayerVisible;

        /// <summary>
        /// Routing code read by AddItem: 10 text, 11 profile, 12 PRebar, 13 mark, 14
        /// ListAuxiliaryZjLayer, 15 ListAuxiliaryZjMarkLayer. It starts at 0, which AddItem
        /// ignores, and it keeps its value, so repeated AddItem calls keep filling the same list.
        /// </summary>
        private int _selType;

        public double DetailDrawScaleTimes;

        #endregion

        #region 构造函数
        public XcSelectColumnDetailLayer()
        {
            InitializeComponent();
        }

        #endregion

        #region 事件
        private void BtnChooseTextLayer_Click(object sender, RoutedEventArgs e)
        {
            // Only selects the target list; nothing is added until AddItem is called.
            _selType = 10;
        }

        private void BtnDeleteTextLayer_Click(object sender, RoutedEventArgs e)
        {

            // SelectedIndex is -1 when nothing is selected. For example, with items A, B, C and B
            // selected, RemoveAt(1) leaves A, C.
            int index = this.ListbColumnTextLayer.SelectedIndex;

            if (index >-1)
            {
                this.ListbColumnTextLayer.Items.RemoveAt(index);
                return;
            }

            MessageBox.Show("请先选择文字图层", "提示");
            
        }

        private void BtnChooseProfileLayer_Click(object sender, RoutedEventArgs e)
        {
            _selType = 11;
        }

        private void BtnDeleteProfileLayer_Click(object sender, RoutedEventArgs e)
        {
            int index = this.ListbColumnProfileLayer.SelectedIndex;

            if (index > -1)
            {
                this.ListbColumnProfileLayer.Items.RemoveAt(index);
                return;
            }


            MessageBox.Show("请先选择轮廓线集的图层", "提示");
        }

        private void BtnChoosePRebarLayer_Click(object sender, RoutedEventArgs e)
        {
            _selType = 12;
        }

        private void BtnDeletePRebarLayer_Click(object sender, RoutedEventArgs e)
        {
            int index = this.ListbColumnPRebar.SelectedIndex;

            if (index > -1)
            {
                this.ListbColumnPRebar.Items.RemoveAt(index);
                return;
            }


            MessageBox.Show("请先选择角筋钢筋线的图层", "提示");
        }

        private void BtnChooseColumnMarkLayer_Click(object sender, RoutedEventArgs e)
        {
            _selType = 13;
        }

        private void BtnDeleteColumnMarkLayer_Click(object sender, RoutedEventArgs e)
        {
            int index = this.ListbColumnMark.SelectedIndex;

            if (index > -1)
            {
                this.ListbColumnMark.Items.RemoveAt(index);
                return;
            }


            MessageBox.Show("请先选择钢筋标注的图层", "提示");
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Window_Closed still runs after this Close, so SetLayerVisible is called on cancel as
            // well.
            this.Result = MyDialogResult.Cancel;
            this.Close();
        }

        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {
            //判断是否选中XC图层
            if (this.ListbColumnTextLayer.Items.Count == 0)
            {
                MetroMessageBox.Show("请选择文字图层", "提示");
                return;
            }
            // The checks run in order, and the first empty list shows its message and returns,
            // leaving the window open.
            if (this.ListbColumnProfileLayer.Items.Count == 0)
            {
                MetroMessageBox.Show("请选择封闭轮廓线图层", "提示");
                return;
            }
            if (this.ListbColumnPRebar.Items.Count == 0)
            {
                MetroMessageBox.Show("请选择角筋图层", "提示");
                return;
            }

            // Reached only when the text, profile and PRebar lists each hold at least one name;
            // ListbColumnMark and the two auxiliary lists may be empty.
            this.Result = MyDialogResult.OK;
            this.Close();
        }


        /// <summary>
        /// Raised on every close (confirm, cancel or title bar), so the layer callback always runs
        /// once per window.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            //窗口关闭时，设置锁定图层
            this.SetLayerVisible(ToolTips);
        }

        #endregion

        #region 方法
        /// <summary>
        /// For example, after BtnChoosePRebarLayer_Click sets 12, AddItem("X") appends "X" to
        /// ListbColumnPRebar. No duplicate check is made, so a name added twice is returned twice
        /// by the getter.
        /// </summary>
        public void AddItem(string strName)
        {
            switch (_selType)
            {
                case 10://文字
                    this.ListbColumnTextLayer.Items.Add(strName);
                    break;
                case 11://轮廓线
                    this.ListbColumnProfileLayer.Items.Add(strName);
                    break;
                case 12://钢筋
                    this.ListbColumnPRebar.Items.Add(strName);
                    break;
                case 13://钢筋标注文字图层
                    this.ListbColumnMark.Items.Add(strName);
                    break;
                case 14://复合辅助箍筋
                    this.ListAuxiliaryZjLayer.Items.Add(strName);
                    break;
                case 15://复合辅助箍筋标注
                    this.ListAuxiliaryZjMarkLayer.Items.Add(strName);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds a new list of each item's ToString in display order; it is empty when nothing was
        /// added.
        /// </summary>
        public List<string> GetTxtLayers()
        {
            List<string> aimCheckBoxes = new List<string>();

            for (int i = 0; i < this.ListbColumnTextLayer.Items.Count; i++)
            {
                aimCheckBoxes.Add(ListbColumnTextLayer.Items[i].ToString());
            }
            return aimCheckBoxes;
        }

        /// <summary>
        /// Reads ListbColumnProfileLayer, the list filled while _selType is 11.
        /// </summary>
        public List<string> GetGjLayers()
        {
            List<string> aimCheckBoxes = new List<string>();

            for (int i = 0; i < this.ListbColumnProfileLayer.Items.Count; i++)
            {
                aimCheckBoxes.Add(this.ListbColumnProfileLayer.Items[i].ToString());
            }
            return aimCheckBoxes;
        }

        /// <summary>
        /// Reads ListbColumnMark, which confirm does not require, so this list may be empty after
        /// OK.
        /// </summary>
        public List<string> GetColumnMarkLayers()
        {
            List<string> aimCheckBoxes = new List<string>();

            for (int i = 0; i < this.ListbColumnMark.Items.Count; i++)
            {
                aimCheckBoxes.Add(this.ListbColumnMark.Items[i].ToString());
            }
            return aimCheckBoxes;
        }

        public List<string> GetOutLineLayers()
        {
            List<string> aimCheckBoxes = new List<string>();



            return aimCheckBoxes;
        }

        /// <summary>
        /// Reads the list filled while _selType is 14.
        /// </summary>
        public List<string> GetAuxiliaryLayers()
        {
            List<string> aimCheckBoxes = new List<string>();

            for (int i = 0; i < ListAuxiliaryZjLayer.Items.Count; i++)
            {
                aimCheckBoxes.Add(ListAuxiliaryZjLayer.Items[i].ToString());
            }
            return aimCheckBoxes;
        }

        /// <summary>
        /// Reads the list filled while _selType is 15.
        /// </summary>
        public List<string> GetAuxiliaryMarkLayers()
        {
            List<string> aimCheckBoxes = new List<string>();

            for (int i = 0; i < ListAuxiliaryZjMarkLayer.Items.Count; i++)
            {
                aimCheckBoxes.Add(ListAuxiliaryZjMarkLayer.Items[i].ToString());
            }
            return aimCheckBoxes;
        }

        private void BtnChooseAuxiliaryZjLayer_Click(object sender, RoutedEventArgs e)
        {
            _selType = 14;
        }

        private void BtnDeleteAuxiliaryZjLayer_Click(object sender, RoutedEventArgs e)
        {
            int index = this.ListAuxiliaryZjLayer.SelectedIndex;

            if (index > -1)
            {
                this.ListAuxiliaryZjLayer.Items.RemoveAt(index);
                return;
            }


            MessageBox.Show("请先选择复合柱辅助箍筋图层", "提示");
        }

        private void BtnChooseAuxiliaryZjMarkLayer_Click(object sender, RoutedEventArgs e)
        {

            _selType = 15;
        }

        private void BtnDeleteAuxiliaryZjMarkLayer_Click(object sender, RoutedEventArgs e)
        {
            int index = this.ListAuxiliaryZjMarkLayer.SelectedIndex;

            if (index > -1)
            {
                this.ListAuxiliaryZjMarkLayer.Items.RemoveAt(index);
                return;
            }

            MessageBox.Show("请先选择复合柱辅助箍筋标注图层", "提示");
        }



        #endregion


    }
}
