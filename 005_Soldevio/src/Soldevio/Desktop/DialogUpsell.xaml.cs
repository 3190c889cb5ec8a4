/*
 * Fetches an upsell page from a remote service, or builds one from an embedded image, and shows it
 * in a modal dialog once enough days have passed. ShowDialogAsync runs ShowDialogImpl on a worker
 * task. After a one-minute wait, ShowDialogImpl checks settings and license dates, then gets HTML
 * and size from GetUpsellData, which tries the server first and the local image second. It then
 * builds the page on the UI thread. The page constructor records the show date, and the dialog
 * result decides whether upsells stay enabled.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;

using Font = System.Drawing.Font;
using Image = System.Drawing.Image;

namespace Soldevio.Desktop
{
	/// <summary>
	/// Interaction logic for UpsellDialog.xaml
	/// </summary>
	public partial class DialogUpsell : Page
	{
		/// <summary>
		/// Wraps the page's browser control with the context menu, script error popups and zoom
		/// turned off.
		/// </summary>
		private WebBrowserBehavior wbHandler;

		public DialogUpsell()
		{
			InitializeComponent();

			this.wbHandler = new WebBrowserBehavior(wbHtml)
			                 {
				                 IsWebBrowserContextMenuEnabled = false,
				                 IsScriptErrorsSuppressed = true,
				                 IsZoomEnabled = false
			                 };

			// Creating the page counts as showing it: this date resets the repeat period checked
			// in ShowDialogImpl and ends the first-time case.
			Properties.Settings.Default.UpsellDate = DateTime.Now;
			Properties.Settings.Default.Save();
		}

		public static void ShowDialogAsync()
		{
			// Any exception from the wait, the network or the dialog is swallowed, so a failed
			// upsell never reaches the caller.
			Task.Factory.StartNew(() =>
			                      {
				                      try
				                      {
					                      ShowDialogImpl();
				                      }
				                      catch{}
			                      });
		}

		/// <summary>
		/// Выбор языка для открытия страницы.
		/// Возвращает LCID по языку интерфейса.
		/// </summary>
		/// <returns></returns>
		static int GetUpsellLanguage()
		{
			switch ((Slid)Localizer.LanguageId)
			{
			case Slid.en:
				return 1033;
			case Slid.ru:
				return 1049;
			case Slid.de:
				return 1031;
			case Slid.fr:
				return 1036;
			case Slid.es:
				return 1034;
			// Any other interface language gets the same value as English.
			default:
				return 1033;
			}
		}

		/// <summary>
		/// Zero body margin and block images let content fill the dialog sized by GetUpsellData
		/// with no stray gaps.
		/// </summary>
		private static string WrapHtml(string htmlPart)
		{
			return
				@"<html><head><meta charset=""utf-8"" /><meta http-equiv=""X-UA-Compatible"" content=""IE=9"" /></head>" +
			@"<style type=""text/css"">" +
			@"body { margin: 0; }" +
			@"img { display: block; }" +
			@"</style><body>" +
			htmlPart +
			@"</body></html>";
		}

		/// <summary>
		/// Returns false only when both sources fail. Any exception in the server branch, such as a
		/// timeout, a missing upsell root (null node) or a non-numeric size attribute, falls
		/// through to the embedded image.
		/// </summary>
		private static bool GetUpsellData(out string html, out int width, out int height)
		{
			try
			{
				var langId = (Slid)Localizer.LanguageId;
				var lcid = langId.SlidToLCID();
				// The language id sent is from GetUpsellLanguage.
				var url = string.Format(LicManager.UpsellUrl + @"?pid={0}&lid={1}", LicManager.ProductId, GetUpsellLanguage());

				string xml = null;
				var request = WebRequest.Create(url);
				request.Method = "GET";
				request.Timeout = 10000;

				using (var response = request.GetResponse())
				using (var responseStream = response.GetResponseStream())
				using (var reader = new StreamReader(responseStream, Encoding.UTF8))
				{
					xml = reader.ReadToEnd();
				}

				var doc = new XmlDocument();
				// With no resolver, loading the response does not fetch external DTDs or entities.
				doc.XmlResolver = null;
				doc.LoadXml(xml);

				var node = doc.SelectSingleNode(@"/upsell");
				html = WrapHtml(node.InnerText.Trim());
				// For example, <upsell width="400" height="300"> gives a 400 by 300 page holding
				// the root's trimmed text as HTML.
				width = int.Parse(node.Attributes[@"width"].Value);
				height = int.Parse(node.Attributes[@"height"].Value);
				return true;
			}
			catch{}

			try
			{
				var imageData = Localizer.GetData(@"upsell", @"gif");
				using (var ms = new MemoryStream())
				{
					ms.Write(imageData, 0, imageData.Length);
				
					// The image is decoded only to learn its pixel size for the dialog.
					var image = Image.FromStream(ms);
					width = image.Width;
					height = image.Height;
				}

				// The GIF is inlined as a base64 data URI, so the browser needs no file or network
				// access to show it. It links to the upsell address.
				html = string.Format(@"<a href=""{0}""><img src=""{1}"" width=""{2}"" height=""{3}"" style=""border: 0;""/></a>", LicManager.UpsellUrl, @"data:image/gif;base64," + Convert.ToBase64String(imageData), width, height);
				html = WrapHtml(html);
				return true;
			}
			catch{}

			html = null;
			width = 0;
			height = 0;
			return false;
		}

		/// <summary>
		/// Ждём минуту и, если с изменения лицензионного статуса или с последнего показа
		/// прошло достаточно дней, показываем апсел-диалог
		/// </summary>
		private static void ShowDialogImpl()
		{
			Thread.Sleep(TimeSpan.FromMinutes(1));

			if (!Properties.Settings.Default.UpsellEnabled || LicManager.IsInternal)
				return;

			bool fNeedToShow = false;

			// A MinValue date means the page has never been constructed, because the constructor
			// stores Now.
			bool fFirstTime = Properties.Settings.Default.UpsellDate == DateTime.MinValue;
			int days = (DateTime.Now - LicManager.StatusChangeDate).Days;
			// First show: for example, with UpsellStart 7 and a status change 7 or more days ago,
			// it shows. Zero or negative UpsellStart turns this path off.
			if (fFirstTime && LicManager.UpsellStart > 0 && days >= LicManager.UpsellStart)
			{
				fNeedToShow = true;
			}

			int days2DialogShow = (DateTime.Now - Properties.Settings.Default.UpsellDate).Days;
			// Repeat shows need strictly more days than UpsellPeriod. For example, with a period
			// of 30, day 31 shows. A non-positive period turns repeats off.
			if (!fFirstTime && LicManager.UpsellPeriod > 0 && days2DialogShow > LicManager.UpsellPeriod)
			{
				fNeedToShow = true;
			}

			if (!fNeedToShow)
				return;

			int upsellWidth;
			int upsellHeight;
			string upsellHtml;
			if (!GetUpsellData(out upsellHtml, out upsellWidth, out upsellHeight))
				return;

			// WPF objects must be made on the UI thread. Invoke blocks this worker until the
			// dialog closes.
			System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
			{
				var page = new DialogUpsell { Width = upsellWidth, Height = upsellHeight };
				page.wbHtml.NavigateToString(upsellHtml);
				

				var windowDlg = new WindowDialog(GlobalApp.Window, Localizer.Localize("information"), page);
				windowDlg.buttonOK.Content = Localizer.Localize("close");
				windowDlg.buttonCancel.Visibility = System.Windows.Visibility.Collapsed;
				windowDlg.cbOption.Content = Localizer.Localize("doNotShowAnymore");
				windowDlg.cbOption.Visibility = System.Windows.Visibility.Visible;
				
				windowDlg.ShowDialog();

				// Only an explicit unchecked state keeps upsells on. A checked box disables them,
				// and so does an indeterminate (null) state.
				Properties.Settings.Default.UpsellEnabled = windowDlg.cbOption.IsChecked == false;
				Properties.Settings.Default.Save();
			}));
		}
	}
}
