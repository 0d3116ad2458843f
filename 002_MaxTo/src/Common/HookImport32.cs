using System;
using System.Runtime.InteropServices;

namespace MaxTo.Common
{
	/// <summary>
	/// The program's native hook library, which watches other windows and posts WindowMessages to
	/// the main window.
	/// </summary>
	public static class HookImport32
	{
		const string Dll = "MaxToHook32.dll";

		[DllImport(Dll)] public static extern bool SetHook(IntPtr hWnd, int modifierKey, int alternativeProfileKey);
		[DllImport(Dll)] public static extern bool ClearHook(IntPtr hWnd);
		[DllImport(Dll)] public static extern void SetPassiveMode(bool passive);
		[DllImport(Dll)] public static extern void SetDisabledAreas(Win32.RECT[] areas, uint count);
	}
}
