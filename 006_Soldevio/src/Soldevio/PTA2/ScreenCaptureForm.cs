using System;
using System.Drawing;
using System.Windows.Forms;

namespace Soldevio.PTA2
{
	/// <summary>
	/// Screen-area capture: a full-screen window over a shot of the screen under the cursor;
	/// the area dragged with the left button is returned. Escape or a click without a drag
	/// cancels.
	/// </summary>
	public class ScreenCaptureForm : Form
	{
		private readonly Color FrameColor;
		private readonly int FrameWidth;

		private Bitmap screenShot;
		private Point startPoint;
		private Rectangle selection = Rectangle.Empty;
		private bool selecting = false;

		public ScreenCaptureForm(Color FrameColor, int FrameWidth)
		{
			this.FrameColor = FrameColor;
			this.FrameWidth = FrameWidth;

			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			TopMost = true;
			KeyPreview = true;
			Cursor = Cursors.Cross;
			DoubleBuffered = true;
		}

		/// <summary>
		/// Shows the capture window and returns the chosen area, or null: with Details empty
		/// when the user cancelled, with the error's text when the screen could not be copied.
		/// </summary>
		public Image PerformCapture(IWin32Window owner, out string Details)
		{
			Details = "";
			Screen screen = SupportTools.CurrentScreen;
			try
			{
				screenShot = new Bitmap(screen.Bounds.Width, screen.Bounds.Height);
				using (var g = Graphics.FromImage(screenShot))
				{
					g.CopyFromScreen(screen.Bounds.Location, Point.Empty, screen.Bounds.Size);
				}
			}
			catch (Exception ex)
			{
				BinaryModule.LogInfo(ex);
				Details = ex.Message;
				return null;
			}

			Bounds = screen.Bounds;
			selection = Rectangle.Empty;
			BackgroundImage = screenShot;

			Image result = null;
			if (ShowDialog(owner) == DialogResult.OK && selection.Width > 0 && selection.Height > 0)
			{
				result = screenShot.Clone(selection, screenShot.PixelFormat);
			}

			BackgroundImage = null;
			screenShot.Dispose();
			screenShot = null;
			return result;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left) return;
			selecting = true;
			startPoint = e.Location;
			selection = new Rectangle(e.Location, Size.Empty);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!selecting) return;
			selection = Rectangle.FromLTRB(Math.Min(startPoint.X, e.X), Math.Min(startPoint.Y, e.Y), Math.Max(startPoint.X, e.X), Math.Max(startPoint.Y, e.Y));
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (!selecting || e.Button != MouseButtons.Left) return;
			selecting = false;
			OnMouseMove(e);
			DialogResult = selection.Width > 0 && selection.Height > 0 ? DialogResult.OK : DialogResult.Cancel;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Escape)
				DialogResult = DialogResult.Cancel;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (selection.Width > 0 && selection.Height > 0)
			{
				using (var pen = new Pen(FrameColor, FrameWidth))
				{
					e.Graphics.DrawRectangle(pen, selection);
				}
			}
		}
	}
}
