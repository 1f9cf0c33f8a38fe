/*
 * Asks for a rebar diameter and the rebar group it applies to. On OK the text is parsed, ZjType is
 * set from the radio buttons and the dialog closes with a true result; the caller reads Diameter
 * and ZjType afterwards.
 */
using Autodesk.Revit.DB;
using System.Windows;
using System.Windows.Controls;
using RENLATIA.Common.Revit;
using RENLATIA.Rebar.UI.ElemData;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// FrmUpdateDiameter.xaml 的交互逻辑
    /// </summary>
    public partial class FrmUpdateDiameter : Window
    {
        public FrmUpdateDiameter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 返回钢筋直径值
        /// </summary>
        public int Diameter { get; set; }

        public XcZjRebarType ZjType { get; set; }

        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            int diameter;
            // Text that is not an integer shows a message and keeps the dialog open; any integer,
            // including 0 or a negative one, is accepted.
            if (!int.TryParse(txtDiameter.Text, out diameter))
            {
                MessageBox.Show("请输入有效的钢筋直径");
                return;
            }
            Diameter = diameter;
            // If neither rbJb nor rbZb is checked, the change applies to All.
            if (rbJb.IsChecked == true)
                ZjType = XcZjRebarType.Jb;
            else if (rbZb.IsChecked == true)
                ZjType = XcZjRebarType.Zb;
            else
                ZjType = XcZjRebarType.All;
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancle_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
