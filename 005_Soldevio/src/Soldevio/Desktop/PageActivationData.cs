/*
 * Lets the user choose automatic or manual activation and shows privacy notices with an inline
 * link. Localize stores the privacy URL before it builds the two notices, because each link is
 * created from that URL. Checking automatic mode shows its extra options and clears the IP storage
 * agreement, so the agreement must be ticked again each time.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Soldevio.Desktop
{
	public partial class PageActivationData: Page
	{
		private string privacyLinkUrl;

		public PageActivationData()
		{
			this.InitializeComponent();

			this.Localize();

			rbModeAuto.Checked += (b, d) =>
				{
					spModeAutoExtra.Visibility = System.Windows.Visibility.Visible;
					cbIpStorage.IsChecked = false;
				};

			rbModeAuto.Unchecked += (b, d) =>
				{
					spModeAutoExtra.Visibility = System.Windows.Visibility.Collapsed;
				};
		}

		public void Localize()
		{
			privacyLinkUrl = Localizer.Localize("activationPrivacyUrl");

			tbActivationMode.Text = Localizer.Localize("selectActivationMode");
			rbModeAuto.Content = Localizer.Localize("modeAuto");
			rbModeManual.Content = Localizer.Localize("modeManual");
			tbModesInfo.Text = Localizer.Localize("activationModesInfo");
			GetPrivacyTextBlock(ref tbIpStorageWarning, Localizer.Localize("activationIpStorageWarning"));
			GetPrivacyTextBlock(ref tbIpStorage, Localizer.Localize("activationIpStorageAgreement"));
		}

		private void GetPrivacyTextBlock(ref TextBlock tb, string strRaw)
		{
			string prefixStr;
			// Splits the localized text into the text shown and the part that becomes the link;
			// the link part must occur in the shown text for FindTextRange to locate it.
			var hlStr = strRaw.GetStringBetweenFormatBrackets(out prefixStr);
			tb.Text = prefixStr;
			var tr = tb.FindTextRange(hlStr);
			var hl = new Hyperlink(tr.Start, tr.End)
			{
				NavigateUri = new Uri(privacyLinkUrl),
			};
			// Clicking the link opens its address through a new process and marks the event
			// handled.
			hl.RequestNavigate += (s, e) =>
			{
				Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
				e.Handled = true;
			};
		}

		private void Page_Loaded(object sender, RoutedEventArgs e)
		{

		}
	}
}
