using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Soldevio.PTA2
{
	/// <summary>
	/// A system-wide hotkey (user32 RegisterHotKey). WM_HOTKEY messages for its id raise
	/// Pressed. Where user32 is missing (Mono) there are no system hotkeys: Register registers
	/// nothing and reports success, so the agent still starts.
	/// </summary>
	public class Hotkey : IMessageFilter
	{
		[DllImport("user32.dll", SetLastError = true)]
		private static extern int RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, Keys vk);

		[DllImport("user32.dll", SetLastError = true)]
		private static extern int UnregisterHotKey(IntPtr hWnd, int id);

		private const uint WM_HOTKEY = 0x312;
		private const uint MOD_ALT = 0x1, MOD_CONTROL = 0x2, MOD_SHIFT = 0x4;
		private const int ERROR_HOTKEY_ALREADY_REGISTERED = 1409;

		private static int currentID = 0;
		private const int maximumID = 0xBFFF;

		private int id;
		private Control windowControl;

		public Keys KeyCode = Keys.None;
		public bool Shift;
		public bool Control;
		public bool Alt;

		public event HandledEventHandler Pressed;

		public Hotkey()
		{
			Application.AddMessageFilter(this);
		}

		public bool Registered
		{
			get { return windowControl != null; }
		}

		public bool Register(Control windowControl)
		{
			if (Registered)
				throw new NotSupportedException("The hotkey is already registered");

			id = currentID;
			currentID = (currentID + 1) % maximumID;

			uint modifiers = (Alt ? MOD_ALT : 0) | (Control ? MOD_CONTROL : 0) | (Shift ? MOD_SHIFT : 0);

			try
			{
				if (RegisterHotKey(windowControl.Handle, id, modifiers, KeyCode) == 0)
				{
					if (Marshal.GetLastWin32Error() == ERROR_HOTKEY_ALREADY_REGISTERED)
						return false;
					throw new Win32Exception();
				}
			}
			catch (Exception ex) when (ex is EntryPointNotFoundException || ex is DllNotFoundException)
			{
				Logger.AddInfo("No system hotkeys on this platform: " + ex.Message);
				return true;
			}

			this.windowControl = windowControl;
			return true;
		}

		public void Unregister()
		{
			if (!Registered)
				return;

			if (!windowControl.IsDisposed && UnregisterHotKey(windowControl.Handle, id) == 0)
				throw new Win32Exception();

			windowControl = null;
		}

		/// <summary>
		/// Removes every Pressed handler.
		/// </summary>
		public void ResetEvents()
		{
			Pressed = null;
		}

		public bool PreFilterMessage(ref Message message)
		{
			if (message.Msg != WM_HOTKEY || !Registered || message.WParam.ToInt32() != id)
				return false;

			var handler = Pressed;
			if (handler == null)
				return false;

			var args = new HandledEventArgs(false);
			handler(this, args);
			return args.Handled;
		}
	}
}
