/*
 * Lets the user pick a camera, a lens and a DirectShow video capture device with its format and
 * resolution, and stores them as keys in the [Settings] section of an INI file under the user's
 * roaming application data folder. ReadConfigFile fills the combo boxes from that file.
 * GetCaptureDeviceList and GetPinInfoAndResolutionList then add live device names, FourCC formats
 * and resolutions queried from the selected device. The Apply handler checks all five boxes before
 * WriteConfigFile rewrites the file through WriteValue. FindKey is the INI scanner shared by
 * reading and writing, and the combo boxes are the only state the methods share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DirectShowLib;

namespace SettingChange
{
	public partial class SettingChangeForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The missing-file check only shows a warning. The form still opens, and Load then reads
		/// every value as empty.
		/// </summary>
		public SettingChangeForm()
		{
			InitializeComponent();
			CheckConfigFileExists();
		}

		private void SettingChangeForm_Load(object sender, System.EventArgs e) {
			this.ReadConfigFile(sender, e);
		}

		/// <summary>
		/// Rereads the file, which discards unsaved choices, and hides the restart note and every
		/// error label.
		/// </summary>
		private void button_Reload_Click(object sender, System.EventArgs e) {
			this.ReadConfigFile(sender, e);
			HideCaution(true);
		}

		/// <summary>
		/// Apply needs text in all five boxes. Otherwise nothing is written and only the error
		/// labels of the empty boxes are shown.
		/// </summary>
		private void button_SettingChange_Click(object sender, System.EventArgs e) {
			if (this.comboBox_CameraName.Text != "" && this.comboBox_LensName.Text != "" && this.comboBox_DeviceName.Text != "" && this.comboBox_DeviceFormat.Text != "" && this.comboBox_DeviceResolution.Text != "") {

				WriteConfigFile(sender, e);
				this.label_Note.Visible = true;
				HideCaution(false);
			}
			else {
				ShowErrorLabels();
			}
		}

		/// <summary>
		/// When isReload is true the restart note is hidden too; when it is false, as after a
		/// successful write, the note is shown. The error labels are hidden either way.
		/// </summary>
		private void HideCaution(bool isReload) {
			label_Note.Visible = !isReload;
			label_CameraNameError.Visible = false;
			label_LensNameError.Visible = false;
			label_DeviceNameError.Visible = false;
			label_FormatError.Visible = false;
			label_ResolutionError.Visible = false;
		}

		private void ShowErrorLabels() {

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

		/// <summary>
		/// The three device boxes are emptied first because each saved value is added back as item
		/// 0 and selected. GetCaptureDeviceList, called last, then appends only devices with other
		/// names and keeps the saved device selected, so that device's formats and its resolutions
		/// for the saved format get listed.
		/// </summary>
		private void ReadConfigFile(object sender, System.EventArgs e) {
			comboBox_DeviceName.Items.Clear();
			comboBox_DeviceFormat.Items.Clear();
			comboBox_DeviceResolution.Items.Clear();
			string section = "Settings";
			string fullPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
			fullPath += "\\Selnevel_Inc_IC\\VRLive\\VCamFilterConfig.ini";

			// An empty value leaves the camera selection as it was, while a value matching none of
			// the three items clears it; the lens below follows the same rule.
			string Camera = ReadValue(section, "CameraName", string.Empty, fullPath);
			if (Camera != "") {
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
			// Width and height are joined the same way the resolution list is built, so 1920 and
			// 1080 give "1920x1080"; the item is added only when both values are present.
			string width = ReadValue(section, "Width", string.Empty, fullPath);
			string height = ReadValue(section, "Height", string.Empty, fullPath);
			this.comboBox_DeviceResolution.Text = width + "x" + height;
			if (width != "" && height != "") {
				this.comboBox_DeviceResolution.Items.Add(width + "x" + height);
				this.comboBox_DeviceResolution.SelectedIndex = 0;
			}
			GetCaptureDeviceList();
		}

		/// <summary>
		/// Rereads the whole file on every call and returns defaultValue when the file or the key
		/// is missing. The value is everything after the first '=' with spaces trimmed, so "Width =
		/// 1920" gives "1920".
		/// </summary>
		private string ReadValue(string section, string key, string defaultValue, string path) {
			if (!File.Exists(path)) {
				return defaultValue;
			}
			string[] lines = File.ReadAllLines(path);
			int sectionEnd;
			int index = FindKey(lines, section, key, out sectionEnd);
			if (index == -1) {
				return defaultValue;
			}
			return lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
		}

		/// <summary>
		/// Existing lines are loaded first so that keys and sections this form does not set survive
		/// the rewrite. The directory is created so the first save also works on a fresh profile.
		/// </summary>
		private void WriteConfigFile(object sender, System.EventArgs e) {
			string section = "Settings";
			string fullPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
			fullPath += "\\Selnevel_Inc_IC\\VRLive\\VCamFilterConfig.ini";
			Directory.CreateDirectory(Path.GetDirectoryName(fullPath));

			List<string> lines = new List<string>();
			if (File.Exists(fullPath)) {
				lines.AddRange(File.ReadAllLines(fullPath));
			}
			// Splitting on 'x' turns "1920x1080" into the Width and Height values, the same form
			// ReadConfigFile joins.
			string[] resolution = this.comboBox_DeviceResolution.Text.Split('x');
			WriteValue(lines, section, "CameraName", this.comboBox_CameraName.Text);
			WriteValue(lines, section, "LensName", this.comboBox_LensName.Text);
			WriteValue(lines, section, "CaptureDeviceName", this.comboBox_DeviceName.Text);
			WriteValue(lines, section, "Format", this.comboBox_DeviceFormat.Text);
			WriteValue(lines, section, "Width", resolution[0]);
			WriteValue(lines, section, "Height", resolution[1]);
			File.WriteAllLines(fullPath, lines);
		}

		// Sets key in [section] of the file's lines as WritePrivateProfileString does: in place, else
		// at the section's end, else in a new section at the end.
		private void WriteValue(List<string> lines, string section, string key, string value) {
			int sectionEnd;
			int index = FindKey(lines, section, key, out sectionEnd);
			if (index != -1) {
				lines[index] = key + "=" + value;
			}
			else if (sectionEnd != -1) {
				// For example, for the lines "[Settings]", "CameraName=A", "" FindKey returns
				// sectionEnd 2, so a new key lands after CameraName and before the blank line.
				lines.Insert(sectionEnd, key + "=" + value);
			}
			else {
				// With no [Settings] section a new one is appended here; the later keys of the
				// same save then find it and are inserted into it.
				lines.Add("[" + section + "]");
				lines.Add(key + "=" + value);
			}
		}

		// Returns the line of key in [section], or -1; sectionEnd is the index after the section's
		// last line that has text, or -1 when there is no such section. Both names ignore case.
		private int FindKey(IList<string> lines, string section, string key, out int sectionEnd) {
			sectionEnd = -1;
			bool inSection = false;
			for (int i = 0; i < lines.Count; i++) {
				string line = lines[i].Trim();
				// Any header ends the previous section. A matching header sets sectionEnd just
				// past itself, so an empty section still gets new keys right below its header.
				if (line.StartsWith("[")) {
					inSection = string.Equals(line.TrimStart('[').TrimEnd(']').Trim(), section, StringComparison.OrdinalIgnoreCase);
					if (inSection) {
						sectionEnd = i + 1;
					}
				}
				else if (inSection && line != "") {
					sectionEnd = i + 1;
					int equals = line.IndexOf('=');
					if (equals != -1 && string.Equals(line.Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase)) {
						return i;
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// Adds each DirectShow video input device whose name is not yet listed, then fills formats
		/// and resolutions only when a device is already selected.
		/// </summary>
		private void GetCaptureDeviceList() {
			foreach (DsDevice device in DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice)) {
				if (!this.comboBox_DeviceName.Items.Contains(device.Name)) {
					this.comboBox_DeviceName.Items.Add(device.Name);
				}
			}
			if (this.comboBox_DeviceName.SelectedIndex != -1) {
				GetPinInfoAndResolutionList();
			}
		}

		/// <summary>
		/// Each device whose name equals the selected text is bound to its filter, and the
		/// IAMStreamConfig of its first capture pin lists the stream capabilities. One buffer of
		/// the reported size is reused for every GetStreamCaps call and freed after the loop.
		/// Formats come from every capability, resolutions only from those matching the selected
		/// format.
		/// </summary>
		private void GetPinInfoAndResolutionList() {
			foreach (DsDevice device in DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice)) {
				if (device.Name != this.comboBox_DeviceName.Text) {
					continue;
				}
				Guid iid = typeof(IBaseFilter).GUID;
				object source;
				device.Mon.BindToObject(null, null, ref iid, out source);
				IAMStreamConfig config = (IAMStreamConfig)DsFindPin.ByCategory((IBaseFilter)source, PinCategory.Capture, 0);
				int count, size;
				config.GetNumberOfCapabilities(out count, out size);
				IntPtr caps = Marshal.AllocCoTaskMem(size);
				for (int i = 0; i < count; i++) {
					AMMediaType mediaType;
					config.GetStreamCaps(i, out mediaType, caps);
					// The subtype's first four bytes hold its FourCC.
					string format = Encoding.ASCII.GetString(mediaType.subType.ToByteArray(), 0, 4);
					if (!this.comboBox_DeviceFormat.Items.Contains(format)) {
						this.comboBox_DeviceFormat.Items.Add(format);
					}
					if (format == this.comboBox_DeviceFormat.Text) {
						// The format block is read as a VideoInfoHeader; a 1920 by 1080 capability
						// adds "1920x1080" only once, however many capabilities share that size.
						VideoInfoHeader header = (VideoInfoHeader)Marshal.PtrToStructure(mediaType.formatPtr, typeof(VideoInfoHeader));
						string resolution = header.BmiHeader.Width + "x" + header.BmiHeader.Height;
						if (!this.comboBox_DeviceResolution.Items.Contains(resolution)) {
							this.comboBox_DeviceResolution.Items.Add(resolution);
						}
					}
					// Freed on each pass because GetStreamCaps returns a new media type for every
					// index.
					DsUtils.FreeAMMediaType(mediaType);
				}
				Marshal.FreeCoTaskMem(caps);
			}
		}

		private void ClearComboBox() {
			comboBox_CameraName.Items.Clear();
			comboBox_LensName.Items.Clear();
			comboBox_DeviceName.Items.Clear();
			comboBox_DeviceFormat.Items.Clear();
			comboBox_DeviceResolution.Items.Clear();
		}

		/// <summary>
		/// Camera indexes 0 and 1 force lens index 0, and camera index 2 clears a lens at index 0;
		/// the lens handler keeps the same pairing from the other side.
		/// </summary>
		private void comboBox_CameraName_SelectionChangeCommitted(object sender, System.EventArgs e) {
			if (this.comboBox_CameraName.SelectedIndex == 0 || this.comboBox_CameraName.SelectedIndex == 1) {
				this.comboBox_LensName.SelectedIndex = 0;
			}
			else if (this.comboBox_CameraName.SelectedIndex == 2) {
				if (this.comboBox_LensName.SelectedIndex == 0) {
					this.comboBox_LensName.SelectedIndex = -1;
				}
			}
			// Clearing the device list also drops its selection, so GetCaptureDeviceList only
			// refills device names, and the format and resolution lists stay empty until a device
			// is picked again.
			this.comboBox_DeviceFormat.Items.Clear();
			this.comboBox_DeviceResolution.Items.Clear();
			this.comboBox_DeviceName.Items.Clear();

			GetCaptureDeviceList();
		}

		private void comboBox_LensName_SelectionChangeCommitted(object sender, System.EventArgs e) {
			// Lens index 0 goes only with cameras 0 and 1, and lenses 1 and 2 go only with camera
			// 2; a camera outside the pair is deselected, not changed.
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

		/// <summary>
		/// Formats are relisted for the new device. Since the format list was just cleared, no
		/// format is selected, so the resolution list stays empty until the format handler runs.
		/// </summary>
		private void comboBox_DeviceName_SelectionChangeCommitted(object sender, System.EventArgs e) {
			this.comboBox_DeviceFormat.Items.Clear();
			this.comboBox_DeviceResolution.Items.Clear();
			if (this.comboBox_DeviceName.Text != "") {
				GetPinInfoAndResolutionList();
			}
		}

		/// <summary>
		/// Only the resolution list is rebuilt. Formats already listed are skipped as duplicates,
		/// and resolutions come from the capabilities that match the newly chosen format.
		/// </summary>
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
