using System;
using System.Drawing;
using System.Windows.Forms;

namespace Extensions
{
	/// <summary>
	/// The error dialog: icon, header, message, and the details that the Details button shows.
	/// </summary>
	public class ErrorForm : Form
	{
		public PictureBox pictureBoxIcon = new PictureBox();
		public Button buttonDetails = new Button();
		private Label labelHeader = new Label();
		private Label labelMain = new Label();
		private TextBox textDetails = new TextBox();
		private Button buttonOK = new Button();

		public ErrorForm()
		{
			SuspendLayout();
			Text = "";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			TopMost = true;
			ClientSize = new Size(420, 150);

			pictureBoxIcon.Location = new Point(12, 12);
			pictureBoxIcon.SizeMode = PictureBoxSizeMode.AutoSize;

			labelHeader.Location = new Point(64, 12);
			labelHeader.Size = new Size(344, 20);
			labelHeader.Font = new Font(Font, FontStyle.Bold);

			labelMain.Location = new Point(64, 36);
			labelMain.Size = new Size(344, 64);

			buttonOK.Text = "OK";
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Location = new Point(333, 112);
			buttonOK.Size = new Size(75, 24);

			buttonDetails.Text = "Details";
			buttonDetails.Location = new Point(252, 112);
			buttonDetails.Size = new Size(75, 24);
			buttonDetails.Click += (s, e) =>
			{
				textDetails.Visible = !textDetails.Visible;
				ClientSize = new Size(ClientSize.Width, textDetails.Visible ? 260 : 150);
			};

			textDetails.Multiline = true;
			textDetails.ReadOnly = true;
			textDetails.ScrollBars = ScrollBars.Vertical;
			textDetails.Location = new Point(12, 148);
			textDetails.Size = new Size(396, 100);
			textDetails.Visible = false;

			Controls.AddRange(new Control[] { pictureBoxIcon, labelHeader, labelMain, buttonDetails, buttonOK, textDetails });
			AcceptButton = buttonOK;
			ResumeLayout(false);
		}

		public string HeaderText
		{
			get { return labelHeader.Text; }
			set { labelHeader.Text = value; Text = value; }
		}

		public string MainText
		{
			get { return labelMain.Text; }
			set { labelMain.Text = value; }
		}

		public string DetailedText
		{
			get { return textDetails.Text; }
			set { textDetails.Text = value; }
		}
	}
}
