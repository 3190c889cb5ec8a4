using System.Drawing;
using System.Windows.Forms;

namespace Soldevio.PTA2
{
	/// <summary>
	/// Lets a borderless form be moved by dragging its background (and, with WithChildren, its
	/// plain labels and panels too).
	/// </summary>
	public class DragForm
	{
		private readonly Form form;
		private Point dragStart;
		private bool dragging;

		public DragForm(Form form, bool WithChildren)
		{
			this.form = form;
			Attach(form);
			if (WithChildren)
			{
				foreach (Control c in form.Controls)
				{
					if (c.GetType() == typeof(Label) || c.GetType() == typeof(Panel))
						Attach(c);
				}
			}
		}

		private void Attach(Control c)
		{
			c.MouseDown += (s, e) =>
			{
				if (e.Button != MouseButtons.Left) return;
				dragging = true;
				dragStart = Cursor.Position;
			};
			c.MouseMove += (s, e) =>
			{
				if (!dragging) return;
				Point p = Cursor.Position;
				form.Location = new Point(form.Left + p.X - dragStart.X, form.Top + p.Y - dragStart.Y);
				dragStart = p;
			};
			c.MouseUp += (s, e) => { dragging = false; };
		}
	}
}
