/*
 * Code-behind for a dialog that edits the XcRampNegativeRebarInfo held in the public SlabInfo
 * field. The caller must set SlabInfo before Confirm is pressed, because Confirm writes the rebar
 * text, the side choice and three lengths into that object. Clear swaps in a new object, so the
 * caller should read SlabInfo back after the window closes. The radio handlers enable only the
 * group box for the chosen side.
 */
using System.Windows;
using System.Windows.Controls;
using Arthas.Controls.Metro;
using RENLATIA.Rebar.UI.ViewModel;

namespace RENLATIA.Rebar.UI.View.BuildAndBarView
{
    /// <summary>
    /// FrmNegativeDetail.xaml 的交互逻辑
    /// </summary>
    public partial class FrmNegativeDetail : MetroWindow
    {
        /// <summary>
        /// 板对象
        /// </summary>
        public XcRampNegativeRebarInfo SlabInfo;
        readonly Style _textBoxStyle;
        public FrmNegativeDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 清除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClear_Click(object sender, RoutedEventArgs e)
        {
            // A new object replaces the caller's reference. Its lengths are 0, so after Clear the
            // length boxes show 0, and later edits go to this new object.
            SlabInfo = new XcRampNegativeRebarInfo();
            TbRebarInfo.Text = SlabInfo.RebarInfo;

            // Removing the locally set style returns the box to its default look.
            TbSingleLength.ClearValue(StyleProperty);

            // Checking double side first runs its Checked handler; the assignments that follow
            // leave double side selected, the single-side group disabled and the double-side group
            // enabled.
            RdbDoubleSide.IsChecked = true;
            // Each chained assignment sets both the control's IsEnabled and the matching flag on
            // the model.
            GbSingleSide.IsEnabled = SlabInfo.IsSingleSideMark = false;
            RdbLeft.IsChecked = SlabInfo.ToLeft = true;
            TbSingleLength.Text = SlabInfo.SingleLenth.ToString();

            RdbSingleSide.IsChecked = false;
            GbDoubleSide.IsEnabled = SlabInfo.IsDoubleSideMark = true;
            TbDownLeftLength.Text = SlabInfo.DownLeftLength.ToString();
            TbUpRightLength.Text = SlabInfo.UpRightLength.ToString();
        }

        /// <summary>
        /// 文本框鼠标左键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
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
            // 文本框赋值
            SlabInfo.RebarInfo = TbRebarInfo.Text;
            SlabInfo.IsSingleSideMark = RdbSingleSide.IsChecked == true;
            SlabInfo.IsDoubleSideMark = RdbDoubleSide.IsChecked == true;
            // Text that cannot be parsed as an integer becomes 1000; for example, "abc" or an
            // empty box gives 1000. The same fallback applies to the two lengths below.
            SlabInfo.SingleLenth = int.TryParse(TbSingleLength.Text, out var singleSideLength) ? singleSideLength : 1000;
            SlabInfo.UpRightLength = int.TryParse(TbUpRightLength.Text, out var upRightLength) ? upRightLength : 1000;
            SlabInfo.DownLeftLength = int.TryParse(TbDownLeftLength.Text, out var downLeftLength) ? downLeftLength : 1000;
            this.Close();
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
    }
}
