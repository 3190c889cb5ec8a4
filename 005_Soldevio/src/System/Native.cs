using System.Runtime.InteropServices;

namespace System
{
	/// <summary>
	/// The user32/gdi32 calls, constants and structures the desktop client's windows use (the
	/// borderless frame, the hooks, the start window's native class).
	/// </summary>
	public static class Native
	{
		public const uint MONITOR_DEFAULTTONULL = 0;

		public enum GWL : int
		{
			WNDPROC = -4, HINSTANCE = -6, ID = -12, STYLE = -16, EXSTYLE = -20, USERDATA = -21,
		}

		[Flags]
		public enum WS : uint
		{
			OVERLAPPED = 0x00000000, TILED = OVERLAPPED, MAXIMIZEBOX = 0x00010000, MINIMIZEBOX = 0x00020000,
			THICKFRAME = 0x00040000, SYSMENU = 0x00080000, HSCROLL = 0x00100000, VSCROLL = 0x00200000,
			DLGFRAME = 0x00400000, BORDER = 0x00800000, CAPTION = 0x00C00000, MAXIMIZE = 0x01000000,
			CLIPCHILDREN = 0x02000000, CLIPSIBLINGS = 0x04000000, DISABLED = 0x08000000, VISIBLE = 0x10000000,
			MINIMIZE = 0x20000000, CHILD = 0x40000000, POPUP = 0x80000000,
			OVERLAPPEDWINDOW = OVERLAPPED | CAPTION | SYSMENU | THICKFRAME | MINIMIZEBOX | MAXIMIZEBOX,
			TILEDWINDOW = OVERLAPPEDWINDOW,
		}

		[Flags]
		public enum WS_EX : uint
		{
			None = 0, TOOLWINDOW = 0x00000080, APPWINDOW = 0x00040000, LAYERED = 0x00080000, NOACTIVATE = 0x08000000,
		}

		[Flags]
		public enum SWP : uint
		{
			NOSIZE = 0x0001, NOMOVE = 0x0002, NOZORDER = 0x0004, NOREDRAW = 0x0008, NOACTIVATE = 0x0010,
			DRAWFRAME = 0x0020, FRAMECHANGED = DRAWFRAME, SHOWWINDOW = 0x0040, HIDEWINDOW = 0x0080,
			NOCOPYBITS = 0x0100, NOOWNERZORDER = 0x0200, NOSENDCHANGING = 0x0400,
		}

		public enum SW : int
		{
			HIDE = 0, SHOWNORMAL = 1, SHOWMINIMIZED = 2, SHOWMAXIMIZED = 3, MAXIMIZE = 3, SHOWNOACTIVATE = 4,
			SHOW = 5, MINIMIZE = 6, SHOWMINNOACTIVE = 7, SHOWNA = 8, RESTORE = 9, SHOWDEFAULT = 10,
		}

		public enum HT : int
		{
			ERROR = -2, TRANSPARENT = -1, NOWHERE = 0, CLIENT = 1, CAPTION = 2, SYSMENU = 3, MINBUTTON = 8,
			MAXBUTTON = 9, LEFT = 10, RIGHT = 11, TOP = 12, TOPLEFT = 13, TOPRIGHT = 14, BOTTOM = 15,
			BOTTOMLEFT = 16, BOTTOMRIGHT = 17, BORDER = 18, CLOSE = 20,
		}

		[Flags]
		public enum WVR : int
		{
			ALIGNTOP = 0x0010, ALIGNLEFT = 0x0020, ALIGNBOTTOM = 0x0040, ALIGNRIGHT = 0x0080,
			HREDRAW = 0x0100, VREDRAW = 0x0200, REDRAW = HREDRAW | VREDRAW, VALIDRECTS = 0x0400,
		}

		public enum WH : int
		{
			CALLWNDPROC = 4, CBT = 5, KEYBOARD_LL = 13, MOUSE_LL = 14, CALLWNDPROCRET = 12,
		}

