using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Soldevio.PTA2.Tests
{
	public class LinksTests
	{
		[Fact]
		public void WebPageLink_OpensTheServersPage_AboutShowsTheVersion()
		{
			var form = Agent.Start();
			string site = Agent.Server.SoapAddress.Replace("/Services/v1/soap.svc", "");
			string record = LinkPages.Page(site + "/Translation/TranslateUrl.aspx");
			try
			{
				Agent.Ui(() => Agent.Call(form, "translateWebpageToolStripMenuItem_Click", form, EventArgs.Empty));
				Agent.WaitFor(() => System.IO.File.Exists(record), "opened page", 20);
			}
			finally
			{
				LinkPages.RemovePage(site);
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
