/*
 * Checks that the form reads its settings from the config file's Settings section on load and on
 * Reload, and writes them back on apply while keeping every other line. Each test writes the file
 * before opening a form, so every load sees known content.
 */
using System.IO;
using Xunit;

namespace SettingChange.Tests
{
	public class ConfigFileTests : FormTest
	{
		[Fact]
		public void Load_ShowsTheSavedSettings() {
			WriteConfig(Saved);
			SettingChangeForm form = OpenForm();
			// Width and height come back as one resolution value in the last box.
			Assert.Equal(new[] { "EOS R7", "RF-S7.8mm F4 STM DUAL", "HDMI Capture", "MJPG", "1920x1080" }, new[] { Text(form, "CameraName"), Text(form, "LensName"), Text(form, "DeviceName"), Text(form, "DeviceFormat"), Text(form, "DeviceResolution") });
		}

		[Fact]
		public void Load_MatchesSectionAndKeyWhateverTheirCaseAndTrimsTheValue() {
			// The Format under [Other] must be ignored, while "[ settings ]" and " format " still
			// match after trimming and ignoring case, so YUY2 is chosen.
			WriteConfig("[Other]", "Format=NV12", "[ settings ]", "  format =  YUY2  ");
			Assert.Equal("YUY2", Text(OpenForm(), "DeviceFormat"));
		}

		[Fact]
		public void Load_UnknownCameraOrMissingKeyLeavesItsBoxEmpty() {
			// The camera is unknown and the file has Width but no Format, Height or device, yet
			// the lens still loads on its own.
			WriteConfig("[Settings]", "CameraName=Other Camera", "LensName=RF-S7.8mm F4 STM DUAL", "Width=1920");
			SettingChangeForm form = OpenForm();
			Assert.Equal("", Text(form, "CameraName"));
			Assert.Equal("RF-S7.8mm F4 STM DUAL", Text(form, "LensName"));
			Assert.Empty(Items(form, "DeviceName"));
			Assert.Empty(Items(form, "DeviceResolution"));
		}

		[Fact]
		public void Reload_ShowsTheChangedFileWithNoRepeatsAndHidesTheLabels() {
			UseDevices("HDMI Capture;MJPG;1920;1080", "HDMI Capture;MJPG;1280;720");
			WriteConfig(Saved);
			SettingChangeForm form = OpenForm();
			// The first apply, with valid settings, shows only the note; the lens change then
			// clears the camera, so the second apply adds the camera error and Reload has labels
			// to hide.
			Click(form, "SettingChange");
			Choose(form, "LensName", "RF5.2mm F2.8 L DUAL FISHEYE");
			Click(form, "SettingChange");
			Assert.Contains("label_Note", VisibleLabels(form));
			Assert.Contains("label_CameraNameError", VisibleLabels(form));
			WriteConfig("[Settings]", "CameraName=EOS R5", "LensName=RF5.2mm F2.8 L DUAL FISHEYE", "CaptureDeviceName=HDMI Capture", "Format=MJPG", "Width=1280", "Height=720");

			Click(form, "Reload");
			Assert.Equal("EOS R5", Text(form, "CameraName"));
			Assert.Equal("1280x720", Text(form, "DeviceResolution"));
			// Each list has now been filled twice, on load and on Reload, so a single item shows
			// the earlier entries were dropped.
			Assert.Equal(new[] { "HDMI Capture" }, Items(form, "DeviceName"));
			Assert.Equal(new[] { "MJPG" }, Items(form, "DeviceFormat"));
			Assert.Equal(new[] { "1280x720", "1920x1080" }, Items(form, "DeviceResolution"));
			Assert.Empty(VisibleLabels(form));
		}

		[Fact]
		public void Apply_WritesTheSixKeysKeepsTheRestAndShowsTheNote() {
			UseDevices("HDMI Capture;MJPG;1920;1080", "HDMI Capture;MJPG;1280;720");
			// The Settings section holds three of the six keys plus an unrelated key, and a later
			// [Other] section has its own Width.
			WriteConfig("; comment", "[Settings]", "CameraName=EOS R7", "LensName=RF-S7.8mm F4 STM DUAL", "CaptureDeviceName=HDMI Capture", "Other=kept", "", "[Other]", "Width=640");
			SettingChangeForm form = OpenForm();
			Choose(form, "DeviceFormat", "MJPG");
			Choose(form, "DeviceResolution", "1280x720");
			Click(form, "SettingChange");

			// The three missing keys go after the section's last entry and before its blank line,
			// "1280x720" splits into Width=1280 and Height=720, and [Other]'s Width=640 is
			// untouched.
			Assert.Equal(new[] { "; comment", "[Settings]", "CameraName=EOS R7", "LensName=RF-S7.8mm F4 STM DUAL", "CaptureDeviceName=HDMI Capture", "Other=kept", "Format=MJPG", "Width=1280", "Height=720", "", "[Other]", "Width=640" }, File.ReadAllLines(ConfigPath));
			Assert.Equal(new[] { "label_Note" }, VisibleLabels(form));
			Assert.Equal("1280x720", Text(OpenForm(), "DeviceResolution"));
		}

		[Fact]
		public void Apply_CreatesTheFolderFileAndSectionWhenAbsent() {
			WriteConfig(Saved);
			SettingChangeForm form = OpenForm();
			// The folder is removed after loading, so the apply must recreate it, and the new file
			// must equal Saved line for line.
			Directory.Delete(Path.GetDirectoryName(ConfigPath), true);
			Click(form, "SettingChange");
			Assert.Equal(Saved, File.ReadAllLines(ConfigPath));
		}

		[Fact]
		public void Apply_WithAnEmptyFieldShowsOnlyItsErrorAndWritesNothing() {
			UseDevices("HDMI Capture;MJPG;1920;1080");
			WriteConfig(Saved);
			SettingChangeForm form = OpenForm();
			// EOS R5 brings in the fisheye lens and EOS R7 then drops it, leaving only the lens
			// box empty.
			Choose(form, "CameraName", "EOS R5");
			Choose(form, "CameraName", "EOS R7");
			Choose(form, "DeviceName", "HDMI Capture");
			Choose(form, "DeviceFormat", "MJPG");
			Choose(form, "DeviceResolution", "1920x1080");
			Click(form, "SettingChange");
			Assert.Equal(new[] { "label_LensNameError" }, VisibleLabels(form));
			Assert.Equal(Saved, File.ReadAllLines(ConfigPath));
		}
	}
}
