using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MaxTo
{
	/// <summary>
	/// The region editor over a screen other than the primary one (MainForm edits the primary).
	/// </summary>
	public partial class ChangeRegionForm : Form
	{
		public ChangeRegionForm(Screen screen)
		{
			InitializeComponent();
			Bounds = screen.WorkingArea;
			splitContainerButtons.Screen = screen;
		}

		public List<Rectangle> Rectangles { get { return splitContainerButtons.Rectangles; } }

		public void Reset()
		{
			splitContainerButtons.Unsplit();
		}

		private void ChangeRegionForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// MainForm owns this form and shows it again for the next edit
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				Hide();
			}
		}
	}
}
