using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Soldevio.PTA2.Properties;
using Xunit;

namespace Soldevio.PTA2.Tests
{
	public class RssLinksTests
	{
		static bool ReadLastRss(RssForm rss, out string title)
		{
			var args = new object[3];
			bool result = (bool)typeof(RssForm).GetMethod("ReadLastRSS", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rss, args);
			title = (string)args[0];
			return result;
		}

		[Fact]
		public void RssBubble_ShowsTheNewestItem()
		{
			var form = Agent.Start();
			Settings.Default["K9_RssFeed"] = Agent.Server.RssAddress;
			Settings.Default.K9_LastRssNewsDate = DateTime.MinValue;
			// As InitEx makes it in modes 1 and 2 with the Russian UI (mode 1: no "My" link).
			var rss = Agent.Ui(() => new RssForm(Agent.Field<NotifyIcon>(form, "TrayIcon"), null));
			Agent.Ui(() => rss.StartTracking());
			Agent.WaitFor(() => rss.Visible, "news bubble", 30);
			Assert.StartsWith("New direction: ", Agent.Ui(() => Agent.Field<LinkLabel>(rss, "linkHeader").Text));
			Assert.Equal(Agent.Server.Engine.Started, Settings.Default.K9_LastRssNewsDate, TimeSpan.FromSeconds(1));
			Agent.Ui(() => rss.Close());
		}

		[Fact]
		public void RssItem_IsOfferedOnlyWhenNewerThanTheStoredDate()
		{
			Agent.Start();
			Settings.Default["K9_RssFeed"] = Agent.Server.RssAddress;
			var rss = Agent.Ui(() => new RssForm(new NotifyIcon(), null));
			string title;
			Settings.Default.K9_LastRssNewsDate = DateTime.MinValue;
			Assert.True(ReadLastRss(rss, out title));
			Assert.False(ReadLastRss(rss, out title));
			Settings.Default.K9_LastRssNewsDate = Settings.Default.K9_LastRssNewsDate.AddSeconds(-1);
			Assert.True(ReadLastRss(rss, out title));
			// An unreachable feed offers nothing.
			Settings.Default["K9_RssFeed"] = "http://127.0.0.1:" + Agent.FreePort() + "/rss/";
			Settings.Default.K9_LastRssNewsDate = DateTime.MinValue;
			Assert.False(ReadLastRss(rss, out title));
			Agent.Ui(() => rss.Dispose());
		}

		[Fact]
		public void WebPageLink_OpensTheServersPage_AboutShowsTheVersion()
		{
			var form = Agent.Start();
			string site = Agent.Server.SoapAddress.Replace("/Services/v1/soap.svc", "");
			string record = Jobs.Page(site + "/Translation/TranslateUrl.aspx");
			try
			{
				Agent.Ui(() => Agent.Call(form, "translateWebpageToolStripMenuItem_Click", form, EventArgs.Empty));
				Agent.WaitFor(() => System.IO.File.Exists(record), "opened page", 20);
			}
			finally
			{
				Jobs.RemovePage(site);
			}

			Agent.Ui(() => Agent.Call(form, "aboutToolStripMenuItem_Click", form, EventArgs.Empty));
			var about = Agent.Field<AboutForm>(form, "aboutform");
			Assert.True(Agent.Ui(() => about.Visible));
			Assert.Equal("Version " + typeof(TooltipForm).Assembly.GetName().Version, Agent.Ui(() => Agent.Field<Label>(about, "labelVersion").Text));
			Assert.False(Agent.Ui(() => Agent.Field<Label>(about, "labelSerial").Visible));
			Agent.Ui(() => about.Close());
			Assert.False(Agent.Ui(() => about.Visible));
		}
	}
}
