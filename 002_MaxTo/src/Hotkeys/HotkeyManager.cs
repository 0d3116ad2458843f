using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MaxTo.Hotkeys
{
	// SKELETON: the real file replaces this
	[Flags]
	public enum SpecialKeys { None = 0, Alt = 1, Ctrl = 2, Shift = 4, Windows = 8 }

	public class Hotkey
	{
		public string UniqueID;
		public SpecialKeys Modifiers;
		public Keys Key;
	}

	public class HotkeyManager : NativeWindow
	{
		public enum Group { Movement, MovementAlternate, Miscellaneous }

		public class HotkeyAction
		{
			public string UniqueID;
			public string Name;
			public Action<HotkeyAction> Handler;
			public Group Group;
			public Hotkey DefaultHotkey;
			public Hotkey Hotkey;
		}

		public static HotkeyManager Instance { get; private set; }
		public List<HotkeyAction> Actions = new List<HotkeyAction>();

		public static HotkeyManager Create(Form owner) { throw new NotImplementedException(); }
		public void RegisterHotkeyAction(string uniqueID, string name, Action<HotkeyAction> handler, SpecialKeys modifiers, Keys key, Group group) { throw new NotImplementedException(); }
		public void RegisterHotkeys() { throw new NotImplementedException(); }
		public void ReregisterHotkeys() { throw new NotImplementedException(); }
	}
}
