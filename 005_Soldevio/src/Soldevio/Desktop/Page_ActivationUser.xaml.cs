/*
 * Builds a data-entry form from the ActExInfo fields for the current language, with one labelled
 * row per field. The constructor first measures every field name so that all labels share one
 * width. It then creates a date picker, password box or text box for each field according to its
 * type. Each control is named "ActExInfo{i}", and the change handlers parse that index back to
 * write the input into actExInfo through SetValue. Edited reports whether any stored value has
 * non-whitespace content. Localize turns part of two localized texts into links to the privacy
 * URL.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Soldevio.Data;

namespace Soldevio.Desktop
{
	/// <summary>
	/// Логика взаимодействия для PageActivationUser.xaml
	/// </summary>
	public partial class PageActivationUser : Page
	{
		/// <summary>
		/// This is set in Localize before GetPrivacyTextBlock reads it, and every link built there
		/// uses it.
		/// </summary>
		private string privacyLinkUrl;

		public PageActivationUser() {
			this.InitializeComponent();
			this.Localize();
			this.actExInfo = new ActExInfo(Localizer.Language);

			this.spInfo.Children.Clear();
			int width = 0;

			//определяем ширину для лэйблов
			for (var i = 0; i < actExInfo.Count; i++)
			{
				string name;
				string type;
				string value;
				actExInfo.GetValue(i, out name, out type, out value);
				// Each name is measured in tbInfo's font. For example, names measuring 80 and 112
				// pixels give a width of 112, and 132 after the padding below.
				var ft1 = new System.Windows.Media.FormattedText(name, System.Globalization.CultureInfo.CurrentUICulture,
				System.Windows.FlowDirection.LeftToRight, new System.Windows.Media.Typeface(tbInfo.FontFamily,
				tbInfo.FontStyle, tbInfo.FontWeight, tbInfo.FontStretch),
				tbInfo.FontSize, System.Windows.Media.Brushes.Black);
				width = (int)Math.Max(width, (int)ft1.Width);
			}

			width += 20;
			Control act = null;

			for (var i = 0; i < actExInfo.Count; i++)
			{

				string name;
				string type;
				string value;
				actExInfo.GetValue(i, out name, out type, out value);

				StackPanel spItem = new StackPanel();
				spItem.Orientation = System.Windows.Controls.Orientation.Horizontal;
				spItem.Margin = new Thickness(0, 10, 0, 0);

				// создаем label
				TextBlock tb = new TextBlock();
				tb.Text = name;
				tb.MinWidth = width;

				spItem.Children.Add(tb);

				Control act2 = null;

				if (type == "date") {
					DatePickerEx dp = new DatePickerEx();
					dp.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(Dp_SelectedDateChanged);
					act2 = dp;
				} else if (type == "password") {
					PasswordBox pw = new PasswordBox();
					pw.PasswordChanged += new RoutedEventHandler(Pw_PasswordChanged);
					act2 = pw;
				} else {
					// The box is prefilled with the stored value. The handler is attached
					// afterwards, so prefilling does not call SetValue.
					TextBox tbox = new TextBox { Text = value };
					tbox.TextChanged += new TextChangedEventHandler(Tbox_TextChanged);
					act2 = tbox;
				}

				act2.Width = 250;
				// The handlers depend on this name. Renaming the control breaks the Int32.Parse
				// that recovers the index.
				act2.Name = String.Format("ActExInfo{0}", i);

				spItem.Children.Add(act2);

				// The first field's control is kept so it can receive focus after all rows are
				// built.
				if (act == null)
					act = act2;

				if (type == "date")
					(act2 as DatePickerEx).SelectedDate = null;

				this.spInfo.Children.Add(spItem);
			}

			if (act != null)
				act.Focus();

		}

		public ActExInfo actExInfo { get; set; }

		/// <summary>
		/// This checks the stored values, not the controls. A non-blank value that the text box was
		/// prefilled with also counts as edited.
		/// </summary>
		public bool Edited() {
			for (var i = 0; i < actExInfo.Count; i++) {
				string name;
				string type;
				string value;
				actExInfo.GetValue(i, out name, out type, out value);
				if (!String.IsNullOrWhiteSpace(value))
					return true;
			}
			return false;
		}

		private void Dp_SelectedDateChanged(object sender, SelectionChangedEventArgs e) {
			DatePickerEx dp = sender as DatePickerEx;
			// "ActExInfo3" yields 3. A chosen date is stored as a current-culture short-date
			// string, and a cleared date is stored as "".
			int i = Int32.Parse(dp.Name.Replace("ActExInfo", ""));
			if (dp.SelectedDate != null)
				actExInfo.SetValue(i, dp.SelectedDate.Value.ToShortDateString());
			else
				actExInfo.SetValue(i, "");
		}

		private void Pw_PasswordChanged(object sender, RoutedEventArgs e) {
			PasswordBox dp = sender as PasswordBox;
			int i = Int32.Parse(dp.Name.Replace("ActExInfo", ""));
			actExInfo.SetValue(i, dp.Password);
		}

		private void Tbox_TextChanged(object sender, TextChangedEventArgs e) {
			TextBox dp = sender as TextBox;
			int i = Int32.Parse(dp.Name.Replace("ActExInfo", ""));
			actExInfo.SetValue(i, dp.Text);
		}

		private void Localize() {
			string ln = System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;

			privacyLinkUrl = Localizer.Localize("activationPrivacyUrl");

			GetPrivacyTextBlock(ref tbInfo, Localizer.Localize("autoRegUserData"));
			GetPrivacyTextBlock(ref tbDataStorage, Localizer.Localize("activationDataStorageAgreement"));
		}

		void GetPrivacyTextBlock(ref TextBlock tb, string strRaw) {
			string str;
			// The returned piece is found inside the displayed text str and becomes the link's
			// range.
			string strDataStorage1 = strRaw.GetStringBetweenFormatBrackets(out str);

			tb.Text = str;

#pragma warning disable CS0612 // Type or member is obsolete
			TextRange tr = tb.FindTextRange(strDataStorage1);
#pragma warning restore CS0612 // Type or member is obsolete

			// Creating the Hyperlink over the range inserts it into the text block. new Uri needs
			// privacyLinkUrl to be an absolute URI, or it throws. On navigation, the URI is opened
			// by the shell and the event is marked handled.
			new Hyperlink(tr.Start, tr.End)
			{
				NavigateUri = new Uri(privacyLinkUrl)
			}.RequestNavigate += (object s, System.Windows.Navigation.RequestNavigateEventArgs e) =>
			{
				System.Diagnostics.Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
				e.Handled = true;
			};
		}
	}
}
