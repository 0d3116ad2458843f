/*
 * Drives the main form's window handling on real X windows opened with xlogo, and moves and
 * inspects them through xdotool and xwininfo. The tests post the hook's window messages straight
 * to the main form's handle. The constructor sets two side-by-side main regions and two stacked
 * alternate regions by reflection, clears remembered sizes and parks the mouse over the right
 * column. Dispose releases held modifier keys and kills every logo process.
 */
using System;
using System.Collections;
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
using Xunit;

/// <summary>
/// MainForm's window jobs on xlogo windows, the hook's part played by posting its messages to the
/// main window. Main regions: two columns; alternate regions: two rows. The mouse is in the top right.
/// </summary>
[Collection("App")]
public class WindowJobsTests : IDisposable
{
	/// <summary>
	/// Left and Right are the two main columns of a 1280x800 area, and Top is the upper alternate
	/// row. Free matches no region and is the size that windows toggle back to.
	/// </summary>
	static readonly Rectangle Left = new Rectangle(0, 0, 640, 800), Right = new Rectangle(640, 0, 640, 800), Top = new Rectangle(0, 0, 1280, 400), Free = new Rectangle(50, 60, 300, 200);
	AppFixture app;
	IntPtr form;
	List<Process> logos = new List<Process>();
	string title;

	public WindowJobsTests(AppFixture app)
	{
		this.app = app;
		form = app.Ui(() => app.Form.Handle);
		// X ids of closed windows come back, so sizes remembered for earlier windows are dropped
		app.Get<Hashtable>("RememberedWindowSizes").Clear();
		app.Ui(() => { SetRegions("Regions", Left, Right); SetRegions("AlternativeRegions", Top, new Rectangle(0, 400, 1280, 400)); });
		// The point 900,200 lies in both Right and Top, so the region chosen depends only on
		// whether alternate regions are in use.
		Sh("xdotool", "mousemove 900 200");
	}

	public void Dispose()
	{
		Sh("xdotool", "keyup shift ctrl");
		logos.ForEach(p => p.Kill());
	}

	void SetRegions(string field, params Rectangle[] r) { typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(app.Form, r.ToList()); }

	/// <summary>
	/// Reads all standard output before waiting, so a full pipe cannot keep the process from
	/// exiting.
	/// </summary>
	static string Sh(string file, string args)
	{
		var p = AppFixture.Run(file, args);
		var s = p.StandardOutput.ReadToEnd();
		p.WaitForExit();
		return s;
	}

	/// <summary>
	/// A unique title lets xdotool search find only this window. --sync waits until the window
	/// appears, and the printed id is parsed as its handle. The title is kept for the highlight
	/// check.
	/// </summary>
	IntPtr Logo(Rectangle r)
	{
		title = "logo" + Guid.NewGuid().ToString("N");
		logos.Add(AppFixture.Run("xlogo", string.Format("-title {0} -geometry {1}x{2}+{3}+{4}", title, r.Width, r.Height, r.X, r.Y)));
		return (IntPtr)long.Parse(Sh("xdotool", "search --sync --onlyvisible --name " + title).Trim());
	}

	static Rectangle Geometry(IntPtr w)
	{
		// With --shell, xdotool prints KEY=value lines. Only lines containing '=' are kept and
		// parsed into integer fields.
		var v = Sh("xdotool", "getwindowgeometry --shell " + w).Split('\n').Where(l => l.Contains("=")).ToDictionary(l => l.Split('=')[0], l => int.Parse(l.Split('=')[1]));
		return new Rectangle(v["X"], v["Y"], v["WIDTH"], v["HEIGHT"]);
	}

	static bool At(IntPtr w, Rectangle r, int ms = 5000) { return AppFixture.Until(() => Geometry(w) == r, ms); }

	void Post(uint msg, IntPtr w, uint lParam = 0) { Win32.PostMessage(form, msg, (uint)w, lParam); }

	void Click(string item) { app.Ui(() => app.Get<ToolStripMenuItem>(item).PerformClick()); }

