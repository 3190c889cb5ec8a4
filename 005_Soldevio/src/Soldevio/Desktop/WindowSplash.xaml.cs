using System;
using System.Threading.Tasks;
using System.Windows;

namespace Soldevio.Desktop
{
	/// <summary>
	/// A "please wait" window shown over its owner while a piece of work runs in the background.
	/// </summary>
	public partial class WindowSplash : Window
	{
		public WindowSplash()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows the window, runs the work on a pool thread and closes the window when the work
		/// ends; an error of the work is shown to the user.
		/// </summary>
		public static void Show(string caption, string message, Window owner, Action work)
		{
			var window = new WindowSplash();
			window.tbCaption.Text = caption;
			window.tbMessage.Text = message;
			window.Owner = owner;
			window.Show();

			Task.Factory.StartNew(work).ContinueWith(t =>
			{
				window.Dispatcher.Invoke(() => window.Close());
				if (t.Exception != null)
					GlobalError.Show(t.Exception.InnerException);
			});
		}
	}
}
