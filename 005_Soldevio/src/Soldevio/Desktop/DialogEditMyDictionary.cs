/*
 * Builds a page for adding or editing a personal dictionary entry made of a word, its translations
 * and a part of speech. The constructor prefills the text boxes and fills the part-of-speech list
 * with a 'detect automatically' entry followed by four fixed parts of speech, selecting the one
 * passed in. The static ShowDialog hosts the page in a WindowDialog. On OK it packs the word, the
 * ';'-separated translations and the chosen part of speech into an anonymous object returned
 * through data.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Soldevio.Data;
using Soldevio.ED;

namespace Soldevio.Desktop
{
	public partial class DialogEditMyDictionary: Page
	{
		/// <summary>
		/// A value outside the listed parts of speech. It is cast to PartOfSpeech to tag the
		/// 'detect automatically' item, and a caller passes it to leave the choice to the user.
		/// </summary>
		private const int CSpDetectAutomatically = 1000;

		public DialogEditMyDictionary(int dirId, string source, string translation, PartOfSpeech psp)
		{
			this.InitializeComponent();
			this.Localize();

			// Преинициализация

			if (!String.IsNullOrWhiteSpace(source))
			{
				tbWord.Text = source;
				tbWord.SelectAll();
			}
			tbWord.Focus();
			if (!String.IsNullOrWhiteSpace(translation))
			{
				tbTranslation.Text = translation;
			}

			this.cbPartOfSpeech.Items.Add(new ComboBoxItemEx(Localizer.Localize("detectAutomatically"), (PartOfSpeech)CSpDetectAutomatically));
			this.cbPartOfSpeech.Items.Add(new ComboBoxItemEx(EDLocalization.GetString(Data.PartOfSpeech.psVerb), Data.PartOfSpeech.psVerb));
			this.cbPartOfSpeech.Items.Add(new ComboBoxItemEx(EDLocalization.GetString(Data.PartOfSpeech.psAdjective), Data.PartOfSpeech.psAdjective));
			this.cbPartOfSpeech.Items.Add(new ComboBoxItemEx(EDLocalization.GetString(Data.PartOfSpeech.psAdverb), Data.PartOfSpeech.psAdverb));
			this.cbPartOfSpeech.Items.Add(new ComboBoxItemEx(EDLocalization.GetString(Data.PartOfSpeech.psPropname), Data.PartOfSpeech.psPropname));
			// Maps the given part of speech to its item position; anything not listed, including
			// the detect value, selects item 0.
			switch (psp)
			{
				case Data.PartOfSpeech.psVerb:
					this.cbPartOfSpeech.SelectedIndex = 1;
					break;
				case Data.PartOfSpeech.psAdjective:
					this.cbPartOfSpeech.SelectedIndex = 2;
					break;
				case Data.PartOfSpeech.psAdverb:
					this.cbPartOfSpeech.SelectedIndex = 3;
					break;
				case Data.PartOfSpeech.psPropname:
					this.cbPartOfSpeech.SelectedIndex = 4;
					break;
				default:
					this.cbPartOfSpeech.SelectedIndex = 0;
					break;
			}
			// The list can be edited only when the detect value is passed; a fixed part of speech
			// such as psVerb selects item 1 and stays locked.
			this.cbPartOfSpeech.IsEnabled = (int)psp == CSpDetectAutomatically;
		}

		public void Localize()
		{
			this.hintEditMyDictionary.Text = Localizer.Localize("hintEditMyDictionary");
			this.lblWord.Content = Localizer.Localize("word");
			this.lblTranslation.Content = Localizer.Localize("translation");
			this.lblPartOfSpeech.Content = Localizer.Localize("partOfSpeech");
		}

		public static bool? ShowDialog(DependencyObject owner, TitleMode titleMode, int dirId, string source, string translation, PartOfSpeech psp, out object data)
		{
			data = null;

			var page = new DialogEditMyDictionary(dirId, source, translation, psp);
			var caption = titleMode == TitleMode.ADD_MODE ? Localizer.Localize("addToMyDictionary") : Localizer.Localize("editEntryMyDictionary");

			var window = new WindowDialog(owner, caption, page);
			var dialogResult = window.ShowDialog();
			if (dialogResult == true)
			{
				var item = (ComboBoxItemEx)page.cbPartOfSpeech.SelectedItem;
				// Translations are split on ';' with empty parts dropped, so 'cat;;kitten' gives
				// two entries and ';' alone gives none.
				var tuple = new { Source = page.tbWord.Text, Translations = page.tbTranslation.Text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries), PartOfSpeech = (PartOfSpeech)item.Value };
				// An empty word or no translation turns an OK into false and leaves data null.
				if (String.IsNullOrEmpty(tuple.Source) || tuple.Translations.Length == 0)
				{
					return false;
				}
				data = tuple;
			}

			return dialogResult;
		}
	}
}
