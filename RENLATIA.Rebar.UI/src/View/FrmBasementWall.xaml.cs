/*
 * Rebar dialog for basement wall elements. OK copies the chosen type text into ObjBseWallRebar and
 * closes. Cancel closes without writing anything. DialogResult is not set on either path, so the
 * caller reads ObjBseWallRebar after the window closes.
 */
using System.Windows;
using System.Windows.Controls;
using Arthas.Controls.Metro;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common;
using RENLATIA.Common.Extensions;
using RENLATIA.common.Common;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.其他钢筋.ViewModels;

namespace RENLATIA.Rebar.UI.View
{
    /// <summary>
    ///     基础墙板构件钢筋配筋
    /// </summary>
    public partial class FrmBasementWall : MetroWindow
    {
        /// <summary>
        /// Getter-only and created along with the window, so the caller can keep this reference
        /// before showing the dialog and read it afterwards.
        /// </summary>
        public BasementWallRebar ObjBseWallRebar { get; } = new BasementWallRebar();

        public FrmBasementWall()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Text gives the combo box's displayed text rather than a selected index.
            ObjBseWallRebar.ElemType = cbxType.Text;

            this.Close();
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
