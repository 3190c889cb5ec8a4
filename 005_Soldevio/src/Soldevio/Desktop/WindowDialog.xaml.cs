/*
 * Shows a WPF Page as a modal dialog in a borderless, fixed-size window with a title bar and
 * OK/Cancel buttons. The constructor sizes the window from the page's explicit width and height
 * when both are set, otherwise it sizes to content, and centres it on the owner or the screen. OK
 * can first await an optional check and closes with a true result only if that check passes.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace Soldevio.Desktop
{
    /// <summary>
    /// Interaction logic for WindowDialog.xaml
    /// </summary>
    public partial class WindowDialog : Window
    {
        /// <summary>
        /// Returning false keeps the dialog open. With several subscribers, only the last handler's
        /// result is used.
        /// </summary>
        public delegate Task<bool> PreClickHandler();
        public event PreClickHandler ButtonOkPreClick;

        private System.Windows.BorderlessWrapper borderlessWrapper;

        public WindowDialog()
        {
            InitializeComponent();
        }
        public WindowDialog(DependencyObject owner, string title, System.Windows.Controls.Page content)
        {
            InitializeComponent();
            Localize();

            if (title != null)
                Title = title.Trim();

            dialogFrame.Content = content;

            Owner = Window.GetWindow(owner);
            borderlessWrapper = new System.Windows.BorderlessWrapper(this)
            {
                TitleAreas = new FrameworkElement[] { this.wpfTitle, this.wpfTitle.tbTitle },
                BorderLength = 1,
                CanResize = false,
                CanMaximize = false,
                AllowAnimation = false
            };

            if (content != null && !Double.IsNaN(content.Width) && !Double.IsNaN(content.Height))
            {
                this.SizeToContent = System.Windows.SizeToContent.Manual;
                this.Width = content.Width;
                // Adds the title, page and button-bar heights plus margins. The 2 added below
                // covers the 1-pixel border on each side, so a 400x300 page with a 30 title and a
                // 40 bar with 10+10 margins gives 402x392.
                this.Height = this.wpfTitle.Height + content.Height + this.dialogButtons.Height + this.dialogButtons.Margin.Bottom + this.dialogButtons.Margin.Top;
                this.Width += 2;
                this.Height += 2;

                if (Owner == null)
                    WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                else
                    WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            }
            else
            {
                this.SizeToContent = System.Windows.SizeToContent.WidthAndHeight;
                WindowStartupLocation = Owner == null ? System.Windows.WindowStartupLocation.CenterScreen : System.Windows.WindowStartupLocation.CenterOwner;
            }
        }

        private void Localize()
        {
            buttonCancel.Content = Localizer.Localize("cancel");
        }
        /// <summary>
        /// Hides the base method, so a call through a Window reference skips the GlobalError scope,
        /// which stays open for the whole modal loop.
        /// </summary>
        public new bool? ShowDialog()
        {
            using (GlobalError.ChangeWindow(this))
                return base.ShowDialog();
        }

        private async void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            if (ButtonOkPreClick != null)
            {
                try
                {
                    // Disabling the window blocks a second click while awaiting. The finally block
                    // restores the window on false, success or exception.
                    this.IsEnabled = false;
                    imageWait.Visibility = Visibility.Visible;

                    if (!await ButtonOkPreClick())
                        return;
                }
                finally
                {
                    imageWait.Visibility = Visibility.Hidden;
                    this.IsEnabled = true;
                }
            }

            base.DialogResult = true;
            Close();
        }
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing without setting DialogResult makes ShowDialog return false.
            Close();
        }
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                Close();
        }
    }
}
