using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;

using MaxTo.Hotkeys;

namespace MaxTo
{
	/// <summary>
	/// The settings dialog. OK writes everything to the settings and saves them, Cancel writes
	/// nothing; MainForm reloads the settings afterwards and applies them.
	/// </summary>
	public partial class OptionsForm : Form
	{
		// The keys of the modifier and alternative profile combo boxes, in their order
		static readonly Keys[] ProfileKeys = { Keys.ShiftKey, Keys.ControlKey, Keys.Menu, Keys.LWin, Keys.RWin };

		// The keys of comboBoxKey, in its order; None is no hotkey
		readonly List<Keys> hotkeyKeys = new List<Keys> { Keys.None, Keys.Enter, Keys.Space, Keys.Tab, Keys.Insert, Keys.Delete };

		readonly UserSettings settings = UserSettings.GetInstance();

		// Set while the edit controls take the selected action's key, so they don't write it back
		bool showingHotkey;

		public OptionsForm()
		{
			InitializeComponent();

			comboBoxModifierKey.SelectedIndex = Array.IndexOf(ProfileKeys, settings.VirtualKeyModifier);
			comboBoxAlternativeKey.SelectedIndex = Array.IndexOf(ProfileKeys, settings.AlternativeProfileKey);
			checkBoxEnableAlternative.Checked = settings.EnableAlternativeProfile;
			checkBoxPassiveMode.Checked = settings.PassiveMode;
			checkBoxExitConfirmation.Checked = settings.AskForExitConfirmation;
			checkBoxAutomaticUpdates.Checked = settings.AutomaticUpdates;

			// Ranges: PageUp to Down (with End, Home and the arrows), digits, letters, keypad, F keys
			Keys[] ranges = { Keys.PageUp, Keys.Down, Keys.D0, Keys.D9, Keys.A, Keys.Z, Keys.NumPad0, Keys.NumPad9, Keys.F1, Keys.F12 };
			for (int i = 0; i < ranges.Length; i += 2)
			{
				for (Keys key = ranges[i]; key <= ranges[i + 1]; key++) hotkeyKeys.Add(key);
			}
			foreach (Keys key in hotkeyKeys)
			{
				comboBoxKey.Items.Add(new Hotkey(SpecialKeys.None, key).ToString());
			}

			// The list's groups are in the order of HotkeyManager.Group
			foreach (HotkeyManager.HotkeyAction action in HotkeyManager.Instance.Actions)
			{
				var item = new ListViewItem(new[] { action.Name, action.Hotkey.ToString() }, listViewHotkeys.Groups[(int)action.Group]);
				item.Name = action.UniqueID;
				item.Tag = action.Hotkey;
				listViewHotkeys.Items.Add(item);
			}
		}

		private void listViewHotkeys_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listViewHotkeys.SelectedItems.Count == 0) return;

			var hotkey = (Hotkey)listViewHotkeys.SelectedItems[0].Tag;

			showingHotkey = true;
			checkBoxCtrl.Checked = (hotkey.Modifiers & SpecialKeys.Ctrl) != 0;
			checkBoxAlt.Checked = (hotkey.Modifiers & SpecialKeys.Alt) != 0;
			checkBoxShift.Checked = (hotkey.Modifiers & SpecialKeys.Shift) != 0;
			checkBoxWindows.Checked = (hotkey.Modifiers & SpecialKeys.Windows) != 0;
			comboBoxKey.SelectedIndex = hotkeyKeys.IndexOf(hotkey.Key);
			showingHotkey = false;
		}

		private void HotkeyEdited(object sender, EventArgs e)
		{
			if (showingHotkey || listViewHotkeys.SelectedItems.Count == 0) return;

			SpecialKeys modifiers = SpecialKeys.None;
			if (checkBoxCtrl.Checked) modifiers |= SpecialKeys.Ctrl;
			if (checkBoxAlt.Checked) modifiers |= SpecialKeys.Alt;
			if (checkBoxShift.Checked) modifiers |= SpecialKeys.Shift;
			if (checkBoxWindows.Checked) modifiers |= SpecialKeys.Windows;

			ListViewItem item = listViewHotkeys.SelectedItems[0];
			item.Tag = new Hotkey(modifiers, hotkeyKeys[comboBoxKey.SelectedIndex]);
			item.SubItems[1].Text = item.Tag.ToString();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			settings.VirtualKeyModifier = ProfileKeys[comboBoxModifierKey.SelectedIndex];
			settings.AlternativeProfileKey = ProfileKeys[comboBoxAlternativeKey.SelectedIndex];
			settings.EnableAlternativeProfile = checkBoxEnableAlternative.Checked;
			settings.PassiveMode = checkBoxPassiveMode.Checked;
			settings.AskForExitConfirmation = checkBoxExitConfirmation.Checked;
			settings.AutomaticUpdates = checkBoxAutomaticUpdates.Checked;

			foreach (ListViewItem item in listViewHotkeys.Items)
			{
				settings.SetValue(HotkeyManager.SettingPrefix + item.Name, item.Tag.ToString());
			}

			try
			{
				settings.Save();
			}
			catch (ConfigurationException)
			{
				MessageBox.Show("Could not save settings. This is usually because of too little disk space or a misconfiguration of your machine.", "Settings not saved", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
