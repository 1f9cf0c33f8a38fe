/*
 * Collects the inputs for reinforcing wall openings: the rebar information, the wall U-shaped bars
 * and the ring bars as text, plus two checkboxes. OK copies each text into its property and then
 * checks it in turn. The first empty entry shows a warning and keeps the window open, and once all
 * three are filled it stores the checkbox states and closes with DialogResult true.
 */
using System.Windows;
using System.Windows.Controls;
using RENLATIA.Common.UIHelper;

namespace RENLATIA.Rebar.UI.View
{
    /// <summary>
    /// FrmWallOpeningStrengthen.xaml 的交互逻辑
    /// </summary>
    public partial class FrmWallOpeningStrengthen
    {
        /// <summary>
        /// 是否创建钢筋
        /// </summary>
        public bool IsCreateRebar = false;

        /// <summary>
        /// 是否尽量隐藏
        /// </summary>
        public bool IsHide = false;

        /// <summary>
        /// 钢筋信息
        /// </summary>
        public string RebarInfo { get; set; }

        /// <summary>
        /// 墙体U形钢筋
        /// </summary>
        public string WallStirrup { get; set; }


        /// <summary>
        /// 墙体环形筋
        /// </summary>
        public string WallRing { get; set; }

        /// <summary>
        /// 墙体洞加固界面
        /// </summary>
        public FrmWallOpeningStrengthen()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            #region 钢筋信息
            // Each property is written before it is checked, so a failed check later on can still
            // leave the earlier properties updated.
            RebarInfo = txtRebarInfo.Text;
            if (string.IsNullOrEmpty(RebarInfo))
            {
                this.ShowMessageWarnning("请补全钢筋信息");
                return;
            }
            #endregion

            #region 墙体U形钢筋
            WallStirrup = txtWallStirrups.Text;
            if (string.IsNullOrEmpty(WallStirrup))
            {
                this.ShowMessageWarnning("请补全墙体U形钢筋信息");
                return;
            }
            #endregion

            #region 墙体环形筋
            WallRing = txtWallRing.Text;
            if (string.IsNullOrEmpty(WallRing))
            {
                this.ShowMessageWarnning("请补全墙体环形筋信息");
                return;
            } 
            #endregion

            // Comparing with true maps an unset (null) checkbox state to false.
            IsCreateRebar = IsCreatRebar.IsChecked == true;
            IsHide = cbHide.IsChecked == true;
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel leaves the two flags at their earlier values, which start as false.
            DialogResult = false;
            Close();
        }
    }
}
