/*
 * Collects CAD layer names for slab negative rebar and text into two list boxes. A choose button
 * stores a routing code, and the following AddItem call places the supplied name into the matching
 * list. Note that the codes differ from the other slab window: here 9 means negative rebar and 10
 * means text. Confirm requires both lists to be non-empty before Result becomes OK, cancel sets
 * Cancel, and the two getters return the names afterwards.
 */
using Arthas.Controls.Metro;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using RENLATIA.Common.Model;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// XcSelectSlabFJCadLayer.xaml 的交互逻辑
    /// </summary>
    public partial class XcSelectSlabFJCadLayer : MetroWindow
    {

        #region 属性变量
        /// <summary>
        /// Keeps its default value unless confirm or cancel runs, so a title-bar close leaves it
        /// unset.
        /// </summary>
        public MyDialogResult Result { get; private set; }//框选用户操作结果

        public SetVisible SetLayerVisible;
        public string ToolTips = "";
        public delegate void SetVisible(string strLayer);

        /// <summary>
        /// 9 routes to ListbNegativeRebarLayer and 10 to ListbTextLayer. The initial 0 makes
        /// AddItem ignore names, and the value stays set between AddItem calls.
        /// </summary>
        private int _selType;
        #endregion

        #region 构造函数
        public XcSelectSlabFJCadLayer()
        {
            InitializeComponent();
        }

        #endregion

        #region 事件
        private void BtnChooseNegativeRebarLayer_Click(object sender, RoutedEventArgs e)
        {
            _selType = 9;

        }

        private void BtnDeleteNegativeRebarLayer_Click(object sender, RoutedEventArgs e)
        {
            // SelectedIndex is -1 with no selection; for example, index 0 of [L1, L2] removes L1
            // and leaves [L2].
            int index = this.ListbNegativeRebarLayer.SelectedIndex;

            if (index > -1)
            {
                this.ListbNegativeRebarLayer.Items.RemoveAt(index);
                return;
            }

            MessageBox.Show("请先选择板负筋钢筋线的图层", "提示");
        }

        private void BtnChooseTextLayer_Click(object sender, RoutedEventArgs e)
        {
            _selType = 10;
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
        /// The text list is checked before the negative rebar list, and only the first empty one is
        /// reported.
        /// </summary>
        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {
            //判断是否选中XC图层
            if (this.ListbTextLayer.Items.Count == 0)
            {
                MetroMessageBox.Show("请选择文字图层", "提示");
                return;
            }

            if (this.ListbNegativeRebarLayer.Items.Count == 0)
            {
                MetroMessageBox.Show("请选择负筋线图层", "提示");
                return;
            }


            // Reached only when both lists contain at least one name.
            this.Result = MyDialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Names are appended with no duplicate check, so the same layer can appear twice in a
        /// getter's result.
        /// </summary>
        public void AddItem(string strName)
        {
            switch (_selType)
            {
                case 9:
                    this.ListbNegativeRebarLayer.Items.Add(strName);
                    break;
                case 10:
                    this.ListbTextLayer.Items.Add(strName);
                    break;
                default:
                    break;
            }
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Result = MyDialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region 方法

        /// <summary>
        /// Copies each item's ToString into a new list in display order; the list is empty if
        /// nothing was added.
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

        /// <summary>
        /// Reads the list filled while _selType is 9.
        /// </summary>
        public List<string> GetNegativeRebarLayers()
        {
            List<string> aimCheckBoxes = new List<string>();

            for (int i = 0; i < this.ListbNegativeRebarLayer.Items.Count; i++)
            {
                aimCheckBoxes.Add(this.ListbNegativeRebarLayer.Items[i].ToString());
            }
            return aimCheckBoxes;
        }

        #endregion


    }
}
