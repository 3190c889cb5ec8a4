/*
 * Derives the service address from a user setting, falling back to an application default, and
 * normalizes it according to the working mode. SmartConnectionAddress adds a missing scheme; in
 * mode 0 it forces the service postfix onto the path, and in mode 3 it ensures a trailing slash.
 * PTSAddress strips the postfix to give the base address. Reading postfix in any mode other than 0
 * or 3 throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Soldevio.PTA2.Properties;
using Extensions;

namespace Soldevio.PTA2
{
	public static class GlobalVars
	{
		public static string SmartConnectionAddress
		{
			get
			{
				string UriString = RawConnectionAddress.Replace("\\", "/");

				if (!UriString.StartsWith("http://", StringComparison.InvariantCultureIgnoreCase)
					&& !UriString.StartsWith("https://", StringComparison.InvariantCultureIgnoreCase))
					UriString = "http://" + UriString;

				if (Settings.Default.WorkingMode == 0)
				{
					List<string> parts = UriString.Split(new string[] { "://", "/" }, StringSplitOptions.RemoveEmptyEntries).ToList();
					while (parts.Count < 3)
						parts.Add("");

					string scheme = parts[0];

					if (UriString.EndsWith(postfix, StringComparison.InvariantCultureIgnoreCase))
						parts.RemoveRange(parts.Count - 3, 3);

					string restpart = string.Join("/", parts.SubList(1, parts.Count - 1).ToArray());

					UriString = scheme + "://" + restpart + postfix;
				}
				else if (Settings.Default.WorkingMode == 3)
				{
					if (!UriString.EndsWith("/"))
						UriString += "/";
				}

				return UriString;
			}

			set
			{
				// The raw, unnormalized value is what gets persisted; normalization happens again
				// on every read.
				RawConnectionAddress = value;
			}
		}

		public static string RawConnectionAddress
		{
			get
			{
				if (!string.IsNullOrWhiteSpace(Settings.Default.ConnectionAddress))
					return Settings.Default.ConnectionAddress;
				else
					return AppSets.ConnectionAddress;
			}
			set
			{
				Settings.Default.ConnectionAddress = value;
				Settings.Default.Save();
			}
		}

		public static string PTSAddress
		{
			get
			{
				if (string.IsNullOrEmpty(RawConnectionAddress))
					return null;

				string UriString = SmartConnectionAddress;

				int idx = UriString.IndexOf(postfix);
				if (idx >= 0)
					UriString = UriString.Substring(0, idx);

				return UriString;
			}
		}

		private static string postfix
		{
			get
			{
				if (Settings.Default.WorkingMode == 0)
					return "/Services/v1/soap.svc";
				else if (Settings.Default.WorkingMode == 3)
					return "/service";

				throw new Exception("Incorrect working mode");
			}
		}
	}
}
