using System;
using System.Drawing;
using System.Windows.Forms;

namespace Soldevio.PTA2
{
	/// <summary>
	/// Asks for the source language when auto-detection cannot be used: an icon, a message and
	/// a link that opens the language list. The selection handler shows the list and closes
	/// this form once a language is chosen.
	/// </summary>
	public class InputLanguageForm : Form
	{
		public delegate void LanguageSelectionProc(Form owner, ListForm lform);

		public PictureBox pictureBoxIcon = new PictureBox();
		private Label labelMain = new Label();
		private LinkLabel linkChoose = new LinkLabel();
		private Button buttonCancel = new Button();
		private ListForm listform = new ListForm();

		public LanguageSelectionProc SelectionHandler;

		public InputLanguageForm()
		{
			SuspendLayout();
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			TopMost = true;
			ClientSize = new Size(400, 120);

			pictureBoxIcon.Location = new Point(12, 12);
			pictureBoxIcon.SizeMode = PictureBoxSizeMode.AutoSize;

			labelMain.Location = new Point(64, 12);
			labelMain.Size = new Size(324, 52);

			linkChoose.AutoSize = true;
			linkChoose.Location = new Point(64, 70);
			linkChoose.Text = Localizer.LocalizeString("ChooseLanguage");
			linkChoose.LinkClicked += (s, e) =>
			{
				if (SelectionHandler != null)
					SelectionHandler(this, listform);
			};

			buttonCancel.Text = Localizer.LocalizeString("Cancel");
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(313, 88);
			buttonCancel.Size = new Size(75, 24);
			buttonCancel.Click += (s, e) => Close();

			Controls.AddRange(new Control[] { pictureBoxIcon, labelMain, linkChoose, buttonCancel });
			CancelButton = buttonCancel;
			ResumeLayout(false);
		}

		public string HeaderText
		{
			get { return Text; }
			set { Text = value; }
		}

		public string MainText
		{
			get { return labelMain.Text; }
			set { labelMain.Text = value; }
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			listform.Dispose();
			base.OnFormClosed(e);
		}
	}

	public static class InputLanguageFormExtensions
	{
		/// <summary>
		/// Shows the question next to owner; it closes itself when a language is chosen.
		/// </summary>
		public static void ShowInputLanguageForm(this IWin32Window owner, String Header, String Text, Icon icon, InputLanguageForm.LanguageSelectionProc SelectionHandler)
		{
			var form = new InputLanguageForm
			{
				HeaderText = Header,
				MainText = Text,
				SelectionHandler = SelectionHandler
			};
			var bmp = icon.ToBitmap();
			form.pictureBoxIcon.Image = bmp;
			form.pictureBoxIcon.Size = bmp.Size;
			form.FormClosed += (s, e) => form.Dispose();
			form.Show(owner);
		}
	}
}
