namespace ProfileInstaller
{
    partial class ChooseOperationForm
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
            this.labelTitle = new System.Windows.Forms.Label();
            this.radioInstall = new System.Windows.Forms.RadioButton();
            this.radioDeleteProfiles = new System.Windows.Forms.RadioButton();
            this.radioDeleteDicts = new System.Windows.Forms.RadioButton();
            this.radioDeleteTMs = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(12, 9);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(360, 23);
            this.labelTitle.Text = RS.ChooseOperation;
            // 
            // radioInstall
            // 
            this.radioInstall.Checked = true;
            this.radioInstall.Location = new System.Drawing.Point(24, 38);
            this.radioInstall.Name = "radioInstall";
            this.radioInstall.Size = new System.Drawing.Size(340, 24);
            this.radioInstall.TabStop = true;
            this.radioInstall.Text = RS.Op_Install;
            // 
            // radioDeleteProfiles
            // 
            this.radioDeleteProfiles.Location = new System.Drawing.Point(24, 66);
            this.radioDeleteProfiles.Name = "radioDeleteProfiles";
            this.radioDeleteProfiles.Size = new System.Drawing.Size(340, 24);
            this.radioDeleteProfiles.Text = RS.Op_DeleteProfiles;
            // 
            // radioDeleteDicts
            // 
            this.radioDeleteDicts.Location = new System.Drawing.Point(24, 94);
            this.radioDeleteDicts.Name = "radioDeleteDicts";
            this.radioDeleteDicts.Size = new System.Drawing.Size(340, 24);
            this.radioDeleteDicts.Text = RS.Op_DeleteDicts;
            // 
            // radioDeleteTMs
            // 
            this.radioDeleteTMs.Location = new System.Drawing.Point(24, 122);
            this.radioDeleteTMs.Name = "radioDeleteTMs";
            this.radioDeleteTMs.Size = new System.Drawing.Size(340, 24);
            this.radioDeleteTMs.Text = RS.Op_DeleteTMs;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(216, 160);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.Text = RS.Btn_OK;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(297, 160);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.Text = RS.Btn_Exit;
            // 
            // ChooseOperationForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 197);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.radioInstall);
            this.Controls.Add(this.radioDeleteProfiles);
            this.Controls.Add(this.radioDeleteDicts);
            this.Controls.Add(this.radioDeleteTMs);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseOperationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = RS.ProgTitle;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.RadioButton radioInstall;
        private System.Windows.Forms.RadioButton radioDeleteProfiles;
        private System.Windows.Forms.RadioButton radioDeleteDicts;
        private System.Windows.Forms.RadioButton radioDeleteTMs;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
