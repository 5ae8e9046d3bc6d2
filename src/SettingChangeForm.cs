using System;
using System.IO;
using System.Windows.Forms;

namespace SettingChange
{
	public partial class SettingChangeForm : System.Windows.Forms.Form
	{
		public SettingChangeForm()
		{
			InitializeComponent();
			// A missing file only warns; the form still opens and Load still reads.
			CheckConfigFileExists();
		}

		private void SettingChangeForm_Load(object sender, System.EventArgs e) {
			this.ReadConfigFile(sender, e);
		}

		private void button_Reload_Click(object sender, System.EventArgs e) {
			this.ReadConfigFile(sender, e);
			HideCaution(true);
		}

		private void button_SettingChange_Click(object sender, System.EventArgs e) {
			// Apply writes only when all five fields have text; otherwise each empty field shows
			// its error label.
			if (this.comboBox_CameraName.Text != "" && this.comboBox_LensName.Text != "" && this.comboBox_DeviceName.Text != "" && this.comboBox_DeviceFormat.Text != "" && this.comboBox_DeviceResolution.Text != "") {

				WriteConfigFile(sender, e);
				this.label_Note.Visible = true;
				HideCaution(false);
			}
			else {
				WhetherToDisplay();
			}
		}

		private void HideCaution(bool isReload) {
			label_Note.Visible = !isReload;
			label_CameraNameError.Visible = false;
			label_LensNameError.Visible = false;
			label_DeviceNameError.Visible = false;
			label_FormatError.Visible = false;
			label_ResolutionError.Visible = false;
		}

		private void WhetherToDisplay() {

			label_CameraNameError.Visible = (this.comboBox_CameraName.Text == "");
			label_LensNameError.Visible = (this.comboBox_LensName.Text == "");
			label_DeviceNameError.Visible = (this.comboBox_DeviceName.Text == "");
			label_FormatError.Visible = (this.comboBox_DeviceFormat.Text == "");
			label_ResolutionError.Visible = (this.comboBox_DeviceResolution.Text == "");
		}


