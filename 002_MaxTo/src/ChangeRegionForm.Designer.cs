namespace MaxTo
{
	partial class ChangeRegionForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.splitContainerButtons = new MaxTo.SplitContainerButtons();
			this.SuspendLayout();
			// 
			// splitContainerButtons
			// 
			this.splitContainerButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerButtons.Location = new System.Drawing.Point(0, 0);
			this.splitContainerButtons.Name = "splitContainerButtons";
			this.splitContainerButtons.Size = new System.Drawing.Size(640, 480);
			this.splitContainerButtons.TabIndex = 0;
			// 
			// ChangeRegionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.splitContainerButtons);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ChangeRegionForm";
			this.Opacity = 0.95D;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "MaxTo regions";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChangeRegionForm_FormClosing);
			this.ResumeLayout(false);
		}

		public MaxTo.SplitContainerButtons splitContainerButtons;
	}
}
