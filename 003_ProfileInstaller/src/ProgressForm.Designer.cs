namespace ProfileInstaller
{
    partial class ProgressForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelState = new System.Windows.Forms.Label();
            this.labelState2 = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // labelState
            // 
            this.labelState.Location = new System.Drawing.Point(12, 9);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(400, 23);
            // 
            // labelState2
            // 
            this.labelState2.Location = new System.Drawing.Point(12, 35);
            this.labelState2.Name = "labelState2";
            this.labelState2.Size = new System.Drawing.Size(400, 23);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 64);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(400, 20);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // ProgressForm
            // 
            this.ClientSize = new System.Drawing.Size(424, 96);
            this.Controls.Add(this.labelState);
            this.Controls.Add(this.labelState2);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = RS.Progress_Title;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.Label labelState2;
        private System.Windows.Forms.ProgressBar progressBar;
    }
}
