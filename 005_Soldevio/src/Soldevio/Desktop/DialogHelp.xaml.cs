/*
 * Shows help as HTML in a web browser control, first trimming optional sections to what the
 * license allows. Localize loads the localized help page and handles two pseudo-tag pairs,
 * <feedback> and <tutorials>. If the matching license flag is set, only the tags are removed;
 * otherwise the whole section goes. ShowDialog hosts the page in a WindowDialog that sizes itself
 * to its content.
 */
using System;
using System.Windows;
using System.Windows.Controls;

#pragma warning disable CS1591
namespace Soldevio.Desktop
{
	/// <summary>
	/// Interaction logic for DialogHelp.xaml
	/// </summary>
	public partial class DialogHelp : Page
	{
		private WebBrowserBehavior wbHandler;

		#region Constructors

		/// <summary>
		/// Конструктор формы DialogHelp
		/// </summary>
		public DialogHelp()
		{
			InitializeComponent();

			// The script object and the browser settings are applied before the first navigation,
			// which happens at the end of Localize.
			this.wbHtml.ObjectForScripting = new SoldevioBrowserObject();

			wbHandler = new WebBrowserBehavior( this.wbHtml );
			wbHandler.IsWebBrowserContextMenuEnabled = false;
			wbHandler.IsScriptErrorsSuppressed = true;
			wbHandler.IsZoomEnabled = false;

			Localize();
		}

		#endregion

		#region Localize

		/// <summary>
		/// Локализация формы
		/// </summary>
		private void Localize()
		{
			string html = Localizer.GetHtml("help");

			string feedbackCloseTag = "</feedback>";
			string tutorialsCloseTag = "</tutorials>";			

			int o1, o2;

			if (FindTag(html, "<feedback>", out o1) && FindTag(html, feedbackCloseTag, out o2))
			{
				// The closing tag is removed first so the opening offset o1 stays valid; the
				// opening tag is one character shorter because it has no slash. Otherwise the span
				// from o1 through the closing tag plus one more character is cut: with o1 = 100
				// and o2 = 200, 112 characters go.
				if (LicManager.Feedback)
					html = html.Remove(o2, feedbackCloseTag.Length).Remove(o1, feedbackCloseTag.Length - 1);
				else
					html = html.Remove(o1, o2 - o1 + feedbackCloseTag.Length + 1);
			}

			if (FindTag(html, "<tutorials>", out o1) && FindTag(html, tutorialsCloseTag, out o2))
			{
				if (LicManager.Tutorials)
					html = html.Remove(o2, tutorialsCloseTag.Length).Remove(o1, tutorialsCloseTag.Length - 1);
				else
					html = html.Remove(o1, o2 - o1 + tutorialsCloseTag.Length + 1);
			}
			wbHtml.NavigateToString(html);
        }

		private bool FindTag(string html, string name, out int start)
		{
			// Gives the index of the first occurrence through start, or -1 with a false result
			// when the tag is absent.
			return (start = html.IndexOf(name)) >= 0;
		}

		#endregion

		#region ShowDialog

		public static void ShowDialog()
		{
			DialogHelp page = new DialogHelp();
			string caption = Localizer.Localize("help");
			var dialog = new WindowDialog( GlobalApp.Window, caption, page );
			dialog.SizeToContent = SizeToContent.WidthAndHeight;
			dialog.ShowDialog();
		}

		#endregion
	}
}
