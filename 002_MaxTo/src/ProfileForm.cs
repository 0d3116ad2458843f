using System;
using System.Drawing;
using System.Windows.Forms;

namespace MaxTo
{
	/// <summary>
	/// Asks for a profile name (save) or lets the user pick a saved profile (load, which closes
	/// with DialogResult.Yes).
	/// </summary>
	public partial class ProfileForm : Form
	{
		public ProfileForm(SplitContainerButtons primary, bool save)
		{
			InitializeComponent();
			// Stays above the editor that covers the screen
			Owner = primary.FindForm();

			labelName.Visible = textBoxName.Visible = save;
			listBoxProfiles.Visible = !save;
			if (save)
			{
				ClientSize = new Size(ClientSize.Width, 90);
			}
			else
			{
				Text = "Load profile";
				buttonOk.Text = "Load";
				buttonOk.DialogResult = DialogResult.Yes;
				listBoxProfiles.Items.AddRange(ProfileManager.GetUserProfiles().ToArray());
			}
		}

		public ScreenProfile SelectedProfile { get; private set; }
		public string ProfileName { get; private set; }

		private void buttonOk_Click(object sender, EventArgs e)
		{
			ProfileName = textBoxName.Text.Trim();
			SelectedProfile = (ScreenProfile)listBoxProfiles.SelectedItem;
		}
	}
}
