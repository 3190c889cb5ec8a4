/*
 * Lets the user add or edit a word entry with transliteration, class and case-sensitivity options,
 * returned as WwtData. The constructor fills the yes/no lists and the class list from the user
 * data for dirId. It defaults to no transliteration, the first class and case-sensitive matching,
 * the same values GetDefaultWwtData gives. ShowDialog copies an existing entry into the controls,
 * runs the dialog and on OK reads the controls back into a new WwtData.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Soldevio.Data;

namespace Soldevio.Desktop
{
	public partial class DialogEditMyWWT: Page
	{
        public string oldWord { get; private set; }

		public DialogEditMyWWT(int dirId)
		{
			this.InitializeComponent();
			this.Localize();

			// Преинициализация
			cbTransliterate.Items.Add(new ComboBoxItemEx(Localizer.Localize("no"), "No"));
			cbTransliterate.Items.Add(new ComboBoxItemEx(Localizer.Localize("yes"), "Yes"));
			// Item order matters: index 0 means no and index 1 means yes, and ShowDialog maps
			// booleans to and from these indexes.
			cbTransliterate.SelectedIndex = 0;
			// cbClass gets one item per class from the user data; with no classes index 0 selects
			// nothing and the class read after OK is null.
			foreach (var item in GlobalApp.UserDM.GetWwtClasses(dirId).Select(x => new ComboBoxItemEx(x.Name, x.Id)))
			{
				cbClass.Items.Add(item);
			}
			cbClass.SelectedIndex = 0;
			cbMatchCase.Items.Add(new ComboBoxItemEx(Localizer.Localize("no"), "No"));
			cbMatchCase.Items.Add(new ComboBoxItemEx(Localizer.Localize("yes"), "Yes"));
			cbMatchCase.SelectedIndex = 1;
		}

		public void Localize()
		{
			this.lblWord.Content = Localizer.Localize("word");
			this.lblTransliterate.Content = Localizer.Localize("doTransliterate");
			this.lblClass.Content = Localizer.Localize("wordClass");
			this.lblMatchCase.Content = Localizer.Localize("doMatchCase");
		}

		public static WwtData GetDefaultWwtData(int dirId, string word)
		{
			return new WwtData
			{
				Word = word,
				Class = null,
				CaseSensitive = true,
				Transliterate = false,
				RegExp = false,
			};
		}

		public static bool? ShowDialog(DependencyObject owner, TitleMode titleMode, int dirId, WwtData oldWwt, out WwtData wwt)
		{
			wwt = null;

			var page = new DialogEditMyWWT(dirId);
			var caption = titleMode == TitleMode.ADD_MODE ? Localizer.Localize("addToMyWWT") : Localizer.Localize("editEntryMyWWT");
			if (oldWwt != null)
			{
				page.tbWord.Text = oldWwt.Word;
				page.cbTransliterate.SelectedIndex = oldWwt.Transliterate ? 1 : 0;
				if (oldWwt.Class != null)
				{
					foreach (ComboBoxItemEx item in page.cbClass.Items)
					{
						// The stored class is compared with each item's value as text. The loop
						// does not stop at a match, so the last equal item stays selected, and
						// with no match the first class stays selected.
						if (oldWwt.Class.Equals(item.Value.ToString()))
						{
							page.cbClass.SelectedItem = item;
						}
					}
				}
				page.cbMatchCase.SelectedIndex = oldWwt.CaseSensitive ? 1 : 0;
			}

			var window = new WindowDialog(owner, caption, page);
			// Focus and selection are set before ShowDialog, which blocks until the window closes.
			page.tbWord.Focus();
			page.tbWord.SelectAll();
            var res = window.ShowDialog();
            if (res == true)
			{
				wwt = new WwtData()
				{
					Word = page.tbWord.Text,
					CaseSensitive = page.cbMatchCase.SelectedIndex > 0,
					Class = page.cbClass.SelectedItem != null ? ((ComboBoxItemEx)page.cbClass.SelectedItem).StringValue : null,
					Transliterate = page.cbTransliterate.SelectedIndex > 0,
					RegExp = false,
				};
				// wwt is already built here, so an empty word yields false with a non-null wwt.
				return !String.IsNullOrEmpty(page.tbWord.Text);
			}

			return res;
		}
	}
}
