using System;
using System.IO;

namespace Soldevio.PTA2.Tests
{
	/// <summary>
	/// What the link tests need beyond the Agent fixture: a page that Process.Start(url) runs.
	/// </summary>
	public static class LinkPages
	{
		/// <summary>
		/// Mono's Process.Start(url) here runs a program of that name (relative to the current
		/// folder) and opens no browser: a stand-in "page" there records the address it was
		/// opened with. Returns the record file; Remove(url) deletes the page.
		/// </summary>
		public static string Page(string url)
		{
			string page = Path.GetFullPath(url.Replace("://", ":/"));
			string record = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
			Directory.CreateDirectory(Path.GetDirectoryName(page));
			File.WriteAllText(page, "#!/bin/sh\necho \"$0\" > \"" + record + "\"\n");
			System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("chmod", "+x \"" + page + "\"") { UseShellExecute = false }).WaitForExit(10000);
			return record;
		}

		public static void RemovePage(string url)
		{
			string root = Path.GetFullPath(url.Substring(0, url.IndexOf("://") + 1));
			if (Directory.Exists(root)) Directory.Delete(root, true);
		}
	}
}
