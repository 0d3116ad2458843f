/*
 * Tests the region editor, highlight previews, display changes, the layout XML and profiles on the
 * running app, reading MainForm's private fields and calling its handlers by reflection on the UI
 * thread. Reread builds a separate settings object from the file, so assertions check what was
 * saved rather than what sits in memory. Answer replies to a modal ProfileForm from a UI timer
 * because the handler that opens it does not return until it closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MaxTo;
using Xunit;

// Primary screen 1280x800
[Collection("App")]
public class RegionsTests
{
	AppFixture app;
	UserSettings settings = UserSettings.GetInstance();

	public RegionsTests(AppFixture app) { this.app = app; }

	/// <summary>
	/// The first child is always an empty Region; a nested split goes in the second child.
	/// </summary>
	static string Split(string o, int d, string second = "<Region />") => string.Format("<Region Orientation=\"{0}\" SplitDistance=\"{1}\"><Region />{2}</Region>", o, d, second);
	/// <summary>
	/// The first node is the primary screen's, the rest belong to other screens.
	/// </summary>
	static void Load(string xml, params ISplitRectangle[] n) => SplitterSerializer.Load(xml, n[0], n.Skip(1).ToList());
	/// <summary>
	/// Buttons are found in the first control of Panel1, so the node must be a SplitContainer.
	/// </summary>
	static void Press(ISplitRectangle region, string text) => ((SplitContainer)region).Panel1.Controls[0].Controls.OfType<Button>().First(b => b.Text == text).PerformClick();
	static UserSettings Reread()
	{
		// Uses the private constructor and rereads the file, giving the saved values.
		var s = (UserSettings)Activator.CreateInstance(typeof(UserSettings), true);
		s.Reload();
		return s;
	}
	SplitContainerButtons Editor => app.Get<SplitContainerButtons>("splitContainerButtons");
	List<ChangeRegionForm> Monitors => app.Get<List<ChangeRegionForm>>("MonitorForms");
	List<Rectangle> Used(string list) => app.Get<List<Rectangle>>(list);
	void Click(string item) => app.Ui(() => app.Get<ToolStripMenuItem>(item).PerformClick());
	/// <summary>
	/// Handlers take a null sender, as none of these tests need one.
	/// </summary>
	void Button(string handler) => app.Call(handler, null, EventArgs.Empty);

	// Answers the next ProfileForm
	void Answer(Action<ProfileForm> answer) => app.Ui(() =>
	{
		// Polls every 100 ms and disposes the timer at the first visible ProfileForm, so only one
		// form is answered.
		var t = new Timer { Interval = 100, Enabled = true };
		t.Tick += (s, e) => Application.OpenForms.OfType<ProfileForm>().Where(f => f.Visible).ToList().ForEach(f => { t.Dispose(); answer(f); });
	});

	[Theory]
	[InlineData("", "Alternative")]
	[InlineData("Alternative", "")]
	public void EditorDoneSavesAndUsesCancelDiscards(string p, string other)
	{
		// "" gives the main menu item, RegionConfiguration and Regions; "Alternative" gives the
		// alternative item, AlternativeRegionConfiguration and AlternativeRegions.
		string item = "toolStripMenuItemChange" + (p == "" ? "Main" : p) + "Rectangles", config = p + "RegionConfiguration", list = p + "Regions";
		string kept = settings.GetValue(other += "RegionConfiguration", "");
		// An empty configuration makes the editor start unsplit.
		settings.SetValue(config, "");
		Click(item);
		app.Ui(() =>
		{
			Press(Editor, "Split vertically");
			// The 315 to 325 range below allows for rounding of this 318 drag.
			Editor.SplitterDistance = 318; // a drag
			Monitors.ForEach(m => Press(m.splitContainerButtons, "Split horizontally"));
			app.Get<TrackBar>("trackBarOpacity").Value = 30;
		});
		// A track value of 30 must give every monitor form and the main form opacity 0.7, to two
		// decimals.
		Button("trackBarOpacity_Scroll");
		Assert.All(app.Ui(() => Monitors.Select(m => m.Opacity).Append(app.Form.Opacity).ToList()), o => Assert.Equal(0.7, o, 2));
		var edited = app.Ui(() => Editor.Rectangles.Concat(Monitors.SelectMany(m => m.Rectangles)).ToList());
		Assert.InRange(edited[0].Width, 315, 325);
		// Done must put the edited rectangles into use and save the configuration to the file.
		Button("btnDone_Click");
		Assert.Equal(edited, Used(list));
		Assert.Equal(kept, settings.GetValue(other, ""));
		string saved = settings.GetValue(config, "");
		Assert.Equal(saved, Reread().GetValue(config, ""));
		// Loading back from the saved configuration must rebuild the same rectangles.
		app.Call("LoadRegions");
		Assert.Equal(edited, Used(list));

		Click(item);
		Button("btnReset_Click");
		// Reset leaves one rectangle; Cancel must keep the saved configuration.
		Assert.Single(app.Ui(() => Editor.Rectangles));
		Button("btnCancel_Click");
		Assert.Equal(saved, settings.GetValue(config, ""));
	}

	[Theory]
	[InlineData("main", "Regions", 2)]
	[InlineData("toolStripMenuItemHighlightAlternate", "AlternativeRegions", 3)]
	public void HighlightPreviewsCloseThemselves(string item, string list, int n)
	{
		var regions = Enumerable.Range(0, n).Select(i => new Rectangle(i * 100, 0, 100, 100)).ToList();
		app.Ui(() => typeof(MainForm).GetField(list, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(app.Form, regions));
		Func<List<Rectangle>> previews = () => app.Ui(() => Application.OpenForms.OfType<PreviewForm>().Select(f => f.Bounds).ToList());
		Click(item.Replace("main", "mainToolStripMenuItem"));
		// Each preview sits 3 pixels inside its region: 0,0,100,100 shows as 3,3,96,96.
		Assert.Equal(regions.Select(r => new Rectangle(r.X + 3, 3, 96, 96)), previews());
		Assert.True(AppFixture.Until(() => previews().Count == 0));
	}

	[DllImport("libc")] static extern int dup(int fd);
	[DllImport("libc")] static extern int dup2(int fd, int to);
	[DllImport("libc")] static extern int open(string path, int flags, int mode);

	[Fact]
	public void DisplayChangeReloadsAndDisablesUnsplitScreens()
	{
		var others = Screen.AllScreens.Where(s => !s.Primary).Select(s => s.WorkingArea);
		// Only the primary is split, into halves, so each other screen stays unsplit and is
		// disabled whole.
		settings.RegionConfiguration = "<Regions>" + Split("Vertical", 32767) + "</Regions>";
		string log = Path.GetTempFileName();
		int stderr = dup(2);
		// Standard error goes to the log file while the handler runs, then is restored.
		dup2(open(log, 577, 420), 2); // the hook stand-in's log
		app.Call("SystemEvents_DisplaySettingsChanged", null, EventArgs.Empty);
		dup2(stderr, 2);
		Assert.Contains("SetDisabledAreas " + others.Count() + ":", File.ReadAllText(log));
		File.Delete(log);
		Assert.Equal(new[] { new Rectangle(0, 0, 640, 800), new Rectangle(640, 0, 640, 800) }.Concat(others), Used("Regions"));
	}

	[Fact]
	public void XmlRoundTripExactRegionsEmptyConfiguration()
	{
		var s = Screen.AllScreens;
		// On the 1280x800 primary, 16384 gives a 320-wide column and 49151 splits the remaining
		// 960 at a height of 600; the second Region belongs to the last screen.
		string xml = "<Regions>" + Split("Vertical", 16384, Split("Horizontal", 49151)) + Split("Horizontal", 50000, Split("Vertical", 32767)) + "</Regions>";
		var p = new SplitRectangle(s[0]);
		var o = new SplitRectangle(s.Last());
		Load(xml, p, o);
		// Saving must reproduce the input text exactly.
		Assert.Equal(xml, SplitterSerializer.Save(p, new List<ISplitRectangle> { o }));
		Assert.Equal(new[] { new Rectangle(0, 0, 320, 800), new Rectangle(320, 0, 960, 600), new Rectangle(320, 600, 960, 200) }, p.Rectangles);
		// An empty string fails to parse, so every node becomes unsplit and covers its screen's
		// working area.
		Load("", p, o);
		Assert.Equal(new[] { s[0].WorkingArea, s.Last().WorkingArea }, p.Rectangles.Concat(o.Rectangles));
	}

	[Theory]
	[InlineData(" Three ", 3)]
	[InlineData(" ", 1)]
	public void SaveProfileStoresLayoutUnderName(string name, int count)
	{
		Click("toolStripMenuItemChangeMainRectangles");
		Button("btnReset_Click");
		// A one-region profile named Three exists first, so saving under that name overwrites
		// instead of adding a name.
		app.Ui(() => ProfileManager.AddUserProfile("Three", Editor));
		var names = settings.GetNames("Profile.");
		app.Ui(() => { Press(Editor, "Split vertically"); Press(Editor.Child2, "Split vertically"); });
		// " Three " must be stored under Profile.Three as three regions; a blank name must leave
		// the one-region profile.
		Answer(f => { f.Controls["textBoxName"].Text = name; f.AcceptButton.PerformClick(); });
		Button("btnSaveProfile_Click");
		Button("btnCancel_Click");
		var s = Reread();
		var p = new SplitRectangle(Screen.PrimaryScreen);
		Load(s.GetValue("Profile.Three", ""), p);
		Assert.Equal(count, p.Rectangles.Count);
		Assert.Equal(names, s.GetNames("Profile."));
	}

	[Theory]
	[InlineData(true, 3)]
	[InlineData(false, 1)]
	public void LoadProfileAppliesPickedLayout(bool load, int count)
	{
		// A column split whose second part is split again, giving three columns.
		settings.SetValue("Profile.Three", "<Regions>" + Split("Vertical", 21845, Split("Vertical", 32767)) + "</Regions>");
		Click("toolStripMenuItemChangeMainRectangles");
		Button("btnReset_Click");
		Answer(f =>
		{
			var list = (ListBox)f.Controls["listBoxProfiles"];
			list.SelectedItem = list.Items.Cast<ScreenProfile>().Single(p => p.Name == "Three");
			(load ? f.AcceptButton : f.CancelButton).PerformClick();
		});
		Button("btnProfiles_Click");
		var edited = app.Ui(() => Editor.Rectangles);
		Assert.Equal(count, edited.Count);
		Button("btnDone_Click");
		// Loading gives three rectangles; cancelling leaves the reset editor's one, first in the
		// Regions list.
		Assert.Equal(edited, Used("Regions").Take(count));
	}
}
