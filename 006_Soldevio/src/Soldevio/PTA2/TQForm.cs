/*
 * Shows the queue of documents being translated, with one TqGroupBox per document stacked in
 * panelTQ. ProcessDocuments adds boxes to the single form held by the main form and shows it,
 * which starts the polling timer. Each tick asks TranslationCore for the status of unfinished
 * documents, updates their progress and, on completion, saves the result file. Closing a box
 * shifts the boxes below it up, and closing the form only hides it. The static tq_height holds the
 * next free vertical position and is shared by these paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using ConnectionManager;

using Soldevio.PTA2.Properties;
using ConnectionManager.PTSService;
using Extensions;

namespace Soldevio.PTA2
{
	public partial class TQForm : Form
	{
		private const int POS_LEFT = 15;
		private const int DELTA_HEIGHT = 90;

		private static readonly Size formSize = new Size(640, 480);
		private static int tq_height = 10;

		/// <summary>
		/// Every static method works on the instance owned by Program.mainform, and that instance
		/// is also the lock object for the queue.
		/// </summary>
		private static TQForm tq_form {
			get { return Program.mainform.tqform; }
		}

		public static void ProcessDocuments(DocumentInfo[] Info)
		{
			// Takes the same lock as the timer tick and the close handler, which read and change
			// the same panel and tq_height.
			lock (tq_form)
			{
				tq_form.SuspendLayout();
				foreach (DocumentInfo info in Info)
				{
					var lable = FileStatusToText(UserDocumentState.Waiting);
					// The width leaves 50 pixels of margin out of the 640-pixel form width, which
					// gives 590.
					var new_tq_groupbox = new TqGroupBox(lable)
					{
						Location = new Point(POS_LEFT, tq_height),
						Width = formSize.Width - 30 - 20,
						Height = 80,
						Text = info.ServerName,
						FileId = info.ServerId,
						FilePathOrig = info.LocalPath,
					};
					new_tq_groupbox.CloseButtonClicked += tq_groupbox_CloseButtonClicked;
					new_tq_groupbox.LinkTrans.Visible = false;

					// Each box takes 90 pixels: 80 of height plus a gap of 10. The first box sits
					// at 10 and the next at 100.
					tq_height += DELTA_HEIGHT;

					var targetPanel = tq_form.panelTQ;
					targetPanel.Controls.Add(new_tq_groupbox);
					// Reverse().Skip(1) picks the box added just before this one; if the new box
					// is not exactly 90 pixels below it, the new box is snapped there.
					var PredecessorTQGroupBox = targetPanel.Controls.OfType<TqGroupBox>().Reverse().Skip(1).FirstOrDefault();
					if (PredecessorTQGroupBox != null)
						if (new_tq_groupbox.Top - PredecessorTQGroupBox.Top != DELTA_HEIGHT)
							new_tq_groupbox.Top = PredecessorTQGroupBox.Top + DELTA_HEIGHT;
				}
				tq_form.ResumeLayout();
				// This calls the Show declared below, which also enables the timer.
				tq_form.Show();
			}
		}


		private static void tq_groupbox_CloseButtonClicked(object sender, EventArgs e)
		{
			lock (tq_form)
			{
				// Pairs each box with its index in the panel's control order, taken before the
				// removal, so the boxes from the closed one onward can be located.
				var all_elems_with_height = tq_form.panelTQ.Controls.OfType<TqGroupBox>().Select((v, i) => new IndexedValue<int, TqGroupBox>(i, v)).ToArray();
				var tq_groupbox = (TqGroupBox)sender;
				// Single throws if the sender is not in the panel. The loop below moves every box
				// from this index onward up by 90 pixels, the removed one included, which closes
				// the gap.
				var index = all_elems_with_height.Single(x => x.value == tq_groupbox).index;

				//Closing
				tq_form.panelTQ.Controls.Remove(tq_groupbox);
				//Draggin another down
				for (int i = index; i < all_elems_with_height.Length; i++)
					all_elems_with_height[i].value.Top -= DELTA_HEIGHT;
				// Frees one slot, so the next added box goes where the last one was.
				tq_height -= DELTA_HEIGHT;
			}
		}



		public TQForm()
		{
			InitializeComponent();
			// Replaces the designer's client size with the fixed 640x480 outer size.
			Size = formSize;
			DoLocalize();

		}

		/// <summary>
		/// Hides Form.Show, so it applies only when called through a TQForm reference; it restores
		/// a minimized window, enables polling and brings the form to the front.
		/// </summary>
		public new void Show()
		{
			tq_form.timerTQ.Enabled = true;
			WindowState = FormWindowState.Normal;
			base.Show();
			Activate();
			this.BringToFront();
		}

		public void DoLocalize()
		{
			Text = Localizer.GetString("FilesTranslationQueue");
			// Relabels every box under the same lock as the queue updates.
			lock (this)
			{
				foreach (var item in panelTQ.Controls.OfType<TqGroupBox>().ToArray())
				{
					item.DoLocalize();
				}
			}
		}

		private void TQForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancelling the close keeps the single instance alive so that it can be shown again;
			// the form is only hidden.
			e.Cancel = true;
			Hide();
		}

		static string FileStatusToText(UserDocumentState status)
		{
			switch (status)
			{
				case UserDocumentState.Completed:
					return Localizer.LocalizeString("FileStateCompleted");
				case UserDocumentState.CompletedWithErrors:
					return Localizer.LocalizeString("FileStateCompletedWithErrors");
				case UserDocumentState.Error:
					return Localizer.LocalizeString("FileStateError");
				case UserDocumentState.Stopped:
					return Localizer.LocalizeString("FileStateStopped");
				case UserDocumentState.Trans:
					return Localizer.LocalizeString("FileStateTrans");
				case UserDocumentState.Waiting:
					return Localizer.LocalizeString("FileStateWaiting");
			}
			// Any state not listed falls back to its enum name.
			return status.ToString();
		}

		/// <summary>
		/// Appends 2, 3 and so on to the name until no such file exists, skipping 1: if
		/// report_translation.docx exists, the result is report_translation2.docx.
		/// </summary>
		string ConstructFilePath(string path, string name, string extension)
		{
			var fullpath = "";
			int idx = 1;
			while (true)
			{
				var idxStr = idx > 1 ? idx.ToString() : "";
				fullpath = Path.Combine(path, string.Format("{0}{1}{2}", name, idxStr, extension));
				if (!File.Exists(fullpath)) break;
				idx++;
			}
			return fullpath;
		}

		private void timerTQ_Tick(object sender, EventArgs e)
		{
			lock (tq_form)
			{
				try
				{
					// Only unfinished boxes are polled; when none remain, the timer stops itself
					// until the next Show.
					var list = tq_form.panelTQ.Controls.OfType<TqGroupBox>().Where(x => x.FileProcessed == false).ToList();
					if (list.Count == 0)
					{
						timerTQ.Enabled = false;
						return;
					}
					// The loop below pairs info_percent[i] with list[i] by position.
					var info_percent = Program.mainform.TranslationCore.GetFilesTranslationStatus(list.Select(x => x.FileId).ToArray());

					for (int i = 0; i < list.Count; i++)
					{
						byte per;
						// A null status finishes the box with zero progress and leaves its label
						// unchanged.
						if (info_percent[i] == null)
						{
							per = 0;
							list[i].FileProcessed = true;
							list[i].ProgressTrans.Value = per;
							continue;
						}
						else
						{
							per = info_percent[i].Percent;
						}

						//complete
						if (info_percent[i].State == UserDocumentState.Completed
							|| info_percent[i].State == UserDocumentState.CompletedWithErrors)
						{
							// The result file goes into the folder of the original local file.
							var path = Path.GetDirectoryName(list[i].FilePathOrig);
							// The output name is the stem of the server name plus "_translation",
							// with the server's output extension when one is given and the
							// original extension otherwise; a.docx with no FormatOutExt gives
							// a_translation.docx.
							var name = Path.GetFileNameWithoutExtension(info_percent[i].Name) + "_translation";
							var ext = string.IsNullOrEmpty(info_percent[i].FormatOutExt) ? Path.GetExtension(info_percent[i].Name) : info_percent[i].FormatOutExt;
							var fullpath = ConstructFilePath(path, name, ext);
							var file = Program.mainform.TranslationCore.GetFilesTranslationResult(Guid.Parse(info_percent[i].Guid));
							try
							{
								File.WriteAllBytes(fullpath, file);
							}
							catch
							{
								// If writing next to the original fails, the result is written to
								// the user's Personal folder instead; a failure there, like a
								// malformed Guid above, goes to the outer catch.
								fullpath = ConstructFilePath(Environment.GetFolderPath(Environment.SpecialFolder.Personal), name, ext);
								File.WriteAllBytes(fullpath, file);
							}

							list[i].FileProcessed = true;
							list[i].FilePathTrans = fullpath;
							list[i].LinkTrans.Text = string.Format(Localizer.LocalizeString("FileCmdOpen"), name + ext);
							list[i].LinkTrans.Visible = true;
							per = 100;
						}
						else if (info_percent[i].State == UserDocumentState.Error)
						{
							info_percent[i].Percent = 0;
							// An error marks the box finished, so it is not polled again.
							list[i].FileProcessed = true;
						}
						list[i].LabelStatus.Text = FileStatusToText(info_percent[i].State);
						list[i].ProgressTrans.Value = per;
					}
				}
				catch (Exception ex)
				{
					// Any failure in a tick stops polling, removes every box from the panel and
					// shows the message in an error dialog owned by this form.
					BinaryModule.LogInfo(ex);
					timerTQ.Enabled = false;
					tq_form.panelTQ.Controls.Clear();
					this.ShowError(
						Localizer.LocalizeString("Error"),
						ex.Message,
						ex.Message);
				}
			}
		}
	}
}
