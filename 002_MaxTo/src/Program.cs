using System;
using System.Windows.Forms;

using MaxTo.Licensing;

namespace MaxTo
{
	static class Program
	{
		/// <summary>
		/// Set by the /hidden switch: the region editor stays hidden until Change regions is chosen.
		/// </summary>
		public static bool StartHidden = false;

		[STAThread]
		static void Main(string[] args)
		{
			StartHidden = Array.IndexOf(args, "/hidden") >= 0;

			LicenseValidator.Create(
				1,
				"LICENSE_KEY_PLACEHOLDER_1",
				"LICENSE_KEY_PLACEHOLDER_2");

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			using (var mainForm = new MainForm())
			{
				Application.Run(mainForm);
			}
		}
	}
}
