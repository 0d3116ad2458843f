/*
 * Declares user32 imports, the structs they marshal and a few wrappers that hand back .NET types
 * instead of raw results. Private imports are reached only through wrappers: SetProp through
 * SetIntegerProp, GetWindowRect through GetWindowRectangle, IsZoomed through IsMaximized and
 * GetClassName through GetWindowClass. RECT keeps edges rather than a size, so it converts to and
 * from Rectangle.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace MaxTo.Common
{
	/// <summary>
	/// Imports from user32.dll and the small helpers built on them.
	/// </summary>
	public static class Win32
	{
		/// <summary>
		/// Index passed to GetWindowLong to read a window's style bits, which HasMaximizeBox tests.
		/// </summary>
		public const int GWL_STYLE = -16;

		const int WS_MAXIMIZEBOX = 0x00010000;

		/// <summary>
		/// Callback for EnumWindows and EnumDesktopWindows; returning false stops the enumeration.
		/// </summary>
		public delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

		/// <summary>
		/// Values are ShowWindow's command numbers, so they pass straight through as nCmdShow.
		/// </summary>
		public enum WindowShowStyle : uint
		{
			ShowMaximized = 3, Minimize = 6, Restore = 9
		}

		public enum WindowMessage : uint
		{
			WM_GETICON = 0x007F
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct RECT
		{
			public int Left, Top, Right, Bottom;

			/// <summary>
			/// Converts by edges: a Rectangle at (10, 20) sized 300 by 200 becomes Left 10, Top 20,
			/// Right 310, Bottom 220, and ToRectangle gives the same size back.
			/// </summary>
			public static RECT FromRectangle(Rectangle r)
			{
				return new RECT { Left = r.Left, Top = r.Top, Right = r.Right, Bottom = r.Bottom };
			}

			public Rectangle ToRectangle()
			{
				return Rectangle.FromLTRB(Left, Top, Right, Bottom);
			}
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct WINDOWPLACEMENT
		{
			/// <summary>
			/// Callers set this to the struct's byte size before calling GetWindowPlacement.
			/// </summary>
			public int length;
			public int flags;
			public int showCmd;
			public Point ptMinPosition;
			public Point ptMaxPosition;
			public RECT rcNormalPosition;
		}

		[DllImport("user32.dll")] public static extern bool PostMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);
		[DllImport("user32.dll")] public static extern IntPtr SendMessage(IntPtr hWnd, WindowMessage Msg, uint wParam, uint lParam);
		[DllImport("user32.dll")] public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
		[DllImport("user32.dll")] static extern bool SetProp(IntPtr hWnd, string lpString, IntPtr hData);
		[DllImport("user32.dll")] public static extern uint GetProp(IntPtr hWnd, string lpString);
		[DllImport("user32.dll")] public static extern IntPtr RemoveProp(IntPtr hWnd, string lpString);
		[DllImport("user32.dll")] static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);
		[DllImport("user32.dll")] public static extern IntPtr GetForegroundWindow();
		[DllImport("user32.dll")] public static extern bool SetForegroundWindow(IntPtr hWnd);
		[DllImport("user32.dll")] static extern bool IsZoomed(IntPtr hWnd);
		[DllImport("user32.dll")] public static extern bool ShowWindow(IntPtr hWnd, WindowShowStyle nCmdShow);
		[DllImport("user32.dll")] public static extern int GetWindowLong(IntPtr hWnd, int nIndex);
		[DllImport("user32.dll")] public static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, int lParam);
		[DllImport("user32.dll")] public static extern bool EnumDesktopWindows(IntPtr hDesktop, EnumWindowsProc lpfn, int lParam);
		[DllImport("user32.dll")] public static extern bool IsWindowVisible(IntPtr hWnd);
		[DllImport("user32.dll")] public static extern bool GetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT lpwndpl);
		[DllImport("user32.dll")] static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);
		[DllImport("user32.dll")] public static extern int GetWindowTextLength(IntPtr hWnd);
		[DllImport("user32.dll")] public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);
		[DllImport("user32.dll")] public static extern IntPtr GetClassLongPtr(IntPtr hWnd, int nIndex);
		[DllImport("user32.dll")] public static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);
		[DllImport("user32.dll")] public static extern bool UnregisterHotKey(IntPtr hWnd, int id);
		[DllImport("user32.dll")] public static extern short GetKeyState(int nVirtKey);

		/// <summary>
		/// Stores the number as the property's handle-sized data; GetProp reads it back as uint, so
		/// values set here come back unchanged.
		/// </summary>
		public static bool SetIntegerProp(IntPtr hWnd, string name, uint value)
		{
			return SetProp(hWnd, name, new IntPtr(value));
		}

		/// <summary>
		/// Screen coordinates, built from the edges GetWindowRect fills in.
		/// </summary>
		public static Rectangle GetWindowRectangle(IntPtr hWnd)
		{
			RECT r;
			GetWindowRect(hWnd, out r);
			return r.ToRectangle();
		}

		public static bool IsMaximized(IntPtr hWnd)
		{
			return IsZoomed(hWnd);
		}

		/// <summary>
		/// Tests one style bit: a style of 0x00CF0000 has 0x00010000 set, so the result is true.
		/// </summary>
		public static bool HasMaximizeBox(IntPtr hWnd)
		{
			return (GetWindowLong(hWnd, GWL_STYLE) & WS_MAXIMIZEBOX) != 0;
		}

		/// <summary>
		/// GetClassName copies at most Capacity characters including the terminator, so longer
		/// names come back cut to 255.
		/// </summary>
		public static string GetWindowClass(IntPtr hWnd)
		{
			var name = new StringBuilder(256);
			GetClassName(hWnd, name, name.Capacity);
			return name.ToString();
		}
	}
}
