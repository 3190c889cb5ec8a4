namespace ProfileInstaller
{
    partial class LicForm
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
            this.labelLicNum = new System.Windows.Forms.Label();
            this.textLicNum = new System.Windows.Forms.TextBox();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelLicNum
            // 
            this.labelLicNum.Location = new System.Drawing.Point(12, 9);
            this.labelLicNum.Name = "labelLicNum";
            this.labelLicNum.Size = new System.Drawing.Size(360, 23);
            this.labelLicNum.Text = RS.LicNum;
            // 
            // textLicNum
            // 
            this.textLicNum.Location = new System.Drawing.Point(12, 35);
            this.textLicNum.Name = "textLicNum";
            this.textLicNum.Size = new System.Drawing.Size(360, 20);
            // 
            // buttonBack
            // 
            this.buttonBack.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.buttonBack.Location = new System.Drawing.Point(135, 72);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(75, 25);
            this.buttonBack.Text = RS.Btn_Back;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(216, 72);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.Text = RS.Btn_Next;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(297, 72);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.Text = RS.Btn_Cancel;
            // 
            // LicForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 109);
            this.Controls.Add(this.labelLicNum);
            this.Controls.Add(this.textLicNum);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = RS.LicNum_Title;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelLicNum;
        private System.Windows.Forms.TextBox textLicNum;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
