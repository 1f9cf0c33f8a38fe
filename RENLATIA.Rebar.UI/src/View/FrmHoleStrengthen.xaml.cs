/*
 * A WPF dialog that collects a bar text, two integer extension lengths and five check-box flags.
 * The caller reads the public members after the window closes. Only OK sets DialogResult to true,
 * and only after the bar text and both lengths pass validation.
 */
using System.Windows;
using System.Windows.Controls;
using Arthas.Controls.Metro;
using RENLATIA.Common;
using RENLATIA.Common.Extensions;
using RENLATIA.Common.UIHelper;
using RENLATIA.Rebar.Utils;
using MessageBox = System.Windows.MessageBox;

namespace RENLATIA.Rebar.UI.View
{
    /// <summary>
    /// FrmHoleStrengthen.xaml 的交互逻辑
    /// </summary>
    public partial class FrmHoleStrengthen : MetroWindow
    {
        public int ExtendLeft { get; set; }


        public int ExtendRight { get; set; }

        /// <summary>
        /// Holds the raw typed text, not the parsed bar. It is written before validation, so it
        /// changes even when OK then warns and returns.
        /// </summary>
        public string RebarInfo { get; set; }
        public bool IsCreateRebar;

        public bool IsHide;

        //是否两边伸入支座
        public bool IsTwoSideToSupport;

        //上层外侧钢筋U型
        public bool IsCreateUpRebar;
        //下层外侧钢筋U型
        public bool IsCreateDownRebar;


        public FrmHoleStrengthen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cancel leaves every public member unchanged.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reads the bar text and the two lengths; where one is missing it warns and stays open.
        /// Then the check boxes.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            RebarInfo = txtRebarInfo.Text;
            if (RebarBaseUtil.RevitBarInfo(RebarInfo) == null)
            {
                this.ShowMessageWarnning("请补全钢筋信息");
                return;
            }
            // Only text that is not an integer is rejected, including empty text. Zero and
            // negative values pass, so "-50" gives an extension of -50.
            if (!int.TryParse(txtExtendLeft.Text, out int left) || !int.TryParse(txtExtendRight.Text, out int right))
            {
                this.ShowMessageWarnning("请补全伸出长度");
                return;
            }
            // Both lengths are assigned only after both parse, so a failed right value leaves the
            // left one unchanged too.
            ExtendLeft = left;
            ExtendRight = right;
            // Comparing with true turns an unchecked or indeterminate box into false.
            IsTwoSideToSupport = IsTwoSide.IsChecked == true;
            IsCreateUpRebar = cbUpRebar.IsChecked == true;
            IsCreateDownRebar = cbDownRebar.IsChecked == true;
            IsCreateRebar = IsCreatRebar.IsChecked == true;
            IsHide = cbHide.IsChecked == true;
            DialogResult = true;
            this.Close();
        }
    }
}
