/*
 * Saves the editor's region tree as a serialized string under a "Profile." setting name, and reads
 * those settings back as ScreenProfile objects whose names have the prefix removed.
 */
using System.Collections.Generic;

namespace MaxTo
{
	/// <summary>
	/// The user's saved profiles, kept in UserSettings as "Profile.name" values.
	/// </summary>
	public static class ProfileManager
	{
		const string Prefix = "Profile.";

		public static void AddUserProfile(string name, SplitContainerButtons primary)
		{
			UserSettings settings = UserSettings.GetInstance();
			settings.SetValue(Prefix + name, SplitterSerializer.Save(primary, new List<ISplitRectangle>()));
			settings.Save();
		}

		public static List<ScreenProfile> GetUserProfiles()
		{
			UserSettings settings = UserSettings.GetInstance();
			var profiles = new List<ScreenProfile>();
			foreach (string name in settings.GetNames(Prefix))
			{
				// Name drops the first Prefix.Length characters, so "Profile.Work" becomes "Work";
				// a missing value reads as an empty string.
				profiles.Add(new ScreenProfile { Name = name.Substring(Prefix.Length), Configuration = settings.GetValue(name, "") });
			}
			return profiles;
		}
	}
}
