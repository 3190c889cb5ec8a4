/*
 * Main window. It hosts the navigation bar, a hamburger menu and a frame that shows cached pages,
 * and it enforces the license state. On its first render it raises Shown, checks the license, and
 * starts a background task that checks online directions and may listen for LAN broadcasts.
 * CheckLicense reads the license state and then shows a top banner or a blocking message, and it
 * can open the activation dialog, which a semaphore limits to one at a time. A broadcast reply
 * with the same product id and a serial that differs from this machine's own non-empty serial
 * marks the state invalid and ends the process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using Soldevio.Configuration;
using Soldevio.Data;
using Soldevio.Desktop.Properties;


namespace Soldevio.Desktop
{
	/// <summary>
	/// Interaction logic for WindowApp.xaml
	/// </summary>
	public partial class WindowApp : Window, ILocalized
	{
		/// <summary>
		/// Set only by CheckLicense: true for lease mode, false otherwise.
		/// </summary>
		public bool StateLease { get; private set; }
		public event ShownHandler Shown;
		public delegate void ShownHandler();

		WindowHamburger burgerWindow;
		BorderlessWrapper borderlessWrapper;

		BroadcastCounter broadcastCounter;
		/// <summary>
		/// Becomes true once listening starts. Until then SendBroadcastRequest sends nothing.
		/// </summary>
		bool broadcastStarted;
		/// <summary>
		/// Set when another machine reports a conflicting license. It feeds StateInvalid.
		/// </summary>
		bool broadcastInvalid;
		/// <summary>
		/// MinValue makes the first StateInvalid read exceed the one-hour threshold.
		/// </summary>
		DateTime licenseCheckTime = DateTime.MinValue;
		bool licenseInvalid;
		public bool StateInvalid
		{
			get
			{
				// Re-checks at most once an hour and stops re-checking after a failure. For
				// example, with the last check at 10:00, a read at 11:05 is 1.08 hours later, so
				// CheckLicense runs again.
				if ((DateTime.Now - licenseCheckTime).TotalHours >= 1 && !licenseInvalid)
				{
					CheckLicense(false);
				}
				return licenseInvalid || broadcastInvalid;
			}
		}
		/// <summary>
		/// Одно окно по активации или обновлению
		/// </summary>
		Semaphore actLocker = new Semaphore(1, 1);
		/// <summary>
		/// Non-null only while the semaphore is held. A second DoActivation call hands its key to
		/// this dialog.
		/// </summary>
		WindowActivation actWindow;

		public int SystemScale
		{
			get
			{
				var source = PresentationSource.FromVisual(this);

				if (source != null && source.CompositionTarget != null)
				{
					var b = source.CompositionTarget.TransformToDevice;
					// M11 is the horizontal DPI scale. Convert.ToInt32 rounds to even, so 1.25
					// gives 1, 1.5 gives 2 and 2.5 gives 2. With no presentation source yet, the
					// result is 1.
					return Convert.ToInt32(b.M11);
				}

				return 1;
			}
		}

		public WindowApp()
		{
			InitializeComponent();

			GlobalApp.AddLocalizedObject(this);
			WindowStartupLocation = WindowStartupLocation.CenterScreen;

			// Bar clicks go straight into this window's Navigate.
			navigationBar.Navigate = Navigate;

			navigationBar.logo.Click += Logo_Click;

			burgerWindow = new WindowHamburger(this, (int)wpfBorder.BorderThickness.Left, 0);
			burgerWindow.burgerMenu.ItemClick += BurgerWindow_ItemClick;

			broadcastCounter = new BroadcastCounter("soldevio_desktop");
			borderlessWrapper = new BorderlessWrapper(this);
			borderlessWrapper.TitleAreas = new FrameworkElement[] { wpfTitle, wpfTitle.tbTitle };
			borderlessWrapper.BorderLength = (int)wpfBorder.BorderThickness.Left;
		}

		public void Localize()
		{
			string copyright = GlobalApp.GetCopyright(null);

			Title = wpfTitle.tbTitle.Text = LicManager.ProductName;
			labelBottomInfo.Content = string.Format("{0} {1}", copyright, Localizer.Localize("allRightsReserved"));

			// Runs the check again so the banner text is rebuilt in the new language. Before the
			// first render CheckLicense returns at once.
			CheckLicense(false);
		}

		private void Logo_Click(object sender, RoutedEventArgs e)
		{
			string lang = Localizer.Language;

			string url = lang == "en"
				? $"https://www.translator.example"
				: $"https://{lang}.translator.example";

			if (string.IsNullOrWhiteSpace(url)) {
				throw new Exception(string.Format(Localizer.Localize("errorEmptyUrl"), "MainUrl"));
			}

			Process.Start(url);
		}

		/// <summary>
		/// For a try-only license, shows a message with a link and then exits with code 1.
		/// Otherwise it opens activation with licenseKey.
		/// </summary>
		private void HandleLicenseState_TrialExpired(bool tryOnly, string licenseKey)
		{
			// Пробный период истек
			this.labelTopInfo.Content = Localizer.Localize("errorLicenseExpired");
			this.rowTopInfo.Height = new GridLength(30);

			if (tryOnly) {
				// Пробный период истек, ничего больше сделать нельзя
				var url = LicManager.TryUrl;
				// The template marks its link with #link_start and #link_end, so the split yields
				// the text before, the link text and the text after. For example, "See
				// #link_startsite#link_end now" gives ["See ", "site", " now"], which makes index
				// 1 the link.
				var parts = string.Format(Localizer.Localize("licErrorTryOnly"), url)
					.Split(new[] { "#link_start", "#link_end" }, StringSplitOptions.RemoveEmptyEntries);

				var content = new TextBlock();
				content.TextWrapping = TextWrapping.Wrap;

				for (int i = 0; i < parts.Length; i++) {
					var part = parts[i];
					if (i == 1) {
						var link = new Hyperlink(new Run(part));
						link.Click += (s, e) => Process.Start(url);
						content.Inlines.Add(link);
					} else {
						content.Inlines.Add(part);
					}
				}

				WindowMessage.Show(content,
					Localizer.Localize("error"), this, WindowMessageImage.Error, WindowMessageSound.Asterisk, null);

				Environment.Exit(1);
			} else {
				DoActivation(licenseKey);
			}
		}

		/// <summary>
		/// Shows a banner with the days left. An activate link is added only when the license is
		/// not try-only.
		/// </summary>
		private void HandleLicenseState_TrialAboutExpiration(bool tryOnly, int daysLeft)
		{
			// Пробный период подходит к концу
			string text = tryOnly ? Localizer.Localize("licExpirationTryOnly") : Localizer.Localize("licExpirationTryBuy");
			text = string.Format(text, daysLeft);

			string action = tryOnly ? null : Localizer.Localize("activate");

			var content = new TextBlock();
			content.Inlines.Add(text);
			if (!string.IsNullOrEmpty(action))
			{
				var link = new Hyperlink(new Run(action));
				link.Click += (s, e) => DoActivation(null);
				content.Inlines.Add(" ");
				content.Inlines.Add(link);
			}

			this.labelTopInfo.Content = content;
			this.rowTopInfo.Height = new GridLength(30);
		}

		private void HandleLicenseState_LeaseExpired(string licenseKey)
		{
			// Аренда истекла
			this.labelTopInfo.Content = Localizer.Localize("errorLicenseExpired");
			this.rowTopInfo.Height = new GridLength(30);

			var url = LicManager.LeaseUrl;
			var parts = string.Format(Localizer.Localize("licErrorActivated"), url)
				.Split(new[] { "#link_start", "#link_end" }, StringSplitOptions.RemoveEmptyEntries);

			var content = new TextBlock();
			content.TextWrapping = TextWrapping.Wrap;

			for (int i = 0; i < parts.Length; i++) {
				var part = parts[i];
				if (i == 1) {
					var link = new Hyperlink(new Run(part));
					link.Click += (s, e) => Process.Start(url);
					content.Inlines.Add(link);
				} else {
					content.Inlines.Add(part);
				}
			}

			var sel = WindowMessage.Show(content,
				Localizer.Localize("error"), this, WindowMessageImage.Error, WindowMessageSound.Asterisk,
				new[] { Localizer.Localize("activate"), Localizer.Localize("cancel") });

			// Choosing the first button (index 0) opens activation. Any other result ends the
			// process.
			if (sel == 0) {
				DoActivation(licenseKey);
			} else {
				Environment.Exit(1);
			}
		}

		/// <summary>
		/// Shows only a banner, with a prolong link that opens activation with no key.
		/// </summary>
		private void HandleLicenseState_LeaseAboutExpiration(int daysLeft)
		{
			// Аренда в скором времени истечет
			string text = string.Format(Localizer.Localize("licExpirationActivated"), daysLeft);
			string action = Localizer.Localize("licProlong");
			var content = new TextBlock();
			content.Inlines.Add(text);
			var link = new Hyperlink(new Run(action));
			link.Click += (s, e) => DoActivation(null);
			content.Inlines.Add(" ");
			content.Inlines.Add(link);

			this.labelTopInfo.Content = content;
			this.rowTopInfo.Height = new GridLength(30);
		}

		/// <summary>
		/// Does nothing until the window has rendered once. It clears the banner, asks the system
		/// data manager for the state and expiry, records the check time and picks a handler by
		/// state. Only DoActivation passes true for exitIfInvalid, so a license still invalid after
		/// the dialog ends the process. Any exception, including an unknown state, shows the
		/// message and exits with code 1.
		/// </summary>
		public void CheckLicense(bool exitIfInvalid, string licenseKey = null)
		{
			if (!windowShown) {
				return;
			}

			// Обнуляем сообщение об ошибке
			this.labelTopInfo.Content = null;
			this.rowTopInfo.Height = new GridLength(0);

			try {
				LicenseState state;
				DateTime expiration;
				licenseInvalid = !GlobalApp.SystemDM.TryCheckLicense(out state, out expiration);
				licenseCheckTime = DateTime.Now;

				if (licenseInvalid && exitIfInvalid) {
					Environment.Exit(1);
				}

				if (state == LicenseState.Trial) {
					// старая, дата окончания трилльники
					var info = LicManager.LicenseInfo;
					// Before=0 with After=30 means lease mode. After=-1 means try-only. Before=14
					// with After=30 means neither.
					bool leaseMode = info.BeforeActivation == 0 && info.AfterActivation > 0;
					bool tryOnly = info.AfterActivation < 0;

					StateLease = leaseMode;

					if (licenseInvalid) {
						if (leaseMode)
							HandleLicenseState_LeaseExpired(licenseKey);
						else
							HandleLicenseState_TrialExpired(tryOnly, licenseKey);
					} else {
						// TimeSpan.Days truncates, so 2 days and 23 hours left gives 2.
						int daysLeft = (int)(expiration - DateTime.Now).Days;
						HandleLicenseState_TrialAboutExpiration(tryOnly, daysLeft);
						// A key that was passed in still opens activation while the trial is
						// valid.
						if (!string.IsNullOrEmpty(licenseKey)) {
							DoActivation(licenseKey);
						}
					}
				} else if (state == LicenseState.None) {
					// ни доп дней новый тириалки, ни аренды нет
					this.StateLease = false;
				} else if (state == LicenseState.Lease) {
					// и доп дней в тириалке, и аренда есть
					this.StateLease = true;

					if (licenseInvalid) {
						HandleLicenseState_LeaseExpired(licenseKey);
					} else {
						int daysLeft = (int)(expiration - DateTime.Now).Days;
						// The banner appears only in the last 30 days. With more days left, the
						// banner cleared above stays empty.
						if (daysLeft <= 30) {
							HandleLicenseState_LeaseAboutExpiration(daysLeft);
							if (!string.IsNullOrEmpty(licenseKey)) {
								DoActivation(licenseKey);
							}
						}
					}
				} else {
					// Lands in the catch below, which exits.
					throw new InvalidOperationException("LicenseState " + state);
				}
			} catch (Exception ex) {
				this.labelTopInfo.Content = Localizer.Localize("licError");
				this.rowTopInfo.Height = new GridLength(30);

				WindowMessage.Show(ex.Message, Localizer.Localize("error"), this, WindowMessageImage.Error, WindowMessageSound.Asterisk, null);
				Environment.Exit(1);
			}
		}

		private void DoActivation(string licenseKey)
		{
			// WaitOne(0) does not block. If a dialog is already open, the key is handed to it and
			// this call returns, ignoring any error from the handoff.
			if (!actLocker.WaitOne(0)) {
				try {
					actWindow.SetLicenseKey(licenseKey);
				} catch {
				}
				return;
			}

			try {
				actWindow = new WindowActivation();
				actWindow.Owner = this;
				using (GlobalError.ChangeWindow(actWindow)) {
					actWindow.SetLicenseKey(licenseKey);
					actWindow.ShowDialog();
				}
				// After the dialog closes, the license is checked again with exit on failure, and
				// then other machines are asked to report their licenses again.
				CheckLicense(true);
				SendBroadcastRequest();
			} finally {
				actWindow = null;
				// Released in finally, so a dialog that throws does not block later activations.
				actLocker.Release();
			}
		}

		/// <summary>
		/// Set on the first ContentRendered. It gates CheckLicense.
		/// </summary>
		bool windowShown;
		
		private void Window_ContentRendered(object sender, EventArgs e)
		{
			// ContentRendered can fire more than once, and only the first time continues.
			if (windowShown) {
				return;
			}
			windowShown = true;
			Shown?.Invoke();

			CheckLicense(false);

			RunBackgroudTasks();
		}

		/// <summary>
		/// Выполнить задачи в фоне
		/// </summary>
		private void RunBackgroudTasks()
		{
			// Runs off the UI thread, so UI work inside goes through the Dispatcher.
			Task.Factory.StartNew(() => {
				// Проверить обновления онлайн направлений
				TryUpdateOnlineDirections();
				
                //Упсейлим до спльюса, если есть спльс
                DialogUpsell.ShowDialogAsync();

				broadcastCounter.MessageReceived += BroadcastCounter_MessageReceive;
				// Attached before StartListen, so the first request goes out as soon as listening
				// begins.
				broadcastCounter.ListenStarted += () => {
					this.broadcastStarted = true;
					SendBroadcastRequest();
				};

				// Internal builds and builds without broadcast never listen, so broadcastStarted
				// stays false and no request is sent.
				if (!LicManager.IsInternal && LicManager.Broadcast)
				{
					broadcastCounter.StartListen();
				}
			});
		}

		private void SendBroadcastRequest()
		{
			if (!broadcastStarted) {
				return;
			}
			
			// The fields are tab-separated: machine name, then command.
			string request = string.Format("{0}\t{1}", Environment.MachineName, "report_to");
			broadcastCounter.SendBroadcast(request);
		}

		/// <summary>
		/// Проверить обновления текущих онлайн направлений. Если направления обновились, то онлайн ТМ тоже обновится
		/// </summary>
		private void TryUpdateOnlineDirections()
		{
			try {
				// A separate data manager with IgnoreLicense set does the sync, whatever the
				// license state is.
				var rawDM = new DataManager("System", Soldevio.Configuration.ConfigurationManager.SoldevioConnectionString, false);
				rawDM.IgnoreLicense = true;

				// Запрос направлений
				bool updated = rawDM.SyncDataTRRU(true, null);
				if (!updated) {
					// Не обновлены
					return;
				}

				// Спросить, обновлять ли сейчас
				MessageBoxResult userAnswer = MessageBoxResult.None;
				// Invoke blocks this background task until the user answers on the UI thread.
				Dispatcher.Invoke(() => {
					userAnswer = MessageBox.Show
						(
							this,
							Localizer.Localize("onlineDirectionsUpdate"),
							Localizer.Localize("information"),
							MessageBoxButton.YesNo,
							MessageBoxImage.Asterisk,
							MessageBoxResult.Yes
						);
				});
				if (userAnswer != MessageBoxResult.Yes) {
					// Пользователь сказал, что позже обновит (жесть)
					return;
				}

				// Обновить
				Dispatcher.Invoke(() => {
					// ResourceAssembly у прилки - это dll, не exe
					// Т.е. перезапускать нужно через другой файл
					WindowSplash.Show
						(
							Localizer.Localize("onlineDirectionsUpdateAction"),
							Localizer.Localize("pleaseWait"),
							this,
							() => {
								// Order: full sync, stop the instance manager, start the current
								// executable again, then shut down on the UI thread.
								rawDM.SyncDataTRRU(false, GlobalApp.Localizations);
								InstanceManager.Stop();
								Process.Start(Process.GetCurrentProcess().MainModule.FileName);
								Dispatcher.Invoke(() => System.Windows.Application.Current.Shutdown());
							}
						);
				});
			} catch (WebException) {
				// Не важно
			} catch (Exception ex) {
				// Anything other than a WebException is reported to the user.
				GlobalError.Show(ex);
			}
		}

		/// <summary>
		/// Получен BroadcastReportData
		/// </summary>
		/// <returns>Если результат истина, то мы продолжаем слушать сообщения и дропать их</returns>
		private bool BroadcastCounter_MessageReceive(string message)
		{
			// A message is sender, command and then arguments, for example
			// "PC2\treport_data\t7\tABC". Returning true keeps listening, and only a conflicting
			// report returns false. A report_data with fewer than four fields throws, and the
			// catch drops it.
			try {
				var parts = message.Split('\t');
				if (parts.Length < 2) {
					// В каждой команде есть как минимум отправитель и тип. Чтобы попасть сюда нужно что-то поломать
					return true;
				}
				var from = parts[0];
				// Machine names are compared case-insensitively.
				if (string.Equals(from, Environment.MachineName, StringComparison.OrdinalIgnoreCase)) {
					// Не слушаем свои широковещательные запросы
					return true;
				}

				switch (parts[1]) {
					case "report_to":
						// Нужно ответить на широковещательный запрос
						string response = string.Format("{0}\t{1}\t{2}\t{3}", Environment.MachineName,
							"report_data",
							LicManager.ProductId,
							LicManager.SerialNumber);
						// The reply goes only to the sender and carries this machine's product id
						// and serial.
						broadcastCounter.Send(from, response);
						return true;
					case "report_data":
						// Пришел ответ
						if (LicManager.ProductId.ToString() != parts[2]) {
							// Товары разные, игнорируем
							return true;
						}
						// Товары одинаковые
						if (!string.IsNullOrEmpty(LicManager.SerialNumber) &&
							LicManager.SerialNumber == parts[3]) {
							// Серийные номера одинаковые, тоже игнорируем
							return true;
						}
						// Уазывает ли кто-то уже на ошибку?
						Task.Factory.StartNew(() => {
							// Runs on its own task so the handler can return false at once.
							// Setting the flag first makes StateInvalid true before the error
							// shows and the process exits.
							broadcastInvalid = true;
							GlobalError.Show(Localizer.Localize("errorMultipleInstance"), GlobalApp.Window);
							Environment.Exit(1);
						});
						return false;
					default:
						// В иное сообщение слушать дальше (это не котроллер, только приложение) мы не должны попадать, но на всякий случай
						return true;
				}
			} catch {
				// В случае ошибки дропаем (не важные собщения иногда могут приходить, например она о ReportTo после убийства процесса, с которым общались)
				return true;
			}
		}

		/// <summary>
		/// Each URL is loaded once and reused, so a page keeps its state between visits.
		/// </summary>
		Dictionary<string, Page> pageCache = new Dictionary<string, Page>();


		/// <summary>
		/// Открыть страницу
		/// </summary>
		/// <exception cref="Exception">
		/// Ошибка при парсинге XAML
		/// </exception>
		public Page Navigate(string url)
		{
			Page page = null;
			lock (pageCache) {
				if (!pageCache.TryGetValue(url, out page)) {
					// A bad path or bad XAML throws here and nothing is cached.
					// BurgerMenu_ItemClick catches that throw to fall back to a default page.
					page = (Page)Application.LoadComponent(new Uri(url, UriKind.Relative));
					pageCache.Add(url, page);
				}
			}

			// The bar and menu are synced before the frame's content changes.
			navChangeByUrl(url);

			mainFrame.Content = page;
			// Содержимое меняется программно, сложно отследить, когда страница реально отобразилась.
			while (mainFrame.CanGoBack) {
				mainFrame.RemoveBackEntry();
			}

			return page;
		}

        /// <summary>
        /// Maps a page URL to its menu group and bar button, and stores it as the last tab overall
        /// and within its group. An unknown URL updates only NavigationTab.
        /// </summary>
        private void navChangeByUrl(string url)
        {
            // Сохраняем последнюю закладку
            Settings.Default.NavigationTab = url;
            if (url == "Pages/PageTranslateText.xaml")
            {
                burgerMenu.SelectedItem = burgerMenu.menuItemTranslation;
                Settings.Default.TranslationTab = url;
                navigationBar.SelectGroupButton(navigationBar.buttonTranslateText);
            }
            else if (url == "Pages/PageTranslateFile.xaml")
            {
                burgerMenu.SelectedItem = burgerMenu.menuItemTranslation;
                Settings.Default.TranslationTab = url;
                navigationBar.SelectGroupButton(navigationBar.buttonTranslateFile);
            }
            else if (url == "Pages/PageED.xaml")
            {
                burgerMenu.SelectedItem = burgerMenu.menuItemTranslation;
                Settings.Default.TranslationTab = url;
                navigationBar.SelectGroupButton(navigationBar.buttonED);
            }
            else if (url == "Pages/PageSamples.xaml")
            {
                burgerMenu.SelectedItem = burgerMenu.menuItemTranslation;
                Settings.Default.TranslationTab = url;
                navigationBar.SelectGroupButton(navigationBar.buttonSamples);
            }
            else if (url == "Pages/PageMyDictionary.xaml")
            {
                burgerMenu.SelectedItem = burgerMenu.menuItemMyData;
                Settings.Default.MyDataTab = url;
                navigationBar.SelectGroupButton(navigationBar.buttonMyDictionary);
            }
            else if (url == "Pages/PageMyWWT.xaml")
            {
                burgerMenu.SelectedItem = burgerMenu.menuItemMyData;
                Settings.Default.MyDataTab = url;
                navigationBar.SelectGroupButton(navigationBar.buttonMyWWT);
            }
            else if (url == "Pages/PageMyTM.xaml")
            {
                burgerMenu.SelectedItem = burgerMenu.menuItemMyData;
                Settings.Default.MyDataTab = url;
                navigationBar.SelectGroupButton(navigationBar.buttonMyTM);
            }
            else if (url == "Pages/PageProfilesInfo.xaml")
            {
                burgerMenu.SelectedItem = burgerMenu.menuItemMyData;
                Settings.Default.MyDataTab = url;
                navigationBar.SelectGroupButton(navigationBar.buttonProfilesInfo);
            }
        }

        /// <summary>
        /// Opens the group's last stored tab. If that fails to load, the group's first page opens
        /// instead. Any other item throws.
        /// </summary>
        private void BurgerMenu_ItemClick(object item)
		{
			// Какой пункт меню выбрали пользователи
			// Те же методы, что и при нажатии на кнопки в левом меню
			// Бургер меню нет на странице входа и активации
			if (item == burgerMenu.menuItemTranslation)
			{
				// Последняя закладка групппы
				try {
					Navigate(Settings.Default.TranslationTab);
				} catch {
					Navigate("Pages/PageTranslateText.xaml");
				}
			}
			else if (item == burgerMenu.menuItemMyData)
			{
				// Последняя закладка групппы
				try {
					Navigate(Settings.Default.MyDataTab);
				} catch {
					Navigate("Pages/PageMyDictionary.xaml");
				}
			}
			else
			{
				throw new NotImplementedException();
			}
		}

		private async void BurgerWindow_ItemClick(object item)
		{
			// The popup's data is absorbed first, so the docked menu's SelectedItem picks the
			// page. The popup hides only after navigating.
			burgerMenu.AbsorbData(burgerWindow.burgerMenu);
            BurgerMenu_ItemClick(burgerMenu.SelectedItem);
            await burgerWindow.HideMenu();
        }

		private async void burgerMenu_HamburgerClick()
		{
			// Runs the copy the other way, so the popup opens showing the current selection.
			burgerWindow.burgerMenu.AbsorbData(burgerMenu);
			await burgerWindow.ShowMenu();
		}

		private void mainFrame_Navigating(object sender, NavigatingCancelEventArgs e)
		{
			// Only new navigations pass. Back, forward and refresh are cancelled.
			if (e.NavigationMode != NavigationMode.New) {
				// Да не надо так, это же фрейм, неужели нельзя без новых страниц переходить куда-либо
				e.Cancel = true;
				return;
			}
		}
    }
}
