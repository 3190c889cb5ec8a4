using System;
using System.Linq;
using System.Windows.Forms;
using Soldevio.PTA2.Properties;
using Xunit;

namespace Soldevio.PTA2.Tests
{
	public class NewsAndSpeechTests
	{
		[Fact]
		public void NewestFeedItem_ShowsOnceInTheNewsBubble()
		{
			var form = Agent.Start();
			Settings.Default["K9_RssFeed"] = Agent.RssAddress;
			Settings.Default.K9_LastRssNewsDate = new DateTime(2000, 1, 1);
			var rss = Agent.Ui(() => new RssForm(Agent.Field<NotifyIcon>(form, "TrayIcon"), null));
			Agent.Ui(() => rss.StartTracking());
			Agent.WaitFor(() => rss.Visible, "news bubble");
			var header = Agent.Field<LinkLabel>(rss, "linkHeader");
			Assert.StartsWith("New direction: ", Agent.Ui(() => header.Text));
			// The whole title is the link, carrying the item's address.
			var link = Agent.Ui(() => header.Links.Cast<LinkLabel.Link>().Single());
			Assert.Equal(Agent.Ui(() => header.Text.Length), link.Length);
			Assert.StartsWith(Agent.RssAddress.Replace("rss/", "Services/v1/directions/"), (string)link.LinkData);
			Assert.True(Settings.Default.K9_LastRssNewsDate > new DateTime(2000, 1, 1));

			// The same newest item is not news any more.
			var args = new object[3];
			Assert.False((bool)Agent.Call(rss, "ReadLastRSS", args));
			Assert.StartsWith("New direction: ", (string)args[0]);
			Agent.Ui(() => rss.Dispose());
		}

		[Fact]
		public void SpeakerLink_PlaysTheServersSpeech()
		{
			var form = Agent.Start();
			int errors = Agent.Errors.Count;
			var view = Agent.Field<WebBrowserEx>(form, "MainView");
			// The speaker of a dictionary entry calls window.external.Speak(text, language).
			Agent.Ui(() => view.RunAction("window.external.Speak('book', 'en');"));
			Agent.WaitFor(() => form.TranslationCore.CurrentTask == ConnectionManager.PTSTask.None, "speech");
			System.Threading.Thread.Sleep(3000);
			lock (Agent.Errors)
				Assert.DoesNotContain(Agent.Errors.Skip(errors), e => e.StartsWith("Speech error."));
		}
	}
}
