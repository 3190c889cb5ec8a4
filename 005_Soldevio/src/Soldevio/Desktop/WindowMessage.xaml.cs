using System;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Soldevio.Desktop
{
	/// <summary>
	/// The application's message box: any content, an icon, a sound and a row of buttons.
	/// </summary>
	public partial class WindowMessage : Window
	{
		private int selectedIndex = -1;
		private BorderlessWrapper borderlessWrapper;

		public WindowMessage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows the message and returns the index of the button pressed; -1 when the window is
		/// closed otherwise. Without buttons the message has one OK button.
		/// </summary>
		public static int Show(object content, string caption, Window owner, WindowMessageImage image, WindowMessageSound sound, string[] buttons)
		{
			var window = new WindowMessage();
			window.Title = caption;
			window.messageContent.Content = content is string ? new TextBlock { Text = (string)content, TextWrapping = TextWrapping.Wrap } : content;
			if (owner != null && owner.IsLoaded)
				window.Owner = owner;
			window.WindowStartupLocation = window.Owner == null ? WindowStartupLocation.CenterScreen : WindowStartupLocation.CenterOwner;
			window.borderlessWrapper = new BorderlessWrapper(window)
			{
				TitleAreas = new FrameworkElement[] { window.wpfTitle, window.wpfTitle.tbTitle },
				BorderLength = 1,
				CanResize = false,
				CanMaximize = false,
				AllowAnimation = false
			};

			if (image == WindowMessageImage.None)
				window.imageIcon.Visibility = Visibility.Collapsed;
			else
				window.imageIcon.Source = new BitmapImage(new Uri(string.Format("pack://application:,,,/Soldevio.Desktop;component/Images/message_{0}.png", image.ToString().ToLowerInvariant())));

			if (buttons == null || buttons.Length == 0)
				buttons = new[] { Localizer.Localize("ok") };
			for (int i = 0; i < buttons.Length; i++)
			{
				int index = i;
				var button = new Button { Content = buttons[i], MinWidth = 75, Margin = new Thickness(8, 0, 0, 0), IsDefault = i == 0, IsCancel = i == buttons.Length - 1 };
				button.Click += (s, e) => { window.selectedIndex = index; window.Close(); };
				window.buttonsPanel.Children.Add(button);
			}

			PlaySound(sound);
			window.ShowDialog();
			return window.selectedIndex;
		}

		private static void PlaySound(WindowMessageSound sound)
		{
			switch (sound)
			{
				case WindowMessageSound.Asterisk: SystemSounds.Asterisk.Play(); break;
				case WindowMessageSound.Beep: SystemSounds.Beep.Play(); break;
				case WindowMessageSound.Exclamation: SystemSounds.Exclamation.Play(); break;
				case WindowMessageSound.Hand: SystemSounds.Hand.Play(); break;
				case WindowMessageSound.Question: SystemSounds.Question.Play(); break;
			}
		}
	}
}
