/*
 * Opens the agent's About box through its menu handler on the UI thread. Checks that it shows the
 * assembly version, hides the serial label and closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Soldevio.PTA2.Tests
{
	public class AboutTests
	{
		[Fact]
		public void About_ShowsTheVersion()
		{
			var form = Agent.Start();
			Agent.Ui(() => Agent.Call(form, "aboutToolStripMenuItem_Click", form, EventArgs.Empty));
			// The handler leaves the form in the aboutform field, which is read here by
			// reflection.
			var about = Agent.Field<AboutForm>(form, "aboutform");
			Assert.True(Agent.Ui(() => about.Visible));
			Assert.Equal("Version " + typeof(TooltipForm).Assembly.GetName().Version, Agent.Ui(() => Agent.Field<Label>(about, "labelVersion").Text));
			Assert.False(Agent.Ui(() => Agent.Field<Label>(about, "labelSerial").Visible));
			Agent.Ui(() => about.Close());
			Assert.False(Agent.Ui(() => about.Visible));
		}
	}
}
