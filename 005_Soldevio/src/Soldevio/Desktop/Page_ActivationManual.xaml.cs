/*
 * Fills the manual-activation page with a help text and localized field labels. The text comes
 * from a template formatted with the activation phone, mail and URL, then split at the link
 * markers. Piece 1 becomes a mailto link and piece 3 a web link. The product ID and installation
 * code are filled in only when the page has loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Soldevio.Desktop
{
	/// <summary>
	/// Логика взаимодействия для PageActivationManual.xaml
	/// </summary>
	public partial class PageActivationManual : Page
	{
		public PageActivationManual() {
			this.InitializeComponent();
			this.Localize();
		}

		private void Localize() {
			string tel = GlobalApp.GetActivationTelephone();
			string mailto = GlobalApp.GetActivationMail();
			string url = GlobalApp.GetActivationUrl();

			// Placeholders {0}, {1} and {2} receive tel, mailto and url in that order.
			var str = string.Format(Localizer.Localize("activationManualInfo"), tel, mailto, url);
			var strings = str.Split(new string[] { "#link_start", "#link_end" }, StringSplitOptions.RemoveEmptyEntries);

			this.tbInfo.Inlines.Clear();
			// For "Call {0} or #link_start{1}#link_end, or #link_start{2}#link_end." the pieces
			// are text, mail, text, url and text, at indexes 0 to 4. Only indexes 1 and 3 become
			// links.
			for (int i = 0; i < strings.Length; i++) {
				string s = strings[i];
				if (i == 1) {
					Hyperlink hl = new Hyperlink(new Run(s));
					// "mailto:" is prefixed so the shell opens a mail client addressed to the
					// captured mail value.
					hl.Click += (object s1, RoutedEventArgs e) => { System.Diagnostics.Process.Start("mailto:" + mailto); };
					this.tbInfo.Inlines.Add(hl);
				} else if (i == 3) {
					Hyperlink hl = new Hyperlink(new Run(s));
					hl.Click += (object s1, RoutedEventArgs e) => { System.Diagnostics.Process.Start(url); };
					this.tbInfo.Inlines.Add(hl);
				} else {
					this.tbInfo.Inlines.Add(s);
				}
			}


			this.tbProductId.Text = Localizer.Localize("productId");
			this.tbInstallationCode.Text = Localizer.Localize("installationCode");
			this.tbLicenseNumber.Text = Localizer.Localize("licenseNumber");
			this.tbEnterCode.Text = Localizer.Localize("enterActivationCode");
			this.tbCode.Text = Localizer.Localize("activationCode");
		}

		/// <summary>
		/// These text boxes are filled from LicManager when the page loads, not in the constructor.
		/// </summary>
		private void Page_Loaded(object sender, RoutedEventArgs e) {
			this.tboxProductId.Text = LicManager.ProductId.ToString();
			this.tboxInstallationCode.Text = LicManager.InstallCode.ToString();
		}
	}
}
