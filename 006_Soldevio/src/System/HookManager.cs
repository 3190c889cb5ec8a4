using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace System
{
	/// <summary>
	/// System-wide mouse button events through a low-level mouse hook (user32 WH_MOUSE_LL). The
	/// hook is set when the first handler is added, on the adding thread, which must pump
	/// messages. Where user32 is missing (Mono) no hook is set and no events come.
	/// </summary>
	public static class HookManager
	{
		private delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

		[StructLayout(LayoutKind.Sequential)]
		private struct MSLLHOOKSTRUCT
		{
			public int X;
			public int Y;
			public int mouseData;
			public int flags;
			public int time;
			public IntPtr dwExtraInfo;
		}

		private const int WH_MOUSE_LL = 14;
		private const int WM_LBUTTONDOWN = 0x201, WM_LBUTTONUP = 0x202;
		private const int WM_RBUTTONDOWN = 0x204, WM_RBUTTONUP = 0x205;
		private const int WM_MBUTTONDOWN = 0x207, WM_MBUTTONUP = 0x208;

		[DllImport("user32.dll", SetLastError = true)]
		private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, int dwThreadId);

		[DllImport("user32.dll")]
		private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

		[DllImport("kernel32.dll")]
		private static extern IntPtr GetModuleHandle(string lpModuleName);

		private static HookProc hookProc;
		private static IntPtr hookHandle = IntPtr.Zero;
		private static MouseEventHandler mouseDown;
		private static MouseEventHandler mouseUp;

		public static event MouseEventHandler MouseDown
		{
			add { EnsureHook(); mouseDown += value; }
			remove { mouseDown -= value; }
		}

		public static event MouseEventHandler MouseUp
		{
			add { EnsureHook(); mouseUp += value; }
			remove { mouseUp -= value; }
		}

		private static void EnsureHook()
		{
			if (hookHandle != IntPtr.Zero)
				return;

			try
			{
				hookProc = MouseHookProc;
				IntPtr module = GetModuleHandle(Process.GetCurrentProcess().MainModule.ModuleName);
				hookHandle = SetWindowsHookEx(WH_MOUSE_LL, hookProc, module, 0);
				if (hookHandle == IntPtr.Zero)
					throw new ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
			}
			catch (Exception ex) when (ex is EntryPointNotFoundException || ex is DllNotFoundException)
			{
				Soldevio.Logger.AddInfo("No mouse hook on this platform: " + ex.Message);
			}
		}

		private static IntPtr MouseHookProc(int nCode, IntPtr wParam, IntPtr lParam)
		{
			if (nCode >= 0)
			{
				var data = (MSLLHOOKSTRUCT)Marshal.PtrToStructure(lParam, typeof(MSLLHOOKSTRUCT));
				int msg = wParam.ToInt32();
				MouseButtons button = (msg == WM_LBUTTONDOWN || msg == WM_LBUTTONUP) ? MouseButtons.Left
					: (msg == WM_RBUTTONDOWN || msg == WM_RBUTTONUP) ? MouseButtons.Right
					: (msg == WM_MBUTTONDOWN || msg == WM_MBUTTONUP) ? MouseButtons.Middle : MouseButtons.None;

				if (button != MouseButtons.None)
				{
					var e = new MouseEventArgs(button, 1, data.X, data.Y, 0);
					if (msg == WM_LBUTTONDOWN || msg == WM_RBUTTONDOWN || msg == WM_MBUTTONDOWN)
						mouseDown?.Invoke(null, e);
					else
						mouseUp?.Invoke(null, e);
				}
			}
			return CallNextHookEx(hookHandle, nCode, wParam, lParam);
		}
	}
}
