/*
 * Shows a start dialog where the user picks a first page (text translation, file translation or
 * dictionary) and hands the chosen navigation path back to the caller through ShowDialog.
 * Alongside the WPF window it registers a Win32 window class and creates a native window whose
 * WM_CLOSE closes this dialog, and the Closed handler destroys that native window. A Loaded
 * handler narrows the window when documents are not licensed, and the checkbox saves whether the
 * dialog should appear again.
 */
using Soldevio.Desktop.Properties;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;

namespace Soldevio.Desktop
{
    using Native = System.Native;
    /// <summary>
    /// Кварц-стартовое окно
    /// </summary>
    public partial class WindowStart : Window
    {
        private BorderlessWrapper borderlessWrapper;
        private IntPtr nativeWindow = IntPtr.Zero;
        /// <summary>
        /// Kept as a field so the WndProc delegate inside it stays reachable while native code may
        /// still call it.
        /// </summary>
        private Native.WNDCLASSEX wndClassEx;

        //путь для навигации внутри NavigationWindow, в который необходимо перейти
        private string navigationPath;

        public WindowStart()
        {
            InitializeComponent();

            InitializeNativeWindow();
            Localize();
            this.Title = LicManager.ProductName;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            //обработчик для загрузки страницы документов с проверкой документации
            Loaded += HandleFileTranslation;

            borderlessWrapper = new BorderlessWrapper(this)
            {
                TitleAreas = new FrameworkElement[] { this.wpfTitle, this.wpfTitle.tbTitle },
                BorderLength = 1, CanResize = false, CanMaximize = false, AllowAnimation = false
            };
        }

        //загрузка страницы переводов файлов с проверкой документации
        private void HandleFileTranslation(object sender, RoutedEventArgs e)
        {
            //если нет документации, то сократить окно и скрыть перевод файлов
            if ( ! LicManager.Documents)
            {
                // The column's measured width is read before it is collapsed, so a 600-wide window
                // with a 200-wide column becomes 400 wide.
                Width -= fileTranslation.ActualWidth;
                fileTranslation.Width = new GridLength(0);
            }
        }

        private void Localize()
        {
            this.cbDoNoShow.Content = Localizer.Localize("doNotShowDialogAgain");

            //приветствие
            string fmtHello = Localizer.Localize("helloUser");
            // The localized string is expected to hold a {0} placeholder for the short user name.
            tbHelloUser.Text = string.Format(fmtHello, GlobalApp.CurrentUserShort);

            //перевод текста, файла, словари, агенты
            tbText.Text = Localizer.Localize("startText");
            tbFile.Text = Localizer.Localize("startFile");
            tbDictionary.Text = Localizer.Localize("startDictionary");
            tbAgent.Text = Localizer.Localize("agentLaunch");
        }


        private void InitializeNativeWindow()
        {
            wndClassEx = new Native.WNDCLASSEX();
            // Win32 requires cbSize to equal the marshalled structure size, or registration fails.
            wndClassEx.cbSize = Marshal.SizeOf(typeof(Native.WNDCLASSEX));
            wndClassEx.hInstance = System.Diagnostics.Process.GetCurrentProcess().Handle;
            wndClassEx.lpszClassName = this.GetType().ToString();
            wndClassEx.lpfnWndProc = new Native.WndProc(NativeWndProc);

            // Registration fails if the class name already exists, for example when a second
            // window of this type is built in the same process; nativeWindow then stays zero.
            if (Native.RegisterClassEx(ref wndClassEx) == 0)
                return;

            nativeWindow = Native.CreateWindowEx(Native.WS_EX.None, wndClassEx.lpszClassName, Title,
                Native.WS.TILEDWINDOW, 0, 0, 300, 400, IntPtr.Zero, IntPtr.Zero, wndClassEx.hInstance, IntPtr.Zero);
        }

        private IntPtr NativeWndProc(IntPtr hWnd, Native.WM msg, IntPtr wParam, IntPtr lParam)
        {
            // WM_CLOSE to the native window closes this WPF window; DefWindowProc still runs
            // afterwards.
            if (msg == Native.WM.CLOSE)
                Close();

            return Native.DefWindowProc(hWnd, msg, wParam, lParam);
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // The handle is zeroed after destruction so a repeated call does nothing.
            if (nativeWindow != IntPtr.Zero)
            {
                Native.DestroyWindow(nativeWindow);
                nativeWindow = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Returns null when the dialog is closed without choosing a page, including via the agent
        /// button.
        /// </summary>
        public string ShowDialog()
        {
            using (GlobalError.ChangeWindow(this))
                base.ShowDialog();

            return navigationPath;
        }

        // < АКТИВНЫЕ ОБРАБОТЧИКИ >

        private void btnText_Click(object sender, RoutedEventArgs e)
        {
            navigationPath = "Pages/PageTranslateText.xaml";
            Close();
        }

        private void btnFile_Click(object sender, RoutedEventArgs e)
        {
            navigationPath = "Pages/PageTranslateFile.xaml";
            Close();
        }

        private void btnDictionary_Click(object sender, RoutedEventArgs e)
        {
            navigationPath = "Pages/PageED.xaml";
            Close();
        }

        private void btnAgent_Click(object sender, RoutedEventArgs e)
        {
            // No path is set here, so the caller receives null and only the agent dialog opens.
            Close();
            DialogAgent.ShowDialog();
        }

        // </ АКТИВНЫЕ ОБРАБОТЧИКИ >

        private void cbDoNoShow_CheckedChanged(object sender, RoutedEventArgs e)
		{
			// Checked stores false; unchecked stores true; an indeterminate (null) state also
			// stores false. The setting is saved at once.
			Settings.Default.ShowStartWindow = cbDoNoShow.IsChecked == false;
			Settings.Default.Save();
		}
	}
}
