using System.Windows;

namespace RENLATIA.Rebar.UI
{
    public partial class FrmBeamOpening : Arthas.Controls.Metro.MetroWindow
    {
     
    }
}
