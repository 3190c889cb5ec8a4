/*
 * A side bar of page buttons for a host window. The host sets the Navigate callback, and a click
 * maps the pressed button to a relative XAML page path and passes that path to the callback. The
 * host then calls SelectGroupButton, which shows only the group that holds the chosen button and
 * marks that button as selected. License flags decide at construction which buttons are shown, and
 * Localize rebuilds each button's caption from localized text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Soldevio.Desktop
{
	/// <summary>
	/// Interaction logic for NavigationBar.xaml
	/// </summary>
	public partial class NavigationBar : Border, ILocalized
	{
		/// <summary>
		/// Must be set by the owner before any click, because invoking an unset delegate throws.
		/// The page it returns is not used here.
		/// </summary>
		public Func<string, Page> Navigate;

		public NavigationBar()
		{
			InitializeComponent();

			// In the designer, registration and the license checks are skipped.
			if (GlobalApp.InDesignMode)
				return;

			GlobalApp.AddLocalizedObject(this);

			if (!LicManager.Documents) {
				buttonTranslateFile.Visibility = Visibility.Collapsed;
			}

			if (LicManager.IsInternal) {
				buttonProfilesInfo.Visibility = Visibility.Visible;
			}
		}

		private void NavigationButton_Click(object sender, RoutedEventArgs e)
		{
			Button button = (Button)e.Source;
			if (button.Name == buttonTranslateText.Name)
			{
				Navigate("Pages/PageTranslateText.xaml");
			}
			else if (button.Name == buttonTranslateFile.Name)
			{
				Navigate("Pages/PageTranslateFile.xaml");
			}
			else if (button.Name == buttonED.Name)
			{
				Navigate("Pages/PageED.xaml");
			}
			else if (button.Name == buttonSamples.Name)
			{
				Navigate("Pages/PageSamples.xaml");
			}
			else if (button.Name == buttonMyDictionary.Name)
			{
				Navigate("Pages/PageMyDictionary.xaml");
			}
			else if (button.Name == buttonMyWWT.Name)
			{
				Navigate("Pages/PageMyWWT.xaml");
			}
			else if (button.Name == buttonMyTM.Name)
			{
				Navigate("Pages/PageMyTM.xaml");
			}
			else if (button.Name == buttonProfilesInfo.Name)
			{
				Navigate("Pages/PageProfilesInfo.xaml");
			}
		}

		public void SelectGroupButton(Button button)
		{
			IEnumerable<Button> buttons;
			groupTranslation.Visibility = Visibility.Collapsed;
			groupMyData.Visibility = Visibility.Collapsed;
			if (button.Parent == groupTranslation)
			{
				buttons = groupTranslation.FindVisualChildren().OfType<Button>().ToArray();

				groupTranslation.Visibility = Visibility.Visible;
			}
			else if (button.Parent == groupMyData)
			{
				buttons = groupMyData.FindVisualChildren().OfType<Button>().ToArray();

				groupMyData.Visibility = Visibility.Visible;
			}
			else
			{
				// By this point both groups are already collapsed, so a button outside them leaves
				// the bar with no group visible.
				throw new ArgumentException("Parent");
			}

			foreach (var b in buttons) {
				// Detaching first keeps handlers from piling up over repeated calls. The selected
				// button gets no handler back, so clicking the page already shown does nothing.
				b.Click -= NavigationButton_Click;

				if (b == button) {
					b.Style = (Style)(Resources["NavigationButtonSelected"]);
				} else {
					b.Style = (Style)(Resources["NavigationButtonDefault"]);
					b.Click += NavigationButton_Click;
				}
			}
		}

		private void LocalizeButton(Button button, string text, bool splitToLines)
		{
			var tb = new TextBlock();
			string[] parts = splitToLines
				? Localizer.Localize(text).SplitForTwoLines()
				: new string[] { Localizer.Localize(text) };

			// A line break goes only between parts, so a single part stays plain text.
			foreach (var part in parts) {
				if (tb.Inlines.Count > 0)
					tb.Inlines.Add(new LineBreak());
				tb.Inlines.Add(part);
			}
			button.Content = tb;
		}

		public void Localize()
		{
			LocalizeButton(buttonTranslateText, "navTranslateText", false);
			LocalizeButton(buttonTranslateFile, "navTranslateFile", false);

			LocalizeButton(buttonED, "navED", false);
			LocalizeButton(buttonSamples, "navSamples", false);

			LocalizeButton(buttonMyDictionary, "navMyDictionary", false);
			LocalizeButton(buttonMyWWT, "navMyWWT", false);
			LocalizeButton(buttonMyTM, "navMyTM", false);
		}

		private void logo_MouseDown(object sender, MouseButtonEventArgs e)
		{
		}
	}
}
