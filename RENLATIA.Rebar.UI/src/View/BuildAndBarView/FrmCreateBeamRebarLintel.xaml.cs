/*
 * Edits the reinforcement strings for a lintel beam: top, bottom, left and right support, waist,
 * and stirrup bars, plus a flag for whether waist bars are wanted. The caller fills the public
 * fields, and textBox_Loaded pushes them into the text boxes when they load. There are two confirm
 * paths. btn_OK_Click copies the boxes back without checking them. btn_Click handles both buttons
 * by control name, and on OK it also parses each string with RebarBaseUtil.RevitBarInfo and
 * refuses to close if any parse returns null. Both confirm paths replace an empty waist entry with
 * "0C0" before storing it.
 */
using System.Windows;
using System.Windows.Controls;
using RENLATIA.Rebar.Utils;

namespace RENLATIA.Rebar.UI.View.BuildAndBarView
{
    public partial class FrmCreateBeamRebarLintel
    {
        #region 声明
        //梁顶部纵筋
        public string beamTopRebar;
        //梁底部纵筋
        public string beamBottomRebar;
        //是否创建腰筋
        public bool needRebar;
        //腰筋信息
        public string beamWaistRebar;
        //左支座钢筋信息
        public string beamLeftBearingRebar;
        //右支座钢筋信息
        public string beamRightBearingRebar;
        //箍筋信息
        public string beamStirrups;
        #endregion

        #region 初始化
        public FrmCreateBeamRebarLintel()
        {
            InitializeComponent();
        }
        #endregion

        #region 确认按钮
        /// <summary>
        /// 确认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            // Copies the text as typed; no format check happens on this path.
            beamTopRebar = beamTop.Text;
            beamBottomRebar = beamBottom.Text;
            beamLeftBearingRebar = beamLeft.Text;
            beamRightBearingRebar = beamRight.Text;
            // An empty waist box becomes "0C0" both in the field and in the text box, so
            // beamWaistRebar is never the empty string here.
            beamMedium.Text = beamMedium.Text == "" ? "0C0" : beamMedium.Text;
            beamWaistRebar = beamMedium.Text;
            needRebar = (bool)isNeedRebar.IsChecked ? true : false;
            beamStirrups = beamStirrup.Text;
            this.DialogResult = true;
        } 
        #endregion
        #region 取消按钮
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        } 
        #endregion

        #region 文本框加载
        /// <summary>
        /// 文本框加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on load, so fields set by the caller after construction still appear in the
            // boxes. A null field leaves its box empty.
            beamTop.Text = beamTopRebar;
            beamBottom.Text = beamBottomRebar;
            beamLeft.Text = beamLeftBearingRebar;
            beamRight.Text = beamRightBearingRebar;
            beamMedium.Text = beamWaistRebar;
            isNeedRebar.IsChecked = needRebar;
            beamStirrup.Text = beamStirrups;
        } 
        #endregion
        #region 两个按钮 取消和确定
        /// <summary>
        /// 两个按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Click(object sender, RoutedEventArgs e)
        {
            // Buttons are told apart by their XAML Name, so renaming a button in markup silently
            // disables its branch.
            var btn = sender as Button;
            if (btn != null)
            {
                if (btn.Name == "btn_Cancel")
                {
                    this.DialogResult = false;
                }
                else if (btn.Name == "btn_OK")
                {
                    // Fields are written before validation, so a failed check below still leaves
                    // them updated while the dialog stays open.
                    beamTopRebar = beamTop.Text;
                    beamBottomRebar = beamBottom.Text;
                    beamLeftBearingRebar = beamLeft.Text;
                    beamRightBearingRebar = beamRight.Text;
                    beamMedium.Text = beamMedium.Text == "" ? "0C0" : beamMedium.Text;
                    beamWaistRebar = beamMedium.Text;
                    needRebar = (bool)isNeedRebar.IsChecked ? true : false;
                    beamStirrups = beamStirrup.Text;
                    //判断信息
                    var b1 = RebarBaseUtil.RevitBarInfo(beamBottomRebar);
                    var b2 = RebarBaseUtil.RevitBarInfo(beamTopRebar);
                    var b3 = RebarBaseUtil.RevitBarInfo(beamLeftBearingRebar);
                    var b4 = RebarBaseUtil.RevitBarInfo(beamRightBearingRebar);
                    var b5 = RebarBaseUtil.RevitBarInfo(beamWaistRebar);

                    var b6 = RebarBaseUtil.RevitBarInfo(beamStirrups);
                    if (b1 == null || b2 == null || b3 == null || b4 == null || b5 == null
                    )
                    {
                        MessageBox.Show("梁钢筋信息有错误~请检查！~(〃∀〃)ゞ");
                        return;
                    }

                    // The stirrup is checked only after all beam bars pass, so the beam message
                    // takes priority when both are wrong.
                    if (b6 == null)
                    {
                        MessageBox.Show("箍筋信息有错误~请检查！~(〃∀〃)ゞ");
                        return;
                    }
                    this.DialogResult = true;
                }
            }
        } 
        #endregion
    }
}
