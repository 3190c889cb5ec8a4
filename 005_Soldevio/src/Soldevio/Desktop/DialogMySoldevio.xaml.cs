using System;
using System.Windows;
using System.Windows.Controls;

namespace Soldevio.Desktop
{
	/// <summary>
	/// The MySoldevio portal: the page address is asked of the portal service for this product and
	/// licence, and shown in a browser.
	/// </summary>
	public partial class DialogMySoldevio : Page
	{
		private readonly WebBrowserBehavior wbHandler;

		public DialogMySoldevio(string url)
		{
			InitializeComponent();
			wbHandler = new WebBrowserBehavior(wbHtml) { IsScriptErrorsSuppressed = true };
			wbHtml.Navigate(url);
		}

		public static void ShowDialog()
		{
			string url = MySoldevio.GetUrl();

			var dialog = new WindowDialog(GlobalApp.Window, Localizer.Localize("mySoldevio"), new DialogMySoldevio(url));
			dialog.buttonCancel.Visibility = Visibility.Collapsed;
			dialog.ShowDialog();
		}
	}
}
