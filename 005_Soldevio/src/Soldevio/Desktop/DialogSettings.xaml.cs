/*
 * The page reads the saved settings and the current language into its controls when it is built.
 * The static ShowDialog hosts the page in a WindowDialog. Only when that dialog returns true are
 * the checkbox states and the chosen language copied back, the language switched if it differs,
 * and the changes collected. SaveUserData also works on its own, and the page's save button
 * reaches it through a file picker.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Microsoft.Win32;

namespace Soldevio.Desktop
{
	/// <summary>
	/// The settings dialog: the interface language, the start window and upsell switches, and
	/// saving the user's settings to a file.
	/// </summary>
	public partial class DialogSettings : Page
	{
		public DialogSettings()
		{
			InitializeComponent();
			// Localize sets the content of named controls, so it has to run after
			// InitializeComponent has created them.
			Localize();

			foreach (var language in GlobalApp.Localizations)
				cbLanguage.Items.Add(new ComboBoxItemEx(new System.Globalization.CultureInfo(language).NativeName, language));
			// IndexOf gives -1 when the current language is not in the list, which leaves the
			// combo box with no selection.
			cbLanguage.SelectedIndex = Array.IndexOf(GlobalApp.Localizations, Localizer.Language);
			cbShowStartWindow.IsChecked = Properties.Settings.Default.ShowStartWindow;
			cbUpsellEnabled.IsChecked = Properties.Settings.Default.UpsellEnabled;
		}

		private void Localize()
		{
			lblLanguage.Content = Localizer.Localize("interfaceLanguage");
			cbShowStartWindow.Content = Localizer.Localize("showStartWindow");
			cbUpsellEnabled.Content = Localizer.Localize("showUpsell");
			buttonSaveUserData.Content = Localizer.Localize("saveUserData");
		}

		public static void ShowDialog(Window owner)
		{
			var page = new DialogSettings();
			var dialog = new WindowDialog(owner, Localizer.Localize("settings"), page);
			if (dialog.ShowDialog() != true)
				return;

			// IsChecked is a nullable bool, and comparing it with true turns an unset (null) state
			// into false.
			Properties.Settings.Default.ShowStartWindow = page.cbShowStartWindow.IsChecked == true;
			Properties.Settings.Default.UpsellEnabled = page.cbUpsellEnabled.IsChecked == true;
			var item = page.cbLanguage.SelectedItem as ComboBoxItemEx;
			// With no selection the item is null, and the language setting is left as it was.
			if (item != null && (string)item.Value != Localizer.Language)
			{
				Properties.Settings.Default.Language = (string)item.Value;
				GlobalApp.ChangeLanguage((string)item.Value);
			}
			GlobalApp.CollectSettingsChanges(true);
		}

		/// <summary>
		/// Writes the user's settings (name and value of each) to an XML file.
		/// </summary>
		public static void SaveUserData(string path)
		{
			var settings = Properties.Settings.Default;
			// Sorting by name makes the file's order independent of the collection's order. The
			// invariant culture formats values the same on any locale, so a setting
			// ShowStartWindow that is true becomes a Setting element named ShowStartWindow with
			// the text True.
			var root = new XElement("UserData",
				settings.Properties.Cast<SettingsProperty>().OrderBy(p => p.Name).Select(p =>
					new XElement("Setting", new XAttribute("Name", p.Name), Convert.ToString(settings[p.Name], System.Globalization.CultureInfo.InvariantCulture))));
			root.Save(path);
		}

		private void buttonSaveUserData_Click(object sender, RoutedEventArgs e)
		{
			var dialog = new SaveFileDialog { Filter = "XML (*.xml)|*.xml", FileName = "SoldevioUserData.xml" };
			// A cancelled picker returns false, so nothing is written.
			if (dialog.ShowDialog(Window.GetWindow(this)) == true)
				SaveUserData(dialog.FileName);
		}
	}
}
