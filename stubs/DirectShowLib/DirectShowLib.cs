// Stand-in for DirectShow, the DirectShowLib library and the capture hardware, none of which these
// machines have. It holds only the members SettingChange calls, under the names it calls.
// Its devices come from the text file named by the environment variable CAPTURE_DEVICES, one media
// type a line: "device name;FOURCC;width;height". The lines of one name make one device, in file order.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace DirectShowLib
{
	public static class FilterCategory
	{
		public static readonly Guid VideoInputDevice = new Guid("860bb310-5d01-11d0-bd3b-00a0c911ce86");
	}

	public static class PinCategory
	{
		public static readonly Guid Capture = new Guid("fb6c4281-0353-11d1-905f-0000c0cc16ba");
	}

	public interface IMoniker
	{
		void BindToObject(object bindContext, IMoniker left, ref Guid interfaceId, out object result);
	}

	public interface IBaseFilter
	{
	}

	public interface IPin
	{
	}

	public interface IAMStreamConfig
	{
		int GetNumberOfCapabilities(out int count, out int size);
		int GetStreamCaps(int index, out AMMediaType mediaType, IntPtr streamConfigCaps);
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BitmapInfoHeader
	{
		public int Width;
		public int Height;
	}

	[StructLayout(LayoutKind.Sequential)]
	public class VideoInfoHeader
	{
		public BitmapInfoHeader BmiHeader;
	}

	public class AMMediaType
	{
		public Guid subType;
		public IntPtr formatPtr;
	}

	public static class DsUtils
	{
		public static void FreeAMMediaType(AMMediaType mediaType) {
			Marshal.FreeCoTaskMem(mediaType.formatPtr);
			mediaType.formatPtr = IntPtr.Zero;
		}
	}

	public static class DsFindPin
	{
		public static IPin ByCategory(IBaseFilter filter, Guid category, int index) {
			return ((CaptureFilter)filter).Pin;
		}
	}

	public class DsDevice
	{
		private readonly CaptureFilter filter = new CaptureFilter();

		private DsDevice(string name) {
			this.Name = name;
		}

		public string Name { get; private set; }

		public IMoniker Mon {
			get { return this.filter; }
		}

		public static DsDevice[] GetDevicesOfCat(Guid category) {
			List<DsDevice> devices = new List<DsDevice>();
			string path = Environment.GetEnvironmentVariable("CAPTURE_DEVICES");
			if (category != FilterCategory.VideoInputDevice || path == null || !File.Exists(path)) {
				return devices.ToArray();
			}
			foreach (string line in File.ReadAllLines(path)) {
				string[] fields = line.Split(';');
				if (fields.Length != 4) {
					continue;
				}
				DsDevice device = devices.Find(d => d.Name == fields[0]);
				if (device == null) {
					device = new DsDevice(fields[0]);
					devices.Add(device);
				}
				device.filter.Pin.MediaTypes.Add(fields);
			}
			return devices.ToArray();
		}
	}

	// The moniker binds to the device's filter, whose one capture pin offers the file's media types.
	class CaptureFilter : IMoniker, IBaseFilter
	{
		public readonly CapturePin Pin = new CapturePin();

		public void BindToObject(object bindContext, IMoniker left, ref Guid interfaceId, out object result) {
			result = this;
		}
	}

	class CapturePin : IPin, IAMStreamConfig
	{
		// Size of DirectShow's VIDEO_STREAM_CONFIG_CAPS, the buffer a caller hands to GetStreamCaps.
		private const int StreamConfigCapsSize = 128;

		public readonly List<string[]> MediaTypes = new List<string[]>();

		public int GetNumberOfCapabilities(out int count, out int size) {
			count = this.MediaTypes.Count;
			size = StreamConfigCapsSize;
			return 0;
		}

		public int GetStreamCaps(int index, out AMMediaType mediaType, IntPtr streamConfigCaps) {
			string[] fields = this.MediaTypes[index];
			VideoInfoHeader header = new VideoInfoHeader();
			header.BmiHeader.Width = int.Parse(fields[2]);
			header.BmiHeader.Height = int.Parse(fields[3]);
			mediaType = new AMMediaType();
			// A FourCC subtype: the code in the first four bytes, then -0000-0010-8000-00AA00389B71.
			mediaType.subType = new Guid(BitConverter.ToInt32(Encoding.ASCII.GetBytes(fields[1]), 0), 0x0000, 0x0010, 0x80, 0x00, 0x00, 0xAA, 0x00, 0x38, 0x9B, 0x71);
			mediaType.formatPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(VideoInfoHeader)));
			Marshal.StructureToPtr(header, mediaType.formatPtr, false);
			return 0;
		}
	}
}
