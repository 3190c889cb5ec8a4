using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Soldevio.Desktop
{
	/// <summary>
	/// Samples: the language bar's phrase is searched in the samples service; the corpora with
	/// their counts go to the links box, and choosing one shows that corpus's samples with the
	/// phrase highlighted.
	/// </summary>
	public partial class PageSamples : Page
	{
		private const int SamplesPerPage = 20;
		private string phrase = "";

		public PageSamples()
		{
			InitializeComponent();
			languageBar.Fill();
			linksBox.OtherText = Localizer.Localize("otherCorpora");
			GlobalApp.AddLocalizedObject(linksBox);
			// The links box reports the text shown: the total and the "other" entry mean no corpus.
			linksBox.SelectionChanged += async text =>
				await ShowSamples(text == Localizer.Localize("totalCount") || text == linksBox.OtherText ? "" : text);
		}

		/// <summary>Searches a phrase in a direction, as the dictionary page's popup asks.</summary>
		public void Search(int dirId, string text)
		{
			languageBar.Direction = dirId;
			languageBar.tbPhrase.Text = text;
			languageBar_ActionClick();
		}

		private async void languageBar_ActionClick()
		{
			phrase = languageBar.tbPhrase.Text.Trim();
			if (phrase.Length == 0)
				return;
			using (this.BlockUI())
				linksBox.FillItems(await SamplesProvider.GetSampleStats(languageBar.Direction, phrase));
			await ShowSamples("");
		}

		private async Task ShowSamples(string corpus)
		{
			FindSamplesResultEx result;
			using (this.BlockUI())
				result = await SamplesProvider.GetSamples(languageBar.Direction, phrase, 0, SamplesPerPage, corpus);

			spSamples.Children.Clear();
			foreach (var sample in result.Samples)
			{
				spSamples.Children.Add(Paragraph(sample.Source));
				spSamples.Children.Add(Paragraph(sample.Translation));
				spSamples.Children.Add(new Separator());
			}
		}

		private static TextBlock Paragraph(SampleContent content)
		{
			var block = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(5, 2, 5, 2) };
			for (int i = 0; i < content.CommonText.Count; i++)
			{
				block.Inlines.Add(new Run(content.CommonText[i]));
				if (i < content.HighlightedText.Count)
					block.Inlines.Add(new Bold(new Run(content.HighlightedText[i])));
			}
			return block;
		}
	}
}
