using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net;

namespace Soldevio.PTA2
{
	public enum CookiesType
	{
		All,
		Persistent,
		Session
	}

	/// <summary>
	/// Reads the cookies that the user's browser keeps, from the cookie files (Netscape
	/// cookies.txt lines: domain, subdomains, path, secure, expiry, name, value) in the folder
	/// named by the appSetting CookiesFolder (or the SOLDEVIO_COOKIESFOLDER environment variable),
	/// or else the system's cookie folder.
	/// </summary>
	public static class CookieManager
	{
		public static List<Cookie> CollectCookies(CookiesType type)
		{
			var result = new List<Cookie>();
			string folder = ConfigurationManager.AppSettings["CookiesFolder"];
			if (string.IsNullOrEmpty(folder))
				folder = Environment.GetEnvironmentVariable("SOLDEVIO_COOKIESFOLDER");
			if (string.IsNullOrEmpty(folder))
				folder = Environment.GetFolderPath(Environment.SpecialFolder.Cookies);
			if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
				return result;

			foreach (string file in Directory.GetFiles(folder))
			{
				string[] lines;
				try
				{
					lines = File.ReadAllLines(file);
				}
				catch (IOException)
				{
					continue;
				}

				foreach (string line in lines)
				{
					if (line.StartsWith("#") || string.IsNullOrWhiteSpace(line))
						continue;
					string[] f = line.Split('\t');
					if (f.Length < 7)
						continue;

					long expiry;
					long.TryParse(f[4], NumberStyles.Integer, CultureInfo.InvariantCulture, out expiry);
					bool session = expiry == 0;
					if ((type == CookiesType.Persistent && session) || (type == CookiesType.Session && !session))
						continue;

					var cookie = new Cookie(f[5], f[6], f[2], f[0].TrimStart('.')) { Secure = f[3] == "TRUE" };
					if (!session)
						cookie.Expires = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(expiry).ToLocalTime();
					result.Add(cookie);
				}
			}

			return result;
		}
	}
}
