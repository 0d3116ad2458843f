using System;

namespace MaxTo.Hotkeys
{
	/// <summary>
	/// The modifiers of a hotkey, with the values of RegisterHotKey's MOD_ flags.
	/// </summary>
	[Flags]
	public enum SpecialKeys
	{
		None = 0,
		Alt = 1,
		Ctrl = 2,
		Shift = 4,
		Windows = 8
	}
}
