namespace MaxTo
{
	partial class PreviewForm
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
			this.components = new System.ComponentModel.Container();
			this.timerClose = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// timerClose
			// 
			this.timerClose.Enabled = true;
			this.timerClose.Interval = 2000;
			this.timerClose.Tick += new System.EventHandler(this.timerClose_Tick);
			// 
			// PreviewForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.DodgerBlue;
			this.ClientSize = new System.Drawing.Size(300, 200);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "PreviewForm";
			this.Opacity = 0.5D;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "MaxTo region";
			this.TopMost = true;
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Timer timerClose;
	}
}
