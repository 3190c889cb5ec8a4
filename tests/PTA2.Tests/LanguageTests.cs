/*
 * Drives the shared running agent through its UI by reflection: it picks English and Russian from
 * the language lists, checks the direction saved in Settings, drops a text and waits for the
 * server's translation. It then reverses the direction twice, checking between the two reversals
 * that the topic list matches the connector's templates.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Soldevio.PTA2.Properties;
using Xunit;

namespace Soldevio.PTA2.Tests
{
	public class LanguageTests
	{
		static string Link(TooltipForm form, string name)
		{
			return Agent.Ui(() => Agent.Field<LinkLabel>(form, name).Text);
		}

		[Fact]
		public void ChosenLanguages_AreSavedReversedAndRetranslate()
		{
			var form = Agent.Start();
			var list = Agent.Field<ListForm>(form, "listform");

			// The source list (auto-detection is always on, so its entry is left out).
			Agent.WaitFor(() =>
			{
				// This call is part of the wait condition, so the link is clicked again on every
				// poll until the list shows an English entry.
				Agent.Call(form, "linkLanguageFrom_LinkClicked", null, null);
				return list.Visible && list.Controls.OfType<Label>().Any(x => x.Text == "English");
			}, "source list");
			Agent.ClickListItem(list, "English");
			Assert.Equal("English", Link(form, "linkLanguageFrom"));

			Agent.Ui(() => Agent.Call(form, "linkLanguageTo_LinkClicked", null, null));
			Agent.ClickListItem(list, "Russian");
			Assert.Equal("Russian", Link(form, "linkLanguageTo"));
			Assert.Equal(SlidExtensions.MakeDirId(Slid.EN, Slid.RU), Settings.Default.LastDirection);

			Agent.Drop(form, new DataObject(DataFormats.StringFormat, "we love the new book"));
			// Words the glossary leaves untranslated, such as "the", stay in the output.
			Agent.WaitFor(() => Agent.ViewText(form) == "мы любить the новый книга", "translation");

			// Reverse: the same text is translated again the other way.
			Agent.Ui(() => Agent.Call(form, "pictureButtonReverse_Click", null, null));
			Assert.Equal("Russian", Link(form, "linkLanguageFrom"));
			Assert.Equal("English", Link(form, "linkLanguageTo"));
			Assert.Equal(SlidExtensions.MakeDirId(Slid.RU, Slid.EN), Settings.Default.LastDirection);
			// Only a change is awaited; the Russian-to-English result itself is not checked.
			Agent.WaitFor(() => Agent.ViewText(form) != "мы любить the новый книга", "re-translation");

			// The topic list offers the direction's templates.
			Agent.Ui(() => Agent.Call(form, "linkTemplate_LinkClicked", null, null));
			// Labels and templates are both sorted, so only the set of names is compared.
			Assert.Equal(form.TranslationCore.GetTemplateList().OrderBy(x => x), Agent.Ui(() => list.Controls.OfType<Label>().Select(x => x.Text).OrderBy(x => x).ToList()));
			Agent.Ui(() => Agent.Call(form, "pictureButtonReverse_Click", null, null));
			// Reversing again returns to English-Russian, and the first translation comes back.
			Agent.WaitFor(() => Agent.ViewText(form) == "мы любить the новый книга", "translation back");
		}
	}
}
