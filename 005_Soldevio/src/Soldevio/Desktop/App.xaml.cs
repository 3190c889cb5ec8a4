/*
 * Starts the desktop application and lets only one copy run at a time. OnStartup parses the
 * command line, runs any -save-user-data request, which ends the process, and hands control to an
 * existing instance through IPC. The Startup handler then prepares settings, language, the
 * required Windows service and license limits, shows the main window and shuts down when it
 * closes. Once that window is shown, commands from later instances arrive through CommandReceived
 * and go to HandleCommand on the UI thread.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.ServiceProcess;
using System.Windows;
using System.Threading;
using Microsoft.Win32;
using System.Net;
using System.Windows.Resources;
using System.Runtime.Remoting;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using System;
using System.Linq;
using System.Runtime;
using System.Windows.Threading;

namespace Soldevio.Desktop {
	public partial class App: Application {

	private Dictionary<string, object[]> commands;
	/// <summary>
	/// The same name and address are used to send commands to the first instance and, in the first
	/// instance, to listen for them.
	/// </summary>
	private IpcProperties ipcProperties = new IpcProperties("soldevio_desktop_ipc", "ipc://soldevio_desktop/service");
	/// <summary>
	/// Cleared by -no-start-window during command-line parsing, which suppresses WindowStart even
	/// when settings enable it.
	/// </summary>
	private bool allowStartScreen = true;

	async protected override void OnStartup(StartupEventArgs e) {
		try {
			// OR-ing adds TLS 1.2 and keeps any protocols already enabled.
			System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12;
			Resolver.InitResolver(true);
			Resolver.InitResolverNative();
			AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
			Current.DispatcherUnhandledException += Current_DispatcherUnhandledException;
			TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;

			commands = this.ParseCommandLine(Environment.CommandLine);

			// The entries are copied first so they can be removed from commands while looping.
			// They are removed so that later handling in the Startup handler does not repeat them.
			var sud = commands.Where(x => x.Key == "-save-user-data").ToDictionary(x => x.Key, x => x.Value);
			foreach (var p in sud) {
				commands.Remove(p.Key);
				// With the main window still unset, a successful save exits the process here with
				// code 0, and a failed one with code 1.
				await HandleCommand(p.Key, p.Value, true);
			}

			InstanceManager.Init("soldevio_desktop_app");
			if (!InstanceManager.IsFirst) {
				InstanceManager.TrySendCommand(this.ipcProperties, "-activate-window");
				Environment.Exit(0);
			}
		} catch (Exception ex) {
			GlobalError.Show(ex);
			Environment.Exit(1);
		}

		// base.OnStartup raises the Startup event, so its handlers run only after the
		// single-instance check has passed.
		base.OnStartup(e);
	}

	private bool CheckServiceRunning(string serviceName, bool start) {
		try {
			// A null or unknown service name matches no service, and the method returns false.
			var sc = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == serviceName);
			if (sc == null) return false;
			if (start) {
				// The loop makes at most one start attempt. If the service is not running within
				// 60 seconds, WaitForStatus throws, and the catch returns false.
				int count = 1;
				while (sc.Status != ServiceControllerStatus.Running && count-- > 0) {
					sc.Start();
					sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(60));
				}
			}

			return sc.Status == ServiceControllerStatus.Running;
		} catch (Exception) {
			return false;
		}
	}

	protected override void OnExit(ExitEventArgs e) {
		try {
			GlobalApp.CollectSettingsChanges(true);
			TranslationQueue.Stop();
		} catch {
		}
		base.OnExit(e);
	}
	async void Application_Startup(object sender, StartupEventArgs e) {
		try {
			if (!Soldevio.Desktop.Properties.Settings.Default.UpgradedFromPreviousUserSettings) {
				Soldevio.Desktop.Properties.Settings.Default.Upgrade();
				Soldevio.Desktop.Properties.Settings.Default.UpgradedFromPreviousUserSettings = true;
			}
			// Both dictionaries are created when absent so that later code can read them without
			// null checks.
			if (Soldevio.Desktop.Properties.Settings.Default.TopicIds == null) {
				Soldevio.Desktop.Properties.Settings.Default.TopicIds = new DictionaryIntGuid();
			}
			if (Soldevio.Desktop.Properties.Settings.Default.TargetLangs == null) {
				Soldevio.Desktop.Properties.Settings.Default.TargetLangs = new DictionaryIntInt();
			}

			string language = Soldevio.Desktop.Properties.Settings.Default.Language;
			if (string.IsNullOrWhiteSpace(language))
				language = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
			Localizer.Init(language);
			var serviceName = ConfigurationManager.AppSettings["DBSName"];
			if (!CheckServiceRunning(serviceName, true))
				throw new Exception(string.Format(Localizer.Localize("errorDBSNotRunning"), serviceName));

			if (LicManager.Freelance && Support.CheckInDomain())
				throw new Exception(string.Format(Localizer.Localize("freelanceLimitation"), LicManager.ProductName));

			GlobalApp.Window = new WindowApp();
			GlobalApp.Window.Shown += GlobalApp_Window_Shown;

			// These run with ignoreCheck true, so a -translate-file entry here would return
			// without doing anything.
			foreach (var p in commands) {
				await HandleCommand(p.Key, p.Value, true);
			}

			String favoritePage = null;
			if (allowStartScreen && Soldevio.Desktop.Properties.Settings.Default.ShowStartWindow) {
				var wndStart = new WindowStart();
				favoritePage = wndStart.ShowDialog();
			}

			// An empty result from the start window falls back to the last saved tab.
			if (String.IsNullOrEmpty(favoritePage))
				favoritePage = Soldevio.Desktop.Properties.Settings.Default.NavigationTab;
			try {
				// Pages the license does not cover are replaced with the text translation page.
				// Any navigation exception, such as a bad saved page, falls back to the same page.
				if (!LicManager.MySettings && (favoritePage == "Pages/PageMyTM.xaml" || favoritePage == "Pages/PageMyWWT.xaml" || favoritePage == "Pages/PageMyDictionary.xaml")
					|| !LicManager.Documents && favoritePage == "Pages/PageTranslateFile.xaml")
					GlobalApp.Window.Navigate("Pages/PageTranslateText.xaml");
				else
					GlobalApp.Window.Navigate(favoritePage);
			} catch {
				GlobalApp.Window.Navigate("Pages/PageTranslateText.xaml");
			}

			using (GlobalError.ChangeWindow(GlobalApp.Window)) {
				GlobalApp.Window.ShowDialog();
			}
			Shutdown();
		} catch (Exception ex) {
			GlobalError.Show(ex);
			Environment.Exit(1);
		}
	}

	private void GlobalApp_Window_Shown() {
		// Listening starts only once the main window exists and is shown, so commands such as
		// -activate-window have a window to act on.
		Task.Factory.StartNew(() => {
			InstanceManager.CommandReceived += this.CommandReceived;
			InstanceManager.ListenCommands(this.ipcProperties);
		});
	}

	void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e) {
		// Marking the exception observed stops it from being escalated by the task scheduler.
		e.SetObserved();
		GlobalError.Show(e.Exception);
	}

	void Current_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e) {
		e.Handled = true; // Еще одна попытка показать окно вместо падения
		GlobalError.Show(e.Exception);
	}

	void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e) {
		// ExceptionObject need not be an Exception, and in that case null is passed to Show.
		GlobalError.Show(e.ExceptionObject as Exception);
	}

	private Dictionary<string, object[]> ParseCommandLine(string commandLine) {
		var commands = new Dictionary<string, object[]>();

		var args = CommandLine.Parse(commandLine);
		// Index 0 is skipped because Environment.CommandLine begins with the program path.
		for (int i = 1; i < args.Length; i++) {
			var arg = args[i];
			switch (arg) {
				case "-save-user-data":
					// If the path is missing, the index overflows, and a repeated flag makes Add
					// throw. Both cases reach OnStartup's catch, which exits with code 1.
					var path = args[++i];
					commands.Add(arg, new object[] { path });
					break;

				case "-no-start-window":
					allowStartScreen = false;
					break;

				default:
					throw new ArgumentException("Unknown argument: " + arg);
			}
		}

		return commands;
	}
	
	private async Task HandleCommand(string command, object[] args, bool ignoreCheck) {
		switch (command) {
			case "-translate-file":
				{
					if (GlobalApp.WindowStateInvalid) return;
					// Only commands received over IPC, with ignoreCheck false, queue files, and
					// only when the license allows documents.
					if (ignoreCheck || !LicManager.Documents) return;

					GlobalApp.Window.BringToFront();
					var path = (string)args[0];
					var targetLanguage = (int)args[1];
					var guid = (Guid)args[2];
					var targetPath = TranslationQueue.GetTargetFileName(path);

					var page = GlobalApp.Window.Navigate("Pages/PageTranslateFile.xaml");
					await TranslationQueue.AddFile(path, targetPath, IFConverterFormat.None, targetLanguage, guid, null);
					// The UI stays blocked while the queue refreshes and for the page's update
					// delay.
					using (page.BlockUI()) {
						GlobalApp.OnUpdateTQ();
						await Task.Delay(PageTranslateFile.QueueUpdateDelay);
					}
				}
				break;
			case "-check-license":
				GlobalApp.Window.BringToFront();
				GlobalApp.Window.CheckLicense(false, null);
				break;
			case "-license-key":
				GlobalApp.Window.BringToFront();
				GlobalApp.Window.CheckLicense(false, (string)args[0]);
				break;
			case "-activate-window":
				GlobalApp.Window.BringToFront();
				break;
			case "-save-user-data":
				if (GlobalApp.WindowStateInvalid) return;
				int code = 0;
				try {
					DialogSettings.SaveUserData((string)args[0]);
				} catch {
					code = 1;
				}
				Environment.Exit(code);
				break;
			case "-ping":
				break;
			default:
				throw new ArgumentException("Unknown command: " + command);
		}

	}

	void CommandReceived(string command, object[] args) {
		// IPC commands arrive off the UI thread, so they are marshalled to the dispatcher. The
		// lambda's result is passed to WithHandleException with the main window.
		this.Dispatcher.Invoke(async () => {
			await HandleCommand(command, args, false);
		}).WithHandleException(GlobalApp.Window);
	}
}
}
