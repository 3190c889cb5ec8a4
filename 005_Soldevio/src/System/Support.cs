using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Management;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Win32;

namespace System
{
	public static class Support
	{

	 /// <summary> Yields to the debugger and waits until it is attached
		/// poling it every 100ms, or until the timeout (ms) has passed. </summary>
		/// <param name="ms"> Timeout in milliseconds. Default is 'infinity'. </param>
		/// <example> Support.WaitForDebugger(); </example>
	 public static void WaitForDebugger(int ms = Int32.MaxValue)
	 {
			Console.WriteLine("Waiting for debugger...");
			int passed = 0;
			// Waiting goes in 100 ms steps, so the timeout rounds up: ms = 250 waits at most 300
			// ms.
			while (!Debugger.IsAttached && passed < ms)
			{
				passed += 100;
				System.Threading.Thread.Sleep(100);
			}
			Console.WriteLine("Debugger attached.");
	 }


	 /// <summary> The assembly of our application utility. </summary>
		public static readonly Assembly SelfAssembly = Assembly.GetExecutingAssembly();
		/// <summary>
		/// This is the folder of the loaded assembly file, not the current working directory.
		/// </summary>
		public static readonly string SelfFolder = Path.GetDirectoryName(SelfAssembly.Location);

		//--------------------------------------------------------------------------//

		public static readonly Task CompletedTask = Task.FromResult(false);

		public static readonly RandomThreadSafe Rnd = new RandomThreadSafe();

		//--------------------------------------------------------------------------//

		public static Size GetWindowExternalThikness(Window window)
		{
			IntPtr handle = window.GetHandle();

			Native.RECT r1;
			Native.GetWindowRect(handle, out r1);
			Native.RECT r2;
			Native.GetClientRect(handle, out r2);

			// The client rect always starts at 0,0, so its width and height are the client size.
			// The difference from the window rect is the frame plus caption, in pixels.
			return new Size(r1.Width - r2.Width, r1.Height - r2.Height);
		}

		public static Native.RECT GetWindowClientArea(Window window)
		{
			Native.RECT r;
			Native.GetClientRect(window.GetHandle(), out r);
			return r;
		}

		//--------------------------------------------------------------------------//

		public static bool TryDeleteFile(string path)
		{
			try
			{
				// Clearing the attributes first lets read-only files be deleted, since File.Delete
				// throws on them. Any failure returns false.
				File.SetAttributes(path, FileAttributes.Normal);
				File.Delete(path);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static bool TryReadFile(string file)
		{
			try
			{
				// Only opening is tested, and the stream closes at once.
				using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read)) { }
				return true;
			}
			catch(Exception)
			{
				return false;
			}
		}

		public static bool TryWriteFile(string file)
		{
			try
			{
				// FileMode.OpenOrCreate leaves an existing file's contents untouched.
				using (var stream = new FileStream(file, FileMode.OpenOrCreate, FileAccess.Write)) { }
				return true;
			}
			catch(Exception)
			{
				return false;
			}
		}

		//--------------------------------------------------------------------------//

		// This are the letters to replace (in the same order):
		//
		// А а, Б б, В в, Г г, Д д, Е е, Ё ё, Ж ж, З з, И и, Й й, 
		// К к, Л л, М м, Н н, О о, П п, Р р, С с,  Т т, У у, 
		// Ф ф, Х х, Ц ц, Ч ч,  Ш ш, Щ щ, Ъ ъ, Ы ы, Ь ь, Э э, 
		// Ю ю, Я я

		private static readonly string[] translitEng =
		{
				"a",  "b",  "v",  "g",  "d",  "e",  "yo", "zh", "z",  "i",  "y",
				"k",  "l",  "m",  "n",  "o",  "p",  "r",  "s",  "t",  "u",  "f",
				"kh", "ts", "ch", "sh", "shch", "\"", "y", "'", "e", "yu", "ya"
		};

		/// <summary>
		/// Must stay index-aligned with translitEng. Holds lowercase only, and case is restored
		/// after the lookup.
		/// </summary>
		private static readonly char[] translitRus =
		{
				'а', 'б', 'в', 'г', 'д', 'е', 'ё', 'ж', 'з', 'и',  'й',
				'к', 'л', 'м', 'н', 'о', 'п',  'р', 'с', 'т', 'у',  'ф',
				'х', 'ц', 'ч', 'ш', 'щ', 'ъ', 'ы', 'ь', 'э', 'ю', 'я'
		};

		//---

		public static string Transliterate(string cyrillic)
		{
			var sb = new System.Text.StringBuilder();
			foreach (char x in cyrillic)
			{
				var letterLow = Char.ToLowerInvariant(x);
				var ind = Array.FindIndex(translitRus, item => item == letterLow);
				if (ind < 0)
				{
					sb.Append(x);
					continue;
				}
				var letter = translitEng[ind];
				if (Char.IsUpper(x))
				{
					// The whole replacement is upper-cased: "Щ" becomes "SHCH". Characters not in
					// the table pass through unchanged.
					letter = letter.ToUpper();
				}

				sb.Append(letter);
			}
			return sb.ToString();
		}


		//--------------------------------------------------------------------------//

		public static void OpenFileInExplorer(string file)
		{
			// /select opens the folder with the file highlighted. The quotes keep a path with
			// spaces as one argument.
			string argument = string.Format("/select, \"{0}\"", file);
			Process.Start("explorer.exe", argument);
		}

		//--------------------------------------------------------------------------//

		public static string GetAssemblyVerison(Assembly assembly = null)
		{
			if (assembly == null)
			{
				assembly = SelfAssembly;
			}

			return FileVersionInfo.GetVersionInfo(assembly.Location).FileVersion;
		}

		public static bool CheckInDomain()
		{
			var myQuery = new ManagementObjectSearcher("SELECT * FROM Win32_ComputerSystem");

			var property = myQuery.Get().Cast<ManagementObject>().FirstOrDefault().Properties["PartOfDomain"];

			bool isDomainMember;

			// A missing or unparsable value counts as not in a domain.
			if (property != null && property.Value != null && Boolean.TryParse(property.Value.ToString(), out isDomainMember))
			{
				return isDomainMember;
			}

			return false;
		}

		public static bool CheckForInternetConnection()
		{
			try
			{
				// Any response that opens counts as connected. Any exception, such as a DNS
				// failure or timeout, returns false.
				using (var client = new WebClient())
				using (client.OpenRead("http://clients3.google.com/generate_204"))
				{
					return true;
				}
			}
			catch
			{
				return false;
			}
		}

		//--------------------------------------------------------------------------//

		public static Stream GetResourceData(string resourceName)
		{
			// The name gets the manifest prefix. The call returns null when no resource matches.
			return Assembly.GetExecutingAssembly().GetManifestResourceStream("Soldevio.Desktop.ResourcesData." + resourceName);
		}
	}

}
