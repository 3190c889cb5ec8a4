namespace Soldevio.PTA2
{
	partial class TQForm
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TQForm));
			this.panelTQ = new System.Windows.Forms.Panel();
			this.timerTQ = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// panelTQ
			// 
			this.panelTQ.AutoScroll = true;
			this.panelTQ.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTQ.Location = new System.Drawing.Point(0, 0);
			this.panelTQ.Name = "panelTQ";
			this.panelTQ.Size = new System.Drawing.Size(634, 451);
			this.panelTQ.TabIndex = 0;
			// 
			// timerTQ
			// 
			this.timerTQ.Interval = 1000;
			this.timerTQ.Tick += new System.EventHandler(this.timerTQ_Tick);
			// 
			// TQForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(634, 451);
			this.Controls.Add(this.panelTQ);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "TQForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "TQForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TQForm_FormClosing);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel panelTQ;
		private System.Windows.Forms.Timer timerTQ;
	}
}
