/*
 * Lays out a fixed-size export progress dialog; its timer and cancel button get no handlers here.
 */
using System.Windows.Forms;

namespace AutoCADTools
{
    /// <summary>Progress of an export: a bar, its text, the elapsed time and a button to stop it.</summary>
    public partial class ProgressBarExport : Form
    {
        public ProgressBarExport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label_progress = new Label();
            this.progressBarEx = new ProgressBar();
            this.buttonAbort = new Button();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Text = "进度";
            this.label_progress.AutoSize = true;
            this.label_progress.Location = new System.Drawing.Point(60, 9);
            this.label_progress.Name = "label_progress";
            this.progressBarEx.Location = new System.Drawing.Point(12, 30);
            this.progressBarEx.Name = "progressBarEx";
            this.progressBarEx.Size = new System.Drawing.Size(360, 20);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 60);
            this.label2.Name = "label2";
            this.buttonAbort.Location = new System.Drawing.Point(297, 56);
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.Size = new System.Drawing.Size(75, 23);
            this.buttonAbort.Text = "取消";
            this.ClientSize = new System.Drawing.Size(384, 91);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_progress);
            this.Controls.Add(this.progressBarEx);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonAbort);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ProgressBarExport";
            this.Text = "导出";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
