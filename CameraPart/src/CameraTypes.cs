/*
 * Types the camera library passes around: the setting enums (each value is a position in the
 * matching static code table of CameraController), the structs shared with the SDK through
 * pointers, and the BMP headers OnFrameReceived reads over a viewfinder frame.
 */
using System.Runtime.InteropServices;

/// <summary>
/// One entry of the device enumeration, handed back to CDOpenSource as it was filled.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct DeviceInfo
{
	public uint Type;
	public uint Reserved;
	public fixed byte Name[64];
	public fixed byte NameInOS[64];
	public fixed byte PortName[64];
}

/// <summary>
/// Version block passed to CDStartSDK.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct StartupOptions
{
	public ushort Size;
	public ushort Major;
	public ushort Minor;
	public ushort Release;
	public fixed byte Version[32];
}

/// <summary>
/// One setting reported by CDEnumRelCamSettingNext.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct CameraSettingInfo
{
	public uint SettingId;
	public uint Access;
	public uint Reserved;
}

/// <summary>
/// BMP file header at the start of a viewfinder frame; the pixel offset is at byte 0xA.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 2)]
public struct FrameHeader
{
	public ushort Type;
	public uint Size;
	public ushort Reserved1;
	public ushort Reserved2;
	public uint PixelOffset;
}

/// <summary>
/// BMP info header at byte 0x0E of a frame: width at +4, height at +8.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct BitmapInfo
{
	public uint Size;
	public int Width;
	public int Height;
	public ushort Planes;
	public ushort BitCount;
	public uint Compression;
	public uint ImageSize;
	public int XPelsPerMeter;
	public int YPelsPerMeter;
	public uint ColorsUsed;
	public uint ColorsImportant;
}

public partial class CameraController
{
	public enum IsoSpeed
	{
		Auto,
		Iso50,
		Iso100,
		Iso200,
		Iso400,
		Iso800,
		Iso1600
	}

	public enum ShutterSpeed
	{
		Tv15s,
		Tv8s,
		Tv4s,
		Tv2s,
		Tv1s,
		Tv1_2,
		Tv1_4,
		Tv1_8,
		Tv1_15,
		Tv1_30,
		Tv1_60,
		Tv1_125,
		Tv1_250,
		Tv1_500,
		Tv1_1000,
		Tv1_2000
	}

	public enum Aperture
	{
		F2_0,
		F2_8,
		F4_0,
		F5_6,
		F8_0,
		F11,
		F16
	}

	public enum MeteringMode
	{
		Evaluative,
		CenterWeighted,
		Spot,
		Unknown = 0xFFFF
	}

	public enum DriveMode
	{
		Single,
		Continuous,
		SelfTimer
	}

	public enum WhiteBalance
	{
		Auto,
		Daylight,
		Cloudy,
		Tungsten,
		Fluorescent,
		Flash,
		Custom,
		Unknown = 0xFFFF
	}

	public enum PictureStyle
	{
		Off,
		Vivid,
		Neutral,
		LowSharpening,
		Sepia,
		BlackWhite,
		Unknown = 0xFFFF
	}

	/// <summary>
	/// A scale in thirds of a stop around Zero; it serves both the image quality setting and the
	/// exposure compensation.
	/// </summary>
	public enum ImageQuality
	{
		Minus2,
		Minus5_3,
		Minus4_3,
		Minus1,
		Minus2_3,
		Minus1_3,
		Zero,
		Plus1_3,
		Plus2_3,
		Plus1,
		Plus4_3,
		Plus5_3,
		Plus2,
		Unknown = 0xFFFF
	}

	public enum AeMode
	{
		Program,
		ShutterPriority,
		AperturePriority,
		Manual,
		Auto,
		Unknown = 0xFFFF
	}

	public enum AfMode
	{
		Normal,
		Macro,
		Infinity,
		Manual,
		Unknown = 0xFFFF
	}

	public enum MeterMode
	{
		Standard,
		Low,
		High,
		Unknown = 0xFFFF
	}

	/// <summary>
	/// Image size part of a format entry; IsHistogramAlert flags group 4.
	/// </summary>
	public enum HistogramGroup
	{
		Large,
		Medium1,
		Medium2,
		Small,
		Raw
	}

	public enum HistogramSub
	{
		Normal,
		Fine,
		SuperFine
	}

	/// <summary>
	/// Viewfinder output selector (Standard is output 0) and, as modelState, the position of the
	/// detected model in modelNames.
	/// </summary>
	public enum ViewfinderState
	{
		Standard = 0,
		Model1 = 0,
		Model2 = 1,
		Model3 = 2,
		Model4 = 3,
		Model5 = 4,
		Unknown = 0xFFFF
	}

	public enum CommandType
	{
		AfLock,
		SetValue,
		SetIso,
		SetTv,
		SetAv,
		SetMetering,
		SetAutoFlash,
		SetDrive,
		SetWb,
		SetPictureStyle,
		SetImageQuality,
		SetAeMode,
		SetCompensation,
		SetAfMode,
		SetMeterMode,
		SetHistogram
	}

	/// <summary>
	/// The event callback registration ID (0 = none), which RegisterCallback writes and
	/// UnregisterCallback reads, and the context passed when the callbacks are set up.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ExposureData
	{
		public int CallbackId;
		public uint Context;
	}

	/// <summary>
	/// Information about one released image: its kind, format and byte size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ImageData
	{
		public uint DataKind;
		public uint Format;
		public uint DataSize;
		public uint Width;
		public uint Height;
	}

	/// <summary>
	/// Viewfinder start parameters: the frame format asked for and the context handed back with
	/// each frame.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct CameraHandleData
	{
		public uint Format;
		public uint Context;
	}

	/// <summary>
	/// Release-control capability bits and the number of shots left, read by RefreshStatus.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct StatusData
	{
		public uint Faculty;
		public uint AvailableShots;
	}

	/// <summary>
	/// Buffer for one relcam property value read or written by SetProperty/RefreshProperty.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ParamData
	{
		public uint Size;
		public uint Value;
	}

	private partial class CommandItem
	{
		public CommandType Command;
	}
}
