// Stands in for the installer host (Windows Installer / InstallUtil), which these machines lack:
// runs a setup assembly's installers with the command line's key=value pairs as parameters.
// Usage: mono InstallerHost.exe Setup.dll [key=value ...]   (logtoconsole=true prints the log)
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Linq;
using System.Reflection;

static class Program
{
	static void Main(string[] args)
	{
		string[] pairs = args.Skip(1).ToArray();

		foreach (Type type in Assembly.LoadFrom(args[0]).GetExportedTypes())
		{
			var run = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
			if (type.IsAbstract || !typeof(Installer).IsAssignableFrom(type) || run == null || !run.RunInstaller) continue;

			var installer = (Installer)Activator.CreateInstance(type);

			// Mono's parser decides logtoconsole but keeps the "/" and lowercases values, so the
			// parameters are then put back exactly as given.
			installer.Context = new InstallContext(null, pairs);
			installer.Context.Parameters.Clear();
			foreach (string pair in pairs)
			{
				int i = pair.IndexOf('=');
				installer.Context.Parameters[i < 0 ? pair : pair.Substring(0, i)] = i < 0 ? "" : pair.Substring(i + 1);
			}

			// Mono's Installer.Install raises no events, so the host raises them as InstallUtil does
			var state = new Hashtable();
			foreach (string step in new[] { "OnBeforeInstall", "Install", "OnAfterInstall" })
			{
				typeof(Installer).GetMethod(step, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(installer, new object[] { state });
			}
		}
	}
}
