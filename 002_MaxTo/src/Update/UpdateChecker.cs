using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace MaxTo.Update
{
	/// <summary>
	/// Asks the vendor's server for the latest version and offers the download page when it is
	/// newer than the running one.
	/// </summary>
	public static class UpdateChecker
	{
		const string DownloadPage = "http://www.regiontiler.example/download";

		/// <summary>
		/// Returns at once; the request runs on a background thread and only a newer version is
		/// told, on mainForm's thread. Nothing is asked while AutomaticUpdates is off.
		/// </summary>
		public static void CheckForUpdate(MainForm mainForm)
		{
			if (!UserSettings.GetInstance().AutomaticUpdates) return;

			string server = ConfigurationManager.AppSettings["ServerAddress"];
			var thread = new Thread(() =>
			{
				string answer;
				try
				{
					var request = WebRequest.Create(server + "version");
					request.Timeout = 5000;
					using (var response = request.GetResponse())
					using (var reader = new StreamReader(response.GetResponseStream()))
					{
						answer = reader.ReadToEnd();
					}
				}
				catch (Exception)
				{
					return;
				}

				Version latest;
				if (Version.TryParse(answer.Trim(), out latest) && latest > typeof(UpdateChecker).Assembly.GetName().Version)
				{
					mainForm.BeginInvoke((Action)(() => Offer(latest)));
				}
			});
			thread.IsBackground = true;
			thread.Start();
		}

		static void Offer(Version latest)
		{
			if (MessageBox.Show("A new version of MaxTo (" + latest + ") is available. Open the download page?", "MaxTo update", MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes) return;

			try
			{
				Process.Start(DownloadPage);
			}
			catch (Exception)
			{
				MessageBox.Show("Could not launch browser. Please go to " + DownloadPage + " to download the new version of MaxTo.", "Could not launch browser", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
