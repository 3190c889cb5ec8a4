using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Soldevio.PTA2.Tests
{
	/// <summary>
	/// What the issue-8 tests need beyond the Agent fixture: clicking a ListForm item, an app
	/// setting of the test host, and a recording "browser" that Process.Start(url) runs.
	/// </summary>
	public static class Jobs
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

		public static void SetAppSetting(string key, string value)
		{
			NameValueCollection settings = ConfigurationManager.AppSettings;
			typeof(System.Collections.Specialized.NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(settings, false, null);
			settings[key] = value;
		}

		/// <summary>Clicks the label of a shown ListForm as the user would.</summary>
		public static void ClickListItem(ListForm list, string text)
		{
			Agent.WaitFor(() => list.Visible && All(list).Any(c => c is Label && c.Text == text), "list item " + text);
			Agent.Ui(() =>
			{
				var label = All(list).First(c => c is Label && c.Text == text);
				typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(label, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
			});
		}

		static System.Collections.Generic.IEnumerable<Control> All(Control c)
		{
			foreach (Control x in c.Controls)
			{
				yield return x;
				foreach (var y in All(x)) yield return y;
			}
		}

		public static void Invoke(object target, string method, params object[] args)
		{
			target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).Invoke(target, args);
		}
	}
}
