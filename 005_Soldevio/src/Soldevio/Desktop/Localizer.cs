/*
 * Resolves localized strings and embedded data files from resources in this assembly. Init picks
 * the UI culture and, when a matching string table exists, a per-language ResourceManager.
 * GetString then falls back from that table to the English table and finally to the key itself.
 * GetData tries the current language's file first and then the English one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Globalization;
using System.Windows;

namespace Soldevio.Desktop {
	public static class Localizer {

		static readonly Assembly assembly = Assembly.GetExecutingAssembly();
		static ResourceManager resManager = null;
		static readonly ResourceManager resManagerDefault = null;
		static readonly string resPattern = typeof(Localizer).Namespace + ".Resources.lang_";
		static readonly string resPatternData = typeof(Localizer).Namespace + ".ResourcesData.";

		public static readonly string DefaultLanguage = "en";

		public static string[] Languages { get; private set; } = null;
		public static string Language { get; private set; } = null;
		public static int LanguageId { get; private set; } = 0;

		static Localizer() {
			string resDefault = resPattern + DefaultLanguage;
			// Two characters are taken after the prefix, so "…Resources.lang_ru.resources" yields
			// "ru".
			Languages = assembly.GetManifestResourceNames().Where(x => x.StartsWith(resPattern)).Select(x => x.Substring(resPattern.Length, 2)).ToArray();
			resManagerDefault = new ResourceManager(resDefault, assembly);
			SetLanguage(DefaultLanguage);
		}

		/// <summary>
		/// Any failure, such as an unsupported culture, is swallowed and leaves Language null and
		/// LanguageId 0.
		/// </summary>
		static void SetLanguage(string language) {
			try {
				SetLanguageUnsafe(language);
			} catch {
				Language = null;
				LanguageId = 0;
			}
		}

		static void SetLanguageUnsafe(string language) {
			LanguageId = (int)language.RFCPrefixToSlid();
			// A zero id leaves the previous culture and Language untouched.
			if (LanguageId != 0) {
				var ci = new CultureInfo(language);
				System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
				CultureInfo.DefaultThreadCurrentUICulture = ci;
				Language = language;
			}
		}

		public static void Init(string language) {
			SetLanguage(language);
			string resSpecified = resPattern + language;
			// The table is swapped only when the exact manifest name exists; otherwise resManager
			// keeps its earlier value.
			var resSpecifiedFind = assembly.GetManifestResourceNames().Where(r => r == resSpecified + ".resources").FirstOrDefault();
			if (resSpecifiedFind != null) {
				resManager = new ResourceManager(resSpecified, assembly);
			}
		}

		public static string Localize(this string str) {
			return GetString(str);
		}

		public static string GetString(string name) {
			string result;
			if (resManager != null) {
				result = resManager.GetString(name);
				if (result != null) { return result; }
			}
			// English is the second fallback; for example, "Save" missing from both tables returns
			// "Save" itself.
			result = resManagerDefault.GetString(name);
			if (result != null) { return result; }
			return name;
		}

		public static byte[] GetData(string name, string extension) {
			Stream s = null;
			try {
				// The name is built as "<namespace>.ResourcesData.help_ru.html" for name "help",
				// language "ru" and extension "html".
				string assemblyName = String.Format("{0}{1}_{2}.{3}", resPatternData, name, Language, extension);
				s = assembly.GetManifestResourceStream(assemblyName);
				if (s == null) {
					assemblyName = String.Format("{0}{1}_{2}.{3}", resPatternData, name, DefaultLanguage, extension);
					s = assembly.GetManifestResourceStream(assemblyName);
				}
				// Returns null when neither the current-language file nor the English file is
				// embedded.
				if (s == null) { return null; }
				using (var m = new MemoryStream()) {
					s.CopyTo(m);
					return m.ToArray();
				}
			} finally {
				if (s != null) { s.Dispose(); }
			}
		}

		public static string GetHtml(string name) {
			byte[] result = GetData(name, "html");
			return Encoding.UTF8.GetString(result);
		}

		#region Languages

		/// <summary>
		/// Maps a two-letter prefix to the language's native name; any unlisted prefix throws.
		/// </summary>
		public static string LanguagePrefixToStr(string prefix) {
			switch ((prefix)) {
				case "en": return "English";
				case "ru": return "Русский";
				case "de": return "Deutsch";
				case "es": return "Español";
				case "fi": return "Suomi";
				case "fr": return "Français";
				case "pt": return "Português";
				case "zh": return "中文";
				default: throw new ArgumentException("Unknown language prefix: " + prefix);
			}
		}

		#endregion
	}
}
