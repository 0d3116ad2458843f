using System;
using System.Linq;
using MaxTo.Common;
using MaxTo.Focus;
using Xunit;
using static AppFixture;

/// <summary>
/// Focus mode on two xlogos; the stacking order is read from xwininfo, which lists the top-level
/// windows from the top down.
/// </summary>
[Collection("App")]
public class FocusTests
{
	AppFixture fx;

	public FocusTests(AppFixture f) { fx = f; }

	static string X(string file, string args) { return Run(file, args).StandardOutput.ReadToEnd().Trim(); }

	// Names of the xlogos and overlays, top first
	static string Stack()
	{
		return string.Join(",", X("xwininfo", "-root -children").Split('\n').Where(l => l.Contains("\"fo") || l.Contains("\"MaxTo focus\": ()  1280x800+0+0")).Select(l => l.Split('"')[1]));
	}

	static string Raise(string name)
	{
		return X("xdotool", "search --sync --name ^" + name + "$ windowraise windowfocus --sync");
	}

	[Fact]
	public void FocusModeDimsAllButForegroundWindow()
	{
		var a = Run("xlogo", "-title foA");
		var b = Run("xlogo", "-title foB");
		try
		{
			Raise("foB");
			Raise("foA");
			X("xdotool", "key ctrl+super+F12");
			Assert.True(Until(() => Stack() == "foA,MaxTo focus,foB"));
			// The hook tells of the focus change
			Raise("foB");
			fx.Ui(() => Win32.PostMessage(fx.Form.Handle, WindowMessages.WindowFocusChanged, 0, 0));
			Assert.True(Until(() => Stack() == "foB,MaxTo focus,foA"));
			// Directly below a window that is not on top
			fx.Ui(() => FormOverlayManager.GetInstance().MoveBehind((IntPtr)long.Parse(X("xdotool", "search --name ^foA$"))));
			Assert.True(Until(() => Stack() == "foB,foA,MaxTo focus"));
			X("xdotool", "key ctrl+super+F12");
			Assert.True(Until(() => Stack() == "foB,foA"));
		}
		finally
		{
			a.Kill();
			b.Kill();
		}
	}
}
