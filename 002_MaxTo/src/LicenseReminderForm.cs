using System;
using System.Windows.Forms;

namespace MaxTo
{
	/// <summary>
	/// The reminder shown at start once the trial period is over (MainForm.CanNag).
	/// </summary>
	public partial class LicenseReminderForm : Form
	{
		public LicenseReminderForm()
		{
			InitializeComponent();
		}

		private void buttonRegister_Click(object sender, EventArgs e)
		{
			using (var lf = new LicenseForm())
			{
				if (lf.ShowDialog(this) == DialogResult.OK) Close();
			}
		}
	}
}
