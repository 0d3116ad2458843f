using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MaxTo.Common;

namespace MaxTo.Hotkeys
{
	/// <summary>
	/// Registers the keys of the hotkey actions with Windows for a hidden window of its own, and
	/// calls an action's handler when its key is pressed. An action's hotkey id is its index in
	/// Actions.
	/// </summary>
	public class HotkeyManager : NativeWindow
	{
		const int WM_HOTKEY = 0x0312;

		/// <summary>An action's key is stored in the settings under this prefix and its UniqueID.</summary>
		public const string SettingPrefix = "Hotkey.";

		public enum Group { Movement, MovementAlternate, Miscellaneous }

		public class HotkeyAction
		{
			public string UniqueID;
			public string Name;
			public Group Group;
			public Action<HotkeyAction> Handler;
			public Hotkey DefaultHotkey;

			/// <summary>The key last registered: the stored one, else the default.</summary>
			public Hotkey Hotkey;
		}

		/// <summary>The manager made by Create, for the Options dialog.</summary>
		public static HotkeyManager Instance { get; private set; }

		public readonly List<HotkeyAction> Actions = new List<HotkeyAction>();

		public static HotkeyManager Create(Form owner)
		{
			Instance = new HotkeyManager();
			// Mono cannot create a window without a caption
			Instance.CreateHandle(new CreateParams { Caption = "" });
			return Instance;
		}

		public void RegisterHotkeyAction(string uniqueID, string name, Action<HotkeyAction> handler, SpecialKeys modifiers, Keys key, Group group)
		{
			Actions.Add(new HotkeyAction { UniqueID = uniqueID, Name = name, Handler = handler, Group = group, DefaultHotkey = new Hotkey(modifiers, key) });
		}

		/// <summary>
		/// Registers each action's key. A key that another program has taken fails to register,
		/// and only that action stays without a key.
		/// </summary>
		public void RegisterHotkeys()
		{
			UserSettings settings = UserSettings.GetInstance();

			for (int id = 0; id < Actions.Count; id++)
			{
				HotkeyAction action = Actions[id];
				action.Hotkey = Hotkey.Parse(settings.GetValue(SettingPrefix + action.UniqueID, action.DefaultHotkey.ToString()));

				if (action.Hotkey.Key != Keys.None)
				{
					Win32.RegisterHotKey(Handle, id, (uint)action.Hotkey.Modifiers, (uint)action.Hotkey.Key);
				}
			}
		}

		public void ReregisterHotkeys()
		{
			for (int id = 0; id < Actions.Count; id++)
			{
				Win32.UnregisterHotKey(Handle, id);
			}

			RegisterHotkeys();
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_HOTKEY)
			{
				HotkeyAction action = Actions[m.WParam.ToInt32()];
				action.Handler(action);
				return;
			}

			base.WndProc(ref m);
		}
	}
}
