namespace ProfileInstaller
{
    partial class SelectCollectionProfilesForm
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
            this.labelCollection = new System.Windows.Forms.Label();
            this.treeProfiles = new ProfileInstaller.TreeViewPlus();
            this.labelSize = new System.Windows.Forms.Label();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonInstall = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelCollection
            // 
            this.labelCollection.Location = new System.Drawing.Point(12, 9);
            this.labelCollection.Name = "labelCollection";
            this.labelCollection.Size = new System.Drawing.Size(440, 23);
            // 
            // treeProfiles
            // 
            this.treeProfiles.CheckBoxes = true;
            this.treeProfiles.Location = new System.Drawing.Point(12, 35);
            this.treeProfiles.Name = "treeProfiles";
            this.treeProfiles.Size = new System.Drawing.Size(440, 220);
            this.treeProfiles.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeProfiles_BeforeCheck);
            this.treeProfiles.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeProfiles_AfterCheck);
            // 
            // labelSize
            // 
            this.labelSize.Location = new System.Drawing.Point(12, 262);
            this.labelSize.Name = "labelSize";
            this.labelSize.Size = new System.Drawing.Size(190, 23);
            // 
            // buttonBack
            // 
            this.buttonBack.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.buttonBack.Location = new System.Drawing.Point(215, 262);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(75, 25);
            this.buttonBack.Text = RS.Btn_Back;
            // 
            // buttonInstall
            // 
            this.buttonInstall.Location = new System.Drawing.Point(296, 262);
            this.buttonInstall.Name = "buttonInstall";
            this.buttonInstall.Size = new System.Drawing.Size(75, 25);
            this.buttonInstall.Text = RS.Btn_Install;
            this.buttonInstall.Click += new System.EventHandler(this.buttonInstall_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(377, 262);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.Text = RS.Btn_Cancel;
            // 
            // SelectCollectionProfilesForm
            // 
            this.AcceptButton = this.buttonInstall;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(464, 299);
            this.Controls.Add(this.labelCollection);
            this.Controls.Add(this.treeProfiles);
            this.Controls.Add(this.labelSize);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonInstall);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectCollectionProfilesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = RS.SelectProfiles_Title;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelCollection;
        private ProfileInstaller.TreeViewPlus treeProfiles;
        private System.Windows.Forms.Label labelSize;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.Button buttonInstall;
        private System.Windows.Forms.Button buttonCancel;
    }
}
