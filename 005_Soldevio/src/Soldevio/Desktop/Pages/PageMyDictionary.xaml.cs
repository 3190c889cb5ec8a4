/*
 * Rows are built on a background task by grouping the user's entries so that each source word is
 * one row, then filtered and paged by PageMyData. Every change goes through GlobalApp.MyData,
 * where a word is keyed by the Base64 of its source, and then raises OnUpdateMyDictionary. The
 * handler for that event refills the table, as do a direction change, a phrase edit and a
 * localization change.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Controls;
using Soldevio.Data;
using Soldevio.ED;

namespace Soldevio.Desktop
{
	/// <summary>
	/// My dictionary: the words of the user's dictionary of the language bar's direction, one row
	/// a word with its translations joined by ';', added and edited with DialogEditMyDictionary,
	/// deleted by their key.
	/// </summary>
	public partial class PageMyDictionary : Page, ILocalized
	{
		/// <summary>DialogEditMyDictionary's "detect automatically"; it is stored as Any.</summary>
		const PartOfSpeech DetectPartOfSpeech = (PartOfSpeech)1000;

		public PageMyDictionary()
		{
			InitializeComponent();
			languageBar.Fill();
			PageMyData.FillHeader(dataTable, Localizer.Localize("word"), Localizer.Localize("translation"), Localizer.Localize("partOfSpeech"));
			languageBar.DirectionChange += async () => await dataTable.FillData();
			languageBar.tbPhrase.TextChanged += async () => await dataTable.FillData();
			// BeginInvoke posts the refill to this page's dispatcher, whatever thread raised the
			// event.
			GlobalApp.UpdateMyDictionary += () => Dispatcher.BeginInvoke(new Action(async () => await dataTable.FillData()));
			GlobalApp.AddLocalizedObject(this);
		}

		public async void Localize()
		{
			await dataTable.FillData();
		}

		private Task<object[]> dataTable_UpdateData(int rowStartIndex, int rowsCount, Ref<int> totalRowsCount)
		{
			// The direction and phrase are read here on the UI thread, because the background task
			// below cannot touch WPF controls.
			int dirId = languageBar.Direction;
			string phrase = languageBar.tbPhrase.Text;
			return Task.Factory.StartNew(() =>
			{
				// Entries that share a source are folded into the first of them, whose Translation
				// is overwritten with all of the translations. For example, cat→gato and cat→gata
				// become one row "cat / gato;gata" that keeps the first entry's part of speech.
				var rows = GlobalApp.UserDM.GetDictionaryEntries(dirId, GlobalApp.MyData.GetOrCreateMyDictionary(dirId))
					.GroupBy(x => x.Source).Select(g => { var row = g.First(); row.Translation = string.Join(";", g.Select(x => x.Translation)); return row; }).ToArray();
				return PageMyData.Page(rows, x => x.Source, phrase, rowStartIndex, rowsCount, totalRowsCount);
			});
		}

		private Task dataTable_FillRow(object rowItem, int rowIndex)
		{
			var entry = (DictionaryEntryRow)rowItem;
			PageMyData.FillRow(dataTable, rowIndex,
				new[] { entry.Source, entry.Translation, ((PartOfSpeech)entry.Psp).GetString() },
				() => Edit(entry),
				() => Delete(entry));
			return Task.FromResult(0);
		}

		private void Edit(DictionaryEntryRow entry)
		{
			object data;
			// The dialog is given the joined translation string of the row.
			if (DialogEditMyDictionary.ShowDialog(this, TitleMode.Edit, entry.DirId, entry.Source, entry.Translation, (PartOfSpeech)entry.Psp, out data) != true)
				return;
			// An edit deletes every entry of the old source word first and then stores the
			// dialog's translations, so a renamed word leaves no stale entries behind.
			GlobalApp.MyData.DeleteMyDictEntries(entry.DirId, new[] { Key(entry.Source) });
			Store(entry.DirId, data);
		}

		private void Delete(DictionaryEntryRow entry)
		{
			// The key covers the source word, so this removes all of the translations the row
			// stands for.
			GlobalApp.MyData.DeleteMyDictEntries(entry.DirId, new[] { Key(entry.Source) });
			GlobalApp.OnUpdateMyDictionary();
		}

		/// <summary>An entry's key is its source word (UTF-8), given in Base64.</summary>
		private static string Key(string source)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(source));
		}

		private static void Store(int dirId, object data)
		{
			// The dialog's result is read dynamically. It must carry Source, Translations
			// (strings) and PartOfSpeech, and a missing member fails only at run time.
			dynamic entry = data;
			// One entry is set for each translation, all with the same source and part of speech.
			foreach (string translation in entry.Translations)
				GlobalApp.MyData.SetMyDictEntry(dirId, (string)entry.Source, translation, entry.PartOfSpeech == DetectPartOfSpeech ? PartOfSpeech.Any : (PartOfSpeech)entry.PartOfSpeech);
			// The event is raised once, after all translations are set, so the table refills once.
			GlobalApp.OnUpdateMyDictionary();
		}

		private void languageBar_ActionClick()
		{
			object data;
			int dirId = languageBar.Direction;
			// The language bar's phrase prefills the source word, and the part of speech starts as
			// "detect automatically".
			if (DialogEditMyDictionary.ShowDialog(this, TitleMode.ADD_MODE, dirId, languageBar.tbPhrase.Text, "", DetectPartOfSpeech, out data) == true)
				Store(dirId, data);
		}
	}
}
