namespace ActionMan.Gui
{
    partial class License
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
            this.richTextLicense = new System.Windows.Forms.RichTextBox();
            this.checkBoxAccept = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // richTextLicense
            // 
            this.richTextLicense.BackColor = System.Drawing.SystemColors.Window;
            this.richTextLicense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextLicense.Location = new System.Drawing.Point(0, 0);
            this.richTextLicense.ReadOnly = true;
            this.richTextLicense.Size = new System.Drawing.Size(405, 190);
            this.richTextLicense.Text = "Лицензионное соглашение";
            this.richTextLicense.Name = "richTextLicense";
            this.richTextLicense.TabIndex = 0;
            // 
            // checkBoxAccept
            // 
            this.checkBoxAccept.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.checkBoxAccept.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkBoxAccept.Location = new System.Drawing.Point(0, 190);
            this.checkBoxAccept.Size = new System.Drawing.Size(405, 29);
            this.checkBoxAccept.Text = "Я принимаю условия лицензионного соглашения";
            this.checkBoxAccept.UseVisualStyleBackColor = true;
            this.checkBoxAccept.CheckedChanged += new System.EventHandler(this.checkBoxAccept_CheckedChanged);
            this.checkBoxAccept.Name = "checkBoxAccept";
            this.checkBoxAccept.TabIndex = 1;
            // 
            // License
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.richTextLicense);
            this.Controls.Add(this.checkBoxAccept);
            this.Name = "License";
            this.Size = new System.Drawing.Size(405, 219);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox richTextLicense;
        private System.Windows.Forms.CheckBox checkBoxAccept;
    }
}
