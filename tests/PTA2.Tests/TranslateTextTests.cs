using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Soldevio.PTA2.Tests
{
	public class TranslateTextTests
	{
		[Fact]
		public void Start_ConnectsToTheServerWithTheTrayMenu()
		{
			var form = Agent.Start();
			Assert.Equal(ConnectionManager.WorkingMode.WebServicePTS10, form.TranslationCore.CurrentMode);
			var menu = Agent.Field<ContextMenuStrip>(form, "ContextTrayMenu");
			Assert.Equal(new[] { "Translate web page", "Translate document", "", "Translation queue", "Settings", "About...", "", "Exit" },
				Agent.Ui(() => menu.Items.Cast<ToolStripItem>().Select(x => x.Text).ToArray()));
			Assert.True(Agent.Ui(() => Agent.Field<NotifyIcon>(form, "TrayIcon").Visible));

			// A double click on the tray icon shows the popup; the close button hides it.
			Agent.Ui(() => Agent.Call(form, "TrayIcon_MouseDoubleClick", null, null));
			Assert.True(Agent.Ui(() => form.Visible));
			Agent.Ui(() => Agent.Call(form, "pictureButtonClose_Click", null, null));
			Assert.False(Agent.Ui(() => form.Visible));
		}

		[Fact]
		public void DroppedText_IsTranslatedIntoThePopupAndCopied()
		{
			var form = Agent.Start();
			Agent.Drop(form, new DataObject(DataFormats.StringFormat, "I read a new book today and we love it"));
			Agent.WaitFor(() => Agent.ViewText(form) == "Я читать a новый книга сегодня и мы любить it", "translation");

			Agent.Ui(() => Agent.Call(form, "pictureButtonCopy_Click", null, null));
			Assert.Equal("Я читать a новый книга сегодня и мы любить it", Agent.Ui(() => Clipboard.GetText()));
		}

		[Fact]
		public void ShortText_ShowsTheDictionaryEntry()
		{
			var form = Agent.Start();
			Agent.Drop(form, new DataObject(DataFormats.StringFormat, "book"));
			Agent.WaitFor(() => Agent.Ui(() => Agent.Field<LinkLabel>(form, "labelStatus").Text) == "Open in the dictionary", "dictionary entry");
			Assert.Contains("книга", Agent.ViewText(form));
		}

		[Fact]
		public void WhitespaceDrop_IsIgnored()
		{
			var form = Agent.Start();
			Agent.Drop(form, new DataObject(DataFormats.StringFormat, "some words here"));
			Agent.WaitFor(() => Agent.ViewText(form).StartsWith("некоторые") || Agent.ViewText(form).Contains("here"), "translation");
			string before = Agent.ViewText(form);
			Agent.Drop(form, new DataObject(DataFormats.StringFormat, " \r\n "));
			System.Threading.Thread.Sleep(1000);
			Assert.Equal(before, Agent.ViewText(form));
		}
	}
}
