/*
 * Shows a page for adding or editing a translation-memory pair of original and translation text.
 * ShowDialog trims both prefilled strings and ends each with a period unless it already ends in
 * '.', '!', ':' or '?'. On OK it returns the edited texts as a RecordData without formatting.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Soldevio.Data;

namespace Soldevio.Desktop
{
	public partial class DialogEditMyTM: Page
	{
		public DialogEditMyTM(int dirId)
		{
			this.InitializeComponent();
			this.Localize();
		}

		public void Localize()
		{
			this.hintEditMyTm.Text = Localizer.Localize("hintEditMyTm");
			this.lblOriginal.Content = Localizer.Localize("original");
			this.lblTranslation.Content = Localizer.Localize("translation");
		}

		public static bool? ShowDialog(DependencyObject owner, TitleMode titleMode, int dirId, string source, string translation, out RecordData data)
		{
			data = null;

			var page = new DialogEditMyTM(dirId);
			var termSeparators = new[] { '.', '!', ':', '?' };
			if (!String.IsNullOrWhiteSpace(source))
			{
				source = source.Trim();
				// Example: ' Hello world ' is trimmed to 'Hello world' and becomes 'Hello world.',
				// while 'Done!' is kept as it is.
				if (!termSeparators.Contains(source.Last()))
				{
					source += ".";
				}
				page.tbOriginal.Text = source;
				page.tbOriginal.SelectAll();
			}
			page.tbOriginal.Focus();
			if (!String.IsNullOrWhiteSpace(translation))
			{
				translation = translation.Trim();
				if (!termSeparators.Contains(translation.Last()))
				{
					translation += ".";
				}
				page.tbTranslation.Text = translation;
			}

			var caption = titleMode == TitleMode.ADD_MODE ? Localizer.Localize("addToMyTM") : Localizer.Localize("editEntryMyTM");

			var window = new WindowDialog(owner, caption, page);
			var dialogResult = window.ShowDialog();
			if (dialogResult == true)
			{
				data = new RecordData
				{
					Original = page.tbOriginal.Text,
					Translation = page.tbTranslation.Text,
					OriginalFormat = null,
					TranslationFormat = null,
				};
				// data is already assigned at this point, so when either text is empty the caller
				// gets false together with the record.
				if (String.IsNullOrEmpty(data.Original) || String.IsNullOrEmpty(data.Translation))
				{
					return false;
				}
			}

			return dialogResult;
		}
	}
}
