namespace ZaltaVo
{
    partial class ProgressPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtTip = new System.Windows.Forms.Label();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // txtTip
            // 
            this.txtTip.AutoSize = true;
            this.txtTip.Location = new System.Drawing.Point(12, 9);
            this.txtTip.Name = "txtTip";
            this.txtTip.Size = new System.Drawing.Size(0, 12);
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(12, 30);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(360, 20);
            // 
            // ProgressPanel
            // 
            this.ClientSize = new System.Drawing.Size(384, 62);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.txtTip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProgressPanel";
            this.Text = "导入YJK";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label txtTip;
        public System.Windows.Forms.ProgressBar progressBar2;
    }
}
