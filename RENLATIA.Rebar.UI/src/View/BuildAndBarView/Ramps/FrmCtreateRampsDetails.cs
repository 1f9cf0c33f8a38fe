/*
 * Code-behind for a dialog that collects ramp rebar settings into public properties with defaults:
 * diameter 20, spacing 150, lengths 1000, direction left. Confirm reads either the single-side
 * length or the two double-side lengths, depending on which radio is checked, records the choice
 * in IsSingleSelected and sets DialogResult to true. Cancel sets it to false, so a caller using
 * ShowDialog should read the properties only after a true result. Clear resets the radios and
 * refills the text boxes from the current property values.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Arthas.Controls.Metro;
using RENLATIA.Rebar.UI.Utils;

namespace RENLATIA.Rebar.UI.View.BuildAndBarView.Ramps
{
    /// <summary>
    /// FrmCtreateRampsDetails.xaml 的交互逻辑
    /// </summary>
    public partial class FrmCtreateRampsDetails
    {
        readonly Style _textBoxStyle;
        public int RebarDiameter { get; set; } = 20;
        public int RebarSpace { get; set; } = 150;
        public int SingleLenth { get; set; } = 1000;
        public int URLength { get; set; } = 1000;
        public int DLLength { get; set; } = 1000;
        public int OriginURLength { get; set; } = 1000;
        public int OriginDLLength { get; set; } = 1000;
        public bool ToLeft { get; set; } = true;
        public bool ToRight { get; set; } = false;
        public bool ToUp { get; set; } = false;
        public bool ToDown { get; set; } = false;
        public bool IsSingleSelected { get; set; } = false;


        public FrmCtreateRampsDetails()
        {
            InitializeComponent();
        }

        #region 事件
        private void TbRebarInfo_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 打开钢筋输入辅助面板事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenRebarHelperWindow_Click(object sender, RoutedEventArgs e)
        {
            // Opens the helper window modally and blocks until it closes; nothing from it is read
            // back here.
            var rebarWindow = new RebarHelperWindow();
            rebarWindow.ShowDialog();
        }

        private void RdbSingleSide_Checked(object sender, RoutedEventArgs e)
        {
            GbSingleSide.IsEnabled = true;
            GbDoubleSide.IsEnabled = false;
        }

        private void RdbDoubleSide_Checked(object sender, RoutedEventArgs e)
        {
            GbSingleSide.IsEnabled = false;
            GbDoubleSide.IsEnabled = true;
        }

        /// <summary>
        /// 文本框鼠标左键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            ((TextBox)(sender)).SelectAll();
        }

        /// <summary>
        /// 文本框获取焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_GotFocus(object sender, RoutedEventArgs e)
        {
            ((TextBox)(sender)).SelectAll();
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {

            //获取文本框的值
            if (true == RdbSingleSide.IsChecked)
            {
                // Only the chosen side's properties are updated; the other side keeps its earlier
                // values. Unparsable text becomes 1000.
                SingleLenth = int.TryParse(txb_SingleLength.Text, out var result) ? result : 1000;
                IsSingleSelected = true;
            }
            else
            {
                //转化失败都为1000
                URLength = int.TryParse(txb_URLength.Text, out var result1) ? result1 : 1000;
                // Double-side lengths follow the same 1000 fallback, so an empty down-left box
                // gives DLLength = 1000.
                DLLength = int.TryParse(txb_DLLenght.Text, out var res) ? res : 1000;
                IsSingleSelected = false;
            }
            // Setting DialogResult tells a ShowDialog caller that the values were confirmed.
            DialogResult = true;

            Close();
        }

        /// <summary>
        /// 清除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClear_Click(object sender, RoutedEventArgs e)
        {
            // Removing the locally set styles returns both text boxes to their default appearance.
            TbRebarInfo.ClearValue(StyleProperty);
            txb_SingleLength.ClearValue(StyleProperty);

            RdbDoubleSide.IsChecked = false;
            GbSingleSide.IsEnabled = false;
            RdbSingleSide.IsChecked = true;

            // The down, right and up radios are unchecked; no left radio is set here.
            rdb_Down.IsChecked = false;
            rdb_Right.IsChecked = false;
            rdb_Right.IsChecked = false;
            rdb_UP.IsChecked = false;

            // Text is refilled from the properties, not from the defaults. After an earlier
            // confirm that set SingleLenth to 800, Clear shows 800, not 1000.
            txb_SingleLength.Text = SingleLenth.ToString();

            RdbDoubleSide.IsChecked = true;
            GbDoubleSide.IsEnabled = true;


            // The double-side boxes are refilled the same way, from the last URLength and DLLength
            // values.
            txb_URLength.Text = URLength.ToString();
            txb_DLLenght.Text = DLLength.ToString();
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // False lets a ShowDialog caller tell a cancel apart from a confirm.
            DialogResult = false;
            this.Close();
        }
        #endregion
    }
}
