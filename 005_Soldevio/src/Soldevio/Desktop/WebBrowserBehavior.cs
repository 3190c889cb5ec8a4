using System;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Soldevio.Desktop
{
	/// <summary>
	/// Applies the browser settings the dialogs choose to a WebBrowser after each page load: no
	/// context menu, script errors kept quiet, no zooming with Ctrl and the wheel or keys.
	/// </summary>
	public class WebBrowserBehavior
	{
		private readonly WebBrowser webBrowser;

		public bool IsWebBrowserContextMenuEnabled { get; set; } = true;

		public bool IsScriptErrorsSuppressed { get; set; }

		public bool IsZoomEnabled { get; set; } = true;

		public WebBrowserBehavior(WebBrowser webBrowser)
		{
			this.webBrowser = webBrowser;
			this.webBrowser.Navigated += WebBrowser_Navigated;
			this.webBrowser.LoadCompleted += WebBrowser_LoadCompleted;
		}

		/// <summary>
		/// The ActiveX browser behind the control (WebBrowser keeps it in a non-public property).
		/// </summary>
		private object AxBrowser
		{
			get
			{
				var property = typeof(WebBrowser).GetProperty("AxIWebBrowser2", BindingFlags.Instance | BindingFlags.NonPublic);
				return property == null ? null : property.GetValue(webBrowser, null);
			}
		}

		private void WebBrowser_Navigated(object sender, NavigationEventArgs e)
		{
			var ax = AxBrowser;
			if (ax != null && IsScriptErrorsSuppressed)
				ax.GetType().InvokeMember("Silent", BindingFlags.SetProperty, null, ax, new object[] { true });
		}

		private void WebBrowser_LoadCompleted(object sender, NavigationEventArgs e)
		{
			string script = "";
			if (!IsWebBrowserContextMenuEnabled)
				script += "document.oncontextmenu = function() { return false; };";
			if (!IsZoomEnabled)
			{
				script += "document.onmousewheel = function() { return !window.event.ctrlKey; };";
				script += "document.onkeydown = function() { var e = window.event; if (e.ctrlKey && (e.keyCode == 107 || e.keyCode == 109 || e.keyCode == 187 || e.keyCode == 189)) { e.returnValue = false; return false; } };";

				// Whatever zoom the page had is set back to 100%.
				var browser = AxBrowser as SHDocVw.IWebBrowser2;
				if (browser != null)
				{
					object zoom = 100, none = null;
					try { browser.ExecWB(SHDocVw.OLECMDID.OLECMDID_OPTICAL_ZOOM, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, ref zoom, ref none); }
					catch { }
				}
			}
			if (script.Length > 0)
				webBrowser.InvokeScript("eval", script);
		}
	}
}
