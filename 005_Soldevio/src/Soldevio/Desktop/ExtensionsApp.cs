/*
 * WPF extension helpers. One measures a selection item's text using that item's own font settings.
 * Another sends a task's exceptions to the global error display for the window that hosts a given
 * element. A third disables a page until the returned token is disposed.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Threading.Tasks;

namespace Soldevio.Desktop
{
	public static class ExtensionsApp
	{
		public static Size MeasureTextSize(this SelectionBoxItemBase obj)
		{
			return obj.Text.MeasureTextSize(obj.FlowDirection, new Typeface(obj.FontFamily, obj.FontStyle, obj.FontWeight, obj.FontStretch), obj.FontSize);
		}

		public static Task WithHandleException(this Task task, DependencyObject depObj)
		{
			var window = Window.GetWindow(depObj);
			// Window.GetWindow finds the window that hosts the element; that window becomes the
			// owner of the error display.
			return WithHandleException(task, window);
		}

		public static Task WithHandleException(this Task task, Window owner)
		{
			// The continuation runs whether the task succeeds, faults or is cancelled, and only
			// acts when an exception is present.
			return task.ContinueWith(t =>
				{
					if (t.Exception != null)
					{
						// Returning true for every inner exception marks them all handled, so none
						// is rethrown from here before the error is shown.
						t.Exception.Handle(ex => true);
						GlobalError.Show(t.Exception, owner);
					}
				});
		}

		/// <summary>
		/// Meant for a using block: the page stays disabled, and any LanguageBar inside it stays
		/// busy, until Dispose runs.
		/// </summary>
		public static IDisposable BlockUI(this Page page)
		{
			return new PageBlocker(page);
		}

		class PageBlocker : IDisposable
		{
			Page page;
			LanguageBar languageBar;

			public PageBlocker(Page page)
			{
				this.page = page;
				languageBar = page.FindVisualChildren().OfType<LanguageBar>().FirstOrDefault();

				if (languageBar != null)
				{
					languageBar.SetBusy(true);
				}

				page.IsEnabled = false;
			}

			public void Dispose()
			{
				if (languageBar != null)
				{
					languageBar.SetBusy(false);
				}

				page.IsEnabled = true;
			}
		}
	}

	public struct Dummy
	{
		public static readonly Dummy None;
	}
}
