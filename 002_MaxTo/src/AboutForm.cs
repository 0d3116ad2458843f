/*
 * Fills the About labels when built: the assembly version cut to three parts, and who it is
 * registered to.
 */
using System.Windows.Forms;

namespace MaxTo
{
	public partial class AboutForm : Form
	{
		public AboutForm()
		{
			InitializeComponent();

			labelVersion.Text = "Version " + typeof(AboutForm).Assembly.GetName().Version.ToString(3);

			UserSettings settings = UserSettings.GetInstance();
			labelRegistration.Text = settings.IsRegistered ? "Registered to " + settings.RegisteredTo : "Unregistered";
		}
	}
}
