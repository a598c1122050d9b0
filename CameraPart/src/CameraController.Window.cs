/*
 * The members of CameraController that only the main window calls and that have no counterpart
 * elsewhere in the controller: event delivery and the capture mode set after connecting, the
 * one-shot change checks made before each frame, the position of the current format and the
 * viewfinder output choice for the window's lists and menus, and the RAW development check made
 * when the program ends; and the item names, shots left and size entries the window lists.
 */
using System;
using System.Drawing;

public partial class CameraController
{
	/// <summary>
	/// Mode the window last set with SetCaptureMode; 0 until then.
	/// </summary>
	private int captureMode;
	/// <summary>
	/// Values HasSettingsChanged and HasModeChanged saw on their previous call; null before the first.
	/// </summary>
	private int[] settingsSeen;
	private int[] modeSeen;

	/// <summary>
	/// Turns camera event delivery on or off: on starts the event thread again when it is not running,
	/// off lets it end.
	/// </summary>
	public void SetEventsEnabled(bool enabled)
	{
		if (enabled)
		{
			if (this.eventThread == null || !this.eventThread.IsAlive)
			{
				this.StartEventThread();
			}
		}
		else
		{
			this.stopEventThread = true;
		}
	}

	/// <summary>
	/// Takes the window's capture mode as its number (Auto is 0).
	/// </summary>
	public void SetCaptureMode(Enum mode)
	{
		this.captureMode = Convert.ToInt32(mode);
	}

	/// <summary>
	/// True when any shooting setting or the zoom differs from what the previous call saw; the
	/// first call only takes the values and returns false.
	/// </summary>
	public bool HasSettingsChanged()
	{
		int[] settings = new int[] { (int)this.currentIso, (int)this.currentTv, (int)this.currentAv, (int)this.currentMetering, (int)this.currentDrive, (int)this.currentWb, (int)this.currentPictureStyle, (int)this.currentImageQuality, (int)this.currentCompensation, (int)this.currentAfMode, (int)this.currentMeterMode, (int)this.currentHistogramGroup, (int)this.currentHistogramSub, this.zoomPosition };
		bool changed = CameraController.Differs(this.settingsSeen, settings);
		this.settingsSeen = settings;
		return changed;
	}

	/// <summary>
	/// Same one-shot check for the shooting mode (the AeMode setting).
	/// </summary>
	public bool HasModeChanged()
	{
		int[] mode = new int[] { (int)this.currentAeMode };
		bool changed = CameraController.Differs(this.modeSeen, mode);
		this.modeSeen = mode;
		return changed;
	}

	private static bool Differs(int[] seen, int[] values)
	{
		if (seen == null)
		{
			return false;
		}
		for (int index = 0; index < values.Length; index++)
		{
			if (seen[index] != values[index])
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Position of the current format (group and sub) in the format list, or -1 when it is not in
	/// the list; the reverse of TrySetHistogramAt.
	/// </summary>
	public unsafe int GetHistogramPosition()
	{
		int code = (int)this.currentHistogramGroup * CameraController.histogramSubCodes.Length + (int)this.currentHistogramSub;
		for (int index = 0; index < this.histogramCount; index++)
		{
			if (this.histogramList[index] == code)
			{
				return index;
			}
		}
		return -1;
	}

	/// <summary>
	/// Chooses viewfinder output index (0 to 2). While the viewfinder runs it goes to the camera at
	/// once; otherwise it is kept and StartViewfinder applies it. Returns false for an index outside
	/// the list or when the camera refused it.
	/// </summary>
	public unsafe bool TrySetViewfinderAt(int index)
	{
		if (index < 0 || index >= this.viewfinderCount)
		{
			return false;
		}
		ViewfinderState state = (ViewfinderState)this.viewfinderList[index];
		if (this.viewfinderRunning)
		{
			this.ApplyViewfinderState(state);
		}
		else
		{
			this.viewfinderState = state;
		}
		return this.viewfinderState == state;
	}

	/// <summary>
	/// This library takes pictures as the camera delivers them and develops no RAW data, so there is
	/// never a development in progress.
	/// </summary>
	public bool IsDebayering()
	{
		return false;
	}

	/// <summary>
	/// Nothing to abort; see IsDebayering.
	/// </summary>
	public void AbortDebayering()
	{
	}

	/// <summary>
	/// Name of entry index of each setting list, as the window fills its lists and saves them; the
	/// compensation list reads imageQualityList, so GetImageQualityName serves it too.
	/// </summary>
	public unsafe string GetIsoName(int index)
	{
		return this.GetName((IsoSpeed)this.isoList[index]);
	}

	public unsafe string GetTvName(int index)
	{
		return this.GetName((ShutterSpeed)this.tvList[index]);
	}

	public unsafe string GetAvName(int index)
	{
		return this.GetName((Aperture)this.avList[index]);
	}

	public unsafe string GetMeteringName(int index)
	{
		return this.GetName((MeteringMode)this.meteringList[index]);
	}

	public unsafe string GetDriveName(int index)
	{
		return this.GetName((DriveMode)this.driveList[index]);
	}

	public unsafe string GetWbName(int index)
	{
		return this.GetName((WhiteBalance)this.wbList[index]);
	}

	public unsafe string GetPictureStyleName(int index)
	{
		return this.GetName((PictureStyle)this.pictureStyleList[index]);
	}

	public unsafe string GetImageQualityName(int index)
	{
		return this.GetName((ImageQuality)this.imageQualityList[index]);
	}

	public unsafe string GetAeModeName(int index)
	{
		return this.GetName((AeMode)this.aeModeList[index]);
	}

	public unsafe string GetAfModeName(int index)
	{
		return this.GetName((AfMode)this.afModeList[index]);
	}

	public unsafe string GetMeterModeName(int index)
	{
		return this.GetName((MeterMode)this.meterModeList[index]);
	}

	/// <summary>
	/// Number of pictures the camera reports it can still store, as read by RefreshStatus.
	/// </summary>
	public unsafe int GetAvailableShots()
	{
		return (int)this.statusData->AvailableShots;
	}

	/// <summary>
	/// The image size entries (one per sub code) the window keeps a pixel size for; their sizes are
	/// held in histogramSizes.
	/// </summary>
	public HistogramSub[] Devices
	{
		get
		{
			HistogramSub[] entries = new HistogramSub[this.histogramSizes.Length];
			for (int index = 0; index < entries.Length; index++)
			{
				entries[index] = (HistogramSub)index;
			}
			return entries;
		}
	}

	public Size getPreviewSize(HistogramSub entry)
	{
		return this.histogramSizes[(int)entry];
	}

	public string getPreviewName(HistogramSub entry)
	{
		return entry.ToString();
	}

	public void SetPreviewSize(HistogramSub entry, int width, int height)
	{
		this.histogramSizes[(int)entry] = new Size(width, height);
	}

	/// <summary>
	/// 0 when the SDK found at least one device, otherwise the SDK's device-not-found status (the code
	/// GetErrorText shows), so the window can say why there is nothing to connect. When none was
	/// found before, the devices are listed again first, so a camera attached since is found.
	/// </summary>
	public int GetDeviceStatus()
	{
		int result = 0;
		if (this.deviceCount == 0)
		{
			this.EnumerateDevices();
			this.SetPendingIndex(0);
		}
		if (this.deviceCount == 0)
		{
			result = 0xF5;
		}
		return result;
	}
}
