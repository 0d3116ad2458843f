using System;
using System.Windows.Forms;

namespace MaxTo.Hotkeys
{
	/// <summary>
	/// One key with its modifiers. Its text, such as "Ctrl+Windows+Left", is both what Options
	/// shows and what the settings store.
	/// </summary>
	public class Hotkey
	{
		public readonly SpecialKeys Modifiers;
		public readonly Keys Key;

		public Hotkey(SpecialKeys modifiers, Keys key)
		{
			Modifiers = modifiers;
			Key = key;
		}

		public override string ToString()
		{
			string key = new KeysConverter().ConvertToString(Key);
			return Modifiers == SpecialKeys.None ? key : Modifiers.ToString().Replace(", ", "+") + "+" + key;
		}

		public static Hotkey Parse(string text)
		{
			int last = text.LastIndexOf('+');
			var key = (Keys)new KeysConverter().ConvertFromString(text.Substring(last + 1));
			var modifiers = last < 0 ? SpecialKeys.None : (SpecialKeys)Enum.Parse(typeof(SpecialKeys), text.Substring(0, last).Replace('+', ','));
			return new Hotkey(modifiers, key);
		}
	}
}
