using System.Windows.Forms;

namespace MaxTo.Common
{
	public struct KeyStateInfo
	{
		public bool IsPressed;
	}

	/// <summary>
	/// The state of a key now.
	/// </summary>
	public static class KeyboardInfo
	{
		public static KeyStateInfo GetKeyState(Keys key)
		{
			return new KeyStateInfo { IsPressed = (Win32.GetKeyState((int)(key & Keys.KeyCode)) & 0x8000) != 0 };
		}
	}
}
