namespace ActionMan.Gui
{
    partial class Done
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.checkBoxRun = new System.Windows.Forms.CheckBox();
            this.checkBoxLink = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.SystemColors.Control;
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMessage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblMessage.Location = new System.Drawing.Point(0, 0);
            this.lblMessage.Size = new System.Drawing.Size(405, 38);
            this.lblMessage.Text = "Установка завершена.";
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.TabIndex = 0;
            // 
            // lblError
            // 
            this.lblError.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblError.ForeColor = System.Drawing.Color.DarkRed;
            this.lblError.Location = new System.Drawing.Point(10, 44);
            this.lblError.Size = new System.Drawing.Size(385, 80);
            this.lblError.Visible = false;
            this.lblError.Name = "lblError";
            this.lblError.TabIndex = 1;
            // 
            // checkBoxRun
            // 
            this.checkBoxRun.Checked = true;
            this.checkBoxRun.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRun.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkBoxRun.Location = new System.Drawing.Point(10, 130);
            this.checkBoxRun.Size = new System.Drawing.Size(385, 24);
            this.checkBoxRun.UseVisualStyleBackColor = true;
            this.checkBoxRun.Visible = false;
            this.checkBoxRun.Name = "checkBoxRun";
            this.checkBoxRun.TabIndex = 2;
            // 
            // checkBoxLink
            // 
            this.checkBoxLink.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkBoxLink.Location = new System.Drawing.Point(10, 160);
            this.checkBoxLink.Size = new System.Drawing.Size(385, 24);
            this.checkBoxLink.UseVisualStyleBackColor = true;
            this.checkBoxLink.Visible = false;
            this.checkBoxLink.Name = "checkBoxLink";
            this.checkBoxLink.TabIndex = 3;
            // 
            // Done
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxLink);
            this.Controls.Add(this.checkBoxRun);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.lblMessage);
            this.Name = "Done";
            this.Size = new System.Drawing.Size(405, 219);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.CheckBox checkBoxRun;
        private System.Windows.Forms.CheckBox checkBoxLink;
    }
}
