using System.Windows.Forms;

namespace ZaltaVo
{
    /// <summary>Shows how far the YJK import has gone: a bar over the storeys and the current step.</summary>
    public partial class ProgressPanel : Form
    {
        public ProgressPanel()
        {
            InitializeComponent();
        }
    }
}
