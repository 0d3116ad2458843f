/*
 * Checks the application's state just after start: a license result exists, the main form stays
 * hidden, the tray menu holds the expected items in order, and at least one region is loaded.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MaxTo.Licensing;
using Xunit;

[Collection("App")]
public class StartTests
{
	AppFixture app;

	public StartTests(AppFixture app) { this.app = app; }

	[Fact]
	public void ProgramStartsHiddenWithTrayMenuAndRegions()
	{
		Assert.NotNull(LicenseValidator.Get());
		Assert.False(app.Ui(() => app.Form.Visible));
		var menu = app.Get<ContextMenuStrip>("notifyMenu");
		Assert.Equal(new[] { "&Change regions", "&Highlight regions", "Fit all windows", "&Passive mode", "&Options", "Help", "&Enter serial code", "About", "E&xit" },
			app.Ui(() => menu.Items.OfType<ToolStripMenuItem>().Select(i => i.Text).ToArray()));
		Assert.NotEmpty(app.Get<List<Rectangle>>("Regions"));
	}
}
