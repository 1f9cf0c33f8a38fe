using System.Windows;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// Picks the node (PropertyNodeItem) under which the element window adds a record.
    /// </summary>
    public partial class AddNodeWindow : Window
    {
        public AddNodeWindow()
        {
            InitializeComponent();
        }
    }
}
