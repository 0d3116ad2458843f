/*
 * Keeps every setting as a name/text pair in memory, read from and written to one XML file of
 * setting elements under a root element. GetInstance creates the single shared store on first use,
 * loads the file and stamps FirstRunTime if absent. The typed properties convert to and from text
 * through Get and Set with the invariant culture, falling back to their defaults on missing or
 * unparseable text. Setters only change memory; nothing reaches the file until Save is called, and
 * Reload throws away unsaved changes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using MaxTo.Licensing;

namespace MaxTo
{
	/// <summary>
	/// The per-user settings store, one XML file under the user's application data folder. The
	/// program and the setup's installers read and write the same file.
	/// </summary>
	public class UserSettings
	{
		/// <summary>
		/// Created by the first GetInstance call and kept for the life of the process.
		/// </summary>
		private static UserSettings instance;

		/// <summary>
		/// A later setting element with the same name overwrites an earlier one when the file is
		/// read.
		/// </summary>
		private Dictionary<string, string> values = new Dictionary<string, string>();

		public static string FilePath
		{
			// Recomputed on every access, so each read, save and existence check uses the current
			// user's application data folder.
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MaxTo", "settings.xml"); }
		}

		/// <summary>
		/// Private, so code gets the shared store through GetInstance; tests make separate
		/// instances by reflection to reread the file.
		/// </summary>
		private UserSettings()
		{
		}

		/// <summary>
		/// A store that fails to load stays the instance, empty, so its callers go on with the
		/// default values.
		/// </summary>
		public static UserSettings GetInstance()
		{
			if (instance == null)
			{
				instance = new UserSettings();
				instance.Reload();

				// No stored FirstRunTime means this is the first run; stamping it now gives the
				// registration nag its starting point.
				if (!instance.values.ContainsKey("FirstRunTime"))
				{
					instance.FirstRunTime = DateTime.Now;
					try
					{
						// Save reports IO and access failures as ConfigurationErrorsException, a
						// ConfigurationException, so a failed save still lets startup go on with
						// the stamp held only in memory.
						instance.Save();
					}
					catch (ConfigurationException)
					{
					}
				}
			}

			return instance;
		}

		public void Reload()
		{
			// Clearing first means keys removed from the file disappear too; a missing file leaves
			// an empty store, so every property returns its default.
			values.Clear();
			if (!File.Exists(FilePath)) return;

			try
			{
				var doc = new XmlDocument();
				// External DTDs and entities are not fetched while the file is parsed.
				doc.XmlResolver = null;
				doc.Load(FilePath);
				// GetElementsByTagName matches setting elements at any depth, and the root's name
				// is not checked.
				foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("setting"))
				{
					values[e.GetAttribute("name")] = e.InnerText;
				}
			}
			catch (XmlException)
			{
				// An unreadable file counts as no settings
			}
		}

		public void Save()
		{
			try
			{
				var doc = new XmlDocument();
				XmlElement root = doc.CreateElement("settings");
				doc.AppendChild(root);
				foreach (KeyValuePair<string, string> pair in values)
				{
					XmlElement e = doc.CreateElement("setting");
					e.SetAttribute("name", pair.Key);
					e.InnerText = pair.Value;
					root.AppendChild(e);
				}

				// Creates the MaxTo folder on the first save; a full rewrite replaces the whole
				// file.
				Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
				doc.Save(FilePath);
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				// Only IO and access errors are wrapped with the path; other exceptions pass
				// through unchanged.
				throw new ConfigurationErrorsException("Could not save settings to " + FilePath, e);
			}
		}

		/// <summary>
		/// Names of the stored values that start with prefix (profiles, hotkeys).
		/// </summary>
		public List<string> GetNames(string prefix)
		{
			var names = new List<string>();
			foreach (string name in values.Keys)
			{
				// Ordinal, case-sensitive prefix match: "Profile." matches "Profile.Three" but not
				// "profile.Three".
				if (name.StartsWith(prefix, StringComparison.Ordinal)) names.Add(name);
			}
			return names;
		}

		public string GetValue(string name, string defaultValue)
		{
			string value;
			// A stored empty string is returned as is; the default applies only when the name is
			// absent.
			return values.TryGetValue(name, out value) ? value : defaultValue;
		}

		public void SetValue(string name, string value)
		{
			values[name] = value;
		}

		/// <summary>
		/// Missing names give the default; enums parse by name and other types go through
		/// Convert.ChangeType with the invariant culture, so "abc" for a bool or an unknown key
		/// name yields the default instead of an exception.
		/// </summary>
		private T Get<T>(string name, T defaultValue)
		{
			string value = GetValue(name, null);
			if (value == null) return defaultValue;

			try
			{
				if (typeof(T).IsEnum) return (T)Enum.Parse(typeof(T), value);
				return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
			{
				return defaultValue;
			}
		}

		private void Set<T>(string name, T value)
		{
			// Writes invariant text: true becomes "True", an enum its name, ticks their digits, so
			// Get can parse it back.
			values[name] = Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Only a stored serial that passes the validator's integrity check for the stored e-mail
		/// registers the program.
		/// </summary>
		public bool IsRegistered
		{
			get
			{
				// A missing validator means not registered.
				LicenseValidator validator = LicenseValidator.Get();
				return validator != null && validator.CheckSerialIntegrity(RegisteredSerial, RegisteredTo);
			}
		}

		public DateTime FirstRunTime
		{
			// Stored as ticks; a missing or unreadable value reads as the current time, so the
			// program seems to have just started its first run.
			get { return new DateTime(Get("FirstRunTime", DateTime.Now.Ticks)); }
			set { Set("FirstRunTime", value.Ticks); }
		}

		public string RegisteredTo
		{
			get { return Get("RegisteredTo", ""); }
			set { Set("RegisteredTo", value); }
		}

		public string RegisteredSerial
		{
			get { return Get("RegisteredSerial", ""); }
			set { Set("RegisteredSerial", value); }
		}

		public bool AutomaticUpdates
		{
			get { return Get("AutomaticUpdates", true); }
			set { Set("AutomaticUpdates", value); }
		}

		public bool AskForExitConfirmation
		{
			get { return Get("AskForExitConfirmation", false); }
			set { Set("AskForExitConfirmation", value); }
		}

		public Keys VirtualKeyModifier
		{
			get { return Get("VirtualKeyModifier", Keys.ShiftKey); }
			set { Set("VirtualKeyModifier", value); }
		}

		public Keys AlternativeProfileKey
		{
			get { return Get("AlternativeProfileKey", Keys.ControlKey); }
			set { Set("AlternativeProfileKey", value); }
		}

		public bool EnableAlternativeProfile
		{
			get { return Get("EnableAlternativeProfile", true); }
			set { Set("EnableAlternativeProfile", value); }
		}

		public bool PassiveMode
		{
			get { return Get("PassiveMode", false); }
			set { Set("PassiveMode", value); }
		}

		public string RegionConfiguration
		{
			get { return Get("RegionConfiguration", ""); }
			set { Set("RegionConfiguration", value); }
		}

		public string AlternativeRegionConfiguration
		{
			get { return Get("AlternativeRegionConfiguration", ""); }
			set { Set("AlternativeRegionConfiguration", value); }
		}
	}
}
