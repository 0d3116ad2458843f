/*
 * Drives the running MainForm from the shared fixture: each test opens xlogo windows, triggers
 * actions by posting WM_HOTKEY to the hotkey manager's window or by typing keys with xdotool, then
 * polls window rectangles, the foreground window or open preview forms. The constructor installs
 * fixed region lists into MainForm's private fields before each test. Dispose kills every window
 * started and reloads the settings before reregistering hotkeys, so keys a test set in memory do
 * not carry over to later tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MaxTo;
using MaxTo.Common;
using MaxTo.Hotkeys;
using Xunit;
using static AppFixture;

// MainForm's hotkey actions, as posted WM_HOTKEY or keys. Main regions: two columns;
// alternate regions: two rows.
[Collection("App")]
public class HotkeysTests : IDisposable
{
	/// <summary>
	/// On the 1280x800 primary, L and R are the two main columns and Low the lower alternate row.
	/// </summary>
	static Rectangle L = new Rectangle(0, 0, 640, 800), R = new Rectangle(640, 0, 640, 800), Low = new Rectangle(0, 400, 1280, 400);
	AppFixture fx;
	HotkeyManager hm = HotkeyManager.Instance;
	UserSettings s = UserSettings.GetInstance();
	/// <summary>
	/// Every process started by a test, killed in Dispose.
	/// </summary>
	List<Process> run = new List<Process>();
	ToolStripMenuItem passive;

	public HotkeysTests(AppFixture f)
	{
		fx = f;
		passive = f.Get<ToolStripMenuItem>("toolStripMenuItemPassiveMode");
		Set("Regions", new List<Rectangle> { L, R });
		// xUnit builds a new instance per test, so every test starts from these lists.
		Set("AlternativeRegions", new List<Rectangle> { new Rectangle(0, 0, 1280, 400), Low });
	}

	public void Dispose()
	{
		run.ForEach(p => p.Kill());
		// Reload drops values set in memory by tests that never saved, and reregistering applies
		// the restored keys.
		fx.Ui(() => { s.Reload(); hm.ReregisterHotkeys(); });
	}

	void Set(string f, object v) { fx.Ui(() => typeof(MainForm).GetField(f, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(fx.Form, v)); }

	static string X(string args) { return Run("xdotool", args).StandardOutput.ReadToEnd().Trim(); }

	// A focused xlogo
	IntPtr Logo(string geometry = "200x200+700+500")
	{
		// Titles like "hk0" and "hk1" are unique per test, so the anchored name search finds only
		// the new window.
		string t = "hk" + run.Count;
		run.Add(Run("xlogo", "-title " + t + " -geometry " + geometry));
		string w = X("search --sync --name ^" + t + "$");
		X("windowfocus --sync " + w);
		return (IntPtr)long.Parse(w);
	}

	/// <summary>
	/// The hotkey id sent is the action's index in hm.Actions; an unknown id gives -1 cast to uint.
	/// </summary>
	void Press(string id) { fx.Ui(() => Win32.PostMessage(hm.Handle, 0x312, (uint)hm.Actions.FindIndex(a => a.UniqueID == id), 0)); }

	/// <summary>
	/// Polls until the rectangle matches or the default five seconds pass.
	/// </summary>
	bool At(IntPtr w, Rectangle r) { return Until(() => fx.Ui(() => Win32.GetWindowRectangle(w)) == r); }

	bool Focused(IntPtr w) { return Until(() => fx.Ui(() => Win32.GetForegroundWindow()) == w); }

	// Per highlight: a column?
	string Previews() { return fx.Ui(() => string.Join(",", Application.OpenForms.OfType<PreviewForm>().Select(p => p.Height > 400))); }

	// Options from the tray menu: edit, then OK or Cancel
	void Options(Action<OptionsForm> edit, bool ok)
	{
		// The click handler returns only once the dialog closes, so it is started asynchronously
		// while the test polls for the visible form; done is then awaited after OK or Cancel.
		var done = fx.Form.BeginInvoke(new Action(() => fx.Call("toolStripMenuItemOptions_Click", null, null)));
		OptionsForm o = null;
		Assert.True(Until(() => (o = fx.Ui(() => Application.OpenForms.OfType<OptionsForm>().FirstOrDefault())) != null && o.Visible));
		fx.Ui(() => { edit(o); (ok ? o.buttonOK : o.buttonCancel).PerformClick(); });
		Assert.True(done.AsyncWaitHandle.WaitOne(5000));
	}

	static void Key(OptionsForm o, string id, string k)
	{
		o.listViewHotkeys.Items[id].Selected = true;
		// Ctrl+Win plus the key, the same chord xdotool types as ctrl+super.
		o.checkBoxCtrl.Checked = o.checkBoxWindows.Checked = true;
		o.comboBoxKey.SelectedItem = k;
	}

	/// <summary>
	/// Duplicating and replacing file descriptor 2 captures native output written to standard error
	/// in a file.
	/// </summary>
	[DllImport("libc")] static extern int dup(int fd);
	[DllImport("libc")] static extern int dup2(int fd, int to);

	[Fact]
	public void KeyboardMove()
	{
		var w = Logo();
		// From its start at 700,500 the window goes to the right column, then back to the left.
		Press("MoveRightMain");
		Assert.True(At(w, R));
		Press("MoveLeftMain");
		Assert.True(At(w, L));
		w = Logo();
		Press("MoveDownAlternate");
		Assert.True(At(w, Low));
	}

	[Fact]
	public void MaximizeToMonitor()
	{
		var w = Logo("200x200+100+100");
		Press("MaximizeToScreen");
		// A second press restores the geometry the window had before, 200x200 at 100,100.
		Assert.True(At(w, Screen.PrimaryScreen.Bounds));
		Press("MaximizeToScreen");
		Assert.True(At(w, new Rectangle(100, 100, 200, 200)));
	}

	[Fact]
	public void TaskSwitchInRegion()
	{
		// Both windows cover the right column; b opened last is focused, so next goes to a and
		// previous back to b.
		var a = Logo("640x800+640+0");
		var b = Logo("640x800+640+0");
		Press("TaskSwitchRegionNext");
		Assert.True(Focused(a));
		Press("TaskSwitchRegionPrevious");
		Assert.True(Focused(b));
	}

	[Fact]
	public void KeysSetInOptionsWork()
	{
		var w = Logo("200x200+100+100");
		bool was = passive.Checked;
		Options(o => { Key(o, "ToggleMode", "F9"); Key(o, "FitAllWindows", "F10"); Key(o, "HighlightRegionsMain", "F11"); }, true);
		// Waits out previews left by earlier tests so the count below comes from F11 alone.
		Until(() => Previews() == "");
		// F9 toggles passive mode, F10 fits the window at 100,100 into column L, F11 shows the two
		// main previews.
		X("key ctrl+super+F9 ctrl+super+F10 ctrl+super+F11");
		Assert.True(Until(() => passive.Checked != was));
		Assert.True(At(w, L));
		Assert.True(Until(() => Previews() == "True,True"));
		X("key ctrl+super+F9");
		Assert.True(Until(() => passive.Checked == was));
	}

	[Theory, InlineData("Main", true), InlineData("Alternate", false)]
	public void MainOrAlternateByKey(string set, bool main)
	{
		// Starting in the other setup makes the switch observable.
		Set("ChangingMainSetup", !main);
		Press("ChangeRegions" + set);
		Assert.True(Until(() => fx.Get<bool>("ChangingMainSetup") == main));
		fx.Ui(() => fx.Form.Hide());
		Until(() => Previews() == "");
		Press("HighlightRegions" + set);
		// Main columns are 800 high, giving "True,True"; alternate rows are 400 high, giving
		// "False,False".
		Assert.True(Until(() => Previews() == main + "," + main));
	}

	[Fact]
	public void OptionsModifierAndCancel()
	{
		string log = Path.GetTempFileName();
		// A copy of standard error so it can be restored after the options dialog closes.
		int e = dup(2), old = 0;
		using (var fs = File.OpenWrite(log))
		{
			dup2((int)fs.SafeFileHandle.DangerousGetHandle(), 2); // the hook stand-in's lines
			// Picks index 3 if the current index is 2 and 2 otherwise, keeping the old index to
			// restore and to choose the expected modifier.
			Options(o => o.comboBoxModifierKey.SelectedIndex = (old = o.comboBoxModifierKey.SelectedIndex) == 2 ? 3 : 2, true);
			dup2(e, 2);
		}
		Assert.Contains("SetHook hwnd=0x" + fx.Form.Handle.ToString("x") + " modifier=" + (old == 2 ? 91 : 18), File.ReadAllText(log));
		File.Delete(log);
		string saved = File.ReadAllText(UserSettings.FilePath);
		// Cancel must leave the file byte for byte unchanged although both the modifier and a key
		// were edited.
		Options(o => { o.comboBoxModifierKey.SelectedIndex = old; Key(o, "ToggleMode", "F5"); }, false);
		Assert.Equal(saved, File.ReadAllText(UserSettings.FilePath));
		Options(o => o.comboBoxModifierKey.SelectedIndex = old, true);
	}

	// {0}: Main, Alternate
	[Theory, InlineData("MoveLeft{0}", -1, 0), InlineData("MoveRight{0}", 1, 0), InlineData("MoveUp{0}", 0, -1), InlineData("MoveDown{0}", 0, 1), InlineData("MaximizeToScreen", 0, 0)]
	public void MovementVectors(string id, int x, int y)
	{
		// Both the Main and Alternate ids must give the same vector; MaximizeToScreen has no
		// placeholder, so it is parsed twice as (0,0).
		foreach (var v in new[] { "Main", "Alternate" }.Select(m => MovementVector.FromString(string.Format(id, m))))
		{
			Assert.Equal(new[] { x, y }, new[] { v.X, v.Y });
		}
	}

	[Fact]
	public void TakenKeyFailsAlone()
	{
		// Another program registers Ctrl+Win+F8 first
		run.Add(Run("python3", "-c \"import ctypes,time;print(ctypes.CDLL('libuser32.so').RegisterHotKey(1,0,10,0x77),flush=True);time.sleep(9)\""));
		// "1" shows the other process now holds Ctrl+Win+F8.
		Assert.Equal("1", run[0].StandardOutput.ReadLine());
		bool was = passive.Checked;
		Until(() => Previews() == "");
		// F8 is taken and F7 free: the previews prove F7 still registered, and the unchanged
		// passive mode proves F8 did nothing.
		fx.Ui(() => { s.SetValue("Hotkey.ToggleMode", "Ctrl+Windows+F8"); s.SetValue("Hotkey.HighlightRegionsMain", "Ctrl+Windows+F7"); hm.ReregisterHotkeys(); });
		X("key ctrl+super+F8 ctrl+super+F7");
		Assert.True(Until(() => Previews() == "True,True"));
		Assert.Equal(was, passive.Checked);
	}

	[Fact]
	public void StoredKeyOverridesDefault()
	{
		var w = Logo();
		fx.Ui(() => { s.SetValue("Hotkey.MoveRightMain", "Ctrl+Windows+F6"); hm.ReregisterHotkeys(); });
		X("key ctrl+super+F6");
		Assert.True(At(w, R));
		// The default key would take it to the left column
		X("key ctrl+super+Right");
		// Gives any move from the old default key time to happen before checking the window stayed
		// in R.
		Until(() => false, 500);
		Assert.True(At(w, R));
	}
}
