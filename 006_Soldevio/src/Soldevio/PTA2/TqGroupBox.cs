using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Extensions;

namespace Soldevio.PTA2
{
	/// <summary>
	/// One document in the translation queue window: status, progress, a link that opens the
	/// saved translation, and a close button.
	/// </summary>
	public class TqGroupBox : GroupBox
	{
		public Guid FileId;
		public string FilePathOrig;
		public string FilePathTrans;
		public bool FileProcessed = false;

		public Label LabelStatus = new Label();
		public ProgressBar ProgressTrans = new ProgressBar();
		public LinkLabel LinkTrans = new LinkLabel();
		private PictureButton ButtonClose = new PictureButton();

		public event EventHandler CloseButtonClicked;

		public TqGroupBox(string StatusText)
		{
			LabelStatus.Text = StatusText;
			LabelStatus.AutoSize = true;
			LabelStatus.Location = new Point(10, 20);

			ProgressTrans.Minimum = 0;
			ProgressTrans.Maximum = 100;
			ProgressTrans.Location = new Point(10, 40);
			ProgressTrans.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;

			LinkTrans.AutoSize = true;
			LinkTrans.Location = new Point(10, 62);
			LinkTrans.LinkClicked += LinkTrans_LinkClicked;

			ButtonClose.Image = Properties.Resources.close;
			ButtonClose.Size = new Size(14, 14);
			ButtonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			ButtonClose.Click += (s, e) => { if (CloseButtonClicked != null) CloseButtonClicked(this, e); };

			Controls.Add(LabelStatus);
			Controls.Add(ProgressTrans);
			Controls.Add(LinkTrans);
			Controls.Add(ButtonClose);

			DoLocalize();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			ProgressTrans.Width = Width - 20;
			ButtonClose.Location = new Point(Width - ButtonClose.Width - 6, 12);
		}

		public void DoLocalize()
		{
			ButtonClose.TooltipText = Localizer.GetString("Close");
			if (FileProcessed && !string.IsNullOrEmpty(FilePathTrans))
				LinkTrans.Text = string.Format(Localizer.LocalizeString("FileCmdOpen"), System.IO.Path.GetFileName(FilePathTrans));
		}

		private void LinkTrans_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				SupportTools.OpenShell(FilePathTrans);
			}
			catch (Exception ex)
			{
				BinaryModule.LogInfo(ex);
				this.ShowError(Localizer.LocalizeString("Error"), ex.Message, null);
			}
		}
	}
}
