using System;
using System.Runtime.InteropServices;

namespace MaxTo.Common
{
	/// <summary>
	/// The Desktop Window Manager's blur-behind, used by the region highlight.
	/// </summary>
	public static class DWM
	{
		[Flags]
		public enum DWM_BB : uint
		{
			Enable = 1
		}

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
}