	static List<string> Shims(string list)
	{
		var type = typeof(MainForm).Assembly.GetType("MaxTo.CompatibilityShimsManager");
		// Returns the live private list from the shims manager's singleton. Tests edit it in place
		// and remove what they added in finally, so other tests see the list unchanged.
		return (List<string>)type.GetField(list, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(type.GetMethod("GetInstance").Invoke(null, null));
	}

	[Fact]
	public void MaximizeFillsRegionUnderMouseAndTogglesBack()
	{
		var w = Logo(Free);
		Post(WindowMessages.Maximize, w);
		Assert.True(At(w, Right));
		Post(WindowMessages.Maximize, w);
		Assert.True(At(w, Free));
	}

	[Fact]
	public void MaximizeOfWindowAlreadyInRegionWithoutRememberedSizeKeepsIt()
	{
		var w = Logo(Right);
		Post(WindowMessages.Maximize, w);
		// The stored old width becoming Right.Width shows that the maximize was handled, while the
		// geometry stays at Right.
		Assert.True(AppFixture.Until(() => Win32.GetProp(w, "PROP_MAXTO_OLD_WIDTH") == Right.Width));
		Assert.Equal(Right, Geometry(w));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void AlternateRegionsOnlyWhileKeyHeld(bool held)
	{
		var w = Logo(Free);
		if (held) Sh("xdotool", "keydown ctrl");
		Post(WindowMessages.Maximize, w);
		Assert.True(At(w, held ? Top : Right));
	}

	[Fact]
	public void DragWithModifierHighlightsRegionAndSnaps()
	{
		var w = Logo(Free);
		var highlight = app.Ui(() => RegionHighlightForm.GetInstance());
		Sh("xdotool", "keydown shift");
		Post(WindowMessages.WindowMoving, w);
		// The highlight must cover the region under the mouse (Right) and carry the dragged
		// window's title.
		Assert.True(AppFixture.Until(() => app.Ui(() => highlight.Visible && highlight.Bounds == Right && highlight.Text == title)));
		Sh("xdotool", "keyup shift");
		Post(WindowMessages.WindowMoving, w);
		Assert.True(AppFixture.Until(() => !app.Ui(() => highlight.Visible)));
		Sh("xdotool", "keydown shift");
		Post(WindowMessages.WindowMoved, w);
		Assert.True(At(w, Right));
		// Dragging the placed window again keeps the free size that maximize toggles back to
		Post(WindowMessages.WindowMoving, w);
		Assert.True(AppFixture.Until(() => app.Ui(() => highlight.Visible)));
		Post(WindowMessages.WindowMoved, w);
		Assert.True(AppFixture.Until(() => !app.Ui(() => highlight.Visible)));
		Sh("xdotool", "keyup shift");
		// With shift released, maximize restores Free instead of keeping Right.
		Post(WindowMessages.Maximize, w);
		Assert.True(At(w, Free));
	}

	[Fact]
	public void MinimizeWithModifierMinimizesWindowsFillingTheRegion()
	{
		IntPtr a = Logo(Right), b = Logo(Right), other = Logo(Free);
		Func<IntPtr, bool> viewable = w => Sh("xwininfo", "-id " + w).Contains("IsViewable");
		Sh("xdotool", "keydown shift");
		Post(WindowMessages.Minimize, a);
		// Both windows that exactly fill Right are unmapped, while the one at Free stays viewable.
		Assert.True(AppFixture.Until(() => !viewable(a) && !viewable(b)));
		Assert.True(viewable(other));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void FitAllMovesCaptionedWindowsButNotIgnoredOrOwnBorderlessOnes(bool ignored)
	{
		var w = Logo(Free);
		var own = Geometry(form);
		var list = Shims("rgswcIgnored");
		if (ignored) list.Add("XLogo");
		try { Click("toolStripMenuItemFitAll"); }
		finally { list.Remove("XLogo"); }
		// Free sits inside Left, so fit-all moves the window there within one second unless XLogo
		// is on the ignored list.
		Assert.NotEqual(ignored, At(w, Left, 1000));
		Assert.Equal(own, Geometry(form));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void MaximizeWithLParam1OnlyForEmulateMaximizeClasses(bool listed)
	{
		var w = Logo(Free);
		var list = Shims("rgswcEmulateMaximize");
		if (listed) list.Add("XLogo");
		try
		{
			Post(WindowMessages.Maximize, w, 1);
			Assert.Equal(listed, At(w, Right, 1500));
		}
		finally { list.Remove("XLogo"); }
	}

	[DllImport("libc")] static extern int dup(int fd);
	[DllImport("libc")] static extern int dup2(int fd, int to);
	[DllImport("libc")] static extern int open(string path, int flags, int mode);
	[DllImport("libc")] static extern int close(int fd);

	[Fact]
	public void PassiveModeAndDisabledAreasReachTheHook()
	{
		string log = Path.GetTempFileName(), text = "";
		var settings = UserSettings.GetInstance();
		// Keeps a duplicate of stderr so it can be restored, then points descriptor 2 at the temp
		// file to capture what the hook writes.
		int stderr = dup(2), fd = open(log, 1, 0);
		dup2(fd, 2);
		try
		{
			// Passive as the default (in memory only), so no balloon tells that the change is temporary
			settings.PassiveMode = true;
			settings.RegionConfiguration = "";
			Click("toolStripMenuItemPassiveMode");
			// WM_DISPLAYCHANGE: the regions, and with them the disabled areas, are loaded again
			Win32.PostMessage(form, 126, 0, 0);
			// The last text read is kept for the asserts, which run after stderr is restored and
			// the file is deleted.
			AppFixture.Until(() => (text = File.ReadAllText(log)).Contains("SetDisabledAreas"));
		}
		finally
		{
			dup2(stderr, 2);
			close(fd);
			settings.PassiveMode = false;
			Click("toolStripMenuItemPassiveMode");
			File.Delete(log);
		}
		Assert.Contains("MaxToHook32: SetPassiveMode 1", text);
		Assert.Contains("MaxToHook32: SetDisabledAreas 1: (0,0)-(1280,800)", text);
	}
}
