/*
 * Covers registration, the setup's installers run through the installer host, serial checks and
 * server validation, the nag threshold, reminders and exit confirmation. Each test reads the
 * settings file's bytes when constructed, and Dispose writes them back and reloads the shared
 * store on the UI thread, so edits do not leak. Press and Open find the most recently opened
 * visible form by type name and click its buttons through BeginInvoke, letting a click that opens
 * a modal dialog return at once while the test goes on polling.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MaxTo;
using MaxTo.Licensing;
using Microsoft.Win32;
using Xunit;

/// <summary>Issue 4. Each test gets the settings file back as it found it.</summary>
[Collection("App")]
public class LicensingTests : IDisposable
{
	/// <summary>
	/// The folder above the test binaries, where the installer host, setup assembly and stubs path
	/// are resolved.
	/// </summary>
	static readonly string Build = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
	readonly AppFixture app;
	readonly UserSettings settings = UserSettings.GetInstance();
	/// <summary>
	/// Requires the settings file to exist when each test starts, which the first-run save in
	/// GetInstance normally ensures.
	/// </summary>
	readonly byte[] saved = File.ReadAllBytes(UserSettings.FilePath);

	public LicensingTests(AppFixture app) { this.app = app; }

	public void Dispose()
	{
		File.WriteAllBytes(UserSettings.FilePath, saved);
		app.Ui(settings.Reload);
	}

	/// <summary>The vendor server stand-in on the port of tests/App.config; log collects its request log.</summary>
	public static Process Server(StringBuilder log, string args = "")
	{
		var p = AppFixture.Run("python3", Path.Combine(Build, "../stubs/vendor_server.py") + " 8766 " + args);
		// The server writes its log to standard error; the lock is needed because lines arrive on
		// another thread while Until reads the builder.
		p.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
		p.BeginErrorReadLine();
		// Waits for the "serving" line so requests are not sent too early; on timeout the log is
		// shown as the failure message.
		Assert.True(AppFixture.Until(() => { lock (log) return log.ToString().Contains("serving"); }), log.ToString());
		return p;
	}

	public static Form Open(AppFixture app, string type)
	{
		return app.Ui(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == type && f.Visible));
	}

	/// <summary>Waits for a visible form of that type (MessageBoxForm for a message box), clicks its button and gives its texts.</summary>
	public static string Press(AppFixture app, string type, string button)
	{
		Form form = null;
		Assert.True(AppFixture.Until(() => (form = Open(app, type)) != null));
		return app.Ui(() =>
		{
			// The click is only queued, so the form's texts are read before it runs and the Invoke
			// cannot block on a modal dialog the click opens.
			app.Form.BeginInvoke((Action)form.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick);
			return form.Text + "|" + string.Join("|", form.Controls.Cast<Control>().Select(c => c.Text));
		});
	}

	/// <summary>Runs the setup's installers through the installer host on an empty store and gives its log.</summary>
	string Install(string args)
	{
		// Removing the file makes the installer write into an empty store.
		File.Delete(UserSettings.FilePath);
		// logtoconsole=true makes the host print the install log, which is returned to the test.
		var p = AppFixture.Run("mono", Path.Combine(Build, "InstallerHost.exe") + " " + Path.Combine(Build, "SetupRemoveNSISInstallation.dll") + " logtoconsole=true " + args);
		string log = p.StandardOutput.ReadToEnd();
		p.WaitForExit();
		Assert.Equal(0, p.ExitCode);
		// Rereads the file so the shared store sees what the installer wrote.
		app.Ui(settings.Reload);
		return log;
	}

	[Fact]
	public void SetupParametersReachTheProgramsStore()
	{
		string log = Install("serialcode=ABCD-1234 email=a@b.example updates=off");
		Assert.Contains("Serial code was invalid and was not stored", log);
		Assert.Contains("Automatic update notifications disabled", log);
		Assert.False(settings.AutomaticUpdates);
		Assert.False(settings.IsRegistered);
		Assert.Equal("", settings.RegisteredSerial);
	}

	[Theory]
	[InlineData("updates=0", false)]
	[InlineData("updates=disabled", false)]
	[InlineData("updates=False", false)]
	[InlineData("\"updates= Off \"", false)]
	[InlineData("updates=NO", false)]
	[InlineData("updates=yes", true)]
	[InlineData("", true)]
	public void SetupUpdateParameter(string args, bool updates)
	{
		Install(args);
		Assert.True(File.Exists(UserSettings.FilePath));
		Assert.Equal(updates, settings.AutomaticUpdates);
	}

	[Fact]
	public void SetupRemovesOldInstallation()
	{
		const string Key = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\MaxTo";
		string uninstaller = Path.GetTempFileName();
		// A fake uninstall entry pointing at a temporary file; the install must delete both the
		// key and the file.
		using (RegistryKey k = Registry.LocalMachine.CreateSubKey(Key)) k.SetValue("UninstallString", "\"" + uninstaller + "\"");
		Install("");
		Assert.Null(Registry.LocalMachine.OpenSubKey(Key));
		Assert.False(File.Exists(uninstaller));
		// A second install with no old entry still runs and logs its parameter parsing.
		Assert.Contains("Parsing parameters", Install(""));
	}

	[Theory]
	[InlineData("", "")]
	[InlineData("a@b.example", "ABCD-1234")]
	public void RegisterRefusesAndStoresNothing(string email, string serial)
	{
		var item = app.Get<ToolStripMenuItem>("toolStripMenuItemRegister");
		Assert.True(app.Ui(() => item.Available));
		app.Form.BeginInvoke((Action)item.PerformClick);
		Form form = null;
		Assert.True(AppFixture.Until(() => (form = Open(app, "LicenseForm")) != null));
		app.Ui(() => form.Controls["textBoxEmail"].Text = email);
		app.Ui(() => form.Controls["textBoxSerial"].Text = serial);
		Press(app, "LicenseForm", "Register");
		// The message box title shows the registration was refused.
		Assert.StartsWith("Register MaxTo", Press(app, "MessageBoxForm", "OK"));
		Press(app, "LicenseForm", "Cancel");
		Assert.Equal("", settings.RegisteredSerial);
		Assert.True(app.Ui(() => item.Available));
	}

	[Theory]
	[InlineData(null, "a@b.example")]
	[InlineData("", "a@b.example")]
	[InlineData("ABCD-1234", "a@b.example")]
	[InlineData("AAAAA-BBBBB-CCCCC-DDDDD", "other@b.example")]
	public void IntegrityCheckRefuses(string serial, string email)
	{
		// Null, empty, malformed, and a well-formed serial paired with another e-mail must all
		// fail.
		Assert.False(LicenseValidator.Get().CheckSerialIntegrity(serial, email));
	}

	[Theory]
	[InlineData(true, 403)]
	[InlineData(false, 0)]
	public void ValidateAsksTheServer(bool running, int code)
	{
		Process server = running ? Server(new StringBuilder()) : null;
		try
		{
			// With the server running the reply code is 403; with none listening it is 0.
			Assert.Equal(code, LicenseValidator.Get().Validate("AAAAA-BBBBB-CCCCC-DDDDD", "a@b.example", "2.0.0").returnCode);
		}
		finally
		{
			server?.Kill();
			server?.WaitForExit();
		}
	}

	[Theory]
	[InlineData(30, true)]
	[InlineData(25.01, true)]
	[InlineData(24.99, false)]
	[InlineData(10, false)]
	public void NagsAfter25Days(double days, bool nag)
	{
		// Sets the value only in memory; CanNag compares it with now, so 25.01 days nags and 24.99
		// does not.
		settings.FirstRunTime = DateTime.Now.AddDays(-days);
		Assert.Equal(nag, (bool)app.Call("CanNag"));
	}

	[Fact]
	public void ReminderLeadsToRegisterOrCloses()
	{
		app.Form.BeginInvoke((Action)(() => new LicenseReminderForm().ShowDialog()));
		Press(app, "LicenseReminderForm", "Register");
		Press(app, "LicenseForm", "Cancel");
		Press(app, "LicenseReminderForm", "Later");
		Assert.True(AppFixture.Until(() => Open(app, "LicenseReminderForm") == null));
	}

	[Fact]
	public void ReminderBalloonEverySixHoursWhileUnregistered()
	{
		// Six hours is 21,600,000 ms.
		Assert.Equal(6 * 3600 * 1000, app.Get<Timer>("timerRemindRegistration").Interval);
		// Calling the tick handler directly shows the balloon without waiting six hours.
		app.Call("timerRemindRegistration_Tick", null, EventArgs.Empty);
		Form balloon = null;
		Assert.True(AppFixture.Until(() => (balloon = Open(app, "BalloonWindow")) != null));
		app.Ui(balloon.Close);
	}

	[Fact]
	public void ExitAsksAndNoKeepsRunning()
	{
		settings.AskForExitConfirmation = true;
		app.Form.BeginInvoke((Action)app.Get<ToolStripMenuItem>("toolStripMenuItemExit").PerformClick);
		Assert.StartsWith("Confirm exit", Press(app, "MessageBoxForm", "No"));
		// Gives a wrongly started exit time to close MainForm before the check.
		AppFixture.Until(() => false, 500);
		Assert.True(app.Ui(() => Application.OpenForms.OfType<MainForm>().Any()));
	}
}
