/*
 * Code-behind for a dialog that shows three values of a beam opening configuration in text boxes
 * and closes with a true or false DialogResult from its OK and Cancel buttons.
 */
using Autodesk.Revit.DB;
using RENLATIA.Rebar.UI;
using System.Windows;

namespace RENLATIA.Rebar.UI
{
    public partial class FrmBeamOpening
    {

        public FrmBeamOpening(RENLATIA.Rebar.UI.ElemData.BeamOpeningConfig rebarConfig)
        {
            InitializeComponent();

            this.txtZj.Text = rebarConfig.BuLaDistance.ToString();
            this.txtZmc.Text = rebarConfig.ZX_Length.ToString();
            this.txtGj.Text = rebarConfig.GjLength.ToString();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
