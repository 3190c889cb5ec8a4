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
		/// <summary>Links opened with Process.Start(url) are written here by tests/PTA2.Tests/xdg-open.</summary>
		public static readonly string OpenedLinks = Path.Combine(Path.GetTempPath(), "pta2-opened-" + Guid.NewGuid().ToString("N") + ".txt");

		static Jobs()
		{
			string bin = Path.Combine(Path.GetTempPath(), "pta2-bin-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(bin);
			string opener = Path.Combine(bin, "xdg-open");
			File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" >> \"" + OpenedLinks + "\"\n");
			System.Diagnostics.Process.Start("chmod", "+x " + opener).WaitForExit(10000);
			Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
		}

		public static string[] Links()
		{
			return File.Exists(OpenedLinks) ? File.ReadAllLines(OpenedLinks) : new string[0];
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
