using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MaxTo;
using Xunit;

/// <summary>
/// Starts the program once per test run the way a user does (Program.Main with /hidden, on its
/// own UI thread) and gives the tests its MainForm.
/// </summary>
public class AppFixture : IDisposable
{
	Thread ui;

	public MainForm Form;

	public AppFixture()
	{
		ui = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { "/hidden" } }));
		ui.SetApartmentState(ApartmentState.STA);
		ui.IsBackground = true;
		ui.Start();
		Assert.True(Until(() => (Form = Application.OpenForms.OfType<MainForm>().FirstOrDefault()) != null && Form.IsHandleCreated, 20000));
		Until(() => false, 1000);
	}

	public void Dispose()
	{
		Ui(() => Application.Exit());
		ui.Join(10000);
	}

	public T Ui<T>(Func<T> f) { return (T)Form.Invoke(f); }

	public void Ui(Action a) { Form.Invoke(a); }

	/// <summary>A private field or method result of MainForm, read on its thread.</summary>
	public T Get<T>(string field) { return Ui(() => (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form)); }

	public object Call(string method, params object[] args) { return Ui(() => typeof(MainForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(Form, args)); }

	public static bool Until(Func<bool> condition, int milliseconds = 5000)
	{
		var sw = Stopwatch.StartNew();
		while (sw.ElapsedMilliseconds < milliseconds)
		{
			if (condition()) return true;
			Thread.Sleep(50);
		}
		return condition();
	}

	public static Process Run(string file, string args)
	{
		var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
		return p;
	}
}

[CollectionDefinition("App")]
public class AppCollection : ICollectionFixture<AppFixture> { }
