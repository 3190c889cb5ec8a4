using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace System
{
	/// <summary>
	/// Helpers of the agent: text encodings and ciphers, screens, proxy, autorun, temporary
	/// folders, windows and the clipboard.
	/// </summary>
	public static class SupportTools
	{
		/// <summary>
		/// The agent's AES key, shared with the server's agent presets.
		/// </summary>
		private static readonly byte[] AesKey = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("Soldevio.PTA2.AgentData"));

		private static byte[] AesIV(string IV)
		{
			// The IV is the first 16 bytes of the text's MD5; no IV gives zeros.
			return IV == null ? new byte[16] : MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(IV));
		}

		public static string AesEncrypt(string data, string IV = null)
		{
			using (var aes = Aes.Create())
			using (var enc = aes.CreateEncryptor(AesKey, AesIV(IV)))
			{
				byte[] plain = Encoding.UTF8.GetBytes(data);
				return Convert.ToBase64String(enc.TransformFinalBlock(plain, 0, plain.Length));
			}
		}

		public static string AesDecrypt(string data, string IV = null)
		{
			using (var aes = Aes.Create())
			using (var dec = aes.CreateDecryptor(AesKey, AesIV(IV)))
			{
				byte[] cipher = Convert.FromBase64String(data);
				return Encoding.UTF8.GetString(dec.TransformFinalBlock(cipher, 0, cipher.Length));
			}
		}

		public static string GetMd5Hash(string data)
		{
			using (var md5 = MD5.Create())
			{
				return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(data)).Select(b => b.ToString("x2")));
			}
		}

		public static string DecodeBase64(string data)
		{
			return Encoding.UTF8.GetString(Convert.FromBase64String(data));
		}

		public static string EncodeBase64(string data)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(data));
		}

		/// <summary>
		/// Encrypts for the current user (DPAPI), as Base64. An empty text stays empty.
		/// </summary>
		public static string CryptData(string data)
		{
			if (string.IsNullOrEmpty(data))
				return data;
			byte[] plain = Encoding.UTF8.GetBytes(data);
			return Convert.ToBase64String(ProtectedData.Protect(plain, null, DataProtectionScope.CurrentUser));
		}

		/// <summary>
		/// The reverse of CryptData. A value that does not decrypt gives "".
		/// </summary>
		public static string DecryptData(string data)
		{
			if (string.IsNullOrEmpty(data))
				return data;
			try
			{
				byte[] cipher = Convert.FromBase64String(data);
				return Encoding.UTF8.GetString(ProtectedData.Unprotect(cipher, null, DataProtectionScope.CurrentUser));
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// The screen under the mouse cursor.
		/// </summary>
		public static Screen CurrentScreen
		{
			get { return Screen.FromPoint(Cursor.Position); }
		}

		/// <summary>
		/// The system's proxy with its credentials, local addresses included.
		/// </summary>
		public static IWebProxy DefaultProxyNoBypass
		{
			get
			{
				IWebProxy proxy = WebRequest.DefaultWebProxy;
				if (proxy != null)
					proxy.Credentials = CredentialCache.DefaultCredentials;
				return proxy;
			}
		}

		private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
		private const string RunValue = "Soldevio Translation Agent";

		/// <summary>
		/// Adds or removes the agent in the user's (or all users') Run key. Failures are logged.
		/// </summary>
		public static void AddToAutorun(bool Enable, bool AllUsers)
		{
			try
			{
				RegistryKey root = AllUsers ? Registry.LocalMachine : Registry.CurrentUser;
				using (RegistryKey key = root.CreateSubKey(RunKey))
				{
					if (Enable)
						key.SetValue(RunValue, "\"" + Application.ExecutablePath + "\"");
					else if (key.GetValue(RunValue) != null)
						key.DeleteValue(RunValue);
				}
			}
			catch (Exception ex)
			{
				Soldevio.Logger.AddError(ex);
			}
		}

		/// <summary>
		/// Creates a new empty folder under the temporary folder and returns its path.
		/// </summary>
		public static string GetTempDirectory()
		{
			string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(path);
			return path;
		}

		/// <summary>
		/// Opens an address or a file as the shell does. Off Windows it goes to xdg-open: Mono's
		/// Process.Start no longer hands these to the system's opener.
		/// </summary>
		public static void OpenShell(string target)
		{
			if (Environment.OSVersion.Platform == PlatformID.Unix)
				Process.Start(new ProcessStartInfo("xdg-open", "\"" + target.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"") { UseShellExecute = false });
			else
				Process.Start(target);
		}

		[DllImport("user32.dll")]
		private static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

		[DllImport("user32.dll")]
		private static extern IntPtr GetAncestor(IntPtr hwnd, uint gaFlags);

		/// <summary>
		/// The file name of the process that owns the window, e.g. "mstsc.exe".
		/// </summary>
		public static string GetProcessFileName(IntPtr WindowHandle)
		{
			int pid;
			GetWindowThreadProcessId(WindowHandle, out pid);
			return Path.GetFileName(Process.GetProcessById(pid).MainModule.FileName);
		}

		/// <summary>
		/// The top-level window that holds the given window.
		/// </summary>
		public static IntPtr FindRootHandle(IntPtr WindowHandle)
		{
			const uint GA_ROOT = 2;
			return GetAncestor(WindowHandle, GA_ROOT);
		}

		/// <summary>
		/// Puts text on the clipboard, retrying while another program holds it. Empty text and
		/// a clipboard that stays busy change nothing.
		/// </summary>
		public static void SetClipboardTextSafe(string text)
		{
			if (string.IsNullOrEmpty(text))
				return;

			for (int i = 0; i < 10; i++)
			{
				try
				{
					Clipboard.SetText(text);
					return;
				}
				catch (ExternalException)
				{
					Threading.Thread.Sleep(50);
				}
			}
		}
	}
}
