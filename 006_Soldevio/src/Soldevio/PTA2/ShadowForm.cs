using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Soldevio.PTA2
{
	/// <summary>
	/// A soft shadow under a borderless form: a dark band along the owner's outline, offset down
	/// and right, that follows the owner's place, size and visibility.
	/// </summary>
	public class ShadowForm : Form
	{
		private const int Offset = 3;
		private readonly Form owner;
		private GraphicsPath ownerPath;

		public ShadowForm(Form owner, GraphicsPath path)
		{
			this.owner = owner;
			this.ownerPath = path;

			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			BackColor = Color.Black;
			Opacity = 0.3;

			owner.Move += (s, e) => Follow();
			owner.SizeChanged += (s, e) => Follow();
			owner.VisibleChanged += (s, e) => Follow();
			Follow();
		}

		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		public void UpdateGraphicsPath(GraphicsPath path)
		{
			ownerPath = path;
			Follow();
		}

		private void Follow()
		{
			if (IsDisposed)
				return;

			Bounds = new Rectangle(owner.Left + Offset, owner.Top + Offset, owner.Width, owner.Height);

			// Only the band outside the owner is kept, so the shadow never covers it.
			var region = new Region(ownerPath);
			using (var inner = (GraphicsPath)ownerPath.Clone())
			using (var m = new Matrix())
			{
				m.Translate(-Offset, -Offset);
				inner.Transform(m);
				region.Exclude(inner);
			}
			Region = region;

			if (owner.Visible != Visible)
			{
				if (owner.Visible) Show(); else Hide();
			}
		}
	}
}
