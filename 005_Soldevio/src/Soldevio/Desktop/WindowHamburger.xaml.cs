using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Animation;

namespace Soldevio.Desktop
{
	/// <summary>
	/// The side menu opened from the hamburger button: a window over the left edge of the
	/// application window holding the full HamburgerMenu with captions.
	/// </summary>
	public partial class WindowHamburger : Window
	{
		private readonly WindowApp windowApp;
		private readonly int offsetLeft;
		private readonly int offsetTop;

		public WindowHamburger(WindowApp windowApp, int offsetLeft, int offsetTop)
		{
			InitializeComponent();
			this.windowApp = windowApp;
			this.offsetLeft = offsetLeft;
			this.offsetTop = offsetTop;
			Owner = windowApp;
		}

		/// <summary>
		/// Shows the menu over the application window, sliding it in from the left.
		/// </summary>
		public Task ShowMenu()
		{
			Left = windowApp.Left + offsetLeft;
			Top = windowApp.Top + offsetTop;
			Height = windowApp.ActualHeight - offsetTop;
			Show();
			Activate();
			return Animate(-Width, 0);
		}

		/// <summary>
		/// Slides the menu out and hides it.
		/// </summary>
		public async Task HideMenu()
		{
			if (!IsVisible)
				return;
			await Animate(0, -Width);
			Hide();
		}

		private Task Animate(double from, double to)
		{
			var done = new TaskCompletionSource<bool>();
			var transform = new System.Windows.Media.TranslateTransform(from, 0);
			burgerMenu.RenderTransform = transform;
			var animation = new DoubleAnimation(from, to, TimeSpan.FromMilliseconds(150));
			animation.Completed += (s, e) => done.TrySetResult(true);
			transform.BeginAnimation(System.Windows.Media.TranslateTransform.XProperty, animation);
			return done.Task;
		}

		private async void burgerMenu_HamburgerClick()
		{
			await HideMenu();
		}

		private async void Window_Deactivated(object sender, EventArgs e)
		{
			await HideMenu();
		}
	}
}
