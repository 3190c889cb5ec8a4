/*
 * Exposes user32.dll and kernel32.dll functions as static P/Invoke methods; each call goes
 * straight to the native function, except WindowFromPoint, whose wrapper first packs its two
 * coordinates into a POINT.
 */
using System.Runtime.InteropServices;

namespace System
{
	/// <summary>
	/// user32/kernel32 calls for window focus and keystrokes. Where user32 is missing (Mono)
	/// they throw EntryPointNotFoundException.
	/// </summary>
	public static class Win32
	{
		/// <summary>
		/// Sequential layout keeps X then Y as two adjacent 32-bit ints, as the native POINT passed
		/// by value expects.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct POINT
		{
			public int X;
			public int Y;
		}

		[DllImport("user32.dll")]
		public static extern IntPtr GetForegroundWindow();

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll", EntryPoint = "WindowFromPoint")]
		private static extern IntPtr WindowFromPointNative(POINT point);

		public static IntPtr WindowFromPoint(int x, int y)
		{
			return WindowFromPointNative(new POINT { X = x, Y = y });
		}

		[DllImport("user32.dll")]
		public static extern byte MapVirtualKey(uint uCode, uint uMapType);

		[DllImport("user32.dll")]
		public static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

		[DllImport("kernel32.dll")]
		public static extern void Sleep(uint dwMilliseconds);
	}
}
