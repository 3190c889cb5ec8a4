using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Soldevio.PTA2.Properties;

namespace Soldevio.PTA2
{
	public static class Program
	{
		public static TooltipForm mainform;

		/// <summary>
		/// Files waiting for document translation. Users lock it through ICollection.SyncRoot;
		/// TooltipForm.FilesQueueTimer sends it once the connector is ready.
		/// </summary>
		public static List<string> FilesQueue = new List<string>();

		[STAThread]
		static void Main(string[] args)
		{
			// Before Start, which Mono compiles (loading the kernel's types) only when it is called.
			Resolver.InitResolver();
			Logger.Init(Settings.Default.LogLevel, LogPlace.LocalApplicationData, "Soldevio", "PTA2");

			// One agent per user session; MutexOverride names another mutex.
			string mutexName = string.IsNullOrEmpty(Settings.Default.MutexOverride) ? "Soldevio.PTA2" : Settings.Default.MutexOverride;
			bool createdNew;
			using (var mutex = new Mutex(true, mutexName, out createdNew))
			{
				if (!createdNew)
				{
					Logger.AddInfo("Another instance is running");
					return;
				}

				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				Start(CommandLine.ParseArguments(Environment.CommandLine).Skip(1).ToArray());

				// No form is passed: the main form stays hidden until it is asked for.
				Application.Run();
			}
		}

		/// <summary>
		/// Localizer, main form, connector; files from the command line go to FilesQueue.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Start(string[] files)
		{
			// Mono's web requests post their continuations to the calling thread's context: the
			// connector's SOAP calls made on this thread (TQForm's polling) would wait on themselves.
			WindowsFormsSynchronizationContext.AutoInstall = false;
			SynchronizationContext.SetSynchronizationContext(null);

			Localizer.ResourseBase = "Soldevio.PTA2.Localization.Strings";
			// The saved UI language, else the system's (English on an invariant system).
			string lang = Settings.Default.Language;
			if (string.IsNullOrEmpty(lang))
				lang = CultureInfo.CurrentUICulture.Equals(CultureInfo.InvariantCulture) ? "en" : CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
			Localizer.InitLocalizedResource(lang);

			mainform = new TooltipForm();
			// The connector's callbacks reach this thread through InvokeEx only once the form has a
			// handle; SetVisibleCore creates it and keeps the form hidden.
			mainform.Visible = true;
			mainform.InitEx();

			lock (((ICollection)FilesQueue).SyncRoot)
			{
				FilesQueue.AddRange(files);
			}
			mainform.FilesQueueTimer.Enabled = true;
		}
	}
}
