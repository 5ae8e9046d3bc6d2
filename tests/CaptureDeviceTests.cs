/*
 * Checks how the form fills its device, format and resolution lists from the device table, and how
 * choosing a camera, lens, device or format narrows or clears the boxes after it. xUnit builds a
 * new instance for each test, so every test starts from the same devices and saved file.
 */
using Xunit;

namespace SettingChange.Tests
{
	public class CaptureDeviceTests : FormTest
	{
		public CaptureDeviceTests() {
			// Two devices over six entries, with HDMI Capture holding MJPG and YUY2 twice each, so
			// the lists pass only if repeats are merged; "1920;1080" is shown as "1920x1080".
			UseDevices("HDMI Capture;YUY2;800;600", "HDMI Capture;MJPG;1920;1080", "HDMI Capture;MJPG;1280;720", "HDMI Capture;YUY2;1280;720", "SDI Capture;NV12;3840;2160", "SDI Capture;YUY2;640;480");
			WriteConfig(Saved);
		}

		[Fact]
		public void Load_ListsEachDeviceAndTheSavedDevicesFormatsAndResolutionsOnce() {
			SettingChangeForm form = OpenForm();
			Assert.Equal(new[] { "HDMI Capture", "SDI Capture" }, Items(form, "DeviceName"));
			Assert.Equal("HDMI Capture", Text(form, "DeviceName"));
			Assert.Equal(new[] { "MJPG", "YUY2" }, Items(form, "DeviceFormat"));
			Assert.Equal("MJPG", Text(form, "DeviceFormat"));
			// Only HDMI Capture's two MJPG entries count, since MJPG is the saved format; its YUY2
			// sizes stay out.
			Assert.Equal(new[] { "1920x1080", "1280x720" }, Items(form, "DeviceResolution"));
		}

		[Fact]
		public void ChoosingADevice_ListsOnlyItsFormatsAndNoResolution() {
			SettingChangeForm form = OpenForm();
			Choose(form, "DeviceName", "SDI Capture");
			Assert.Equal(new[] { "NV12", "YUY2" }, Items(form, "DeviceFormat"));
			Assert.Empty(Items(form, "DeviceResolution"));
		}

		[Fact]
		public void ChoosingAFormat_ListsOnlyItsResolutionsAndNoFormatTwice() {
			SettingChangeForm form = OpenForm();
			Choose(form, "DeviceFormat", "YUY2");
			// Choosing a format keeps each of HDMI Capture's formats listed once, not added again.
			Assert.Equal(new[] { "MJPG", "YUY2" }, Items(form, "DeviceFormat"));
			Assert.Equal(new[] { "800x600", "1280x720" }, Items(form, "DeviceResolution"));
		}

		[Fact]
		public void ChoosingACameraOrLens_KeepsThemCompatibleAndRebuildsTheDeviceList() {
			SettingChangeForm form = OpenForm();
			Choose(form, "LensName", "RF5.2mm F2.8 L DUAL FISHEYE");
			Assert.Equal("", Text(form, "CameraName"));
			Assert.Equal(new[] { "HDMI Capture", "SDI Capture" }, Items(form, "DeviceName"));
			// Changing the lens clears the saved camera and the device choice, and with no device
			// the format list stays empty.
			Assert.Equal("", Text(form, "DeviceName"));
			Assert.Empty(Items(form, "DeviceFormat"));

			Choose(form, "CameraName", "EOS R7");
			Assert.Equal("", Text(form, "LensName"));
			// EOS R7 dropped the fisheye lens, while EOS R5 puts it back.
			Choose(form, "CameraName", "EOS R5");
			Assert.Equal("RF5.2mm F2.8 L DUAL FISHEYE", Text(form, "LensName"));
		}
	}
}
