using System.Windows.Forms;

namespace MaxTo
{
	/// <summary>
	/// Shown when the 64-bit helper or the x64 runtime it needs cannot run; MaxTo exits after it.
	/// </summary>
	public partial class ErrorNeedsx64 : Form
	{
		public ErrorNeedsx64()
		{
			InitializeComponent();
		}
	}
}
