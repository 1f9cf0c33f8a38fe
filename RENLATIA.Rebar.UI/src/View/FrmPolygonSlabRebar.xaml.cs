/*
 * Collects four slab rebar numbers: upper and lower bars, each in the X and Y directions. The
 * caller sets the four string properties before showing the window, and each text box's Loaded
 * handler copies its matching property into the box. Btn_Click picks the text box by name and
 * calls SetTextBox on it. The draw-line button hides the window and sets Result to Left, so the
 * same instance can be shown again later. The OK button checks that all four boxes are filled in.
 * The cancel button converts the four entries to integers and writes them, with a spacing of 0, as
 * a record under "异形板".
 */
using System;
using System.Windows;
using System.Windows.Controls;
using RENLATIA.Common;
using RENLATIA.Common.Model;
using RENLATIA.Common.UIHelper;

namespace RENLATIA.Rebar.UI.View
{
    /// <summary>
    /// FrmPolygonSlabRebar.xaml 的交互逻辑
    /// </summary>
    public partial class FrmPolygonSlabRebar
    {
        /// <summary>
        /// 上筋X向
        /// </summary>
        public string UpRebarX { get; set; }

        /// <summary>
        /// 上筋Y向
        /// </summary>
        public string UpRebarY { get; set; }

        /// <summary>
        /// 下筋X向
        /// </summary>
        public string DownRebarX { get; set; }

        /// <summary>
        /// 下筋Y向
        /// </summary>
        public string DownRebarY { get; set; }

        /// <summary>
        /// 操作结果
        /// </summary>
        public MyDialogResult Result { get; set; }

        /// <summary>
        /// 异形板钢筋
        /// </summary>
        public FrmPolygonSlabRebar()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 上筋X向加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_UpDirX_Loaded(object sender, RoutedEventArgs e)
        {
            txt_UpDirX.Text = UpRebarX;
        }

        /// <summary>
        /// 上筋Y向加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_UpDirY_Loaded(object sender, RoutedEventArgs e)
        {
            txt_UpDirY.Text = UpRebarY;
        }

        /// <summary>
        /// 下筋X向加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_DownDirX_Loaded(object sender, RoutedEventArgs e)
        {
            txt_DownDirX.Text = DownRebarX;
        }

        /// <summary>
        /// 下筋Y向加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_DownDirY_Loaded(object sender, RoutedEventArgs e)
        {
            txt_DownDirY.Text = DownRebarY;
        }

        /// <summary>
        /// 配置框只能输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Btn_Click(object sender, RoutedEventArgs e)
        {
            // The handler must only be wired to TextBox controls, because any other sender makes
            // the as-cast null and reading Name then throws. A name that matches no case does
            // nothing.
            string name = (sender as TextBox).Name;
            switch (name)
            {
                #region 配筋信息
                case "txt_UpDirX":
                    txt_UpDirX.SetTextBox();
                    break;
                case "txt_UpDirY":
                    txt_UpDirY.SetTextBox();
                    break;
                case "txt_DownDirX":
                    txt_DownDirX.SetTextBox();
                    break;
                case "txt_DownDirY":
                    txt_DownDirY.SetTextBox();
                    break;
                    #endregion
            }
        }

        /// <summary>
        /// 绘制线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DrawLine_Click(object sender, RoutedEventArgs e)
        {
            // Only the cancel button re-enables the draw-line button's state flow here: after this
            // the draw-line button stays disabled and cancel becomes the only enabled button of
            // the pair.
            btn_DrawLine.IsEnabled = false;
            btn_Cancel.IsEnabled = true;
            // Hide keeps the window object and the typed text alive, unlike Close, so the caller
            // can read Result, let the user draw, and show the same window again.
            this.Hide();
            Result = MyDialogResult.Left;
        }

        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Ok_Click(object sender, RoutedEventArgs e)
        {
            // The checks run in the order upper X, lower X, upper Y, lower Y. The first empty box
            // shows its warning and returns, leaving the window open. Text made only of spaces
            // passes these checks.
            if (string.IsNullOrEmpty(txt_UpDirX.Text))
            {
                this.ShowMessageWarnning("请输入上筋X向配筋号");
                return;
            }
            if (string.IsNullOrEmpty(txt_DownDirX.Text))
            {
                this.ShowMessageWarnning("请输入下筋X向配筋号");
                return;
            }
            if (string.IsNullOrEmpty(txt_UpDirY.Text))
            {
                this.ShowMessageWarnning("请输入上筋Y向配筋号");
                return;
            }
            if (string.IsNullOrEmpty(txt_DownDirY.Text))
            {
                this.ShowMessageWarnning("请输入下筋Y向配筋号");
                return;
            }
            // In WPF, setting DialogResult closes a window opened with ShowDialog and becomes that
            // call's return value.
            this.DialogResult = true;
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Both buttons end up disabled. The record written below always has TwoRebarSpace 0
            // and takes its four numbers straight from the text boxes, not from the UpRebarX-style
            // properties.
            btn_DrawLine.IsEnabled = false;
            btn_Cancel.IsEnabled = false;
            // Empty, non-numeric or out-of-range text is stored as 0.
            RebarMessage rebarModel = new RebarMessage()
            {
                TwoRebarSpace = 0,
                UpRebarX = ConvertUtil.ToInt32(txt_UpDirX.Text),
                UpRebarY = ConvertUtil.ToInt32(txt_UpDirY.Text),
                DownRebarX = ConvertUtil.ToInt32(txt_DownDirX.Text),
                DownRebarY = ConvertUtil.ToInt32(txt_DownDirY.Text)
            };
            //传值到TXT中
            WriterIniTxt.WriterTxt_Rebarinput("异形板", rebarModel);
            // Cancel also closes the window through DialogResult, with the value true.
            this.DialogResult = true;
        }
    }
}
