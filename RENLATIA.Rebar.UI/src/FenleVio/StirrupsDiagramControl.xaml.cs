/*
 * Code-behind for a WPF user control whose constructor only loads its markup through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.UI.FenleVio
{
    public partial class StirrupsDiagramControl : UserControl
    {
        public StirrupsDiagramControl()
        {
            InitializeComponent();
        }
    }
}
