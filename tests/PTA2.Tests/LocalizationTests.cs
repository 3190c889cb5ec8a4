using System;
using System.Windows.Forms;
using Xunit;

namespace Soldevio.PTA2.Tests
{
	public class LocalizationTests
	{
		[Fact]
		public void UiStrings_ComeFromTheLanguagesStringTable()
		{
			var form = Agent.Start();
			var exit = Agent.Field<ToolStripMenuItem>(form, "exitToolStripMenuItem");
			try
			{
				Agent.Ui(() => { Localizer.InitLocalizedResource("ru"); Agent.Call(form, "DoLocalize"); form.tqform.DoLocalize(); });
				Assert.Equal("Выход", Agent.Ui(() => exit.Text));
				Assert.Equal("Очередь перевода", Agent.Ui(() => form.tqform.Text));

				// A language without a table of its own gets the base (English) table.
				Agent.Ui(() => { Localizer.InitLocalizedResource("de"); Agent.Call(form, "DoLocalize"); });
				Assert.Equal("Exit", Agent.Ui(() => exit.Text));
			}
			finally
			{
				Agent.Ui(() => { Localizer.InitLocalizedResource("en"); Agent.Call(form, "DoLocalize"); });
			}
		}
	}
}
