namespace MaxTo
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
				// Mono's NotifyIcon does not join the container; its finalizer would touch the
				// X connection after it is closed.
				notifyIcon.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.notifyMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemChangeRectangles = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemChangeMainRectangles = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemChangeAlternativeRectangles = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemHighlight = new System.Windows.Forms.ToolStripMenuItem();
			this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemHighlightAlternate = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemFitAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemPassiveMode = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRegister = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelTransparency = new System.Windows.Forms.Label();
			this.trackBarOpacity = new System.Windows.Forms.TrackBar();
			this.btnSaveProfile = new System.Windows.Forms.Button();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.btnProfiles = new System.Windows.Forms.Button();
			this.btnReset = new System.Windows.Forms.Button();
			this.btnDone = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.labelMonitor = new System.Windows.Forms.Label();
			this.timerRemindRegistration = new System.Windows.Forms.Timer(this.components);
			this.splitContainerButtons = new MaxTo.SplitContainerButtons();
			this.notifyMenu.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarOpacity)).BeginInit();
			this.SuspendLayout();
			// 
			// notifyIcon
			// 
			this.notifyIcon.ContextMenuStrip = this.notifyMenu;
			this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
			this.notifyIcon.Text = "MaxTo";
			this.notifyIcon.Visible = true;
			this.notifyIcon.DoubleClick += new System.EventHandler(this.toolStripMenuItemChangeRectangles_Click);
			// 
			// notifyMenu
			// 
			this.notifyMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemChangeRectangles,
			this.toolStripMenuItemHighlight,
			this.toolStripSeparator2,
			this.toolStripMenuItemFitAll,
			this.toolStripMenuItemPassiveMode,
			this.toolStripMenuItemOptions,
			this.toolStripMenuItemHelp,
			this.toolStripMenuItemRegister,
			this.toolStripMenuItemAbout,
			this.toolStripSeparator1,
			this.toolStripMenuItemExit});
			this.notifyMenu.Name = "notifyMenu";
			this.notifyMenu.Size = new System.Drawing.Size(173, 268);
			// 
			// toolStripMenuItemChangeRectangles
			// 
			this.toolStripMenuItemChangeRectangles.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemChangeMainRectangles,
			this.toolStripMenuItemChangeAlternativeRectangles});
			this.toolStripMenuItemChangeRectangles.Name = "toolStripMenuItemChangeRectangles";
			this.toolStripMenuItemChangeRectangles.Size = new System.Drawing.Size(172, 28);
			this.toolStripMenuItemChangeRectangles.Text = "&Change regions";
			// 
			// toolStripMenuItemChangeMainRectangles
			// 
			this.toolStripMenuItemChangeMainRectangles.Name = "toolStripMenuItemChangeMainRectangles";
			this.toolStripMenuItemChangeMainRectangles.Size = new System.Drawing.Size(122, 22);
			this.toolStripMenuItemChangeMainRectangles.Text = "Main";
			this.toolStripMenuItemChangeMainRectangles.Click += new System.EventHandler(this.toolStripMenuItemChangeRectangles_Click);
			// 
			// toolStripMenuItemChangeAlternativeRectangles
			// 
			this.toolStripMenuItemChangeAlternativeRectangles.Name = "toolStripMenuItemChangeAlternativeRectangles";
			this.toolStripMenuItemChangeAlternativeRectangles.Size = new System.Drawing.Size(122, 22);
			this.toolStripMenuItemChangeAlternativeRectangles.Text = "Alternate";
			this.toolStripMenuItemChangeAlternativeRectangles.Click += new System.EventHandler(this.toolStripMenuItemChangeRectangles_Click);
			// 
			// toolStripMenuItemHighlight
			// 
			this.toolStripMenuItemHighlight.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mainToolStripMenuItem,
			this.toolStripMenuItemHighlightAlternate});
			this.toolStripMenuItemHighlight.Name = "toolStripMenuItemHighlight";
			this.toolStripMenuItemHighlight.Size = new System.Drawing.Size(172, 28);
			this.toolStripMenuItemHighlight.Text = "&Highlight regions";
			// 
			// mainToolStripMenuItem
			// 
			this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
			this.mainToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.mainToolStripMenuItem.Text = "Main";
			this.mainToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemHighlight_Click);
			// 
			// toolStripMenuItemHighlightAlternate
			// 
			this.toolStripMenuItemHighlightAlternate.Name = "toolStripMenuItemHighlightAlternate";
			this.toolStripMenuItemHighlightAlternate.Size = new System.Drawing.Size(122, 22);
			this.toolStripMenuItemHighlightAlternate.Text = "Alternate";
			this.toolStripMenuItemHighlightAlternate.Click += new System.EventHandler(this.toolStripMenuItemHighlight_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(169, 6);
			// 
			// toolStripMenuItemFitAll
			// 
			this.toolStripMenuItemFitAll.Name = "toolStripMenuItemFitAll";
			this.toolStripMenuItemFitAll.Size = new System.Drawing.Size(172, 28);
			this.toolStripMenuItemFitAll.Text = "Fit all windows";
			this.toolStripMenuItemFitAll.Click += new System.EventHandler(this.toolStripMenuItemFitAll_Click);
			// 
			// toolStripMenuItemPassiveMode
			// 
			this.toolStripMenuItemPassiveMode.CheckOnClick = true;
			this.toolStripMenuItemPassiveMode.Name = "toolStripMenuItemPassiveMode";
			this.toolStripMenuItemPassiveMode.Size = new System.Drawing.Size(172, 28);
			this.toolStripMenuItemPassiveMode.Text = "&Passive mode";
			this.toolStripMenuItemPassiveMode.CheckedChanged += new System.EventHandler(this.toolStripMenuItemPassiveMode_CheckedChanged);
			// 
			// toolStripMenuItemOptions
			// 
			this.toolStripMenuItemOptions.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemOptions.Image")));
			this.toolStripMenuItemOptions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripMenuItemOptions.Name = "toolStripMenuItemOptions";
			this.toolStripMenuItemOptions.Size = new System.Drawing.Size(172, 28);
			this.toolStripMenuItemOptions.Text = "&Options";
			this.toolStripMenuItemOptions.Click += new System.EventHandler(this.toolStripMenuItemOptions_Click);
			// 
			// toolStripMenuItemHelp
			// 
			this.toolStripMenuItemHelp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemHelp.Image")));
			this.toolStripMenuItemHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
			this.toolStripMenuItemHelp.Size = new System.Drawing.Size(172, 28);
			this.toolStripMenuItemHelp.Text = "Help";
			this.toolStripMenuItemHelp.Click += new System.EventHandler(this.toolStripMenuItemHelp_Click);
			// 
			// toolStripMenuItemRegister
			// 
			this.toolStripMenuItemRegister.Name = "toolStripMenuItemRegister";
			this.toolStripMenuItemRegister.Size = new System.Drawing.Size(172, 28);
			this.toolStripMenuItemRegister.Text = "&Enter serial code";
			this.toolStripMenuItemRegister.Visible = false;
			this.toolStripMenuItemRegister.Click += new System.EventHandler(this.toolStripMenuItemRegister_Click);
			// 
			// toolStripMenuItemAbout
			// 
			this.toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
			this.toolStripMenuItemAbout.Size = new System.Drawing.Size(172, 28);
			this.toolStripMenuItemAbout.Text = "About";
			this.toolStripMenuItemAbout.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(169, 6);
			// 
			// toolStripMenuItemExit
			// 
			this.toolStripMenuItemExit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemExit.Image")));
			this.toolStripMenuItemExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
			this.toolStripMenuItemExit.Size = new System.Drawing.Size(172, 28);
			this.toolStripMenuItemExit.Text = "E&xit";
			this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.labelTransparency);
			this.panel1.Controls.Add(this.trackBarOpacity);
			this.panel1.Controls.Add(this.btnSaveProfile);
			this.panel1.Controls.Add(this.btnProfiles);
			this.panel1.Controls.Add(this.btnReset);
			this.panel1.Controls.Add(this.btnDone);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Location = new System.Drawing.Point(12, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(127, 230);
			this.panel1.TabIndex = 2;
			// 
			// labelTransparency
			// 
			this.labelTransparency.AutoSize = true;
			this.labelTransparency.Location = new System.Drawing.Point(3, 179);
			this.labelTransparency.Name = "labelTransparency";
			this.labelTransparency.Size = new System.Drawing.Size(75, 13);
			this.labelTransparency.TabIndex = 8;
			this.labelTransparency.Text = "Transparency:";
			// 
			// trackBarOpacity
			// 
			this.trackBarOpacity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.trackBarOpacity.LargeChange = 10;
			this.trackBarOpacity.Location = new System.Drawing.Point(3, 195);
			this.trackBarOpacity.Maximum = 50;
			this.trackBarOpacity.Name = "trackBarOpacity";
			this.trackBarOpacity.Size = new System.Drawing.Size(117, 45);
			this.trackBarOpacity.TabIndex = 7;
			this.trackBarOpacity.TickFrequency = 10;
			this.trackBarOpacity.Scroll += new System.EventHandler(this.trackBarOpacity_Scroll);
			// 
			// btnSaveProfile
			// 
			this.btnSaveProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.btnSaveProfile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSaveProfile.ImageIndex = 7;
			this.btnSaveProfile.ImageList = this.imageList;
			this.btnSaveProfile.Location = new System.Drawing.Point(3, 120);
			this.btnSaveProfile.Name = "btnSaveProfile";
			this.btnSaveProfile.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.btnSaveProfile.Size = new System.Drawing.Size(117, 25);
			this.btnSaveProfile.TabIndex = 4;
			this.btnSaveProfile.Text = "Save profile";
			this.btnSaveProfile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSaveProfile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSaveProfile.UseVisualStyleBackColor = true;
			this.btnSaveProfile.Click += new System.EventHandler(this.btnSaveProfile_Click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "FullScreenIcon.ico");
			this.imageList.Images.SetKeyName(1, "FullScreenIconDisabled.ico");
			this.imageList.Images.SetKeyName(2, "accept.png");
			this.imageList.Images.SetKeyName(3, "cancel.png");
			this.imageList.Images.SetKeyName(4, "folder_heart.png");
			this.imageList.Images.SetKeyName(5, "page.png");
			this.imageList.Images.SetKeyName(6, "monitor.png");
			this.imageList.Images.SetKeyName(7, "add.png");
			// 
			// btnProfiles
			// 
			this.btnProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.btnProfiles.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnProfiles.ImageIndex = 4;
			this.btnProfiles.ImageList = this.imageList;
			this.btnProfiles.Location = new System.Drawing.Point(3, 89);
			this.btnProfiles.Name = "btnProfiles";
			this.btnProfiles.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.btnProfiles.Size = new System.Drawing.Size(117, 25);
			this.btnProfiles.TabIndex = 3;
			this.btnProfiles.Text = "Load profile";
			this.btnProfiles.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnProfiles.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnProfiles.UseVisualStyleBackColor = true;
			this.btnProfiles.Click += new System.EventHandler(this.btnProfiles_Click);
			// 
			// btnReset
			// 
			this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.btnReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnReset.ImageIndex = 5;
			this.btnReset.ImageList = this.imageList;
			this.btnReset.Location = new System.Drawing.Point(3, 151);
			this.btnReset.Name = "btnReset";
			this.btnReset.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.btnReset.Size = new System.Drawing.Size(117, 25);
			this.btnReset.TabIndex = 5;
			this.btnReset.Text = "Reset";
			this.btnReset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnReset.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// btnDone
			// 
			this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.btnDone.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnDone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDone.ImageIndex = 2;
			this.btnDone.ImageList = this.imageList;
			this.btnDone.Location = new System.Drawing.Point(3, 27);
			this.btnDone.Name = "btnDone";
			this.btnDone.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.btnDone.Size = new System.Drawing.Size(117, 25);
			this.btnDone.TabIndex = 1;
			this.btnDone.Text = "Done";
			this.btnDone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnDone.UseVisualStyleBackColor = true;
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Padding = new System.Windows.Forms.Padding(4);
			this.label1.Size = new System.Drawing.Size(123, 24);
			this.label1.TabIndex = 0;
			this.label1.Text = "Changing regions";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.ImageIndex = 3;
			this.btnCancel.ImageList = this.imageList;
			this.btnCancel.Location = new System.Drawing.Point(3, 58);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.btnCancel.Size = new System.Drawing.Size(117, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// labelMonitor
			// 
			this.labelMonitor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelMonitor.AutoSize = true;
			this.labelMonitor.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.labelMonitor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelMonitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 50F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelMonitor.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelMonitor.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.labelMonitor.ImageIndex = 6;
			this.labelMonitor.ImageList = this.imageList;
			this.labelMonitor.Location = new System.Drawing.Point(748, 9);
			this.labelMonitor.Name = "labelMonitor";
			this.labelMonitor.Size = new System.Drawing.Size(72, 78);
			this.labelMonitor.TabIndex = 4;
			this.labelMonitor.Text = "1";
			this.labelMonitor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// timerRemindRegistration
			// 
			this.timerRemindRegistration.Enabled = true;
			this.timerRemindRegistration.Interval = 21600000;
			this.timerRemindRegistration.Tick += new System.EventHandler(this.timerRemindRegistration_Tick);
			// 
			// splitContainerButtons
			// 
			this.splitContainerButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerButtons.IsSplit = false;
			this.splitContainerButtons.Location = new System.Drawing.Point(0, 0);
			this.splitContainerButtons.Name = "splitContainerButtons";
			this.splitContainerButtons.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.splitContainerButtons.ParentSplit = null;
			this.splitContainerButtons.Screen = null;
			this.splitContainerButtons.Size = new System.Drawing.Size(832, 488);
			this.splitContainerButtons.SplitDistance = 32673;
			this.splitContainerButtons.TabIndex = 6;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(832, 488);
			this.Controls.Add(this.labelMonitor);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.splitContainerButtons);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.Opacity = 0.95D;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "MaxTo main window";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.notifyMenu.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarOpacity)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private MaxTo.SplitContainerButtons splitContainerButtons;
		private System.Windows.Forms.NotifyIcon notifyIcon;
		private System.Windows.Forms.ContextMenuStrip notifyMenu;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChangeRectangles;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHighlight;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnDone;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOptions;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPassiveMode;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAbout;
		private System.Windows.Forms.Button btnProfiles;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChangeMainRectangles;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChangeAlternativeRectangles;
		private System.Windows.Forms.ToolStripMenuItem mainToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHighlightAlternate;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
		private System.Windows.Forms.Label labelMonitor;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRegister;
		private System.Windows.Forms.Timer timerRemindRegistration;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFitAll;
		private System.Windows.Forms.Button btnSaveProfile;
		private System.Windows.Forms.TrackBar trackBarOpacity;
		private System.Windows.Forms.Label labelTransparency;
	}
}