		public enum WM : uint
		{
			NULL = 0x0000, CREATE = 0x0001, DESTROY = 0x0002, MOVE = 0x0003, SIZE = 0x0005, ACTIVATE = 0x0006,
			SETFOCUS = 0x0007, KILLFOCUS = 0x0008, SETTEXT = 0x000C, PAINT = 0x000F, CLOSE = 0x0010,
			SHOWWINDOW = 0x0018, ACTIVATEAPP = 0x001C, WINDOWPOSCHANGING = 0x0046, WINDOWPOSCHANGED = 0x0047,
			SETICON = 0x0080, NCCALCSIZE = 0x0083, NCHITTEST = 0x0084, NCPAINT = 0x0085, NCACTIVATE = 0x0086,
			NCLBUTTONDOWN = 0x00A1, NCLBUTTONUP = 0x00A2, NCLBUTTONDBLCLK = 0x00A3,
			LBUTTONDOWN = 0x0201, LBUTTONUP = 0x0202, RBUTTONDOWN = 0x0204, RBUTTONUP = 0x0205,
			MBUTTONDOWN = 0x0207, MBUTTONUP = 0x0208, PARENTNOTIFY = 0x0210,
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct RECT
		{
			public int Left, Top, Right, Bottom;

			public int Width { get { return Right - Left; } }

			public int Height { get { return Bottom - Top; } }
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct POINT
		{
			public int X, Y;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct WINDOWPLACEMENT
		{
			public int length;
			public int flags;
			public SW showCmd;
			public POINT ptMinPosition;
			public POINT ptMaxPosition;
			public RECT rcNormalPosition;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct WINDOWINFO
		{
			public uint cbSize;
			public RECT rcWindow;
			public RECT rcClient;
			public uint dwStyle;
			public uint dwExStyle;
			public uint dwWindowStatus;
			public uint cxWindowBorders;
			public uint cyWindowBorders;
			public ushort atomWindowType;
			public ushort wCreatorVersion;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct MONITORINFOEX
		{
			public int Size;
			public RECT Monitor;
			public RECT WorkArea;
			public uint Flags;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
			public string DeviceName;

			public void Init()
			{
				Size = 40 + 2 * 32;
				DeviceName = string.Empty;
			}
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct CWPRETSTRUCT
		{
			public IntPtr lresult;
			public IntPtr lparam;
			public IntPtr wparam;
			public uint message;
			public IntPtr hwnd;
		}

		public delegate IntPtr WndProc(IntPtr hWnd, WM msg, IntPtr wParam, IntPtr lParam);

		public delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct WNDCLASSEX
		{
			public int cbSize;
			public int style;
			public WndProc lpfnWndProc;
			public int cbClsExtra;
			public int cbWndExtra;
			public IntPtr hInstance;
			public IntPtr hIcon;
			public IntPtr hCursor;
			public IntPtr hbrBackground;
			public string lpszMenuName;
			public string lpszClassName;
			public IntPtr hIconSm;
		}

		public static IntPtr GetWindowLongPtr(IntPtr hWnd, GWL nIndex)
		{
			return IntPtr.Size == 8 ? GetWindowLongPtr64(hWnd, nIndex) : new IntPtr(GetWindowLong32(hWnd, nIndex));
		}

		public static IntPtr SetWindowLongPtr(IntPtr hWnd, GWL nIndex, IntPtr dwNewLong)
		{
			return IntPtr.Size == 8 ? SetWindowLongPtr64(hWnd, nIndex, dwNewLong) : new IntPtr(SetWindowLong32(hWnd, nIndex, dwNewLong.ToInt32()));
		}

		[DllImport("user32.dll", EntryPoint = "GetWindowLong")]
		static extern int GetWindowLong32(IntPtr hWnd, GWL nIndex);

		[DllImport("user32.dll", EntryPoint = "GetWindowLongPtr")]
		static extern IntPtr GetWindowLongPtr64(IntPtr hWnd, GWL nIndex);

		[DllImport("user32.dll", EntryPoint = "SetWindowLong")]
		static extern int SetWindowLong32(IntPtr hWnd, GWL nIndex, int dwNewLong);

		[DllImport("user32.dll", EntryPoint = "SetWindowLongPtr")]
		static extern IntPtr SetWindowLongPtr64(IntPtr hWnd, GWL nIndex, IntPtr dwNewLong);

		[DllImport("user32.dll")]
		public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, SWP uFlags);

		[DllImport("user32.dll")]
		public static extern IntPtr DefWindowProc(IntPtr hWnd, WM msg, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll")]
		public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

		[DllImport("user32.dll")]
		public static extern bool GetClientRect(IntPtr hWnd, out RECT lpRect);

		[DllImport("gdi32.dll")]
		public static extern IntPtr CreateRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);

		[DllImport("user32.dll")]
		public static extern int SetWindowRgn(IntPtr hWnd, IntPtr hRgn, bool bRedraw);

		[DllImport("gdi32.dll")]
		public static extern bool DeleteObject(IntPtr hObject);

		[DllImport("user32.dll", EntryPoint = "GetWindowPlacement")]
		static extern bool GetWindowPlacementNative(IntPtr hWnd, ref WINDOWPLACEMENT lpwndpl);

		public static WINDOWPLACEMENT GetWindowPlacement(IntPtr hWnd)
		{
			var placement = new WINDOWPLACEMENT();
			placement.length = Marshal.SizeOf(typeof(WINDOWPLACEMENT));
			GetWindowPlacementNative(hWnd, ref placement);
			return placement;
		}

		[DllImport("user32.dll", EntryPoint = "GetWindowInfo")]
		static extern bool GetWindowInfoNative(IntPtr hwnd, ref WINDOWINFO pwi);

		public static WINDOWINFO GetWindowInfo(IntPtr hWnd)
		{
			var info = new WINDOWINFO();
			info.cbSize = (uint)Marshal.SizeOf(typeof(WINDOWINFO));
			GetWindowInfoNative(hWnd, ref info);
			return info;
		}

		[DllImport("user32.dll")]
		public static extern uint GetWindowThreadProcessId(IntPtr hWnd, IntPtr lpdwProcessId);

		[DllImport("user32.dll")]
		public static extern IntPtr SetWindowsHookEx(WH idHook, HookProc lpfn, IntPtr hMod, uint dwThreadId);

		[DllImport("user32.dll")]
		public static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll")]
		public static extern IntPtr GetForegroundWindow();

		[DllImport("user32.dll")]
		public static extern IntPtr MonitorFromWindow(IntPtr hwnd, uint dwFlags);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern bool GetMonitorInfo(IntPtr hMonitor, ref MONITORINFOEX lpmi);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern ushort RegisterClassEx([In] ref WNDCLASSEX lpwcx);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr CreateWindowEx(WS_EX dwExStyle, string lpClassName, string lpWindowName, WS dwStyle,
			int x, int y, int nWidth, int nHeight, IntPtr hWndParent, IntPtr hMenu, IntPtr hInstance, IntPtr lpParam);

		[DllImport("user32.dll")]
		public static extern bool DestroyWindow(IntPtr hWnd);
	}
}
