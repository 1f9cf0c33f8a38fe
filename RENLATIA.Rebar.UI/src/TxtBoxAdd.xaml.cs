using System.Windows;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// Takes the parent node (CboProName, "请选择" for none) and the name (TxtElemName) of a new
    /// element type in the element window.
    /// </summary>
    public partial class TxtBoxAdd : Window
    {
        public TxtBoxAdd()
        {
            InitializeComponent();
        }
    }
}
