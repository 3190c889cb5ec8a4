/*
 * Custom window title bar that binds itself to its host window on load. It mirrors the window
 * title and shows minimize, maximize or restore, and close buttons. Their visibility follows the
 * Can flags and the window's maximized state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Controls = System.Windows.Controls;

namespace Soldevio.Desktop
{
	/// <summary>
	/// Interaction logic for TitleBar.xaml
	/// </summary>
	public partial class TitleBar : Grid
	{
		#region Properties
		private Window parentWindow;
		/// <summary>
		/// Captured on each load as the normal background, restored when the bar is re-enabled.
		/// </summary>
		private Brush BackgroundEnabled { get; set; }
		private bool isMaximized;

		/// <summary>
		/// Optional. Without it, enabling or disabling leaves the background unchanged.
		/// </summary>
		public Brush BackgroundDisabled { get; set; }

		/// <summary>
		/// Read only in UpdateButtons, so changes take effect at the next load or window state
		/// change.
		/// </summary>
		public bool CanMinimize { get; set; } = true;
		public bool CanMaximize { get; set; } = true;
		public bool CanClose { get; set; } = true;
		#endregion Properties

		public TitleBar()
		{
			InitializeComponent();
		}

		#region WindowSetup
		private void Grid_Loaded(object sender, RoutedEventArgs e)
		{
			// The null check subscribes to StateChanged just once across repeated loads. Design
			// mode has no host window to bind.
			if (parentWindow == null && !GlobalApp.InDesignMode)
			{
				parentWindow = Window.GetWindow(this);
				parentWindow.StateChanged += ParentWindow_StateChanged;
				// Called directly to sync the buttons with the current state. The handler ignores
				// its arguments.
				ParentWindow_StateChanged(null, null);
				this.tbTitle.Text = this.parentWindow.Title;
			}
			UpdateButtons();
			BackgroundEnabled = this.Background;
		}

		private void Grid_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (BackgroundEnabled == null || BackgroundDisabled == null)
				return;
			Background = IsEnabled ? BackgroundEnabled : BackgroundDisabled;
		}

		private void UpdateButtons()
		{
			buttonMinimize.Visibility = CanMinimize ? Visibility.Visible : Visibility.Collapsed;
			// Restore and maximize are never both visible: restore only while maximized, maximize
			// only while not.
			buttonRestore.Visibility = CanMaximize && isMaximized ? Visibility.Visible : Visibility.Collapsed;
			buttonMaximize.Visibility = CanMaximize && !isMaximized ? Visibility.Visible : Visibility.Collapsed;
			buttonClose.Visibility = CanClose ? Visibility.Visible : Visibility.Collapsed;
		}

		private void ParentWindow_StateChanged(object sender, EventArgs e)
		{
			isMaximized = parentWindow.WindowState == WindowState.Maximized;
			UpdateButtons();
		}

        /// <summary>
        /// The button handlers assume Grid_Loaded has set parentWindow.
        /// </summary>
        private void buttonMinimize_Click(object sender, RoutedEventArgs e)
        {
			parentWindow.WindowState = WindowState.Minimized;
        }
		private void buttonRestore_Click(object sender, RoutedEventArgs e)
		{
			parentWindow.WindowState = WindowState.Normal;
		}
		private void buttonMaximize_Click(object sender, RoutedEventArgs e)
		{
			parentWindow.WindowState = WindowState.Maximized;
		}
		private void buttonClose_Click(object sender, RoutedEventArgs e)
		{
			parentWindow.Close();
		}
		#endregion WindowSetup
	}
}
