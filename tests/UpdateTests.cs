/*
 * Runs the update check and the About dialog against a local server process, which reads the
 * version it reports from a temp file. Each test instance starts its own server that writes to a
 * shared log. Dispose kills that server and deletes the file. A test knows the server was asked
 * when a version request shows up in the log.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MaxTo;
using MaxTo.Update;
using Xunit;

/// <summary>Issue 7: the update check against the vendor server stand-in, and About.</summary>
[Collection("App")]
public class UpdateTests : IDisposable
{
	readonly AppFixture app;
	readonly StringBuilder log = new StringBuilder();
	readonly string versionFile = Path.GetTempFileName();
	readonly Process server;

	public UpdateTests(AppFixture app)
	{
		this.app = app;
		server = LicensingTests.Server(log, "--version-file " + versionFile);
	}

	public void Dispose()
	{
		server.Kill();
		server.WaitForExit();
		File.Delete(versionFile);
	}

	/// <summary>
	/// Reads the log under its lock, the same object the server output is collected into.
	/// </summary>
	bool Asked() { lock (log) return log.ToString().Contains("GET /version"); }

	[Theory]
	[InlineData("2.0.1", true)]
	[InlineData("2.0.0", false)]
	[InlineData("1.9.5", false)]
	[InlineData("soon", false)]
	public void NewerVersionIsTold(string latest, bool told)
	{
		File.WriteAllText(versionFile, latest + "\n");
		app.Ui(() => UpdateChecker.CheckForUpdate(app.Form));
		Assert.True(AppFixture.Until(Asked));
		if (told)
		{
			Assert.StartsWith("MaxTo update", LicensingTests.Press(app, "MessageBoxForm", "No"));
		}
		else
		{
			// Waits a fixed 500 ms so that a late message box would have time to open before the
			// test asserts that none did.
			AppFixture.Until(() => false, 500);
			Assert.Null(LicensingTests.Open(app, "MessageBoxForm"));
		}
	}

	[Fact]
	public void NoRequestWhenUpdatesAreOff()
	{
		UserSettings settings = UserSettings.GetInstance();
		settings.AutomaticUpdates = false;
		try
		{
			app.Ui(() => UpdateChecker.CheckForUpdate(app.Form));
			Assert.False(AppFixture.Until(Asked, 1000));
		}
		finally
		{
			// Reload brings back the stored settings and undoes the in-memory AutomaticUpdates
			// change, so tests that share the collection are not affected.
			settings.Reload();
		}
	}

	[Fact]
	public void AboutShowsVersionAndRegistration()
	{
		app.Form.BeginInvoke((Action)app.Get<ToolStripMenuItem>("toolStripMenuItemAbout").PerformClick);
		string text = LicensingTests.Press(app, "AboutForm", "OK");
		Assert.Contains("Version 2.0.0", text);
		Assert.Contains("Unregistered", text);
	}
}
