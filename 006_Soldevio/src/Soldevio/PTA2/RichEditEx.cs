using System.Windows.Forms;

namespace Soldevio.PTA2
{
	/// <summary>
	/// A read-only rich text box for the news bubble that never shows a caret and passes clicks
	/// through without taking the focus.
	/// </summary>
	public class RichEditEx : RichTextBox
	{
		public RichEditEx()
		{
			SetStyle(ControlStyles.Selectable, false);
			TabStop = false;
		}

		protected override void OnGotFocus(System.EventArgs e)
		{
			// The focus goes back to the form, so no caret blinks in the text.
			if (Parent != null)
				Parent.Focus();
			base.OnGotFocus(e);
		}
	}
}
