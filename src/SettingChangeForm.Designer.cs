namespace SettingChange
{
	partial class SettingChangeForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.button_Reload = new System.Windows.Forms.Button();
			this.button_SettingChange = new System.Windows.Forms.Button();
			this.comboBox_CameraName = new System.Windows.Forms.ComboBox();
			this.comboBox_LensName = new System.Windows.Forms.ComboBox();
			this.comboBox_DeviceName = new System.Windows.Forms.ComboBox();
			this.comboBox_DeviceResolution = new System.Windows.Forms.ComboBox();
			this.comboBox_DeviceFormat = new System.Windows.Forms.ComboBox();
			this.label_CameraName = new System.Windows.Forms.Label();
			this.label_LensName = new System.Windows.Forms.Label();
			this.label_DeviceName = new System.Windows.Forms.Label();
			this.label_Resolution = new System.Windows.Forms.Label();
			this.label_Format = new System.Windows.Forms.Label();
			this.label_Note = new System.Windows.Forms.Label();
			this.label_CameraNameError = new System.Windows.Forms.Label();
			this.label_LensNameError = new System.Windows.Forms.Label();
			this.label_DeviceNameError = new System.Windows.Forms.Label();
			this.label_FormatError = new System.Windows.Forms.Label();
			this.label_ResolutionError = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// button_Reload
			// 
			this.button_Reload.Location = new System.Drawing.Point(184, 325);
			this.button_Reload.Name = "button_Reload";
			this.button_Reload.Size = new System.Drawing.Size(75, 23);
			this.button_Reload.TabIndex = 0;
			this.button_Reload.Text = "Reload";
			this.button_Reload.UseVisualStyleBackColor = true;
			this.button_Reload.Click += new System.EventHandler(this.button_Reload_Click);
			// 
			// button_SettingChange
			// 
			this.button_SettingChange.Location = new System.Drawing.Point(272, 325);
			this.button_SettingChange.Name = "button_SettingChange";
			this.button_SettingChange.Size = new System.Drawing.Size(75, 23);
			this.button_SettingChange.TabIndex = 1;
			this.button_SettingChange.Text = "Apply";
			this.button_SettingChange.UseVisualStyleBackColor = true;
			this.button_SettingChange.Click += new System.EventHandler(this.button_SettingChange_Click);
			// 
			// comboBox_CameraName
			// 
			this.comboBox_CameraName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_CameraName.FormattingEnabled = true;
			this.comboBox_CameraName.Items.AddRange(new object[] {
            "EOS R5",
            "EOS R5 C",
            "EOS R7"});
			this.comboBox_CameraName.Location = new System.Drawing.Point(92, 40);
			this.comboBox_CameraName.Name = "comboBox_CameraName";
			this.comboBox_CameraName.Size = new System.Drawing.Size(268, 20);
			this.comboBox_CameraName.TabIndex = 16;
			this.comboBox_CameraName.SelectionChangeCommitted += new System.EventHandler(this.comboBox_CameraName_SelectionChangeCommitted);
			// 
			// comboBox_LensName
			// 
			this.comboBox_LensName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_LensName.FormattingEnabled = true;
			this.comboBox_LensName.Items.AddRange(new object[] {
            "RF5.2mm F2.8 L DUAL FISHEYE",
            "RF-S3.9mm F3.5 STM DUAL FISHEYE",
            "RF-S7.8mm F4 STM DUAL"});
			this.comboBox_LensName.Location = new System.Drawing.Point(92, 96);
			this.comboBox_LensName.Name = "comboBox_LensName";
			this.comboBox_LensName.Size = new System.Drawing.Size(268, 20);
			this.comboBox_LensName.TabIndex = 17;
			this.comboBox_LensName.SelectionChangeCommitted += new System.EventHandler(this.comboBox_LensName_SelectionChangeCommitted);
			// 
			// comboBox_DeviceName
			// 
			this.comboBox_DeviceName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_DeviceName.FormattingEnabled = true;
			this.comboBox_DeviceName.Location = new System.Drawing.Point(92, 154);
			this.comboBox_DeviceName.Name = "comboBox_DeviceName";
			this.comboBox_DeviceName.Size = new System.Drawing.Size(268, 20);
			this.comboBox_DeviceName.TabIndex = 2;
			this.comboBox_DeviceName.SelectionChangeCommitted += new System.EventHandler(this.comboBox_DeviceName_SelectionChangeCommitted);
			// 
			// comboBox_DeviceResolution
			// 
			this.comboBox_DeviceResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_DeviceResolution.FormattingEnabled = true;
			this.comboBox_DeviceResolution.Location = new System.Drawing.Point(92, 271);
			this.comboBox_DeviceResolution.Name = "comboBox_DeviceResolution";
			this.comboBox_DeviceResolution.Size = new System.Drawing.Size(268, 20);
			this.comboBox_DeviceResolution.TabIndex = 3;
			// 
			// comboBox_DeviceFormat
			// 
			this.comboBox_DeviceFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_DeviceFormat.FormattingEnabled = true;
			this.comboBox_DeviceFormat.Location = new System.Drawing.Point(92, 211);
			this.comboBox_DeviceFormat.Name = "comboBox_DeviceFormat";
			this.comboBox_DeviceFormat.Size = new System.Drawing.Size(268, 20);
			this.comboBox_DeviceFormat.TabIndex = 4;
			this.comboBox_DeviceFormat.SelectionChangeCommitted += new System.EventHandler(this.comboBox_DeviceFormat_SelectionChangeCommitted);
			// 
			// label_CameraName
			// 
			this.label_CameraName.AutoSize = true;
			this.label_CameraName.Location = new System.Drawing.Point(9, 43);
			this.label_CameraName.Name = "label_CameraName";
			this.label_CameraName.Size = new System.Drawing.Size(44, 12);
			this.label_CameraName.TabIndex = 18;
			this.label_CameraName.Text = "Camera";
			// 
			// label_LensName
			// 
			this.label_LensName.AutoSize = true;
			this.label_LensName.Location = new System.Drawing.Point(9, 99);
			this.label_LensName.Name = "label_LensName";
			this.label_LensName.Size = new System.Drawing.Size(29, 12);
			this.label_LensName.TabIndex = 19;
			this.label_LensName.Text = "Lens";
			// 
			// label_DeviceName
			// 
			this.label_DeviceName.AutoSize = true;
			this.label_DeviceName.Location = new System.Drawing.Point(9, 157);
			this.label_DeviceName.Name = "label_DeviceName";
			this.label_DeviceName.Size = new System.Drawing.Size(79, 12);
			this.label_DeviceName.TabIndex = 5;
			this.label_DeviceName.Text = "Capture Board";
			// 
			// label_Resolution
			// 
			this.label_Resolution.AutoSize = true;
			this.label_Resolution.Location = new System.Drawing.Point(18, 273);
			this.label_Resolution.Name = "label_Resolution";
			this.label_Resolution.Size = new System.Drawing.Size(59, 12);
			this.label_Resolution.TabIndex = 6;
			this.label_Resolution.Text = "Resolution";
			this.label_Resolution.Click += new System.EventHandler(this.label_Resolution_Click);
			// 
			// label_Format
			// 
			this.label_Format.AutoSize = true;
			this.label_Format.Location = new System.Drawing.Point(11, 214);
			this.label_Format.Name = "label_Format";
			this.label_Format.Size = new System.Drawing.Size(74, 12);
			this.label_Format.TabIndex = 7;
			this.label_Format.Text = "Video Format";
			this.label_Format.Click += new System.EventHandler(this.label_Format_Click);
			// 
			// label_Note
			// 
			this.label_Note.AutoSize = true;
			this.label_Note.ForeColor = System.Drawing.Color.Blue;
			this.label_Note.Location = new System.Drawing.Point(98, 15);
			this.label_Note.Name = "label_Note";
			this.label_Note.Size = new System.Drawing.Size(257, 12);
			this.label_Note.TabIndex = 12;
			this.label_Note.Text = "*Restart SelnevelVR180 after changing the setting.";
			this.label_Note.Visible = false;
			// 
			// label_CameraNameError
			// 
			this.label_CameraNameError.AutoSize = true;
			this.label_CameraNameError.ForeColor = System.Drawing.Color.Red;
			this.label_CameraNameError.Location = new System.Drawing.Point(149, 63);
			this.label_CameraNameError.Name = "label_CameraNameError";
			this.label_CameraNameError.Size = new System.Drawing.Size(82, 12);
			this.label_CameraNameError.TabIndex = 20;
			this.label_CameraNameError.Text = "Select Camera.";
			this.label_CameraNameError.Visible = false;
			this.label_CameraNameError.Click += new System.EventHandler(this.label_CameraNameError_Click);
			// 
			// label_LensNameError
			// 
			this.label_LensNameError.AutoSize = true;
			this.label_LensNameError.ForeColor = System.Drawing.Color.Red;
			this.label_LensNameError.Location = new System.Drawing.Point(149, 119);
			this.label_LensNameError.Name = "label_LensNameError";
			this.label_LensNameError.Size = new System.Drawing.Size(67, 12);
			this.label_LensNameError.TabIndex = 21;
			this.label_LensNameError.Text = "Select Lens.";
			this.label_LensNameError.Visible = false;
			this.label_LensNameError.Click += new System.EventHandler(this.label_LensNameError_Click);
			// 
			// label_DeviceNameError
			// 
			this.label_DeviceNameError.AutoSize = true;
			this.label_DeviceNameError.ForeColor = System.Drawing.Color.Red;
			this.label_DeviceNameError.Location = new System.Drawing.Point(149, 177);
			this.label_DeviceNameError.Name = "label_DeviceNameError";
			this.label_DeviceNameError.Size = new System.Drawing.Size(117, 12);
			this.label_DeviceNameError.TabIndex = 13;
			this.label_DeviceNameError.Text = "Select Capture Board.";
			this.label_DeviceNameError.Visible = false;
			this.label_DeviceNameError.Click += new System.EventHandler(this.label_DeviceNameError_Click);
			// 
			// label_FormatError
			// 
			this.label_FormatError.AutoSize = true;
			this.label_FormatError.ForeColor = System.Drawing.Color.Red;
			this.label_FormatError.Location = new System.Drawing.Point(152, 235);
			this.label_FormatError.Name = "label_FormatError";
			this.label_FormatError.Size = new System.Drawing.Size(112, 12);
			this.label_FormatError.TabIndex = 14;
			this.label_FormatError.Text = "Select Video Format.";
			this.label_FormatError.Visible = false;
			// 
			// label_ResolutionError
			// 
			this.label_ResolutionError.AutoSize = true;
			this.label_ResolutionError.ForeColor = System.Drawing.Color.Red;
			this.label_ResolutionError.Location = new System.Drawing.Point(157, 294);
			this.label_ResolutionError.Name = "label_ResolutionError";
			this.label_ResolutionError.Size = new System.Drawing.Size(98, 17);
			this.label_ResolutionError.TabIndex = 15;
			this.label_ResolutionError.Text = "Select Resolution.";
			this.label_ResolutionError.UseCompatibleTextRendering = true;
			this.label_ResolutionError.Visible = false;
			// 
			// SettingChangeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(374, 374);
			this.Controls.Add(this.label_ResolutionError);
			this.Controls.Add(this.label_FormatError);
			this.Controls.Add(this.label_DeviceNameError);
			this.Controls.Add(this.label_LensNameError);
			this.Controls.Add(this.label_CameraNameError);
			this.Controls.Add(this.label_Note);
			this.Controls.Add(this.label_Format);
			this.Controls.Add(this.label_Resolution);
			this.Controls.Add(this.label_DeviceName);
			this.Controls.Add(this.label_LensName);
			this.Controls.Add(this.label_CameraName);
			this.Controls.Add(this.comboBox_DeviceFormat);
			this.Controls.Add(this.comboBox_DeviceResolution);
			this.Controls.Add(this.comboBox_DeviceName);
			this.Controls.Add(this.comboBox_LensName);
			this.Controls.Add(this.comboBox_CameraName);
			this.Controls.Add(this.button_SettingChange);
			this.Controls.Add(this.button_Reload);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(390, 413);
			this.MinimumSize = new System.Drawing.Size(390, 413);
			this.Name = "SettingChangeForm";
			this.Text = "3D Live Converter Settings";
			this.Load += new System.EventHandler(this.SettingChangeForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button button_Reload;
		private System.Windows.Forms.Button button_SettingChange;
		private System.Windows.Forms.ComboBox comboBox_CameraName;
		private System.Windows.Forms.ComboBox comboBox_LensName;
		private System.Windows.Forms.ComboBox comboBox_DeviceName;
		private System.Windows.Forms.ComboBox comboBox_DeviceResolution;
		private System.Windows.Forms.ComboBox comboBox_DeviceFormat;
		private System.Windows.Forms.Label label_CameraName;
		private System.Windows.Forms.Label label_LensName;
		private System.Windows.Forms.Label label_DeviceName;
		private System.Windows.Forms.Label label_Resolution;
		private System.Windows.Forms.Label label_Format;
		private System.Windows.Forms.Label label_Note;
		private System.Windows.Forms.Label label_CameraNameError;
		private System.Windows.Forms.Label label_LensNameError;
		private System.Windows.Forms.Label label_DeviceNameError;
		private System.Windows.Forms.Label label_FormatError;
		private System.Windows.Forms.Label label_ResolutionError;
	}
}
