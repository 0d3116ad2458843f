/*
 * Drives registration: trimmed inputs must be non-empty, pass the offline check for the e-mail,
 * then get a 200 from the licence server before the e-mail and serial are saved. Each failure
 * warns through Tell and leaves the dialog open.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

using MaxTo.Licensing;

namespace MaxTo
{
	public partial class LicenseForm : Form
	{
		public LicenseForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Stores the registration and closes with OK only when the serial passes the offline check
		/// for this e-mail and the licence server accepts it; otherwise says why and stays open.
		/// </summary>
		private void buttonRegister_Click(object sender, EventArgs e)
		{
			string email = textBoxEmail.Text.Trim();
			string serial = textBoxSerial.Text.Trim();

			// Checked after trimming, so whitespace-only entries are refused before any check.
			if (email == "" || serial == "")
			{
				Tell("Please enter both your e-mail address and your serial code.");
				return;
			}

			LicenseValidator validator = LicenseValidator.Get();
			if (!validator.CheckSerialIntegrity(serial, email))
			{
				Tell("This serial code is not valid for this e-mail address. Please check both and try again.");
				return;
			}

			// Sends the full four-part assembly version; a code of 0 means no server address is
			// set or none answered.
			int code = validator.Validate(serial, email, typeof(LicenseForm).Assembly.GetName().Version.ToString()).returnCode;
			if (code != 200)
			{
				Tell(code == 0
					? "The licence server could not be reached. Please check your internet connection and try again."
					: "The licence server refused this serial code (code " + code + "). Please contact support.");
				return;
			}

			UserSettings settings = UserSettings.GetInstance();
			settings.RegisteredTo = email;
			settings.RegisteredSerial = serial;
			try
			{
				// If Save throws, the new values stay set in the in-memory settings while the
				// dialog stays open.
				settings.Save();
			}
			catch (ConfigurationException)
			{
				Tell("Your registration could not be saved. This is usually because of too little disk space or a misconfiguration of your machine.");
				return;
			}

			DialogResult = DialogResult.OK;
		}

		private void Tell(string message)
		{
			MessageBox.Show(message, "Register MaxTo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
	}
}
