/*
 * Queues a text file for translation and follows it through the agent. A language question form
 * appears, English is picked from its list, and the test waits for the translated file next to the
 * original. It then checks the last entry in the queue panel.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Soldevio.PTA2.Tests
{
	public class DocumentTests
	{
		[Fact]
		public void QueuedFiles_AreTranslatedAndSavedNextToTheOriginal()
		{
			var form = Agent.Start();
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			string doc = Path.Combine(dir, "letter.txt");
			File.WriteAllText(doc, "we read the new book");
			// An earlier result keeps its name; the new one gets the next number.
			File.WriteAllText(Path.Combine(dir, "letter_translation.txt"), "old");

			// Documents need a source language: English is chosen in the list the agent asks with.
			Agent.Ui(() => form.TranslationCore._ActiveDirectionSrc = 0);
			// The file is added while holding the collection's SyncRoot; enabling FilesQueueTimer
			// next is what starts handling the queue.
			lock (((System.Collections.ICollection)Program.FilesQueue).SyncRoot)
				Program.FilesQueue.Add(doc);
			Agent.Ui(() => form.FilesQueueTimer.Enabled = true);
			Agent.WaitFor(() => Application.OpenForms.OfType<InputLanguageForm>().Any(), "language question");
			Agent.Ui(() =>
			{
				var ask = Application.OpenForms.OfType<InputLanguageForm>().First();
				// Calling SelectionHandler opens the form's language list. The list is then taken
				// from the listform field and clicked as the mouse would.
				ask.SelectionHandler(ask, Agent.Field<ListForm>(ask, "listform"));
			});
			var list = Agent.Ui(() => Agent.Field<ListForm>(Application.OpenForms.OfType<InputLanguageForm>().First(), "listform"));
			Agent.ClickListItem(list, "English");

			// letter_translation.txt already exists, so the result is expected under the next
			// number, 2.
			string result = Path.Combine(dir, "letter_translation2.txt");
			Agent.WaitFor(() => File.Exists(result), "translated document", 90);
			Assert.Equal("мы читать the новый книга", File.ReadAllText(result).Trim());
			Assert.True(Agent.Ui(() => form.tqform.Visible));
			var box = Agent.Ui(() => Agent.Field<Panel>(form.tqform, "panelTQ").Controls.OfType<TqGroupBox>().Last());
			Assert.Equal("Completed", Agent.Ui(() => box.LabelStatus.Text));
			Assert.Equal(result, Agent.Ui(() => box.FilePathTrans));
			Assert.True(Agent.Ui(() => box.LinkTrans.Visible));
			Assert.Equal(100, Agent.Ui(() => box.ProgressTrans.Value));
			Assert.Empty(Program.FilesQueue);
			// Waiting until polling stops keeps a status call from this test from running on into
			// the next one.
			Agent.WaitForDocuments(form);
		}
	}
}
