using System;
using Microsoft.Win32;

namespace MaxTo.Common
{
	/// <summary>
	/// Whether the 64-bit helper (MaxTo64.exe) is needed, and whether it can run.
	/// </summary>
	public static class WOW64Detector
	{
		/// <summary>True only for a 32-bit process on a 64-bit OS: only then are 64-bit windows out of the hook's reach.</summary>
		public static bool Is64Bit()
		{
			return !Environment.Is64BitProcess && Environment.Is64BitOperatingSystem;
		}

		/// <summary>True when the helper isn't needed, or when the x64 Visual C++ runtime it needs is installed.</summary>
		public static bool Has64BitRedistributable()
		{
			if (!Is64Bit()) return true;

			using (var key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\10.0\VC\VCRedist\x64"))
			{
				return key != null && Equals(key.GetValue("Installed"), 1);
			}
		}
	}
}
