namespace MaxTo
{
	partial class OptionsForm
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
			System.Windows.Forms.ListViewGroup listViewGroupMovement = new System.Windows.Forms.ListViewGroup("Movement (main regions)", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroupMovementAlternate = new System.Windows.Forms.ListViewGroup("Movement (alternate regions)", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroupMiscellaneous = new System.Windows.Forms.ListViewGroup("Miscellaneous", System.Windows.Forms.HorizontalAlignment.Left);
			this.labelModifierKey = new System.Windows.Forms.Label();
			this.comboBoxModifierKey = new System.Windows.Forms.ComboBox();
			this.labelAlternativeKey = new System.Windows.Forms.Label();
			this.comboBoxAlternativeKey = new System.Windows.Forms.ComboBox();
			this.checkBoxEnableAlternative = new System.Windows.Forms.CheckBox();
			this.checkBoxPassiveMode = new System.Windows.Forms.CheckBox();
			this.checkBoxExitConfirmation = new System.Windows.Forms.CheckBox();
			this.checkBoxAutomaticUpdates = new System.Windows.Forms.CheckBox();
			this.labelHotkeys = new System.Windows.Forms.Label();
			this.listViewHotkeys = new System.Windows.Forms.ListView();
			this.columnHeaderAction = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderKey = new System.Windows.Forms.ColumnHeader();
			this.checkBoxCtrl = new System.Windows.Forms.CheckBox();
			this.checkBoxAlt = new System.Windows.Forms.CheckBox();
			this.checkBoxShift = new System.Windows.Forms.CheckBox();
			this.checkBoxWindows = new System.Windows.Forms.CheckBox();
			this.comboBoxKey = new System.Windows.Forms.ComboBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelModifierKey
			// 
			this.labelModifierKey.AutoSize = true;
			this.labelModifierKey.Location = new System.Drawing.Point(12, 15);
			this.labelModifierKey.Name = "labelModifierKey";
			this.labelModifierKey.Text = "Modifier key:";
			// 
			// comboBoxModifierKey
			// 
			this.comboBoxModifierKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxModifierKey.Items.AddRange(new object[] { "Shift", "Ctrl", "Alt", "Left Windows", "Right Windows" });
			this.comboBoxModifierKey.Location = new System.Drawing.Point(170, 12);
			this.comboBoxModifierKey.Name = "comboBoxModifierKey";
			this.comboBoxModifierKey.Size = new System.Drawing.Size(150, 21);
			this.comboBoxModifierKey.TabIndex = 0;
			// 
			// labelAlternativeKey
			// 
			this.labelAlternativeKey.AutoSize = true;
			this.labelAlternativeKey.Location = new System.Drawing.Point(12, 42);
			this.labelAlternativeKey.Name = "labelAlternativeKey";
			this.labelAlternativeKey.Text = "Alternative profile key:";
			// 
			// comboBoxAlternativeKey
			// 
			this.comboBoxAlternativeKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAlternativeKey.Items.AddRange(new object[] { "Shift", "Ctrl", "Alt", "Left Windows", "Right Windows" });
			this.comboBoxAlternativeKey.Location = new System.Drawing.Point(170, 39);
			this.comboBoxAlternativeKey.Name = "comboBoxAlternativeKey";
			this.comboBoxAlternativeKey.Size = new System.Drawing.Size(150, 21);
			this.comboBoxAlternativeKey.TabIndex = 1;
			// 
			// checkBoxEnableAlternative
			// 
			this.checkBoxEnableAlternative.AutoSize = true;
			this.checkBoxEnableAlternative.Location = new System.Drawing.Point(12, 68);
			this.checkBoxEnableAlternative.Name = "checkBoxEnableAlternative";
			this.checkBoxEnableAlternative.TabIndex = 2;
			this.checkBoxEnableAlternative.Text = "Enable the alternative profile";
			// 
			// checkBoxPassiveMode
			// 
			this.checkBoxPassiveMode.AutoSize = true;
			this.checkBoxPassiveMode.Location = new System.Drawing.Point(12, 91);
			this.checkBoxPassiveMode.Name = "checkBoxPassiveMode";
			this.checkBoxPassiveMode.TabIndex = 3;
			this.checkBoxPassiveMode.Text = "Passive mode by default (act only while the modifier key is held)";
			// 
			// checkBoxExitConfirmation
			// 
			this.checkBoxExitConfirmation.AutoSize = true;
			this.checkBoxExitConfirmation.Location = new System.Drawing.Point(12, 114);
			this.checkBoxExitConfirmation.Name = "checkBoxExitConfirmation";
			this.checkBoxExitConfirmation.TabIndex = 4;
			this.checkBoxExitConfirmation.Text = "Ask for confirmation before exiting";
			// 
			// checkBoxAutomaticUpdates
			// 
			this.checkBoxAutomaticUpdates.AutoSize = true;
			this.checkBoxAutomaticUpdates.Location = new System.Drawing.Point(12, 137);
			this.checkBoxAutomaticUpdates.Name = "checkBoxAutomaticUpdates";
			this.checkBoxAutomaticUpdates.TabIndex = 5;
			this.checkBoxAutomaticUpdates.Text = "Tell me about new versions automatically";
			// 
			// labelHotkeys
			// 
			this.labelHotkeys.AutoSize = true;
			this.labelHotkeys.Location = new System.Drawing.Point(12, 167);
			this.labelHotkeys.Name = "labelHotkeys";
			this.labelHotkeys.Text = "Hotkeys:";
			// 
			// listViewHotkeys
			// 
			this.listViewHotkeys.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeaderAction, this.columnHeaderKey });
			this.listViewHotkeys.FullRowSelect = true;
			listViewGroupMovement.Name = "listViewGroupMovement";
			listViewGroupMovementAlternate.Name = "listViewGroupMovementAlternate";
			listViewGroupMiscellaneous.Name = "listViewGroupMiscellaneous";
			this.listViewHotkeys.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] { listViewGroupMovement, listViewGroupMovementAlternate, listViewGroupMiscellaneous });
			this.listViewHotkeys.HideSelection = false;
			this.listViewHotkeys.Location = new System.Drawing.Point(12, 185);
			this.listViewHotkeys.MultiSelect = false;
			this.listViewHotkeys.Name = "listViewHotkeys";
			this.listViewHotkeys.Size = new System.Drawing.Size(396, 230);
			this.listViewHotkeys.TabIndex = 6;
			this.listViewHotkeys.View = System.Windows.Forms.View.Details;
			this.listViewHotkeys.SelectedIndexChanged += new System.EventHandler(this.listViewHotkeys_SelectedIndexChanged);
			// 
			// columnHeaderAction
			// 
			this.columnHeaderAction.Text = "Action";
			this.columnHeaderAction.Width = 235;
			// 
			// columnHeaderKey
			// 
			this.columnHeaderKey.Text = "Key";
			this.columnHeaderKey.Width = 155;
			// 
			// checkBoxCtrl
			// 
			this.checkBoxCtrl.AutoSize = true;
			this.checkBoxCtrl.Location = new System.Drawing.Point(12, 424);
			this.checkBoxCtrl.Name = "checkBoxCtrl";
			this.checkBoxCtrl.TabIndex = 7;
			this.checkBoxCtrl.Text = "Ctrl";
			this.checkBoxCtrl.CheckedChanged += new System.EventHandler(this.HotkeyEdited);
			// 
			// checkBoxAlt
			// 
			this.checkBoxAlt.AutoSize = true;
			this.checkBoxAlt.Location = new System.Drawing.Point(62, 424);
			this.checkBoxAlt.Name = "checkBoxAlt";
			this.checkBoxAlt.TabIndex = 8;
			this.checkBoxAlt.Text = "Alt";
			this.checkBoxAlt.CheckedChanged += new System.EventHandler(this.HotkeyEdited);
			// 
			// checkBoxShift
			// 
			this.checkBoxShift.AutoSize = true;
			this.checkBoxShift.Location = new System.Drawing.Point(108, 424);
			this.checkBoxShift.Name = "checkBoxShift";
			this.checkBoxShift.TabIndex = 9;
			this.checkBoxShift.Text = "Shift";
			this.checkBoxShift.CheckedChanged += new System.EventHandler(this.HotkeyEdited);
			// 
			// checkBoxWindows
			// 
			this.checkBoxWindows.AutoSize = true;
			this.checkBoxWindows.Location = new System.Drawing.Point(160, 424);
			this.checkBoxWindows.Name = "checkBoxWindows";
			this.checkBoxWindows.TabIndex = 10;
			this.checkBoxWindows.Text = "Windows";
			this.checkBoxWindows.CheckedChanged += new System.EventHandler(this.HotkeyEdited);
			// 
			// comboBoxKey
			// 
			this.comboBoxKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxKey.Location = new System.Drawing.Point(258, 422);
			this.comboBoxKey.Name = "comboBoxKey";
			this.comboBoxKey.Size = new System.Drawing.Size(150, 21);
			this.comboBoxKey.TabIndex = 11;
			this.comboBoxKey.SelectedIndexChanged += new System.EventHandler(this.HotkeyEdited);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(252, 460);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 12;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(333, 460);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 13;
			this.buttonCancel.Text = "Cancel";
			// 
			// OptionsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(420, 495);
			this.Controls.Add(this.labelModifierKey);
			this.Controls.Add(this.comboBoxModifierKey);
			this.Controls.Add(this.labelAlternativeKey);
			this.Controls.Add(this.comboBoxAlternativeKey);
			this.Controls.Add(this.checkBoxEnableAlternative);
			this.Controls.Add(this.checkBoxPassiveMode);
			this.Controls.Add(this.checkBoxExitConfirmation);
			this.Controls.Add(this.checkBoxAutomaticUpdates);
			this.Controls.Add(this.labelHotkeys);
			this.Controls.Add(this.listViewHotkeys);
			this.Controls.Add(this.checkBoxCtrl);
			this.Controls.Add(this.checkBoxAlt);
			this.Controls.Add(this.checkBoxShift);
			this.Controls.Add(this.checkBoxWindows);
			this.Controls.Add(this.comboBoxKey);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MaxTo Options";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label labelModifierKey;
		internal System.Windows.Forms.ComboBox comboBoxModifierKey;
		private System.Windows.Forms.Label labelAlternativeKey;
		private System.Windows.Forms.ComboBox comboBoxAlternativeKey;
		private System.Windows.Forms.CheckBox checkBoxEnableAlternative;
		private System.Windows.Forms.CheckBox checkBoxPassiveMode;
		private System.Windows.Forms.CheckBox checkBoxExitConfirmation;
		private System.Windows.Forms.CheckBox checkBoxAutomaticUpdates;
		private System.Windows.Forms.Label labelHotkeys;
		internal System.Windows.Forms.ListView listViewHotkeys;
		private System.Windows.Forms.ColumnHeader columnHeaderAction;
		private System.Windows.Forms.ColumnHeader columnHeaderKey;
		internal System.Windows.Forms.CheckBox checkBoxCtrl;
		private System.Windows.Forms.CheckBox checkBoxAlt;
		private System.Windows.Forms.CheckBox checkBoxShift;
		internal System.Windows.Forms.CheckBox checkBoxWindows;
		internal System.Windows.Forms.ComboBox comboBoxKey;
		internal System.Windows.Forms.Button buttonOK;
		internal System.Windows.Forms.Button buttonCancel;
	}
}
