/*
 * Edits one column-cap stirrup setting held in an XcColumnStirrupNum that the caller passes by
 * reference, alongside a clone taken when the window opens. The radio handlers write the
 * beam/column type straight into the live model, while the two text values reach it only when OK
 * is pressed. OK then builds change messages that pair each backup value with its current value,
 * closes the window and relabels the caller's text box. Cancel restores only the type from the
 * backup. The Closing handler vetoes every close while either text box is empty, non-numeric or
 * negative.
 */
using System.Windows.Controls;
using System.Windows;
using System.ComponentModel;
using Arthas.Controls.Metro;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.RebarData;

namespace RENLATIA.Rebar.UI.SpecialWindows
{
    /// <summary>
    /// ColumnCapWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ColumnCapWindow
    {
        /// <summary>
        /// The caller's live model. Radio handlers and OK write into it directly.
        /// </summary>
        XcColumnStirrupNum xcColumnStirrupNum;

        /// <summary>
        /// Clone taken in the constructor. Cancel restores the type from it, and CheckValueChanged
        /// uses it as the "old" side of each message.
        /// </summary>
        XcColumnStirrupNum bkStirrupNum;
        /// <summary>
        /// 文本框扩展，用来记录设置值
        /// </summary>
        TextBox textBox = new TextBox();
        /// <summary>
        /// 柱帽设置构造函数
        /// </summary>
        public ColumnCapWindow()
        {
            // This constructor assigns no model and does not call Init2, so both model fields stay
            // null.
            InitializeComponent();
            this.Owner = UiApplication.Instance.GetUiWindow(WpfProperties.TheAppliction);
            this.Closing += MetroWindow_Closing; ;
        }

        public ColumnCapWindow(XcColumnStirrupNum _columnCapModel, TextBox text)
        {

            InitializeComponent();

            this.Owner = UiApplication.Instance.GetUiWindow(WpfProperties.TheAppliction);
            xcColumnStirrupNum = _columnCapModel;
            // Cloned before Init2 runs, so the backup holds the values exactly as the caller
            // passed them.
            bkStirrupNum = (XcColumnStirrupNum)_columnCapModel.Clone();

            // The caller's text box, whose label OK rewrites after closing.
            textBox = text;
            this.Init2();
            this.Closing += MetroWindow_Closing;
        }
        /// <summary>
        /// 柱帽设置初始化
        /// </summary>
        private void Init2()
        {
            // Every type other than Column, not only Beam, checks the Beam radio.
            if (xcColumnStirrupNum.StirrupBeamType == XcColumnCapBeamType.Column)
            {
                this.rad_Column.IsChecked = true;
            }
            else
            {
                this.rad_Beam.IsChecked = true;
            }
            this.text_Column.Text = xcColumnStirrupNum.StirrupColumnValue;
            this.text_Beam.Text = xcColumnStirrupNum.StirrupBeamValue;
        }

        private void rad_Beam_Checked(object sender, RoutedEventArgs e)
        {
            // The type is written to the live model at once rather than on OK, which is why Cancel
            // has to restore it from the backup.
            xcColumnStirrupNum.StirrupBeamType = XcColumnCapBeamType.Beam;

        }

        private void rad_Column_Checked(object sender, RoutedEventArgs e)
        {
            xcColumnStirrupNum.StirrupBeamType = XcColumnCapBeamType.Column;

        }

        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {


            // The texts are copied into the model before Close runs the validation in
            // MetroWindow_Closing.
            xcColumnStirrupNum.StirrupColumnValue = text_Column.Text;
            xcColumnStirrupNum.StirrupBeamValue = text_Beam.Text;
            // The return value is ignored. It is always true.
            CheckValueChanged();
            this.Close();
            // The label is reset to "设置" and replaced only when ColumnPanelIsChecked is set on the
            // model.
            this.textBox.Text = "设置";

            if (this.xcColumnStirrupNum.ColumnPanelIsChecked)
            {
                this.textBox.Text = "设置(已修改)";
                
                // Looks up the TextBlock named HyperLeft in the caller's text box template and
                // turns it into a green "编辑" link. The template must contain that element.
                TextBlock tb = this.textBox.Template.FindName("HyperLeft", this.textBox) as TextBlock;
                tb.Text = "编辑";
                tb.Foreground = System.Windows.Media.Brushes.Green;
            }
            return;
        }

        private void btn_Cancell_Click(object sender, RoutedEventArgs e)
        {
            // Only StirrupBeamType needs restoring, because the text values reach the model only
            // through OK.
            if (xcColumnStirrupNum != null && bkStirrupNum != null)
            {
                xcColumnStirrupNum.StirrupBeamType = bkStirrupNum.StirrupBeamType;
            }
            this.Close();
        }

        /// <summary>
        /// 判断值是否修改
        /// </summary>
        private bool CheckValueChanged()
        {
            #region 模型广播对象
            // Each message pairs a backup value (old) with the model value (new), for example
            // ("5", "8") when StirrupColumnValue was edited.
            var msgModel_5 = new MessageCenter<XcColumnStirrupNum>(MessageType.UpdateStirrup, this.xcColumnStirrupNum);
            var msg_20 = new MessageProperyChanged<XcColumnStirrupNum.YN>(MessageType.ColumnPanelIsChecked, this.bkStirrupNum.ColumnPanelIsChecked, this.xcColumnStirrupNum.ColumnPanelIsChecked);
            var msg_21 = new MessageProperyChanged<XcColumnCapBeamType>(MessageType.StirrupBeamType, this.bkStirrupNum.StirrupBeamType, this.xcColumnStirrupNum.StirrupBeamType);
            var msg_22 = new MessageProperyChanged<string>(MessageType.StirrupColumnValue, this.bkStirrupNum.StirrupColumnValue, this.xcColumnStirrupNum.StirrupColumnValue);
            var msg_23 = new MessageProperyChanged<string>(MessageType.StirrupBeamValue, this.bkStirrupNum.StirrupBeamValue, this.xcColumnStirrupNum.StirrupBeamValue);
            #endregion

            // Always true, whether or not any value changed.
            return true;
        }
        private void MetroWindow_Closing(object sender, CancelEventArgs e)
        {

            // The checks run in this order: beam empty, column empty, beam not numeric, column not
            // numeric, beam negative, column negative. The first failure shows its message and
            // cancels the close. Zero passes because only values below 0 are rejected, and "-1.5"
            // passes TryParse but then fails the negative check. Cancel also goes through these
            // checks, so it cannot close the window while a box is invalid.
            if (string.IsNullOrEmpty(this.text_Beam.Text))
            {
                MetroMessageBox.Show("柱帽梁端设置值不能为空");
                e.Cancel = true;
                return;
            }
            if (string.IsNullOrEmpty(this.text_Column.Text))
            {
                MetroMessageBox.Show("柱帽柱宽设置值不能为空");
                e.Cancel = true;
                return;
            }
            if (double.TryParse(this.text_Beam.Text, out double beamValue) == false)
            {
                MetroMessageBox.Show("柱帽梁端设置值输入错误，要求：正数数值");
                e.Cancel = true;
                return;
            }
            if (double.TryParse(this.text_Column.Text, out double columnValue) == false)
            {
                MetroMessageBox.Show("柱帽柱宽设置值输入错误，要求：正数数值");
                e.Cancel = true;
                return;
            }
            if (double.Parse(this.text_Beam.Text) < 0)
            {
                MetroMessageBox.Show("柱帽梁端设置值不能为负数");
                e.Cancel = true;
                return;
            }
            if (double.Parse(this.text_Column.Text) < 0)
            {
                MetroMessageBox.Show("柱帽柱宽设置值不能为负数");
                e.Cancel = true;
                return;
            }
        }
    }
}
