using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace AutoCADTools
{
    public partial class ProgressBarExport : Form
    {
        public bool bAbort;

        public Button buttonAbort;

        public Label label_progress;

        public ProgressBar progressBarEx;

        private Label label1;

        private Timer timer1;

        private IContainer components;

        private Label label2;

        private Stopwatch textSW;

        private Stopwatch stw;

        internal string label_Time;
    }
}
