/*
 * Dialog that collects raft-slab negative-rebar input into a fresh XcSlabNegativeRebarInfo, which
 * is also the window's DataContext. Confirm copies the rebar text into that object and sets
 * DialogResult to true only when the text is valid and both pure-negative-rebar lengths are filled
 * in. Callers read SlabInfo after the dialog closes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Arthas.Controls.Metro;
using RENLATIA.CADTools.Model;
using RENLATIA.CADTools.Utils;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// XcCreateRaftSlabForm.xaml 的交互逻辑
    /// </summary>
    public partial class XcCreateRaftSlabForm : MetroWindow
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so callers can read it after
        /// ShowDialog returns.
        /// </summary>
        public XcSlabNegativeRebarInfo SlabInfo { get;}
        public XcCreateRaftSlabForm()
        {
            InitializeComponent();

            SlabInfo = new XcSlabNegativeRebarInfo();
            DataContext = SlabInfo;
        }

        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {
            // The text is copied from the box right before IsInvalid is checked, so validation
            // sees exactly what is shown.
            SlabInfo.ChangeRebarInfoParam(TbRebarInfo.Text);
            if (SlabInfo.IsInvalid)
            {
                XcTaskDialogUtils.ShowError("输入数据有误，请检查负筋信息定义!");
                return;
            }

            // Only emptiness is checked here; these length texts are not parsed in this method.
            if (string.IsNullOrEmpty(TbDownLeftLength.Text) || string.IsNullOrEmpty(TbUpRightLength.Text))
            {
                XcTaskDialogUtils.ShowError("纯负筋部位配筋长度必须输入!");
                return;
            }

            // Setting DialogResult closes the modal window; after either failed check above, the
            // window stays open.
            DialogResult = true;
        }

        private void BtnClear_Click(object sender, RoutedEventArgs e)
        {
            TbRebarInfo.Text = string.Empty;
            // Clears both the box and the model so they stay in step.
            SlabInfo.RebarInfo = string.Empty;
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void Tb_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Tag works as a one-time marker. The first press on an untagged element sets it to
            // "1" and gives the element focus, so a GotFocus handler such as Tb_GotFocus can
            // select all. Later presses leave caret placement alone.
            if (sender is FrameworkElement tb && string.IsNullOrEmpty(tb.Tag?.ToString()))
            {
                tb.Tag = "1";
                tb.Focus();
            }
        }

        private void Tb_GotFocus(object sender, RoutedEventArgs e)
        {
            if (sender is TextBox tb) tb.SelectAll();
        }

        private void OpenRebarHelperWindow_Click(object sender, RoutedEventArgs e)
        {
            // The keyboard gets TbRebarInfo and is shown modeless, so the form stays usable while
            // it is open.
            var kb = new RalvoZaKeyboard(TbRebarInfo);
            kb.Show();
        }

        private void TbRebarInfo_Loaded(object sender, RoutedEventArgs e)
        {
            TbRebarInfo.Text = "N12@200";
        }
    }
}
