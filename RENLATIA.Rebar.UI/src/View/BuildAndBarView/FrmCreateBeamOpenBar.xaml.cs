/*
 * Collects the settings for reinforcing a beam opening: the placement side, five numeric sizes and
 * offsets, a lap length when hooks are chosen, and optional main-bar and stirrup strings. The
 * caller can preset isBeamBottom before showing the dialog, and Textbox_Loaded copies it into the
 * radio buttons. btnOK_Click validates the inputs in order and copies them into the public fields,
 * then sets DialogResult to true. Any failed check shows a message and returns, so the dialog
 * stays open. The caller reads the fields only after ShowDialog returns true.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENLATIA.Rebar.Utils;

namespace RENLATIA.Rebar.UI.View.BuildAndBarView
{
    public partial class FrmCreateBeamOpenBar
    {
        #region 声明
        //搭接长度
        public string AddLen;
        /// <summary>
        /// Set from rdoHasHook on OK; when true, txtLen must hold an integer before the dialog can
        /// close.
        /// </summary>
        public bool blnHasHook;

        //直径倍数
        public double DiameterMultipe = 37;

        //放置位置
        public bool isBeamBottom;

        //梁宽
        public double beamB;
        //梁高
        public double beamH;
        //到中心距离
        public double centerOffset;
        //到起始端偏移
        public double startOffset;
        //到末端距离
        public double endOffset;

        //是否创建箍筋和弯筋
        public bool isCreateRebar;
        /// <summary>
        /// zjrebar, stirrup and IsHide are copied on every successful OK, even when isCreateRebar
        /// is false, so the caller gets whatever text the boxes hold.
        /// </summary>
        public string zjrebar;
        public string stirrup;
        public bool IsHide;
        #endregion

        #region 初始化
        public FrmCreateBeamOpenBar()
        {
            InitializeComponent();

            // Lets the user move the window by pressing the left button anywhere on it that a
            // control does not handle.
            this.MouseLeftButtonDown += new MouseButtonEventHandler((o, e) => { this.DragMove(); });
        }
        #endregion

        #region 确定按钮
        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // If neither radio button is checked, isBeamBottom keeps the value it had before,
            // which may be the caller's preset.
            if (RabUpPosition.IsChecked == true)
            {
                isBeamBottom = false;
            }
            if (RabDownPosition.IsChecked == true)
            {
                isBeamBottom = true;
            }

            // All five boxes must parse as doubles before any field is written, so a failed entry
            // leaves beamB through endOffset unchanged. For example, an empty txtEndOffset rejects
            // the whole set.
            if (!double.TryParse(txtWidth.Text, out double b) || !double.TryParse(txtHeight.Text, out double h)
                || !double.TryParse(txtCenterOffset.Text, out double co) || !double.TryParse(txtStartOffset.Text, out double so)
                || !double.TryParse(txtEndOffset.Text, out double eo))
            {
                MessageBox.Show("创建开洞配筋---尺寸或偏移为空或不是数字，请重新输入", "提示信息",
                    MessageBoxButton.OK);
                return;
            }
            // Values are assigned only after all parses succeed. Negative numbers are accepted as
            // they are.
            beamB = b;
            beamH = h;
            centerOffset = co;
            startOffset = so;
            endOffset = eo;
            //搭接长度判断
            if (rdoHasHook.IsChecked == true)
            {
                // Only checks that the text is an integer; for example, "12.5" or "" is rejected.
                // The parsed value is discarded, and AddLen keeps the raw text.
                if(!int.TryParse(txtLen.Text, out int LapLen))
                {
                    MessageBox.Show("创建开洞配筋---搭接长度为空或不是正整数，请重新输入", "提示信息",
                        MessageBoxButton.OK);
                    return;
                }

            }
            blnHasHook = (bool)rdoHasHook.IsChecked ? true : false;
            // Taken even when no hook is chosen, so AddLen can be empty or non-numeric in that
            // case.
            AddLen = txtLen.Text;

            isCreateRebar = (bool)IsCreatRebar.IsChecked ? true : false;
            if (isCreateRebar)
            {
                // Both rebar strings must be non-empty only when rebar creation is ticked; their
                // format is not checked here.
                if (!txtZj.Text.IsNotNullAndNotEmpty() || !txtOpenStirrup.Text.IsNotNullAndNotEmpty())
                {
                    MessageBox.Show("创建开洞配筋---钢筋信息不完整请重新输入", "提示信息",
                        MessageBoxButton.OK);
                    return;
                }
            }
            zjrebar = txtZj.Text;
            stirrup = txtOpenStirrup.Text;
            IsHide = (bool)cbHide.IsChecked ? true : false;
            // Setting DialogResult closes the modal window and makes ShowDialog return true.
            this.DialogResult = true;
        } 
        #endregion

        #region 取消按钮
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        } 
        #endregion

        #region 梁放置方向1
        /// <summary>
        /// 梁放置方向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Textbox_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs when the bound control loads, so a value the caller sets on isBeamBottom after
            // construction but before showing is reflected in the radio buttons.
            if (isBeamBottom)
            {
                RabDownPosition.IsChecked = true;
            }
            else
            {
                RabUpPosition.IsChecked = true;
            }
        }
        #endregion

        #region 箍筋按钮
        /// <summary>
        /// 箍筋按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtStrriuptOrHook_Click(object sender, RoutedEventArgs e)
        {
            // Makes txtLen visible whenever this handler runs while rdoHasHook is unchecked;
            // nothing here hides it again.
            var isBend = (bool)rdoHasHook.IsChecked;
            if (!isBend)
            {
                txtLen.Visibility = Visibility.Visible;
            }
        }  
        #endregion
    }
}