		private void CheckConfigFileExists()
		{
			string fullPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
			fullPath += "\\Selnevel_Inc_IC\\VRLive\\VCamFilterConfig.ini";

			if (!(System.IO.File.Exists(fullPath)))
			{
				MessageBox.Show("Configuration file not found.", "Settings", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void ReadConfigFile(object sender, System.EventArgs e) {
			// Only device-derived lists are cleared; camera and lens keep their fixed designer
			// items, so repeated reloads do not duplicate entries.
			comboBox_DeviceName.Items.Clear();
			comboBox_DeviceFormat.Items.Clear();
			comboBox_DeviceResolution.Items.Clear();
			string section = "Settings";
			string fullPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
			// Must match the path checked in CheckConfigFileExists.
			fullPath += "\\Selnevel_Inc_IC\\VRLive\\VCamFilterConfig.ini";

			string Camera = ReadValue(section, "CameraName", string.Empty, fullPath);
			if (Camera != "") {
				// Indices follow the Items order set in the designer, so reordering those items
				// breaks this mapping. An unknown name clears the selection; an empty one leaves
				// it unchanged.
				if (Camera == "EOS R5") {
					this.comboBox_CameraName.SelectedIndex = 0;
				}
				else if (Camera == "EOS R5 C") {
					this.comboBox_CameraName.SelectedIndex = 1;
				}
				else if (Camera == "EOS R7") {
					this.comboBox_CameraName.SelectedIndex = 2;
				}
				else { this.comboBox_CameraName.SelectedIndex = -1; }
			}
			string Lens = ReadValue(section, "LensName", string.Empty, fullPath);
			if (Lens != "") {
				if (Lens == "RF5.2mm F2.8 L DUAL FISHEYE") {
					this.comboBox_LensName.SelectedIndex = 0;
				}
				else if (Lens == "RF-S3.9mm F3.5 STM DUAL FISHEYE") {
					this.comboBox_LensName.SelectedIndex = 1;
				}
				else if (Lens == "RF-S7.8mm F4 STM DUAL") {
					this.comboBox_LensName.SelectedIndex = 2;
				}
				else { this.comboBox_LensName.SelectedIndex = -1; }
			}
			string deviceName = ReadValue(section, "CaptureDeviceName", string.Empty, fullPath);
			this.comboBox_DeviceName.Text = deviceName;
			if (deviceName != "") {
				this.comboBox_DeviceName.Items.Add(deviceName);
				this.comboBox_DeviceName.SelectedIndex = 0;
			}
			string format = ReadValue(section, "Format", string.Empty, fullPath);
			this.comboBox_DeviceFormat.Text = format;
			if (format != "") {
				this.comboBox_DeviceFormat.Items.Add(format);
				this.comboBox_DeviceFormat.SelectedIndex = 0;
			}
			string Width = ReadValue(section, "Width", string.Empty, fullPath);
			string Height = ReadValue(section, "Height", string.Empty, fullPath);
			// With only one dimension saved, e.g. Width 1920 and no Height, the text becomes
			// "1920x" but nothing is added to the list.
			this.comboBox_DeviceResolution.Text = Width + "x" + Height;
			if (Width != "" && Height != "") {
				this.comboBox_DeviceResolution.Items.Add(Width + "x" + Height);
				this.comboBox_DeviceResolution.SelectedIndex = 0;
			}
			GetCaptureDeviceList();
		}

		private void ClearComboBox() {
			comboBox_CameraName.Items.Clear();
			comboBox_LensName.Items.Clear();
			comboBox_DeviceName.Items.Clear();
			comboBox_DeviceFormat.Items.Clear();
			comboBox_DeviceResolution.Items.Clear();
		}

		private void comboBox_CameraName_SelectionChangeCommitted(object sender, System.EventArgs e) {
			// Camera indices 0 and 1 take only lens index 0; index 2 takes only lenses 1 and 2.
			// Setting SelectedIndex here does not raise the lens handler, since
			// SelectionChangeCommitted fires only on a user choice.
			if (this.comboBox_CameraName.SelectedIndex == 0 || this.comboBox_CameraName.SelectedIndex == 1) {
				this.comboBox_LensName.SelectedIndex = 0;
			}
			else if (this.comboBox_CameraName.SelectedIndex == 2) {
				if (this.comboBox_LensName.SelectedIndex == 0) {
					this.comboBox_LensName.SelectedIndex = -1;
				}
			}
			// Device, format and resolution depend on the camera and lens pair, so they are
			// rebuilt.
			this.comboBox_DeviceFormat.Items.Clear();
			this.comboBox_DeviceResolution.Items.Clear();
			this.comboBox_DeviceName.Items.Clear();

			GetCaptureDeviceList();
		}

		private void comboBox_LensName_SelectionChangeCommitted(object sender, System.EventArgs e) {
			// Mirror of the camera rule: a lens that does not fit the chosen camera clears the
			// camera.
			if (this.comboBox_LensName.SelectedIndex == 0) {
				if (this.comboBox_CameraName.SelectedIndex == 2) {
					this.comboBox_CameraName.SelectedIndex = -1;
				}
			}
			else if (this.comboBox_LensName.SelectedIndex == 1 || this.comboBox_LensName.SelectedIndex == 2) {
				if (this.comboBox_CameraName.SelectedIndex == 0 || this.comboBox_CameraName.SelectedIndex == 1) {
					this.comboBox_CameraName.SelectedIndex = -1;
				}
			}
			this.comboBox_DeviceFormat.Items.Clear();
			this.comboBox_DeviceResolution.Items.Clear();
			this.comboBox_DeviceName.Items.Clear();
			this.comboBox_DeviceName.Items.Clear();

			GetCaptureDeviceList();
		}

		private void comboBox_DeviceName_SelectionChangeCommitted(object sender, System.EventArgs e) {
			this.comboBox_DeviceFormat.Items.Clear();
			// Format depends on the device and resolution on the format, so the lists after the
			// changed one are emptied.
			this.comboBox_DeviceResolution.Items.Clear();
			if (this.comboBox_DeviceName.Text != "") {
				GetPinInfoAndResolutionList();
			}
		}

		private void comboBox_DeviceFormat_SelectionChangeCommitted(object sender, System.EventArgs e) {
			this.comboBox_DeviceResolution.Items.Clear();
			if (this.comboBox_DeviceFormat.Text != "") {
				GetPinInfoAndResolutionList();
			}
		}


		private void label_Resolution_Click(object sender, System.EventArgs e) {
		}

		private void label_Format_Click(object sender, System.EventArgs e) {
		}

		private void label_CameraNameError_Click(object sender, System.EventArgs e) {
		}

		private void label_LensNameError_Click(object sender, System.EventArgs e) {
		}

		private void label_DeviceNameError_Click(object sender, System.EventArgs e) {
		}
	}
}
