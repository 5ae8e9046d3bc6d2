using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SettingChange.Tests
{
	// Each test starts with no config file and no capture device. The README's test command points
	// XDG_CONFIG_HOME, which is ApplicationData under Mono, at a fresh temporary folder.
	public abstract class FormTest : IDisposable
	{
		protected static readonly string ConfigPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Selnevel_Inc_IC", "VRLive", "VCamFilterConfig.ini");

		protected static readonly string[] Saved = { "[Settings]", "CameraName=EOS R7", "LensName=RF-S7.8mm F4 STM DUAL", "CaptureDeviceName=HDMI Capture", "Format=MJPG", "Width=1920", "Height=1080" };

		private readonly List<Form> forms = new List<Form>();

		protected FormTest() {
			Directory.CreateDirectory(Path.GetDirectoryName(ConfigPath));
			File.Delete(ConfigPath);
			Environment.SetEnvironmentVariable("CAPTURE_DEVICES", null);
		}

		public void Dispose() {
			foreach (Form form in this.forms) {
				form.Dispose();
			}
		}

		protected static void WriteConfig(params string[] lines) {
			File.WriteAllLines(ConfigPath, lines);
		}

		protected static void UseDevices(params string[] lines) {
			string path = Path.GetTempFileName();
			File.WriteAllLines(path, lines);
			Environment.SetEnvironmentVariable("CAPTURE_DEVICES", path);
		}

		// Shows the form, so that its Load runs.
		protected SettingChangeForm OpenForm() {
			SettingChangeForm form = new SettingChangeForm();
			this.forms.Add(form);
			form.Show();
			return form;
		}

		protected static string Text(Form form, string box) {
			return form.Controls["comboBox_" + box].Text;
		}

		protected static string[] Items(Form form, string box) {
			return ((ComboBox)form.Controls["comboBox_" + box]).Items.Cast<object>().Select(item => item.ToString()).ToArray();
		}

		// Chooses an entry as a user does, so that the designer's SelectionChangeCommitted wiring runs.
		protected static void Choose(Form form, string box, string text) {
			ComboBox comboBox = (ComboBox)form.Controls["comboBox_" + box];
			comboBox.SelectedIndex = comboBox.Items.IndexOf(text);
			typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(comboBox, new object[] { EventArgs.Empty });
		}

		protected static void Click(Form form, string button) {
			((Button)form.Controls["button_" + button]).PerformClick();
		}

		// The note and error labels that show.
		protected static string[] VisibleLabels(Form form) {
			return form.Controls.OfType<Label>().Where(label => label.Visible && (label.Name == "label_Note" || label.Name.EndsWith("Error"))).Select(label => label.Name).ToArray();
		}
	}
}
