/*
 * Fills the activation-info page by setting localized labels and then building two text blocks
 * from localized templates. Each template is split at its "#link_start" and "#link_end" markers
 * into plain runs and one clickable link. The first block links to the lease or trial URL,
 * depending on the main window's state. The second block starts the EasyPay executable under the
 * root folder. Each block collapses when its target URL is empty.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Soldevio.Desktop
{
	/// <summary>
	/// Логика взаимодействия для PageActivationInfo.xaml
	/// </summary>
	public partial class PageActivationInfo : Page
	{
		public PageActivationInfo() {
			this.InitializeComponent();
			this.tboxLicNumber.Focus();
			this.Localize();
		}

		private void Localize() {
			this.tbInfo.Text = Localizer.Localize("activationInfo");
			this.tbLicNumber.Text = Localizer.Localize("enterLicenseNumber");

			this.ProcessLicInfo();
			this.ProcessLicInfoEasyPay();
		}

		private void ProcessLicInfo() {
			this.tbLicInfo.Inlines.Clear();
			// The main window's lease state decides which URL is shown. If that URL is empty, the
			// whole block is hidden.
			string url = GlobalApp.Window.StateLease ? LicManager.LeaseUrl : LicManager.TryUrl;
			if (string.IsNullOrEmpty(url)) {
				this.tbLicInfo.Visibility = Visibility.Collapsed;
				return;
			} else {
				this.tbLicInfo.Visibility = Visibility.Visible;
			}

			var str = string.Format(Localizer.Localize("activationLicInfo"), url);
			// RemoveEmptyEntries drops empty pieces. So "Visit #link_start site#link_end now"
			// splits into "Visit ", " site", " now", and index 1 becomes the link. If a template
			// starts with the marker, the empty leading piece is dropped, and the text after the
			// link lands at index 1.
			var strings = str.Split(new string[] { "#link_start", "#link_end" }, StringSplitOptions.RemoveEmptyEntries);

			for (int i = 0; i < strings.Length; i++) {
				string s = strings[i];
				if (i == 1) {
					Hyperlink hl = new Hyperlink(new Run(s));
					// The handler captures this call's url, so each click opens the address chosen
					// when the block was built.
					hl.Click += (object s1, RoutedEventArgs e) => { Process.Start(url); };
					this.tbLicInfo.Inlines.Add(hl);
				} else {
					this.tbLicInfo.Inlines.Add(s);
				}
			}
		}

		private void ProcessLicInfoEasyPay() {
			this.tbLicInfoEasyPay.Inlines.Clear();
			if (string.IsNullOrEmpty(LicManager.EasyPayUrl)) {
				this.tbLicInfoEasyPay.Visibility = Visibility.Collapsed;
				return;
			} else {
				this.tbLicInfoEasyPay.Visibility = Visibility.Visible;
			}

			// The executable path is built relative to the root folder and is only started when
			// the link is clicked.
			string exeName = Path.Combine(Resolver.SoldevioRootFolder, "Clients\\EasyPay\\SoldevioEasyPay.exe");
			var str = Localizer.Localize("activationLicInfoEasyPay");
			var strings = str.Split(new string[] { "#link_start", "#link_end" }, StringSplitOptions.RemoveEmptyEntries);

			for (int i = 0; i < strings.Length; i++) {
				string s = strings[i];
				if (i == 1) {
					Hyperlink hl = new Hyperlink(new Run(s));
					hl.Click += (object s1, RoutedEventArgs e) => { Process.Start(exeName); };
					this.tbLicInfoEasyPay.Inlines.Add(hl);
				} else {
					this.tbLicInfoEasyPay.Inlines.Add(s);
				}
			}
		}
	}
}
