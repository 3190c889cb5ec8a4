using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Input;

namespace Soldevio.Desktop
{
	/// <summary>
	/// Dictionary lookup: the language bar's phrase is looked up in the dictionary engine and the
	/// entry is shown as EdInfo's HTML; each lookup goes to the history, from which it can be
	/// looked up again.
	/// </summary>
	public partial class PageED : Page
	{
		private readonly WebBrowserBehavior wbHandler;
		private readonly List<EdHistoryItem> history = new List<EdHistoryItem>();

		public PageED()
		{
			InitializeComponent();
			languageBar.Fill();
			wbHandler = new WebBrowserBehavior(wbHtml) { IsWebBrowserContextMenuEnabled = false, IsScriptErrorsSuppressed = true };
			// The entry's popup looks a translation up back in the reverse direction, searches its
			// samples there or speaks it in the target language.
			wbHtml.ObjectForScripting = new SoldevioBrowserObject
			{
				EdSearchAction = text => Dispatcher.Invoke(async () => await Lookup(new EdHistoryItem(languageBar.ReversedDirection, text))),
				SamplesSearchAction = text => Dispatcher.Invoke(() => ((PageSamples)GlobalApp.Window.Navigate("Pages/PageSamples.xaml")).Search(languageBar.ReversedDirection, text)),
				SpeakTargetAction = text => TextToSpeech.SpeakAsync(languageBar.Direction.GetTargetSlid().SlidToRFCPrefix(), text).WithHandleException(this),
			};
		}

		/// <summary>
		/// The entry HTML of a phrase in a direction; the "not found" text when the engine has
		/// no entry.
		/// </summary>
		internal static string LookupHtml(int dirId, string phrase)
		{
			var xml = GlobalApp.TranslatorED.GetEdInfoByWFL(dirId, phrase, 0, true);
			var info = new EdInfo(GlobalApp.SystemDMED, dirId, xml, phrase, true, true);
			var body = info.BodyHtml;
			if (string.IsNullOrEmpty(body))
				body = System.Net.WebUtility.HtmlEncode(string.Format(Localizer.Localize("edNotFound"), phrase));
			return EdInfo.WrapHtmlBody(body, true);
		}

		private async void languageBar_ActionClick()
		{
			var phrase = languageBar.tbPhrase.Text.Trim();
			if (phrase.Length == 0)
				return;
			await Lookup(new EdHistoryItem(languageBar.Direction, phrase));
		}

		private async Task Lookup(EdHistoryItem item)
		{
			using (this.BlockUI())
			{
				var html = await Task.Factory.StartNew(() => LookupHtml(item.DirId, item.Text));
				wbHtml.NavigateToString(html);
			}
			history.RemoveAll(x => x.EqualsTo(item));
			history.Insert(0, item);
			lbHistory.ItemsSource = null;
			lbHistory.ItemsSource = history.Select(x => x.Text).ToArray();
		}

		private async void lbHistory_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			if (lbHistory.SelectedIndex >= 0)
				await Lookup(history[lbHistory.SelectedIndex]);
		}
	}
}
