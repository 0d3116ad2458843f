namespace MaxTo
{
	partial class LicenseReminderForm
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
			this.labelMessage = new System.Windows.Forms.Label();
			this.buttonRegister = new System.Windows.Forms.Button();
			this.buttonLater = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelMessage
			// 
			this.labelMessage.Location = new System.Drawing.Point(12, 12);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(308, 56);
			this.labelMessage.Text = "Your trial period of MaxTo is over. If you want to keep using MaxTo, please register it with the serial code you received when you bought it.";
			// 
			// buttonRegister
			// 
			this.buttonRegister.Location = new System.Drawing.Point(164, 76);
			this.buttonRegister.Name = "buttonRegister";
			this.buttonRegister.Size = new System.Drawing.Size(75, 23);
			this.buttonRegister.TabIndex = 0;
			this.buttonRegister.Text = "&Register";
			this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
			// 
			// buttonLater
			// 
			this.buttonLater.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonLater.Location = new System.Drawing.Point(245, 76);
			this.buttonLater.Name = "buttonLater";
			this.buttonLater.Size = new System.Drawing.Size(75, 23);
			this.buttonLater.TabIndex = 1;
			this.buttonLater.Text = "&Later";
			// 
			// LicenseReminderForm
			// 
			this.AcceptButton = this.buttonRegister;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonLater;
			this.ClientSize = new System.Drawing.Size(332, 111);
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.buttonRegister);
			this.Controls.Add(this.buttonLater);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LicenseReminderForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Please register MaxTo";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label labelMessage;
		private System.Windows.Forms.Button buttonRegister;
		private System.Windows.Forms.Button buttonLater;
	}
}
