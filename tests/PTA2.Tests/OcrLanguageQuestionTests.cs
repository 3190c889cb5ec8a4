using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Soldevio.PTA2.Tests
{
	public class OcrLanguageQuestionTests
	{
		static void Mouse(Form f, string what, int x, int y)
		{
			typeof(Form).GetMethod(what, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
				.Invoke(f, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
		}

		[Fact]
		public void CapturedScreenArea_WithoutASourceLanguage_IsTranslatedAfterTheLanguageQuestion()
		{
			var form = Agent.Start();
			var view = Agent.Field<WebBrowserEx>(form, "MainView");
			Form page = null;
			Agent.Ui(() =>
			{
				page = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(100, 100, 500, 120), BackColor = Color.White, TopMost = true };
				page.Controls.Add(new Label { Text = "new book", Font = new Font("DejaVu Sans", 40), ForeColor = Color.Black, AutoSize = true, Location = new Point(20, 20) });
				page.Show();
				form.TranslationCore._ActiveDirectionSrc = 0;
				Agent.Call(form, "SetMainViewText", "", false);
			});
			try
			{
				System.Threading.Thread.Sleep(500);
				// The screen hotkey's action, as the settings wire it.
				Agent.UiPost(() => Agent.Call(form, "ProcessScreenGrabbing"));
				var capture = Agent.Field<ScreenCaptureForm>(form, "ScreenCaptureForm");
				Agent.WaitFor(() => capture.Visible, "capture window", 20);
				Agent.Ui(() =>
				{
					Mouse(capture, "OnMouseDown", 105, 105);
					Mouse(capture, "OnMouseMove", 595, 215);
					Mouse(capture, "OnMouseUp", 595, 215);
				});

				// No source language: the agent asks for one, and the image is sent once chosen.
				Agent.WaitFor(() => Application.OpenForms.OfType<InputLanguageForm>().Any(), "language question", 20);
				var list = Agent.Ui(() =>
				{
					var ask = Application.OpenForms.OfType<InputLanguageForm>().First();
					ask.SelectionHandler(ask, Agent.Field<ListForm>(ask, "listform"));
					return Agent.Field<ListForm>(ask, "listform");
				});
				Agent.ClickListItem(list, "English");
				Agent.WaitFor(() => view.Document.Body.InnerText.Contains("книга"), "recognized translation", 90);
				Assert.Equal("новый книга", Agent.Ui(() => view.Document.Body.InnerText).Trim());
			}
			finally
			{
				Agent.Ui(() => page.Close());
				// Other tests wait for their own translation in the popup.
				Agent.Ui(() => Agent.Call(form, "SetMainViewText", "", false));
			}
		}
	}
}
