/*
 * The session side of CameraController: construction (SDK start and device enumeration), opening
 * and closing a device, the static code tables, the Apply, Load and Refresh methods that talk to the
 * camera through Module, the command and event thread loops, and taking a picture to a file.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;

public partial class CameraController
{
	private const uint IsoSettingId = 0x0800000Cu;
	private const uint MeteringSettingId = 0x08000010u;
	private const uint PictureStyleSettingId = 0x08000B00u;
	private const uint ImageQualitySettingId = 0x08000012u;
	private const uint MeterModeSettingId = 0x08000011u;
	private const uint SerialNumberPropertyId = 0x03u;
	private const uint OwnerNamePropertyId = 0x0Cu;
	private const uint FirmwarePropertyId = 0x0Eu;

	private int sourceIndex;
	private IsoSpeed currentIso;
	private ShutterSpeed currentTv;
	private Aperture currentAv;
	private MeteringMode currentMetering;
	private DriveMode currentDrive;
	private WhiteBalance currentWb;
	private PictureStyle currentPictureStyle;
	private ImageQuality currentImageQuality;
	private AeMode currentAeMode;
	private ImageQuality currentCompensation;
	private AfMode currentAfMode;
	private MeterMode currentMeterMode;
	private HistogramGroup currentHistogramGroup;
	private HistogramSub currentHistogramSub;
	private ViewfinderState modelState;
	private ViewfinderState viewfinderState;
	/// <summary>
	/// One entry per enumerated device, in enumeration order; CDOpenSource takes the chosen one.
	/// </summary>
	private DeviceInfo[] devices;
	/// <summary>
	/// Allowed values (ushort[]) and current values (uint) of the relcam properties, by ID.
	/// </summary>
	private Hashtable propertyValues;
	private Hashtable propertyCurrent;
	private bool pictureInProgress;
	/// <summary>
	/// Status the progress callbacks hand back to the SDK; StopCapture sets it non-zero to cancel.
	/// </summary>
	private uint captureCancelStatus;
	/// <summary>
	/// Set by a shutdown event (severity 3) until OpenCamera opens a camera again; the failures
	/// that follow a shutdown are not posted to errorHandler.
	/// </summary>
	private bool shutdownReported;

	private unsafe delegate uint CodeEnumReset(uint source, uint* enumRef);
	private unsafe delegate uint CodeEnumCount(uint enumRef, uint* count);
	private unsafe delegate uint CodeEnumNext(uint enumRef, ushort* code);
	private delegate uint CodeEnumRelease(uint enumRef);

	static CameraController()
	{
		CameraController.isoCodes = new ushort[] { 0x00, 0x40, 0x48, 0x50, 0x58, 0x60, 0x68 };
		CameraController.isoCodesAlt1 = new ushort[] { 0x00, 0x48, 0x50, 0x58 };
		CameraController.isoCodesAlt2 = new ushort[] { 0x00, 0x40, 0x48, 0x50, 0x58 };
		CameraController.isoCodesAlt3 = new ushort[] { 0x48, 0x50, 0x58, 0x60 };
		CameraController.isoCodesAlt4 = new ushort[] { 0x00, 0x48, 0x50, 0x58, 0x60 };
		CameraController.isoCodesAlt5 = new ushort[] { 0x48, 0x50, 0x58, 0x60, 0x68 };
		CameraController.tvCodes = new ushort[] { 0x10, 0x18, 0x20, 0x28, 0x30, 0x38, 0x40, 0x48, 0x50, 0x58, 0x60, 0x68, 0x70, 0x78, 0x80, 0x88 };
		CameraController.avCodes = new ushort[] { 0x20, 0x28, 0x30, 0x38, 0x40, 0x48, 0x50 };
		CameraController.avCodesAlt1 = new ushort[] { 0x20, 0x28, 0x30, 0x38, 0x40 };
		CameraController.avCodesAlt2 = new ushort[] { 0x28, 0x30, 0x38, 0x40 };
		CameraController.avCodesAlt3 = new ushort[] { 0x20, 0x28, 0x30, 0x38, 0x40, 0x48 };
		CameraController.avCodesAlt4 = new ushort[] { 0x28, 0x30, 0x38, 0x40, 0x48, 0x50 };
		CameraController.avCodesAlt5 = new ushort[] { 0x30, 0x38, 0x40, 0x48, 0x50 };
		CameraController.meteringCodes = new ushort[] { 0x00, 0x01, 0x02 };
		CameraController.meteringCodesAlt1 = new ushort[] { 0x00, 0x02 };
		CameraController.meteringCodesAlt2 = new ushort[] { 0x00, 0x01 };
		CameraController.meteringCodesAlt3 = new ushort[] { 0x00, 0x01, 0x02 };
		CameraController.meteringCodesAlt4 = new ushort[] { 0x00, 0x02 };
		CameraController.meteringCodesAlt5 = new ushort[] { 0x00, 0x01, 0x02 };
		CameraController.driveCodes = new ushort[] { 0x00, 0x01, 0x02 };
		CameraController.driveCodesAlt1 = new ushort[] { 0x00, 0x02 };
		CameraController.driveCodesAlt2 = new ushort[] { 0x00, 0x01 };
		CameraController.driveCodesAlt3 = new ushort[] { 0x00, 0x01, 0x02 };
		CameraController.wbCodes = new ushort[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06 };
		CameraController.wbCodesAlt1 = new ushort[] { 0x00, 0x01, 0x02, 0x03, 0x04 };
		CameraController.wbCodesAlt2 = new ushort[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x06 };
		CameraController.wbCodesAlt3 = new ushort[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05 };
		CameraController.pictureStyleCodes = new ushort[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05 };
		CameraController.pictureStyleCodesAlt1 = new ushort[] { 0x00, 0x01, 0x02 };
		CameraController.imageQualityCodes = new ushort[] { 0x1A, 0x1B, 0x1C, 0x1D, 0x1E, 0x1F, 0x20, 0x21, 0x22, 0x23, 0x24, 0x25, 0x26 };
		CameraController.imageQualityCodesAlt1 = new ushort[] { 0x1D, 0x1E, 0x1F, 0x20, 0x21, 0x22, 0x23 };
		CameraController.aeModeCodes = new ushort[] { 0x00, 0x01, 0x02, 0x03, 0x04 };
		CameraController.aeModeCodesAlt1 = new ushort[] { 0x00, 0x04 };
		CameraController.aeModeCodesAlt2 = new ushort[] { 0x00, 0x01, 0x02, 0x04 };
		CameraController.afModeCodes = new ushort[] { 0x00, 0x01, 0x02, 0x03 };
		CameraController.afModeCodesAlt1 = new ushort[] { 0x00, 0x01 };
		CameraController.afModeCodesAlt2 = new ushort[] { 0x00, 0x01, 0x02 };
		CameraController.afModeCodesAlt3 = new ushort[] { 0x00, 0x01, 0x03 };
		CameraController.afModeCodesAlt4 = new ushort[] { 0x00, 0x01, 0x02, 0x03 };
		CameraController.meterModeCodes = new ushort[] { 0x00, 0x01, 0x02 };
		CameraController.meterModeCodesAlt1 = new ushort[] { 0x00 };
		CameraController.meterModeCodesAlt2 = new ushort[] { 0x00, 0x01 };
		CameraController.histogramGroupCodes = new ushort[] { 0x00, 0x01, 0x02, 0x03, 0x04 };
		CameraController.histogramSubCodes = new ushort[] { 0x02, 0x03, 0x05 };
		// Alternative histogram lists hold packed entries (group * 3 + sub).
		CameraController.histogramCodesAlt1 = new ushort[] { 0, 1, 6, 7, 9, 10 };
		CameraController.histogramCodesAlt2 = new ushort[] { 0, 1, 3, 4, 9, 10 };
		CameraController.histogramCodesAlt3 = new ushort[] { 0, 1, 2, 3, 4, 9, 10, 12 };
		CameraController.histogramCodesAlt4 = new ushort[] { 0, 1, 9, 10 };
		CameraController.histogramCodesAlt5 = new ushort[] { 0, 1, 2, 9, 10, 11, 12 };
		CameraController.modelNames = new string[] { "PowerShot G", "PowerShot S", "PowerShot Pro", "PowerShot A", "EOS" };
		CameraController.viewfinderCodes = new ushort[] { 0x00, 0x01, 0x02 };
	}

	/// <summary>
	/// Sets the instance the Module callbacks reach, runs every Init* method, starts the SDK and
	/// enumerates the devices: deviceCount becomes their number and the first device is
	/// selected when there is one.
	/// </summary>
	public unsafe CameraController()
	{
		CameraController.instance = this;
		this.InitConnection();
		this.InitSource();
		this.InitStatus();
		this.InitValueRange();
		this.InitIso();
		this.InitTv();
		this.InitAv();
		this.InitMetering();
		this.InitFlash();
		this.InitDrive();
		this.InitWb();
		this.InitPictureStyle();
		this.InitImageQuality();
		this.InitAeMode();
		this.InitAfMode();
		this.InitMeterMode();
		this.InitHistogram();
		this.InitViewfinder();
		this.modelState = ViewfinderState.Unknown;
		this.propertyValues = new Hashtable();
		this.propertyCurrent = new Hashtable();
		this.callbackData = (ExposureData*)Module.memset(Module.@new((uint)sizeof(ExposureData)), 0, (uint)sizeof(ExposureData));
		this.imageData = (ImageData*)Module.memset(Module.@new((uint)sizeof(ImageData)), 0, (uint)sizeof(ImageData));
		this.viewfinderParams = (CameraHandleData*)Module.memset(Module.@new((uint)sizeof(CameraHandleData)), 0, (uint)sizeof(CameraHandleData));
		this.statusData = (StatusData*)Module.memset(Module.@new((uint)sizeof(StatusData)), 0, (uint)sizeof(StatusData));
		this.paramData = (ParamData*)Module.memset(Module.@new((uint)sizeof(ParamData)), 0, (uint)sizeof(ParamData));
		StartupOptions options = default(StartupOptions);
		options.Size = (ushort)sizeof(StartupOptions);
		options.Major = 7;
		Module.CDStartSDK(&options, 0u);
		this.EnumerateDevices();
		this.SetPendingIndex(0);
		this.InitCommandQueue();
		this.StartEventThread();
	}

	private unsafe void EnumerateDevices()
	{
		uint enumRef = 0;
		uint count = 0;
		this.devices = new DeviceInfo[0];
		this.deviceNames = new string[0];
		if (Module.CDEnumDeviceReset(1u, &enumRef) == 0u)
		{
			if (Module.CDGetDeviceCount(enumRef, &count) == 0u)
			{
				this.devices = new DeviceInfo[count];
				this.deviceNames = new string[count];
				int index = 0;
				while (index < (int)count)
				{
					fixed (DeviceInfo* device = &this.devices[index])
					{
						Module.CDEnumDeviceNext(enumRef, device);
						this.deviceNames[index] = new string((sbyte*)device->Name);
					}
					index = index + 1;
				}
			}
			Module.CDEnumDeviceRelease(enumRef);
		}
		this.deviceCount = this.deviceNames.Length;
	}

	/// <summary>
	/// Name of device index in the enumeration, or null outside it.
	/// </summary>
	public string GetCamera(int index)
	{
		string result = null;
		if (index >= 0 && index < this.deviceNames.Length)
		{
			result = this.deviceNames[index];
		}
		return result;
	}

	/// <summary>
	/// Opens the device chosen by SetPendingIndex, keeps the owner form and the six handlers,
	/// enters release control, registers the event callback, reads the capability bits and then
	/// loads the lists (InitializeCamera) and the current values. Returns the SDK status, 0 on
	/// success; -1 when no device is chosen.
	/// </summary>
	public unsafe int OpenCamera(Form owner, StatusHandler status, ObjectEventHandler objectEvent, ImageReadyHandler imageReady, ProgressHandler progress, DownloadProgressHandler downloadProgress, ErrorHandler error)
	{
		this.ownerForm = owner;
		this.statusHandler = status;
		this.objectEventHandler = objectEvent;
		this.imageReadyHandler = imageReady;
		this.progressHandler = progress;
		this.downloadProgressHandler = downloadProgress;
		this.errorHandler = error;
		if (this.pendingIndex < 0 || this.pendingIndex >= this.devices.Length)
		{
			return -1;
		}
		uint handle = 0;
		uint result;
		fixed (DeviceInfo* device = &this.devices[this.pendingIndex])
		{
			result = Module.CDOpenSource(device, &handle);
			if (result == 0u)
			{
				this.portName = new string((sbyte*)device->PortName);
				this.deviceDescription = new string((sbyte*)device->NameInOS);
			}
		}
		if (result != 0u)
		{
			return (int)result;
		}
		this.sourceHandle = handle;
		this.shutdownReported = false;
		this.sourceIndex = this.pendingIndex;
		this.sourceOpen = true;
		this.deviceName = this.deviceNames[this.sourceIndex];
		this.modelName = this.deviceName;
		result = Module.EnterReleaseControl(this.sourceHandle, this.callbackData->Context);
		if (result == 0u)
		{
			result = (uint)Module.RegisterCallback(this.callbackData, this.sourceHandle);
		}
		if (result != 0u)
		{
			this.Disconnect();
			return (int)result;
		}
		this.connected = true;
		this.RefreshStatus();
		this.InitializeCamera();
		this.RefreshAllProperties();
		return 0;
	}

	/// <summary>
	/// Stops the viewfinder if it runs, removes the event callback, leaves release control and
	/// closes the source.
	/// </summary>
	public unsafe void Disconnect()
	{
		if (this.sourceOpen)
		{
			if (this.viewfinderRunning)
			{
				this.StopViewfinder();
			}
			Module.UnregisterCallback(this.callbackData, this.sourceHandle);
			Module.CDExitReleaseControl(this.sourceHandle);
			Module.CDCloseSource(this.sourceHandle);
		}
		this.sourceOpen = false;
		this.connected = false;
		this.sourceHandle = 0u;
	}

	/// <summary>
	/// End of the program: disconnects, ends the SDK and releases threads and native memory.
	/// </summary>
	public void Close()
	{
		this.Disconnect();
		this.CloseSession();
		this.Dispose();
	}

	/// <summary>
	/// Stops the command and event threads and frees every block taken with Module.@new.
	/// </summary>
	private unsafe void ReleaseResources()
	{
		this.stopCommandThread = true;
		this.stopEventThread = true;
		if (this.commandThread != null)
		{
			this.commandThread.Join();
		}
		if (this.eventThread != null)
		{
			this.eventThread.Join();
		}
		this.FreeList(ref this.isoList);
		this.FreeList(ref this.tvList);
		this.FreeList(ref this.avList);
		this.FreeList(ref this.meteringList);
		this.FreeList(ref this.driveList);
		this.FreeList(ref this.wbList);
		this.FreeList(ref this.pictureStyleList);
		this.FreeList(ref this.imageQualityList);
		this.FreeList(ref this.aeModeList);
		this.FreeList(ref this.afModeList);
		this.FreeList(ref this.meterModeList);
		this.FreeList(ref this.histogramList);
		this.FreeList(ref this.viewfinderList);
		this.frameMutex.WaitOne();
		Module.delete(this.lumaHistogram);
		Module.delete(this.redHistogram);
		Module.delete(this.greenHistogram);
		Module.delete(this.blueHistogram);
		this.lumaHistogram = null;
		this.redHistogram = null;
		this.greenHistogram = null;
		this.blueHistogram = null;
		if (this.liveImage != null)
		{
			this.liveImage.Dispose();
			this.liveImage = null;
		}
		this.frameMutex.ReleaseMutex();
		Module.delete(this.callbackData);
		Module.delete(this.imageData);
		Module.delete(this.viewfinderParams);
		Module.delete(this.statusData);
		Module.delete(this.paramData);
		this.callbackData = null;
		this.imageData = null;
		this.viewfinderParams = null;
		this.statusData = null;
		this.paramData = null;
	}

	private unsafe void FreeList(ref ushort* list)
	{
		if (list != null)
		{
			Module.delete(list);
			list = null;
		}
	}

	/// <summary>
	/// Releases the shutter, downloads the picture with progress reports and writes it to path.
	/// Returns the SDK status: 0 when the file was written, non-zero on failure or cancel; a
	/// failure is also posted to errorHandler, unless the camera has reported its shutdown.
	/// </summary>
	public unsafe int TakePicture(string path)
	{
		uint count = 0;
		this.captureCancelStatus = 0u;
		this.pictureInProgress = true;
		uint result = Module.Release(this.sourceHandle, 0u, &count);
		while (result == 0u && count > 0u)
		{
			Module.memset(this.imageData, 0, (uint)sizeof(ImageData));
			result = Module.GetReleasedData(this.sourceHandle, 0u, this.imageData, null);
			if (result == 0u)
			{
				byte* data = (byte*)Module.@new(this.imageData->DataSize);
				result = Module.GetReleasedData(this.sourceHandle, 0u, this.imageData, data);
				if (result == 0u && this.imageData->DataKind == 2u)
				{
					using (UnmanagedMemoryStream input = new UnmanagedMemoryStream(data, this.imageData->DataSize))
					using (FileStream output = new FileStream(path, FileMode.Create, FileAccess.Write))
					{
						input.CopyTo(output);
					}
				}
				Module.delete(data);
			}
			count = count - 1u;
		}
		this.pictureInProgress = false;
		// A failure that neither StopCapture nor a camera shutdown caused goes to the error handler.
		if (result != 0u && this.captureCancelStatus == 0u && !this.shutdownReported && this.errorHandler != null && this.ownerForm != null)
		{
			this.ownerForm.BeginInvoke(this.errorHandler, new object[] { (int)result });
		}
		return (int)result;
	}

	/// <summary>
	/// Cancels the picture in progress: the next progress report hands status (made non-zero)
	/// back to the SDK, which then aborts the release or the transfer.
	/// </summary>
	public int StopCapture(int status)
	{
		if (this.pictureInProgress)
		{
			this.captureCancelStatus = (status == 0) ? 1u : (uint)status;
		}
		return 0;
	}

	/// <summary>
	/// True from the release until the picture is written or the transfer fails.
	/// </summary>
	public bool IsTakingPicture()
	{
		bool result = this.pictureInProgress;
		return result;
	}

	/// <summary>
	/// Text for an SDK status code: the code as a hexadecimal number.
	/// </summary>
	public string GetErrorText(int code)
	{
		return string.Format("0x{0:X8}", code);
	}

	/// <summary>
	/// Camera event from the SDK: posts the event text and its severity (the high half of eventId)
	/// to statusHandler. A shutdown (severity 3) is noted first, so the failures after it are not
	/// posted to errorHandler.
	/// </summary>
	public unsafe uint OnCameraEvent(uint eventId, void* data, uint size, uint context)
	{
		this.eventCount = this.eventCount + 1;
		if ((eventId >> 16) == 3u)
		{
			this.shutdownReported = true;
		}
		if (this.statusHandler != null && this.ownerForm != null)
		{
			this.ownerForm.BeginInvoke(this.statusHandler, new object[] { this.EventText(eventId, data, size), (int)(eventId >> 16) });
		}
		return 0u;
	}

	/// <summary>
	/// Release event from the SDK (for example the camera's own shutter button): posts it to
	/// objectEventHandler with the event number from the high half of eventId.
	/// </summary>
	public unsafe void OnReleaseEvent(uint eventId, void* data, uint size, uint context)
	{
		if (this.objectEventHandler != null && this.ownerForm != null)
		{
			this.ownerForm.BeginInvoke(this.objectEventHandler, new object[] { this.EventText(eventId, data, size), (int)(eventId >> 16) });
		}
	}

	private unsafe string EventText(uint eventId, void* data, uint size)
	{
		if (data != null && size > 0u)
		{
			return new string((sbyte*)data, 0, (int)size).TrimEnd('\0');
		}
		return string.Format("0x{0:X8}", eventId);
	}

	/// <summary>
	/// Command thread: runs each queued CommandItem through its Apply* method until
	/// stopCommandThread is set.
	/// </summary>
	private void ProcessCommands()
	{
		while (!this.stopCommandThread)
		{
			CommandItem item = null;
			this.queueMutex.WaitOne();
			if (this.commandQueue.Count > 0)
			{
				item = (CommandItem)this.commandQueue.Dequeue();
			}
			this.queueMutex.ReleaseMutex();
			if (item == null)
			{
				Thread.Sleep(20);
				continue;
			}
			switch (item.Command)
			{
				case CommandType.AfLock:
					this.ApplyAfLock(item.Value != 0u);
					break;
				case CommandType.SetValue:
					this.ApplyZoom((int)item.Value);
					break;
				case CommandType.SetIso:
					this.ApplyIso((IsoSpeed)item.Value);
					break;
				case CommandType.SetTv:
					this.ApplyTv((ShutterSpeed)item.Value);
					break;
				case CommandType.SetAv:
					this.ApplyAv((Aperture)item.Value);
					break;
				case CommandType.SetMetering:
					this.ApplyMeteringMode((MeteringMode)item.Value);
					break;
				case CommandType.SetAutoFlash:
					this.ApplyAutoFlash(item.Value != 0u);
					break;
				case CommandType.SetDrive:
					this.ApplyDriveMode((DriveMode)item.Value);
					break;
				case CommandType.SetWb:
					this.ApplyWb((WhiteBalance)item.Value);
					break;
				case CommandType.SetPictureStyle:
					this.ApplyPictureStyle((PictureStyle)item.Value);
					break;
				case CommandType.SetImageQuality:
					this.ApplyImageQuality((ImageQuality)item.Value);
					break;
				case CommandType.SetAeMode:
					this.ApplyAeMode((AeMode)item.Value);
					break;
				case CommandType.SetCompensation:
					this.ApplyExposureCompensation((ImageQuality)item.Value);
					break;
				case CommandType.SetAfMode:
					this.ApplyAfMode((AfMode)item.Value);
					break;
				case CommandType.SetMeterMode:
					this.ApplyMeterMode((MeterMode)item.Value);
					break;
				case CommandType.SetHistogram:
					this.ApplyHistogramPoint((HistogramGroup)item.Value, (HistogramSub)item.Value2);
					break;
			}
		}
	}

	/// <summary>
	/// Event thread: while a source is open, re-reads the status every half second until
	/// stopEventThread is set; it wakes every 50 ms so stopping it does not wait long.
	/// </summary>
	private void PollEvents()
	{
		int elapsed = 0;
		while (!this.stopEventThread)
		{
			Thread.Sleep(50);
			elapsed = elapsed + 50;
			if (elapsed >= 500)
			{
				elapsed = 0;
				if (this.sourceOpen)
				{
					this.RefreshStatus();
				}
			}
		}
	}

	/// <summary>
	/// Reads the release-control capability bits into capabilityFlags and the shots left.
	/// </summary>
	private unsafe void RefreshStatus()
	{
		uint faculty = 0;
		uint shots = 0;
		if (Module.CDGetReleaseControlFaculty(this.sourceHandle, &faculty) == 0u)
		{
			this.capabilityFlags = faculty;
			this.statusData->Faculty = faculty;
		}
		if (Module.CDGetNumAvailableShot(this.sourceHandle, &shots) == 0u)
		{
			this.statusData->AvailableShots = shots;
		}
	}

	private unsafe void LoadDeviceProperties()
	{
		this.serialNumber = this.ReadDeviceString(CameraController.SerialNumberPropertyId);
		this.ownerName = this.ReadDeviceString(CameraController.OwnerNamePropertyId);
		this.firmwareVersion = this.ReadDeviceString(CameraController.FirmwarePropertyId);
	}

	private unsafe string ReadDeviceString(uint id)
	{
		byte* buffer = stackalloc byte[64];
		uint size = 64;
		Module.memset(buffer, 0, 64u);
		if (Module.CDGetDevicePropertyData(this.sourceHandle, id, &size, buffer, 0u) != 0u)
		{
			return null;
		}
		buffer[63] = 0;
		return new string((sbyte*)buffer);
	}

	/// <summary>
	/// Zoom range from the camera: 0..maximum, the current position and the optical threshold.
	/// </summary>
	private unsafe void LoadZoomRange()
	{
		uint max = 0;
		uint threshold = 0;
		uint position = 0;
		if (Module.CDGetMaximumZoomPos(this.sourceHandle, &max, &threshold) == 0u)
		{
			this.minZoom = 0;
			this.maxZoom = (int)max;
			this.zoomThreshold = (int)threshold;
		}
		if (Module.CDGetZoomPos(this.sourceHandle, &position) == 0u)
		{
			this.zoomPosition = (int)position;
		}
	}

	private bool ApplyZoom(int value)
	{
		bool result = Module.CDSetZoomPos(this.sourceHandle, (uint)value) == 0u;
		if (result)
		{
			this.zoomPosition = value;
		}
		return result;
	}

	/// <summary>
	/// Same queue-or-apply split as TrySetTv, for the ISO setting.
	/// </summary>
	public bool TrySetIso(IsoSpeed value)
	{
		bool result;
		if (this.asyncMode)
		{
			this.queueMutex.WaitOne();
			this.commandQueue.Enqueue(new CommandItem(CommandType.SetIso, (uint)value));
			this.queueMutex.ReleaseMutex();
			this.currentIso = value;
			result = true;
		}
		else
		{
			result = this.ApplyIso(value);
		}
		return result;
	}

	private bool ApplyIso(IsoSpeed value)
	{
		bool result = this.SetSettingCode(CameraController.IsoSettingId, CameraController.isoCodes[(int)value]);
		if (result)
		{
			this.currentIso = value;
		}
		return result;
	}

	private bool ApplyTv(ShutterSpeed value)
	{
		bool result = Module.CDSetTvValue(this.sourceHandle, CameraController.tvCodes[(int)value]) == 0u;
		if (result)
		{
			this.currentTv = value;
		}
		return result;
	}

	private bool ApplyAv(Aperture value)
	{
		bool result = Module.CDSetAvValue(this.sourceHandle, CameraController.avCodes[(int)value]) == 0u;
		if (result)
		{
			this.currentAv = value;
		}
		return result;
	}

	private bool ApplyMeteringMode(MeteringMode value)
	{
		bool result = this.SetSettingCode(CameraController.MeteringSettingId, CameraController.meteringCodes[(int)value]);
		if (result)
		{
			this.currentMetering = value;
		}
		return result;
	}

	private bool ApplyDriveMode(DriveMode value)
	{
		bool result = Module.CDSetDriveMode(this.sourceHandle, CameraController.driveCodes[(int)value]) == 0u;
		if (result)
		{
			this.currentDrive = value;
		}
		return result;
	}

	private bool ApplyWb(WhiteBalance value)
	{
		bool result = Module.CDSetWBSetting(this.sourceHandle, CameraController.wbCodes[(int)value]) == 0u;
		if (result)
		{
			this.currentWb = value;
		}
		return result;
	}

	private bool ApplyPictureStyle(PictureStyle value)
	{
		bool result = this.SetSettingCode(CameraController.PictureStyleSettingId, CameraController.pictureStyleCodes[(int)value]);
		if (result)
		{
			this.currentPictureStyle = value;
		}
		return result;
	}

	private bool ApplyImageQuality(ImageQuality value)
	{
		bool result = this.SetSettingCode(CameraController.ImageQualitySettingId, CameraController.imageQualityCodes[(int)value]);
		if (result)
		{
			this.currentImageQuality = value;
		}
		return result;
	}

	private bool ApplyAeMode(AeMode value)
	{
		bool result = Module.CDSetShootingMode(this.sourceHandle, CameraController.aeModeCodes[(int)value]) == 0u;
		if (result)
		{
			this.currentAeMode = value;
		}
		return result;
	}

	private bool ApplyExposureCompensation(ImageQuality value)
	{
		bool result = Module.CDSetExposureComp(this.sourceHandle, CameraController.imageQualityCodes[(int)value]) == 0u;
		if (result)
		{
			this.currentCompensation = value;
		}
		return result;
	}

	private bool ApplyAfMode(AfMode value)
	{
		bool result = Module.CDSetAFDistanceSetting(this.sourceHandle, CameraController.afModeCodes[(int)value]) == 0u;
		if (result)
		{
			this.currentAfMode = value;
		}
		return result;
	}

	private bool ApplyMeterMode(MeterMode value)
	{
		bool result = this.SetSettingCode(CameraController.MeterModeSettingId, CameraController.meterModeCodes[(int)value]);
		if (result)
		{
			this.currentMeterMode = value;
		}
		return result;
	}

	private bool ApplyHistogramPoint(HistogramGroup group, HistogramSub sub)
	{
		bool result = Module.CDSetImageFormatAttribute(this.sourceHandle, CameraController.histogramGroupCodes[(int)group], CameraController.histogramSubCodes[(int)sub]) == 0u;
		if (result)
		{
			this.currentHistogramGroup = group;
			this.currentHistogramSub = sub;
		}
		return result;
	}

	private void ApplyViewfinderState(ViewfinderState state)
	{
		if (Module.CDSelectViewFinderCameraOutput(this.sourceHandle, CameraController.viewfinderCodes[(int)state]) == 0u)
		{
			this.viewfinderState = state;
		}
	}

	private unsafe bool SetSettingCode(uint id, ushort code)
	{
		return Module.CDSetRelCamSettingData(this.sourceHandle, id, 2u, &code) == 0u;
	}

	private unsafe bool GetSettingCode(uint id, out ushort code)
	{
		uint value = 0;
		uint size = 4;
		bool result = Module.CDGetRelCamSettingData(this.sourceHandle, id, &size, &value) == 0u;
		code = (ushort)value;
		return result;
	}

	/// <summary>
	/// Writes a relcam property and keeps the value as the current one when the camera accepts it.
	/// </summary>
	private unsafe bool SetProperty(uint id, int value)
	{
		this.paramData->Size = 4u;
		this.paramData->Value = (uint)value;
		bool result = Module.CDSetRelCamSettingData(this.sourceHandle, id, this.paramData->Size, &this.paramData->Value) == 0u;
		if (result)
		{
			this.propertyCurrent[id] = (uint)value;
		}
		return result;
	}

	/// <summary>
	/// Re-reads one relcam property. The auto-flash property, once the camera reports it, opens
	/// the SetAutoFlash gate and sets autoFlashOn from its value.
	/// </summary>
	private unsafe void RefreshProperty(uint id)
	{
		this.paramData->Size = 4u;
		this.paramData->Value = 0u;
		if (Module.CDGetRelCamSettingData(this.sourceHandle, id, &this.paramData->Size, &this.paramData->Value) == 0u)
		{
			this.propertyCurrent[id] = this.paramData->Value;
			if (id == 0x08000002u)
			{
				this.autoFlashAvailable = true;
				this.autoFlashOn = this.paramData->Value != 0u;
			}
		}
	}

	/// <summary>
	/// Loads the allowed values of a relcam property and its current value.
	/// </summary>
	private void LoadProperty(uint id)
	{
		ushort[] values = this.ReadSettingCodes(id, null);
		if (values != null)
		{
			this.propertyValues[id] = values;
		}
		this.RefreshProperty(id);
	}

	private bool HasIsoProperty()
	{
		return this.propertyValues.ContainsKey(CameraController.IsoSettingId);
	}

	private bool HasProperty2()
	{
		return this.propertyValues.ContainsKey(0x08000004u);
	}

	private bool HasPictureStyleProperty()
	{
		return this.propertyValues.ContainsKey(CameraController.PictureStyleSettingId);
	}

	private bool HasFlashProperty()
	{
		return this.propertyCurrent.ContainsKey(0x08000002u);
	}

	/// <summary>
	/// Reads the codes of a family enumeration; when the camera cannot enumerate it, the given
	/// table is used instead.
	/// </summary>
	private unsafe ushort[] ReadCodes(CodeEnumReset reset, CodeEnumCount count, CodeEnumNext next, CodeEnumRelease release, ushort[] fallback)
	{
		uint enumRef = 0;
		uint total = 0;
		if (reset(this.sourceHandle, &enumRef) != 0u)
		{
			return fallback;
		}
		ushort[] codes = fallback;
		if (count(enumRef, &total) == 0u)
		{
			codes = new ushort[total];
			int index = 0;
			while (index < (int)total)
			{
				ushort code = 0;
				next(enumRef, &code);
				codes[index] = code;
				index = index + 1;
			}
		}
		release(enumRef);
		return codes;
	}

	/// <summary>
	/// Reads the allowed codes of a relcam setting; when the camera cannot enumerate it, the given
	/// table is used instead.
	/// </summary>
	private unsafe ushort[] ReadSettingCodes(uint id, ushort[] fallback)
	{
		uint enumRef = 0;
		uint size = 0;
		uint total = 0;
		if (Module.CDEnumRelCamSettingDataReset(this.sourceHandle, id, &size, &enumRef) != 0u)
		{
			return fallback;
		}
		ushort[] codes = fallback;
		if (Module.CDGetRelCamSettingDataCount(enumRef, &total) == 0u)
		{
			codes = new ushort[total];
			int index = 0;
			while (index < (int)total)
			{
				uint code = 0;
				Module.CDEnumRelCamSettingDataNext(enumRef, id, &code);
				codes[index] = (ushort)code;
				index = index + 1;
			}
		}
		Module.CDEnumRelCamSettingDataRelease(enumRef);
		return codes;
	}

	/// <summary>
	/// The code table of the detected model: the alternative at modelState when there is one,
	/// else the full table.
	/// </summary>
	private ushort[] ModelCodes(ushort[] codes, params ushort[][] alternatives)
	{
		int model = (int)this.modelState;
		if (model < alternatives.Length)
		{
			return alternatives[model];
		}
		return codes;
	}

	private unsafe bool HasIsoList()
	{
		return this.isoList != null;
	}

	private unsafe bool HasTvList()
	{
		return this.tvList != null;
	}

	private unsafe bool HasAvList()
	{
		return this.avList != null;
	}

	private unsafe bool HasDriveList()
	{
		return this.driveList != null;
	}

	private unsafe bool HasWbList()
	{
		return this.wbList != null;
	}

	private unsafe bool HasPictureStyleList()
	{
		return this.pictureStyleList != null;
	}

	private unsafe bool HasImageQualityList()
	{
		return this.imageQualityList != null;
	}

	private unsafe bool HasAeModeList()
	{
		return this.aeModeList != null;
	}

	private void LoadIsoList()
	{
		this.SetIsoCodes(this.ReadSettingCodes(CameraController.IsoSettingId, this.ModelCodes(CameraController.isoCodes, CameraController.isoCodesAlt1, CameraController.isoCodesAlt2, CameraController.isoCodesAlt3, CameraController.isoCodesAlt4, CameraController.isoCodesAlt5)));
	}

	private unsafe void LoadTvList()
	{
		this.SetTvCodes(this.ReadCodes(Module.CDEnumTvValueReset, Module.CDGetTvValueCount, Module.CDEnumTvValueNext, Module.CDEnumTvValueRelease, CameraController.tvCodes));
	}

	private unsafe void LoadAvList()
	{
		this.SetAvCodes(this.ReadCodes(Module.CDEnumAvValueReset, Module.CDGetAvValueCount, Module.CDEnumAvValueNext, Module.CDEnumAvValueRelease, this.ModelCodes(CameraController.avCodes, CameraController.avCodesAlt1, CameraController.avCodesAlt2, CameraController.avCodesAlt3, CameraController.avCodesAlt4, CameraController.avCodesAlt5)));
	}

	private void LoadMeteringList()
	{
		this.SetMeteringCodes(this.ReadSettingCodes(CameraController.MeteringSettingId, this.ModelCodes(CameraController.meteringCodes, CameraController.meteringCodesAlt1, CameraController.meteringCodesAlt2, CameraController.meteringCodesAlt3, CameraController.meteringCodesAlt4, CameraController.meteringCodesAlt5)));
	}

	private unsafe void LoadDriveList()
	{
		this.SetDriveCodes(this.ReadCodes(Module.CDEnumDriveModeReset, Module.CDGetDriveModeCount, Module.CDEnumDriveModeNext, Module.CDEnumDriveModeRelease, this.ModelCodes(CameraController.driveCodes, CameraController.driveCodesAlt1, CameraController.driveCodesAlt2, CameraController.driveCodesAlt3)));
	}

	private unsafe void LoadWbList()
	{
		this.SetWbCodes(this.ReadCodes(Module.CDEnumWBSettingReset, Module.CDGetWBSettingCount, Module.CDEnumWBSettingNext, Module.CDEnumWBSettingRelease, this.ModelCodes(CameraController.wbCodes, CameraController.wbCodesAlt1, CameraController.wbCodesAlt2, CameraController.wbCodesAlt3)));
	}

	private void LoadPictureStyleList()
	{
		this.SetPictureStyleCodes(this.ReadSettingCodes(CameraController.PictureStyleSettingId, this.ModelCodes(CameraController.pictureStyleCodes, CameraController.pictureStyleCodesAlt1)));
	}

	/// <summary>
	/// The image quality and exposure compensation share one scale, so the camera's exposure
	/// compensation values make the list for both.
	/// </summary>
	private unsafe void LoadImageQualityList()
	{
		this.SetImageQualityCodes(this.ReadCodes(Module.CDEnumExposureCompReset, Module.CDGetExposureCompCount, Module.CDEnumExposureCompNext, Module.CDEnumExposureCompRelease, this.ModelCodes(CameraController.imageQualityCodes, CameraController.imageQualityCodesAlt1)));
	}

	private unsafe void LoadAeModeList()
	{
		this.SetAeModeCodes(this.ReadCodes(Module.CDEnumShootingModeReset, Module.CDGetShootingModeCount, Module.CDEnumShootingModeNext, Module.CDEnumShootingModeRelease, this.ModelCodes(CameraController.aeModeCodes, CameraController.aeModeCodesAlt1, CameraController.aeModeCodesAlt2)));
	}

	private unsafe void LoadAfModeList()
	{
		this.SetAfModeCodes(this.ReadCodes(Module.CDEnumAFDistanceSettingReset, Module.CDGetAFDistanceSettingCount, Module.CDEnumAFDistanceSettingNext, Module.CDEnumAFDistanceSettingRelease, this.ModelCodes(CameraController.afModeCodes, CameraController.afModeCodesAlt1, CameraController.afModeCodesAlt2, CameraController.afModeCodesAlt3, CameraController.afModeCodesAlt4)));
	}

	private void LoadMeterModeList()
	{
		this.SetMeterModeCodes(this.ReadSettingCodes(CameraController.MeterModeSettingId, this.ModelCodes(CameraController.meterModeCodes, CameraController.meterModeCodesAlt1, CameraController.meterModeCodesAlt2)));
	}

	/// <summary>
	/// Builds histogramList from the camera's (group, sub) format pairs, each packed as
	/// group * histogramSubCodes.Length + sub; without an enumeration the model's packed list is
	/// used.
	/// </summary>
	private unsafe void LoadHistogramList()
	{
		uint enumRef = 0;
		uint total = 0;
		ushort[] entries = this.ModelCodes(new ushort[0], CameraController.histogramCodesAlt1, CameraController.histogramCodesAlt2, CameraController.histogramCodesAlt3, CameraController.histogramCodesAlt4, CameraController.histogramCodesAlt5);
		if (Module.CDEnumImageFormatAttributeReset(this.sourceHandle, &enumRef) == 0u)
		{
			if (Module.CDGetImageFormatAttributeCount(enumRef, &total) == 0u)
			{
				entries = new ushort[total];
				int index = 0;
				while (index < (int)total)
				{
					ushort group = 0;
					ushort sub = 0;
					Module.CDEnumImageFormatAttributeNext(enumRef, &group, &sub);
					entries[index] = (ushort)((int)this.ToHistogramGroup(group) * CameraController.histogramSubCodes.Length + (int)this.ToHistogramSub(sub));
					index = index + 1;
				}
			}
			Module.CDEnumImageFormatAttributeRelease(enumRef);
		}
		this.histogramCount = entries.Length;
		ushort* list = (ushort*)Module.@new((uint)(this.histogramCount * 0x02));
		this.histogramList = list;
		int position = 0;
		while (position < this.histogramCount)
		{
			this.histogramList[position] = entries[position];
			position = position + 1;
		}
	}

	/// <summary>
	/// Builds tvList from raw codes in the same way as SetIsoCodes.
	/// </summary>
	private unsafe void SetTvCodes(ushort[] codes)
	{
		int index;
		int count = codes.Length;
		this.tvCount = count;
		ushort* list = (ushort*)Module.@new((uint)(this.tvCount * 0x02));
		this.tvList = list;
		index = 0;
		while (index < this.tvCount)
		{
			this.tvList[index] = (ushort)this.ToShutterSpeed(codes[index]);
			index = index + 1;
		}
	}

	private void RefreshIso()
	{
		ushort code;
		if (this.GetSettingCode(CameraController.IsoSettingId, out code))
		{
			this.currentIso = this.ToIsoSpeed(code);
		}
	}

	private unsafe void RefreshTv()
	{
		ushort code = 0;
		if (Module.CDGetTvValue(this.sourceHandle, &code) == 0u)
		{
			this.currentTv = this.ToShutterSpeed(code);
		}
	}

	private unsafe void RefreshAv()
	{
		ushort code = 0;
		if (Module.CDGetAvValue(this.sourceHandle, &code) == 0u)
		{
			this.currentAv = this.ToAperture(code);
		}
	}

	private void RefreshMetering()
	{
		ushort code;
		if (this.GetSettingCode(CameraController.MeteringSettingId, out code))
		{
			this.currentMetering = this.ToMeteringMode(code);
		}
	}

	private unsafe void RefreshDriveMode()
	{
		ushort code = 0;
		if (Module.CDGetDriveMode(this.sourceHandle, &code) == 0u)
		{
			this.currentDrive = this.ToDriveMode(code);
		}
	}

	private unsafe void RefreshWb()
	{
		ushort code = 0;
		if (Module.CDGetWBSetting(this.sourceHandle, &code) == 0u)
		{
			this.currentWb = this.ToWhiteBalance(code);
		}
	}

	private void RefreshPictureStyle()
	{
		ushort code;
		if (this.GetSettingCode(CameraController.PictureStyleSettingId, out code))
		{
			this.currentPictureStyle = this.ToPictureStyle(code);
		}
	}

	private void RefreshImageQuality()
	{
		ushort code;
		if (this.GetSettingCode(CameraController.ImageQualitySettingId, out code))
		{
			this.currentImageQuality = this.ToImageQuality(code);
		}
	}

	private unsafe void RefreshAeMode()
	{
		ushort code = 0;
		if (Module.CDGetShootingMode(this.sourceHandle, &code) == 0u)
		{
			this.currentAeMode = this.ToAeMode(code);
		}
	}

	private unsafe void RefreshAfMode()
	{
		ushort code = 0;
		if (Module.CDGetAFDistanceSetting(this.sourceHandle, &code) == 0u)
		{
			this.currentAfMode = this.ToAfMode(code);
		}
	}

	public string GetName(IsoSpeed value)
	{
		return value.ToString();
	}

	public string GetName(ShutterSpeed value)
	{
		return value.ToString();
	}

	public string GetName(Aperture value)
	{
		return value.ToString();
	}

	public string GetName(MeteringMode value)
	{
		return value.ToString();
	}

	public string GetName(DriveMode value)
	{
		return value.ToString();
	}

	public string GetName(WhiteBalance value)
	{
		return value.ToString();
	}

	public string GetName(PictureStyle value)
	{
		return value.ToString();
	}

	public string GetName(ImageQuality value)
	{
		return value.ToString();
	}

	public string GetName(AeMode value)
	{
		return value.ToString();
	}

	public string GetName(AfMode value)
	{
		return value.ToString();
	}

	public string GetName(MeterMode value)
	{
		return value.ToString();
	}

	/// <summary>
	/// Name of histogram-list entry index: its group and sub names. A negative index reads nothing
	/// and gives an empty name, which no entry has.
	/// </summary>
	public unsafe string GetHistogramName(int index)
	{
		if (index < 0)
		{
			return string.Empty;
		}
		int code = this.histogramList[index];
		HistogramGroup group = (HistogramGroup)(code / CameraController.histogramSubCodes.Length);
		HistogramSub sub = (HistogramSub)(code % CameraController.histogramSubCodes.Length);
		return group.ToString() + " " + sub.ToString();
	}

	private string FormatValue(double value)
	{
		return value.ToString("0.##");
	}

	/// <summary>
	/// Compensation in thirds of a stop: Zero gives 0, Plus1 gives 3, Minus2 gives -6.
	/// </summary>
	private int CompensationToValue(ImageQuality value)
	{
		return (int)value - (int)ImageQuality.Zero;
	}
}
