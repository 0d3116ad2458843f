using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace MaxTo.Common
{
	// SKELETON: interop contract; the real file replaces this
	public static class Win32
	{
		public const int GWL_STYLE = -16;

		public delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

		public enum WindowShowStyle : uint
		{
			Hide = 0, ShowNormal = 1, ShowMinimized = 2, ShowMaximized = 3, Minimize = 6, Restore = 9
		}

		public enum WindowMessage : uint
		{
			WM_GETICON = 0x007F
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct RECT
		{
			public int Left, Top, Right, Bottom;
			public static RECT FromRectangle(Rectangle r) { throw new NotImplementedException(); }
			public Rectangle ToRectangle() { throw new NotImplementedException(); }
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct WINDOWPLACEMENT
		{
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
		[DllImport("user32.dll")] public static extern bool SetProp(IntPtr hWnd, string lpString, IntPtr hData);
		[DllImport("user32.dll")] public static extern uint GetProp(IntPtr hWnd, string lpString);
		[DllImport("user32.dll")] public static extern IntPtr RemoveProp(IntPtr hWnd, string lpString);
		[DllImport("user32.dll")] public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);
		[DllImport("user32.dll")] public static extern IntPtr GetForegroundWindow();
		[DllImport("user32.dll")] public static extern bool SetForegroundWindow(IntPtr hWnd);
		[DllImport("user32.dll")] public static extern bool IsZoomed(IntPtr hWnd);
		[DllImport("user32.dll")] public static extern bool ShowWindow(IntPtr hWnd, WindowShowStyle nCmdShow);
		[DllImport("user32.dll")] public static extern int GetWindowLong(IntPtr hWnd, int nIndex);
		[DllImport("user32.dll")] public static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, int lParam);
		[DllImport("user32.dll")] public static extern bool EnumDesktopWindows(IntPtr hDesktop, EnumWindowsProc lpfn, int lParam);
		[DllImport("user32.dll")] public static extern bool IsWindowVisible(IntPtr hWnd);
		[DllImport("user32.dll")] public static extern bool GetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT lpwndpl);
		[DllImport("user32.dll")] public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);
		[DllImport("user32.dll")] public static extern int GetWindowTextLength(IntPtr hWnd);
		[DllImport("user32.dll")] public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);
		[DllImport("user32.dll")] public static extern IntPtr GetClassLongPtr(IntPtr hWnd, int nIndex);
		[DllImport("user32.dll")] public static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);
		[DllImport("user32.dll")] public static extern bool UnregisterHotKey(IntPtr hWnd, int id);
		[DllImport("user32.dll")] public static extern short GetKeyState(int nVirtKey);

		public static bool SetIntegerProp(IntPtr hWnd, string name, uint value) { throw new NotImplementedException(); }
		public static Rectangle GetWindowRectangle(IntPtr hWnd) { throw new NotImplementedException(); }
		public static bool IsMaximized(IntPtr hWnd) { throw new NotImplementedException(); }
		public static bool HasMaximizeBox(IntPtr hWnd) { throw new NotImplementedException(); }
		public static string GetWindowClass(IntPtr hWnd) { throw new NotImplementedException(); }
	}

	public static class DWM
	{
		[Flags]
		public enum DWM_BB : uint { Enable = 1, BlurRegion = 2, TransitionMaximized = 4 }

		[StructLayout(LayoutKind.Sequential)]
		public struct DWM_BLURBEHIND
		{
			public DWM_BB dwFlags;
			public bool fEnable;
			public IntPtr hRgnBlur;
			public bool fTransitionOnMaximized;
		}

		[DllImport("dwmapi.dll")] public static extern int DwmEnableBlurBehindWindow(IntPtr hWnd, ref DWM_BLURBEHIND pBlurBehind);
	}

	public static class WindowMessages
	{
		public const uint Maximize = 0x8001;
		public const uint Minimize = 0x8002;
		public const uint WindowMoving = 0x8003;
		public const uint WindowMoved = 0x8004;
		public const uint WindowFocusChanged = 0x8005;
		public const uint Terminate = 0x8006;
		public const uint MaxTo64WindowHandle = 0x8007;
		public const uint SetPassiveMode = 0x8008;
		public const uint ClearDisabledAreas = 0x8009;
		public const uint SetDisabledAreaLeft = 0x800A;
		public const uint SetDisabledAreaRight = 0x800B;
		public const uint SetDisabledAreaTop = 0x800C;
		public const uint SetDisabledAreaBottom = 0x800D;
		public const uint Disable = 0x800E;
		public const uint Enable = 0x800F;
		public const uint Exit = 0x8010;
		public const uint ModifierKey = 0x8011;
	}

	public static class HookImport32
	{
		[DllImport("MaxToHook32.dll")] public static extern bool SetHook(IntPtr hWnd, int modifierKey, int alternativeProfileKey);
		[DllImport("MaxToHook32.dll")] public static extern bool ClearHook(IntPtr hWnd);
		[DllImport("MaxToHook32.dll")] public static extern void SetPassiveMode(bool passive);
		[DllImport("MaxToHook32.dll")] public static extern void SetDisabledAreas(Win32.RECT[] areas, uint count);
	}

	public static class WOW64Detector
	{
		public static bool Is64Bit() { throw new NotImplementedException(); }
		public static bool Has64BitRedistributable() { throw new NotImplementedException(); }
	}

	public struct KeyStateInfo
	{
		public bool IsPressed;
	}

	public static class KeyboardInfo
	{
		public static KeyStateInfo GetKeyState(System.Windows.Forms.Keys key) { throw new NotImplementedException(); }
	}
}
