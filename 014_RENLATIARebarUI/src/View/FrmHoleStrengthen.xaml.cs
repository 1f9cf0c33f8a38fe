using System.Windows;
using System.Windows.Controls;
using Arthas.Controls.Metro;
using RENLATIA.Common;
using RENLATIA.Common.Extensions;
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
        /// Only IsTwoSideToSupport is read from the form, and an indeterminate check counts as
        /// false. The other members keep whatever the caller assigned.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {

            IsTwoSideToSupport = IsTwoSide.IsChecked == true;
            
            this.Close();
        }
    }
}
