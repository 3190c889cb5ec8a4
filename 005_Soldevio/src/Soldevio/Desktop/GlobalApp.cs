using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Soldevio.Configuration;
using Soldevio.Data;
using Soldevio.Data.DbsClient;
using Soldevio.Translation;
using System.Text;
using System.Drawing.Imaging;
using System.Collections.Generic;
using Soldevio.Desktop.Properties;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using System.Threading;
using System.Threading.Tasks;
using System.Security.Principal;
using System.Windows.Threading;
using System.Management;
using System.IO.Compression;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Soldevio.Desktop
{
	/// <summary>
	/// Static class which contains global application's constants and proeprties.
	/// </summary>
	public static class GlobalApp
	{
		/// <summary>
		/// Delagate for OnCollectSettingsChanges.
		/// </summary>
		/// <returns></returns>
		public delegate bool CollectSettingsChangesHandler();

		/// <summary>
		/// Occurs when application is about to save settings.
		/// </summary>
		public static event CollectSettingsChangesHandler OnCollectSettingsChanges = null;

		/// <summary>
		/// Application window object.
		/// </summary>
		public static WindowApp Window = null;

		/// <summary>
		/// Gets a value indicating whether window state is invalid.
		/// </summary>
		public static Boolean WindowStateInvalid
		{
			get
			{
				// False while no window has been assigned.
				return Window != null && Window.StateInvalid;
			}
		}

		/// <summary>
		/// Gets the application name.
		/// </summary>
		public static readonly String ApplicationName = "SOLDEVIO";

		/// <summary>
		/// Gets the current user in form of "DOMAIN\User".
		/// </summary>
		public static string CurrentUser
		{
			get
			{
				return System.Security.Principal.WindowsIdentity.GetCurrent().Name;
			}
		}

		/// <summary>
		/// Gets the current user without domain name.
		/// </summary>
		public static string CurrentUserShort
		{
			get
			{
				string currentUser = CurrentUser;
				int slashPos = currentUser.IndexOf('\\');
				// A name without a domain part is returned whole.
				if (slashPos < 0) return currentUser;
				return currentUser.Substring(slashPos + 1);
			}
		}

		#region Update handlers

		/// <summary>
		/// Delegate for collection update handler.
		/// </summary>
		public delegate void UpdateHandler();

		/// <summary>
		/// MyData update event occurs when MyData object is updated.
		/// Dictionary database.
		/// </summary>
		public static event UpdateHandler UpdateMyDictionary = null;

		/// <summary>
		/// MyData update event occurs when MyData object is updated.
		/// Translation memory.
		/// </summary>
		public static event UpdateHandler UpdateMyTM = null;

		/// <summary>
		/// MyData update event occurs when MyData object is updated.
		/// Terms.
		/// </summary>
		public static event UpdateHandler UpdateMyWWT = null;

		/// <summary>
		/// MyData update event occurs when MyData object is updated.
		/// Term Quality.
		/// </summary>
		public static event UpdateHandler UpdateTQ = null;

		/// <summary>
		/// Delegate for collection update by direction handler.
		/// </summary>
		public delegate void UpdateMyDataDirectionHandler(int dirId);

		/// <summary>
		/// MyData update event occurs when MyData object is updated.
		/// By direction.
		/// </summary>
		public static event UpdateMyDataDirectionHandler UpdateMyDataDirection = null;

		/// <summary>
		/// MyData object which gives access to the collection data.
		/// </summary>
		public static readonly MyDataEx MyData = new MyDataEx();

		/// <summary>
		/// Raises an event to notify that UpdateMyDictionary needs to be updated.
		/// </summary>
		public static void OnUpdateMyDictionary()
		{
			// Nothing is raised when there are no subscribers.
			if (UpdateMyDictionary != null)
				UpdateMyDictionary();
		}

		/// <summary>
		/// Raises an event to notify that UpdateMyTM needs to be updated.
		/// </summary>
		public static void OnUpdateMyTM()
		{
			if (UpdateMyTM != null)
				UpdateMyTM();
		}

		/// <summary>
		/// Raises an event to notify that UpdateMyWWT needs to be updated.
		/// </summary>
		public static void OnUpdateMyWWT()
		{
			if (UpdateMyWWT != null)
				UpdateMyWWT();
		}

		/// <summary>
		/// Raises an event to notify that UpdateTQ needs to be updated.
		/// </summary>
		public static void OnUpdateTQ()
		{
			if (UpdateTQ != null)
				UpdateTQ();
		}

		/// <summary>
		/// Raises an event to notify that UpdateMyDataDirection needs to be updated.
		/// </summary>
		/// <param name="dirId"></param>
		public static void OnUpdateMyDataDirection(int dirId)
		{
			if (UpdateMyDataDirection != null)
				UpdateMyDataDirection(dirId);
		}

		#endregion Update handlers

		/// <summary>
		/// Lazy, so the DependencyObject is created only when the mode is first asked for.
		/// </summary>
		static readonly Lazy<Boolean> InDesignMode_ = new Lazy<Boolean>(() =>
			DesignerProperties.GetIsInDesignMode(new DependencyObject()));

		/// <summary>
		/// Runs on the first access to any member of GlobalApp. In the designer it returns before
		/// touching the database, licence or certificate callback.
		/// </summary>
		static GlobalApp()
		{
			if (InDesignMode) return;
			System.Net.ServicePointManager.ServerCertificateValidationCallback
				+= new RemoteCertificateValidationCallback(SertificateCheck);

			// External directions are let through only when their provider is
			// DirectionCaps.ProviderTRRU. Standard and Government directions always pass.
			var userDirections = (from x in SystemDM.GetDirectionsForUser()
								  where x.Origin == DirectionOrigin.Standard || x.Origin == DirectionOrigin.Government
									  || x.Origin == DirectionOrigin.External && SystemDM.GetDirectionCaps(x.Id).Provider == DirectionCaps.ProviderTRRU
								  select x.Id).ToArray();
			LicManager.AbsorbDirectionsFilter(userDirections);

			IFConverterFormat[] converterFilter;
			// Without the Documents licence no format is allowed at all. Unknown, Tx, xlf and tmx
			// are always excluded, and Html, the Office formats and the Xml formats each need
			// their own licence flag.
			if (LicManager.Documents)
				converterFilter = ((IFConverterFormat[])Enum.GetValues(typeof(IFConverterFormat)))
					.Where(x => x != IFConverterFormat.Unknown
						&& x != IFConverterFormat.Tx
						&& x != IFConverterFormat.xlf
						&& x != IFConverterFormat.tmx)
					.Where(x => (x != IFConverterFormat.Html
							|| LicManager.HtmlTranslation)
						&& ((x != IFConverterFormat.MSWordBin && x != IFConverterFormat.MSWordDocx
							&& x != IFConverterFormat.MSExcel2007 && x != IFConverterFormat.MSPowerPoint2007
							&& x != IFConverterFormat.Doc && x != IFConverterFormat.DocX
							&& x != IFConverterFormat.Xls && x != IFConverterFormat.Ppt && x != IFConverterFormat.Odt)
							|| LicManager.MSOfficeTranslation)
						&& ((x != IFConverterFormat.Xml && x != IFConverterFormat.XmlCrossplatform)
							|| LicManager.XmlTranslation))
					.ToArray();
			else
				converterFilter = new IFConverterFormat[0];

			// Every DbsSoldevioDataProvider shares this filter, so it must be set before any
			// document conversion starts.
			DbsSoldevioDataProvider.ConvertersFilter = new HashSet<IFConverterFormat>(converterFilter);
			// The loop never ends. Every minute it saves settings if some handler reports changes.
			// Handlers therefore run on a thread-pool thread, not the UI thread. Window is passed
			// with whatever value it has when this constructor runs.
			Task.Factory.StartNew(() =>
			{
				TimeSpan oneMinute = TimeSpan.FromSeconds(60);
				while (true)
				{
					Thread.Sleep(oneMinute);
					CollectSettingsChanges(false);
				}
			}).WithHandleException(Window);
		}

		/// <summary>
		/// Registered on ServicePointManager, so this check applies to every HTTPS connection in
		/// the process.
		/// </summary>
		private static Boolean SertificateCheck(Object sender, X509Certificate certificate,
			X509Chain chain, SslPolicyErrors errors)
		{
			// Only a valid certificate is accepted.
			if (errors == SslPolicyErrors.None)
				return true;

			return false;
		}

		/// <summary>
		/// CCollects settings changes if needed and calls Settings.Default.Save().
		/// </summary>
		/// <param name="forceSave">Despite of returned value of OnCollectSettingsChanges, save setting unconditionally.</param>
		public static void CollectSettingsChanges(bool forceSave)
		{
			bool collectSettings = false;
			if (OnCollectSettingsChanges != null)
				foreach (CollectSettingsChangesHandler eventHandlers in OnCollectSettingsChanges.GetInvocationList())
				{
					if (eventHandlers())
						collectSettings = true;
				}
			if (collectSettings || forceSave)
				Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Gets a value indicating whether the appplication is currently running in designer mode.
		/// </summary>
		public static Boolean InDesignMode
		{
			get
			{
				return InDesignMode_.Value;
			}
		}

		private static readonly Dictionary<ILocalized, Dummy> LocalizedObjects = new Dictionary<ILocalized, Dummy>();

		/// <summary>
		/// Adds an object which should be reanimated with changing localization.
		/// </summary>
		/// <param name="obj"></param>
		public static void AddLocalizedObject(ILocalized obj)
		{
			// A duplicate add is ignored, but Localize still runs on every call.
			lock (LocalizedObjects)
				if (!LocalizedObjects.ContainsKey(obj))
					LocalizedObjects.Add(obj, Dummy.None);
			obj.Localize();
		}

		/// <summary>
		/// Removes object from the list of the localized objects.
		/// </summary>
		/// <param name="obj"></param>
		public static void RemoveLocalizedObject(ILocalized obj)
		{
			lock (LocalizedObjects)
				if (LocalizedObjects.ContainsKey(obj))
					LocalizedObjects.Remove(obj);
		}

		/// <summary>
		/// Changes localization language
		/// </summary>
		/// <param name="language"></param>
		public static void ChangeLanguage(string language)
		{
			Localizer.Init(language);
			lock (LocalizedObjects)
			{
				// Localize runs while the lock is held. A Localize that adds or removes localized
				// objects would change the dictionary during enumeration and throw.
				foreach (var obj in LocalizedObjects.Keys)
					obj.Localize();
			}
		}

		private static readonly Lazy<Translator> Translator_ = new Lazy<Translator>(() =>
		{
			try
			{
				return new Translator(CurrentUser, true);
			}
			catch (SoldevioException e)
			{
				// A missing user is created once and construction is retried. Any other error is
				// rethrown.
				if (e.ErrorCode == ErrorCode.CannotFindUser)
				{
					GlobalApp.SystemDM.AddUser(CurrentUser);
					return new Translator(CurrentUser, true);
				}
				else
					throw e;
			}
		});

		private static readonly Lazy<Translator> TranslatorED_ = new Lazy<Translator>(() =>
		{
			// The ED translator uses its own connection string but takes its application and
			// licence from SystemDM, so SystemDM is created first.
			Translator tr = new Translator("System", ConfigurationManager.SoldevioEDConnectionString, false);
			tr.DataManager.ChangeApplication(SystemDM.Application);
			tr.DataManager.ChangeLicense(SystemDM.LicenseInfo);
			return tr;
		});

		private static readonly Lazy<DataManager> SystemDM_ = new Lazy<DataManager>(() =>
		{
			return new DataManager("System", ConfigurationManager.SoldevioConnectionString, false);
		});


		private static readonly Lazy<Int32[]> SamplesDirections_ = new Lazy<Int32[]>(() =>
		{
			return SystemDM.GetDirectionsForUser()
				.Where(x => x.Origin == DirectionOrigin.Standard)
				.Select(x => x.Id)
				.ToArray();
		});

		private static readonly Lazy<Int32[]> EdDirections_ = new Lazy<Int32[]>(() =>
		{
			return SystemDMED.GetDirectionsForUser()
				.Where(x => x.Origin == DirectionOrigin.Standard)
				.Select(x => x.Id)
				.ToArray();
		});

		private static readonly Lazy<Int32[]> Directions_ = new Lazy<Int32[]>(() =>
		{
			return SystemDM.GetDirectionsForUser()
				.Select(x => x.Id)
				.ToArray();
		});

		/// <summary>
		/// Gets the UserDataManager object associated with the application.
		/// </summary>
		public static DataManager UserDM
		{
			get
			{
				return Translator_.Value.DataManager;
			}
		}

		/// <summary>
		/// Gets the Translator object assiciated with the application. Trusted.
		/// </summary>
		public static Translator Translator
		{
			get
			{
				return Translator_.Value;
			}
		}

		/// <summary>
		/// Gets the DataManager object of the ED translator.
		/// </summary>
		public static DataManager SystemDMED
		{
			get
			{
				return TranslatorED_.Value.DataManager;
			}
		}

		/// <summary>
		/// Gets the Translator object assiciated with the application. Trusted.
		/// </summary>
		public static Translator TranslatorED
		{
			get
			{
				return TranslatorED_.Value;
			}
		}

		/// <summary>
		/// Gets the SystemDataManager object assiciated with the application. Trusted.
		/// </summary>
		public static DataManager SystemDM
		{
			get
			{
				return SystemDM_.Value;
			}
		}

		/// <summary>
		/// Gets the id's of directions containing samples
		/// </summary>
		public static int[] SamplesDirections
		{
			get
			{
				return SamplesDirections_.Value;
			}
		}

		/// <summary>
		/// Gets the id's of the standard directions of the ED translator
		/// </summary>
		public static int[] EdDirections
		{
			get
			{
				return EdDirections_.Value;
			}
		}

		/// <summary>
		/// Gets the id's of all directions available to the user
		/// </summary>
		public static int[] Directions
		{
			get
			{
				return Directions_.Value;
			}
		}

		private static Lazy<ApplicationProvider> DbsApplication_ = new Lazy<ApplicationProvider>(() =>
		{
			return new ApplicationProvider(System.Configuration.ConfigurationManager.ConnectionStrings["ApplicationServices"].ConnectionString);
		});

		/// <summary>
		/// Gets the ApplicationProvider object assiciated with the applicaiton.
		/// </summary>
		public static ApplicationProvider DbsApplication
		{
			get
			{
				return DbsApplication_.Value;
			}
		}

		/// <summary>
		/// Gets the array of languages to choose from.
		/// </summary>
		public static string[] Localizations
		{
			get
			{
				return Localizations_.Value;
			}
		}

		private static Lazy<string[]> Localizations_ = new Lazy<string[]>(() =>
		{
			string[] localizations = null;
			string locs;
			// The licence feature is a comma- or semicolon-separated list, and languages unknown
			// to Localizer are dropped. A missing or fully filtered list falls back to all
			// Localizer languages.
			if (LicManager.LicenseInfo.Features.TryGetValue("localizations", out locs))
				localizations = locs.Split(new char[] { ',', ';' })
					.Where(lang => Localizer.Languages.Contains(lang))
					.ToArray();
			if (localizations == null || localizations.Length == 0)
				localizations = Localizer.Languages;
			return localizations;
		});

		/// <summary>
		/// Gets the copyright for the current language.
		/// </summary>
		/// <returns></returns>
		public static string GetCopyright(string direction = null)
		{
			String result = null;
			if (direction == null)
			{
				result = LicManager.GetString(string.Format("{0}_copyright", Localizer.Language));
				if (result != null)
					return result;
				result = LicManager.GetString("copyright");
				if (result != null)
					return result;
			}
			else
			{
				result = LicManager.GetString(string.Format("{0}_copyright:{1}", Localizer.Language, direction));
				if (result != null)
					return result;
				result = LicManager.GetString(string.Format("copyright:{1}", Localizer.Language, direction));
				if (result != null)
					return result;
			}
			return Localizer.GetString("copyrightSoldevio");
		}

		/// <summary>
		/// Gets the address for sending activation crc.
		/// </summary>
		/// <returns></returns>
		public static string GetActivationMail()
		{
			return LicManager.GetString("activation_email") ?? Localizer.GetString("activationMail");
		}

		/// <summary>
		/// Returns the server-side activation url.
		/// </summary>
		/// <returns></returns>
		public static String GetActivationUrl()
		{
			string currentLanguage = Localizer.Language.ToLower();
			// A licence-supplied activation_url always takes precedence over the built-in address.
			if (currentLanguage == "en") currentLanguage = "com";
			return LicManager.GetString("activation_url") ??
				String.Format("https://www.vendor.{0}.example/activation", currentLanguage);
		}

		/// <summary>
		/// Returns the server-side activation telephone.
		/// </summary>
		/// <returns></returns>
		public static String GetActivationTelephone()
		{
			// A licence-supplied activation_phone always takes precedence over the built-in
			// number.
			return LicManager.GetString("activation_phone") ?? "+7 000 555 01 00";
		}
	}
}
