using System;
using System.Drawing;

namespace Soldevio.PTA2
{
	/// <summary>
	/// The last mouse presses and releases seen by the hook, and whether the next release ends a
	/// double click.
	/// </summary>
	public class MouseCoords
	{
		public Point CurrentDownCoord { get; private set; }
		public Point PreviousDownCoord { get; private set; }
		public Point CurrentUpCoord { get; private set; }
		public Point PreviousUpCoord { get; private set; }

		private DateTime CurrentDownTime = DateTime.MinValue;
		private DateTime PreviousUpTime = DateTime.MinValue;
		private DateTime CurrentUpTime = DateTime.MinValue;

		public void AddMouseDownCoord(Point p)
		{
			PreviousDownCoord = CurrentDownCoord;
			CurrentDownCoord = p;
			CurrentDownTime = DateTime.Now;
		}

		public void AddMouseUpCoord(Point p)
		{
			PreviousUpCoord = CurrentUpCoord;
			PreviousUpTime = CurrentUpTime;
			CurrentUpCoord = p;
			CurrentUpTime = DateTime.Now;
		}

		/// <summary>
		/// True when the current press came within the system double-click time of the last
		/// release; read before the release is added.
		/// </summary>
		public bool IsDoubleClick
		{
			get
			{
				return (CurrentDownTime - CurrentUpTime).TotalMilliseconds <= System.Windows.Forms.SystemInformation.DoubleClickTime
					&& CurrentDownTime >= CurrentUpTime;
			}
		}
	}
}
