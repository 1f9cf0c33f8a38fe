using System.Collections.Generic;
using System.Windows;
using Autodesk.Revit.DB;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// Edits one stirrup row of the settings: its outer bar count (the row's B-side legs) and its
    /// inner bar count (the H-side legs less the two outer ones), beside the ranges and names the
    /// caller shows. OK gives the edited row in xcColumStirrup.
    /// </summary>
    public partial class XcTheoryStirrupSetting : Window
    {
        private readonly int number;
        private readonly int b;
        private readonly int d;

        /// <summary>
        /// The edited row, set when the window closes with OK.
        /// </summary>
        public XcColumnStirrup xcColumStirrup;

        public XcTheoryStirrupSetting(int number, Document doc, int b, int d, Dictionary<string, string> values)
        {
            InitializeComponent();
            this.number = number;
            this.b = b;
            this.d = d;
            this.lstValues.ItemsSource = values;
            this.txtWaiJin.Text = values.TryGetValue("WaiJin", out var waiJin) ? waiJin : "";
            this.txtNeiJin.Text = values.TryGetValue("NeiJin", out var neiJin) ? neiJin : "";
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            if (!int.TryParse(this.txtWaiJin.Text, out int bNum) || !int.TryParse(this.txtNeiJin.Text, out int inner))
            {
                MessageBox.Show("请输入整数");
                return;
            }
            this.xcColumStirrup = new XcColumnStirrup { Number = number, B = b, D = d, BNum = bNum, HNum = inner + 2 };
            this.DialogResult = true;
        }
    }
}
