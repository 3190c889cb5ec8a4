using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Soldevio.PTA2.Tests
{
	public class ScreenOcrTests
	{
		[Fact]
		public void CapturedScreenArea_IsRecognizedAndTranslated()
		{
			var form = Agent.Start();
			Agent.Ui(() => form.TranslationCore._ActiveDirectionSrc = form.TranslationCore.GetDirectionSrcList().IndexOf("English"));

			// Something to read on the screen.
			var page = Agent.Ui(() =>
			{
				var f = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(100, 100, 400, 120), BackColor = Color.White };
				f.Controls.Add(new Label { Text = "book", Font = new Font("DejaVu Sans", 40), ForeColor = Color.Black, AutoSize = true, Location = new Point(40, 20) });
				f.Show();
				return f;
			});
			System.Threading.Thread.Sleep(1000);

			var capture = Agent.Field<ScreenCaptureForm>(form, "ScreenCaptureForm");
			Agent.UiPost(() => Agent.Call(form, "ProcessScreenGrabbing"));
			Agent.WaitFor(() => capture.Visible, "capture window");
			Agent.Ui(() =>
			{
				Agent.Call(capture, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
				Agent.Call(capture, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 1, 500, 220, 0));
				Agent.Call(capture, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 500, 220, 0));
			});
			Agent.Ui(() => page.Close());

			Agent.WaitFor(() => Agent.ViewText(form).Contains("книга"), "recognized translation", 90);
		}
	}
}
