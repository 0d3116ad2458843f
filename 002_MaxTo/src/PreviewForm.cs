using System;
using System.Windows.Forms;

namespace MaxTo
{
	/// <summary>
	/// A coloured highlight over one region; it closes itself after two seconds.
	/// </summary>
	public partial class PreviewForm : Form
	{
		public PreviewForm()
		{
			InitializeComponent();
		}

		private void timerClose_Tick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
