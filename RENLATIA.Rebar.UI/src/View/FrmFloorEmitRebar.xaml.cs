/*
 * Edits a SlabEmitModel that the caller passes in, writing the user's choices straight into that
 * object. On load, the length box is enabled from model.veceffective. OK validates the side
 * lengths, then fills DialogResult, the other-rebar length, PlaceMent, leftup and rightdown, and
 * IsTeBieShunXu. Clear resets the inputs and the four IsAutoCreateExtendArc flags. Cancel sets
 * DialogResult to false. The radio handlers enable or disable the length box and show the
 * right-side inputs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Arthas.Controls.Metro;
using RENLATIA.Common;
using RENLATIA.Rebar.UI.ViewModel;
using RENLATIA.Common.Extensions;
namespace RENLATIA.Rebar.UI.View
{
    /// <summary>
    /// FrmFloorEmitRebar.xaml 的交互逻辑
    /// </summary>
    public partial class FrmFloorEmitRebar : MetroWindow
    {
        SlabEmitModel model;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public FrmFloorEmitRebar()
        {
            InitializeComponent();

        }

        /// <summary>
        /// 带参数构造函数
        /// </summary>
        /// <param name="_model">Model实体</param>
        public FrmFloorEmitRebar(SlabEmitModel _model)
        {
            InitializeComponent();
            // The reference is kept and not copied, so the caller sees every write after the
            // window closes.
            this.model = _model;
            
        }

        private void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            // The length box follows model.veceffective each time it loads.
            if (!model.veceffective)
            {
                textBox.IsEnabled = false;
            }
            else
            {
                textBox.IsEnabled = true;
            }
        }

        private void Btn_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            // An empty length box selects rad_Arc, whose Checked handler disables that box.
            if (this.textBox.Text == "")
            {
                rad_Arc.IsChecked = true;
            }
            // The side lengths are checked before DialogResult is set, so the model is not marked
            // as accepted when one of them is not a number.
            int sideLen;
            // The right-side box is validated only in two-side mode, because only that mode reads
            // it below. Empty boxes pass here because they default to 100 later.
            if ((this.text_left_down.Text != "" && !int.TryParse(this.text_left_down.Text, out sideLen))
                || (!model.IsSignleSideEmit && this.text_right_up.Text != "" && !int.TryParse(this.text_right_up.Text, out sideLen)))
            {
                System.Windows.MessageBox.Show("边长必须为整数");
                return;
            }
            this.model.DialogResult = true;
                        // The length box is not validated; ConvertUtil does the conversion.
                        this.model.otherrebarLen =  ConvertUtil.ToInt32(this.textBox.Text);
            // PlaceMent is "是" only when the box is definitely checked; null and false both give
            // "否".
            if (this.chk_distribute.IsChecked == null)
            {
                this.model.PlaceMent = "否";
            }
            else if ((bool)(this.chk_distribute.IsChecked))
            {
                this.model.PlaceMent = "是";
            }
            else
            {
                this.model.PlaceMent = "否";
            }
            //单边类型
            if (model.IsSignleSideEmit)
            {
                // An empty box defaults to 100; other text was checked above. In single-side mode,
                // rightdown is not written.
                this.model.leftup = this.text_left_down.Text == "" ? Convert.ToInt32("100") : Convert.ToInt32(this.text_left_down.Text);
            }
            else//双边类型
            {
                // For example, an empty left box and "250" on the right give leftup 100 and
                // rightdown 250.
                this.model.leftup = this.text_left_down.Text == "" ? Convert.ToInt32("100") : Convert.ToInt32(this.text_left_down.Text);
                this.model.rightdown = this.text_right_up.Text == "" ? Convert.ToInt32("100") : Convert.ToInt32(this.text_right_up.Text);
            }
            // True only when RadioType equals "倒梯形" exactly.
            this.model.IsTeBieShunXu = this.model.RadioType == "倒梯形" ? true : false;
            this.Close();
        }

        private void btn_Clear_Click(object sender, RoutedEventArgs e)
        {
            this.rad_Arc.IsChecked = true;
            this.rad_arc1.IsChecked = true;
            this.textBox.Text = "";
            this.text_left_down.Text = "";
            this.text_right_up.Text = "";
            // Clears all four auto-create flags on the model but leaves DialogResult unchanged.
            this.model.IsAutoCreateExtendArc1 = this.model.IsAutoCreateExtendArc2 = this.model.IsAutoCreateExtendArc3 = this.model.IsAutoCreateExtendArc4 = false;
        }

        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Only DialogResult is written, so the caller can tell a cancel apart from OK.
            model.DialogResult = false;
            this.Close();
           
        }

        private void rad_Arc_Checked(object sender, RoutedEventArgs e)
        {
            // The null checks let this handler run while the named controls are still unassigned,
            // for example when a Checked event fires while InitializeComponent is loading the
            // markup.
            if (this.textBox != null)
            {
                this.textBox.IsEnabled = false;
            }
        }

        private void rad_Double_Checked(object sender, RoutedEventArgs e)
        {
            if (this.txt_Right_Down != null)
            {
                // Two-side mode shows the right-side label and box; nothing here hides them again.
                this.txt_Right_Down.Visibility = Visibility.Visible;
                this.text_right_up.Visibility = Visibility.Visible;
            }
            if (this.textBox != null)
            {
                this.textBox.IsEnabled = true;
            }
        }
    }
}
