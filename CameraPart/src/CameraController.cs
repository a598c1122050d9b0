/*
 * Holds the state of one tethered camera session and exposes it to the user interface through
 * getters and Try/Set methods. Every setting follows one pattern: a To* method maps a raw camera
 * code to its position in a static code table, a Set*Codes method builds a native list of those
 * positions, and a Try*At method picks an entry from that list and passes it to TrySet*. When
 * asyncMode is set, TrySet* only enqueues a CommandItem under queueMutex for the thread started by
 * InitCommandQueue and updates the cached value at once; otherwise it calls the matching Apply*
 * method directly. Live view frames arrive in OnFrameReceived, which copies the pixels into
 * liveImage, can fill four 256-bin histograms, and then posts imageReadyHandler to ownerForm. The
 * paint code then calls DrawLiveImage and DrawHistogramOverlay, which take the same frameMutex.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

public partial class CameraController
{
	/// <summary>
	/// Form whose BeginInvoke moves image-ready and progress notifications onto its UI thread.
	/// </summary>
	private Form ownerForm;
	private static CameraController instance;
	private unsafe ExposureData* callbackData;
	private unsafe ImageData* imageData;
	private unsafe CameraHandleData* viewfinderParams;
	private unsafe StatusData* statusData;
	private unsafe ParamData* paramData;
	private StatusHandler statusHandler;
	private ObjectEventHandler objectEventHandler;
	private ImageReadyHandler imageReadyHandler;
	private ProgressHandler progressHandler;
	private DownloadProgressHandler downloadProgressHandler;
	private ErrorHandler errorHandler;
	/// <summary>
	/// Set false by InitConnection and by CloseSession.
	/// </summary>
	private bool connected;
	private Mutex deviceMutex;
	private string[] deviceNames;
	private string modelName;
	/// <summary>
	/// Exclusive upper bound that SetPendingIndex checks against.
	/// </summary>
	private int deviceCount;
	/// <summary>
	/// Holds -1 when no index is pending.
	/// </summary>
	private int pendingIndex;
	private bool sourceOpen;
	/// <summary>
	/// Source handle passed to every CD* camera call and to BeginViewfinder.
	/// </summary>
	private uint sourceHandle;
	/// <summary>
	/// Non-generic queue of CommandItem objects; in this code it is only touched while queueMutex
	/// is held.
	/// </summary>
	private Queue commandQueue;
	private bool stopCommandThread;
	private Thread commandThread;
	private Mutex queueMutex;
	/// <summary>
	/// Release-control capability bits, which CanZoom, IsRecording, CanUseViewfinder, IsSaving,
	/// CanLockAf and IsDownloadInProgress each test with one mask.
	/// </summary>
	private uint capabilityFlags;
	/// <summary>
	/// Cached AF lock state; async requests set it before the camera has applied the change.
	/// </summary>
	private bool afLocked;
	private int valueStep;
	/// <summary>
	/// Thresholds are stored as integers and divided by thresholdScale when read as doubles.
	/// </summary>
	private int lowThreshold;
	private int midThreshold;
	private int highThreshold;
	private int thresholdScale;
	private int maxZoom;
	private int minZoom;
	private int zoomPosition;
	/// <summary>
	/// Static table: the position of a code in this array is the IsoSpeed value that ToIsoSpeed
	/// returns.
	/// </summary>
	private static ushort[] isoCodes;
	private int isoCount;
	/// <summary>
	/// Native array of isoCount ushort entries, each an IsoSpeed position, filled by SetIsoCodes.
	/// </summary>
	private unsafe ushort* isoList;
	private static ushort[] isoCodesAlt1;
	private static ushort[] isoCodesAlt2;
	private static ushort[] isoCodesAlt3;
	private static ushort[] isoCodesAlt4;
	private static ushort[] isoCodesAlt5;
	private static ushort[] tvCodes;
	private int tvCount;
	private unsafe ushort* tvList;
	private static ushort[] avCodes;
	private int avCount;
	private unsafe ushort* avList;
	private static ushort[] avCodesAlt1;
	private static ushort[] avCodesAlt2;
	private static ushort[] avCodesAlt3;
	private static ushort[] avCodesAlt4;
	private static ushort[] avCodesAlt5;
	private static ushort[] meteringCodes;
	private int meteringCount;
	private unsafe ushort* meteringList;
	private static ushort[] meteringCodesAlt1;
	private static ushort[] meteringCodesAlt2;
	private static ushort[] meteringCodesAlt3;
	private static ushort[] meteringCodesAlt4;
	private static ushort[] meteringCodesAlt5;
	/// <summary>
	/// Gate for SetAutoFlash; while false, SetAutoFlash does nothing.
	/// </summary>
	private bool autoFlashAvailable;
	/// <summary>
	/// Tracks the last auto-flash value written or queued.
	/// </summary>
	private bool autoFlashOn;
	private static ushort[] driveCodes;
	private int driveCount;
	private unsafe ushort* driveList;
	private static ushort[] driveCodesAlt1;
	private static ushort[] driveCodesAlt2;
	private static ushort[] driveCodesAlt3;
	private static ushort[] wbCodes;
	private int wbCount;
	private unsafe ushort* wbList;
	private static ushort[] wbCodesAlt1;
	private static ushort[] wbCodesAlt2;
	private static ushort[] wbCodesAlt3;
	private static ushort[] pictureStyleCodes;
	private int pictureStyleCount;
	private unsafe ushort* pictureStyleList;
	private static ushort[] pictureStyleCodesAlt1;
	private static ushort[] imageQualityCodes;
	private int imageQualityCount;
	private unsafe ushort* imageQualityList;
	private static ushort[] imageQualityCodesAlt1;
	private static ushort[] aeModeCodes;
	private int aeModeCount;
	private unsafe ushort* aeModeList;
	private bool soundEnabled;
	private static ushort[] aeModeCodesAlt1;
	private static ushort[] aeModeCodesAlt2;
	private static ushort[] afModeCodes;
	private int afModeCount;
	private unsafe ushort* afModeList;
	private static ushort[] afModeCodesAlt1;
	private static ushort[] afModeCodesAlt2;
	private static ushort[] afModeCodesAlt3;
	private static ushort[] afModeCodesAlt4;
	private static ushort[] meterModeCodes;
	private int meterModeCount;
	private unsafe ushort* meterModeList;
	private static ushort[] meterModeCodesAlt1;
	private static ushort[] meterModeCodesAlt2;
	/// <summary>
	/// A histogram list entry packs both tables as group * histogramSubCodes.Length + sub;
	/// TrySetHistogramAt and IsHistogramAlert unpack it.
	/// </summary>
	private static ushort[] histogramGroupCodes;
	private static ushort[] histogramSubCodes;
	private int histogramCount;
	private unsafe ushort* histogramList;
	/// <summary>
	/// One Size slot per sub code, sized by InitHistogram.
	/// </summary>
	private Size[] histogramSizes;
	private static ushort[] histogramCodesAlt1;
	private static ushort[] histogramCodesAlt2;
	private static ushort[] histogramCodesAlt3;
	private static ushort[] histogramCodesAlt4;
	private static ushort[] histogramCodesAlt5;
	/// <summary>
	/// Substrings that DetectModel looks for in modelName; the position of the first match becomes
	/// modelState.
	/// </summary>
	private static string[] modelNames;
	private static ushort[] viewfinderCodes;
	private int viewfinderCount;
	private unsafe ushort* viewfinderList;
	/// <summary>
	/// Guards liveImage, the four histograms, the peaks and averageBrightness between the frame
	/// callback and the drawing methods.
	/// </summary>
	private Mutex frameMutex;
	private bool viewfinderRunning;
	/// <summary>
	/// Set only after OnFrameReceived has filled the histograms for a frame; cleared when the
	/// viewfinder starts or stops.
	/// </summary>
	private bool histogramReady;
	private Bitmap liveImage;
	private bool histogramEnabled;
	/// <summary>
	/// Size for which histogramPoints X values were last computed.
	/// </summary>
	private Size overlaySize;
	/// <summary>
	/// Largest luma bin count, reset to 1 rather than 0 so the overlay's division by it never
	/// divides by zero.
	/// </summary>
	private uint lumaPeak;
	/// <summary>
	/// 256 uint bins allocated as 1024 bytes in InitViewfinder; bin n counts pixels with luma level
	/// n.
	/// </summary>
	private unsafe uint* lumaHistogram;
	private unsafe uint* redHistogram;
	private unsafe uint* greenHistogram;
	private unsafe uint* blueHistogram;
	/// <summary>
	/// Largest bin over the red, green and blue histograms together, so the three colour curves
	/// share one vertical scale.
	/// </summary>
	private uint colorPeak;
	private double averageBrightness;
	/// <summary>
	/// 258 points: 256 bin tops followed by the bottom-right and bottom-left corners that close the
	/// polygon.
	/// </summary>
	private Point[] histogramPoints;
	private int zoomThreshold;
	/// <summary>
	/// Release data kinds sent with CDSelectReleaseDataKind: 1 thumbnail to the PC, 2 picture to the
	/// PC, 8 picture kept on the camera; bit 4 is the one SetFocusLockFlag and IsFocusLock use.
	/// </summary>
	private ushort releaseDataKind;
	private string serialNumber;
	private string firmwareVersion;
	private string ownerName;
	private string deviceName;
	private string portName;
	private string deviceDescription;
	private Thread eventThread;
	private bool stopEventThread;
	/// <summary>
	/// Selects between queuing commands and calling the camera directly in every TrySet* method.
	/// </summary>
	private bool asyncMode;
	private int eventCount;

	public static CameraController GetInstance()
	{
		return instance;
	}

	/// <summary>
	/// beepType is cast to uint, so a negative value wraps to a large unsigned code before it
	/// reaches MessageBeep.
	/// </summary>
	public void PlayBeep(int beepType)
	{
		Module.MessageBeep((uint)beepType);
	}

	/// <summary>
	/// The mutex is created here, so InitConnection has to run before anything waits on
	/// deviceMutex.
	/// </summary>
	private void InitConnection()
	{
		this.deviceCount = 0;
		this.connected = false;
		this.pendingIndex = -1;
		this.deviceMutex = new Mutex();
	}

	public bool IsConnected()
	{
		bool result = this.connected;
		return result;
	}

	public int GetDeviceCount()
	{
		int result = this.deviceCount;
		return result;
	}

	public int GetPendingIndex()
	{
		int result = this.pendingIndex;
		return result;
	}

	/// <summary>
	/// Accepts any index below deviceCount and stores -1 otherwise; with deviceCount 3, index 2 is
	/// kept and index 3 becomes -1. Negative values pass the check and are stored as given.
	/// </summary>
	public void SetPendingIndex(int index)
	{
		if (index < this.deviceCount)
		{
			this.pendingIndex = index;
			return;
		}
		this.pendingIndex = -1;
	}

	/// <summary>
	/// Always reports 0 and clears connected whatever CDFinishSDK returns.
	/// </summary>
	public int CloseSession()
	{	
		Module.CDFinishSDK();
		this.connected = false;
		int result = 0;
		return result;
	}

	/// <summary>
	/// Resets the source to closed with handle 0, which IsCameraOpen and InitializeCamera both
	/// test.
	/// </summary>
	private void InitSource()
	{
		this.sourceOpen = false;
		this.sourceHandle = 0u;
		this.sourceIndex = 0;
	}

	public bool IsCameraOpen()
	{
		bool result = this.sourceOpen;
		return result;
	}

	/// <summary>
	/// Creates the mutex and the queue before StartCommandThread, so both exist by the time the
	/// command thread runs.
	/// </summary>
	private void InitCommandQueue()
	{
		this.queueMutex = new Mutex();
		this.commandQueue = new Queue();
		this.StartCommandThread();
	}

	public void Refresh()
	{
		this.RefreshStatus();
	}

	private void StartCommandThread()
	{
		// stopCommandThread is cleared before Start, so it already reads false when
		// ProcessCommands begins.
		this.commandThread = new Thread(new ThreadStart(this.ProcessCommands));
		this.stopCommandThread = false;
		this.commandThread.Start();
	}

	private void InitStatus()
	{
		this.afLocked = false;
		this.capabilityFlags = 0u;
	}

	/// <summary>
	/// Tests bit 0x40000000 of capabilityFlags; the methods below each test one low bit (0x01, 0x02,
	/// 0x04, 0x08, 0x10).
	/// </summary>
	public bool IsDownloadInProgress()
	{
		int result;
		if ((this.capabilityFlags & 0x40000000u) != 0u)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	public bool CanZoom()
	{
		int result;
		if ((this.capabilityFlags & 0x01u) != 0u)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	public bool IsRecording()
	{
		int result;
		if ((this.capabilityFlags & 0x02u) != 0u)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	public bool CanUseViewfinder()
	{
		int result;
		if ((this.capabilityFlags & 0x04u) != 0u)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	public bool IsSaving()
	{
		int result;
		if ((this.capabilityFlags & 0x08u) != 0u)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	/// <summary>
	/// Bit 0x10; SetAfLock does nothing while this is false.
	/// </summary>
	public bool CanLockAf()
	{
		int result;
		if ((this.capabilityFlags & 0x10u) != 0u)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	/// <summary>
	/// Sends 1 or 0 to CDAFLock and updates afLocked only when the call returns 0, so a failed call
	/// leaves the cached state unchanged.
	/// </summary>
	private void ApplyAfLock(bool locked)
	{
		if (Module.CDAFLock(this.sourceHandle, (locked ? (ushort)1 : (ushort)0)) == 0u)
		{
			this.afLocked = locked;
		}
	}

	/// <summary>
	/// Drives the AF lock: ignored unless CanLockAf is true; in async mode it queues an AfLock
	/// command carrying 1 or 0 and sets afLocked straight away, otherwise it calls ApplyAfLock and
	/// waits for the result.
	/// </summary>
	public void SetAfLock(bool locked)
	{
		if (this.CanLockAf())
		{
			if (this.asyncMode)
			{
				this.queueMutex.WaitOne();
				this.commandQueue.Enqueue(new CommandItem(CommandType.AfLock, (uint)(locked ? 1 : 0)));
				this.queueMutex.ReleaseMutex();
				this.afLocked = locked;
			}
			else
			{
				this.ApplyAfLock(locked);
			}
		}
	}

	/// <summary>
	/// With min and max both 0, TrySetZoom accepts only 0 until the range is loaded. With
	/// thresholdScale 1, GetLowThreshold returns 50.0.
	/// </summary>
	private void InitValueRange()
	{
		this.zoomPosition = 0;
		this.minZoom = 0;
		this.maxZoom = 0;
		this.lowThreshold = 50;
		this.midThreshold = 70;
		this.highThreshold = 24;
		this.thresholdScale = 1;
	}

	public int GetZoomPosition()
	{
		int result = this.zoomPosition;
		return result;
	}

	public int GetMinZoom()
	{
		int result = this.minZoom;
		return result;
	}

	public int GetMaxZoom()
	{
		int result = this.maxZoom;
		return result;
	}

	/// <summary>
	/// Divides by thresholdScale; for example a stored 50 with scale 10 reads as 5.0.
	/// </summary>
	public double GetLowThreshold()
	{
		double result = (double)(this.lowThreshold) / (double)this.thresholdScale;
		return result;
	}

	public double GetMidThreshold()
	{
		double result = (double)(this.midThreshold) / (double)this.thresholdScale;
		return result;
	}

	public double GetHighThreshold()
	{
		double result = (double)(this.highThreshold) / (double)this.thresholdScale;
		return result;
	}

	/// <summary>
	/// Passes the stored integer to FormatValue without dividing by thresholdScale, unlike
	/// GetLowThreshold.
	/// </summary>
	public string FormatLowThreshold()
	{
		string result = this.FormatValue(this.lowThreshold);
		return result;
	}

	public string FormatMidThreshold()
	{
		string result = this.FormatValue(this.midThreshold);
		return result;
	}

	public string FormatHighThreshold()
	{
		string result = this.FormatValue(this.highThreshold);
		return result;
	}

	/// <summary>
	/// Returns false when CanZoom is false or value lies outside the inclusive range [minZoom,
	/// maxZoom]; with range 0..10 and the zoom bit set, 5 is accepted and 11 rejected. In async
	/// mode success only means the command was queued.
	/// </summary>
	public bool TrySetZoom(int value)
	{
		bool result;
		if (!this.CanZoom() || value < this.minZoom || value > this.maxZoom)
		{
			result = false;
		}
		else
		{
			if (this.asyncMode)
			{
				this.queueMutex.WaitOne();
				this.commandQueue.Enqueue(new CommandItem(CommandType.SetValue, (uint)value));
				this.queueMutex.ReleaseMutex();
				this.zoomPosition = value;
				result = true;
			}
			else
			{
				result = this.ApplyZoom(value);
			}
		}
		return result;
	}

	private void InitIso()
	{
		this.isoCount = 0;
		this.currentIso = 0;
	}

	/// <summary>
	/// Linear search of isoCodes; returns the matching position, for example 3 for a code equal to
	/// isoCodes[3]. An unmatched code gives 0, the same as the first table entry.
	/// </summary>
	private IsoSpeed ToIsoSpeed(uint code)
	{
		int index = 0;
		bool found = false;
		while (index < CameraController.isoCodes.Length)
		{
			found = (code == CameraController.isoCodes[index]);
			if (found)
			{
				break;
			}
			index = index + 1;
		}
		int result;
		if (found)
		{
			result = (ushort)index;
		}
		else
		{
			result = 0;
		}
		return (IsoSpeed)result;
	}

	/// <summary>
	/// Returns isoCount, the length of the ISO list built by SetIsoCodes.
	/// </summary>
	public int GetIsoCount()
	{
		int result = this.isoCount;
		return result;
	}

	public IsoSpeed GetIsoValue()
	{
		IsoSpeed result = this.currentIso;
		return result;
	}

	/// <summary>
	/// Only negative indexes are rejected here, so callers must keep index below isoCount.
	/// </summary>
	public unsafe bool TrySetIsoAt(int index)
	{
		bool result;
		if (index < 0)
		{
			result = false;
		}
		else
		{
			result = this.TrySetIso((IsoSpeed)this.isoList[index]);
		}
		return result;
	}

	/// <summary>
	/// Compares name, case-sensitively, with GetName of each list entry in order and returns the
	/// first matching position, or -1. A null name throws when Equals is called on it.
	/// </summary>
	public unsafe int IndexOfIsoName(string name)
	{
		int index;
		bool found = false;
		index = 0;
		while (!found && index < this.isoCount)
		{
			if (name.Equals(this.GetName((IsoSpeed)this.isoList[index])))
			{
				found = true;
			}
			else
			{
				index = index + 1;
			}
		}
		int result;
		if (found)
		{
			result = index;
		}
		else
		{
			result = -1;
		}
		return result;
	}

	/// <summary>
	/// Allocates two bytes per entry and stores the translated position of each raw code. An empty
	/// array gives a count of 0 and an empty list. Any earlier list pointer is replaced by the new
	/// one.
	/// </summary>
	private unsafe void SetIsoCodes(ushort[] codes)
	{
		int index;
		int count = codes.Length;
		this.isoCount = count;
		ushort* list = (ushort*)Module.@new((uint)(this.isoCount * 0x02));
		this.isoList = list;
		index = 0;
		while (index < this.isoCount)
		{
			this.isoList[index] = (ushort)this.ToIsoSpeed(codes[index]);
			index = index + 1;
		}
	}

	private void InitTv()
	{
		this.tvCount = 0;
		this.currentTv = 0;
	}

	/// <summary>
	/// Same search as ToIsoSpeed over tvCodes; an unmatched code maps to 0.
	/// </summary>
	private ShutterSpeed ToShutterSpeed(uint code)
	{
		int index = 0;
		bool found = false;
		while (index < CameraController.tvCodes.Length)
		{
			found = (code == CameraController.tvCodes[index]);
			if (found)
			{
				break;
			}
			index = index + 1;
		}
		int result;
		if (found)
		{
			result = (ushort)index;
		}
		else
		{
			result = 0;
		}
		return (ShutterSpeed)result;
	}

	/// <summary>
	/// Returns tvCount, the length of the Tv list.
	/// </summary>
	public int GetTvCount()
	{
		int result = this.tvCount;
		return result;
	}

	public ShutterSpeed GetTvValue()
	{
		ShutterSpeed result = this.currentTv;
		return result;
	}

	/// <summary>
	/// In async mode it returns true once the command is queued, before the camera has applied
	/// anything, and currentTv changes at once; otherwise it returns ApplyTv's result.
	/// </summary>
	public bool TrySetTv(ShutterSpeed value)
	{
		bool result;
		if (this.asyncMode)
		{
			this.queueMutex.WaitOne();
			this.commandQueue.Enqueue(new CommandItem(CommandType.SetTv, (uint)value));
			this.queueMutex.ReleaseMutex();
			this.currentTv = value;
			result = true;
		}
		else
		{
			result = this.ApplyTv(value);
		}
		return result;
	}

	/// <summary>
	/// Only negative indexes are rejected; the index must stay below tvCount.
	/// </summary>
	public unsafe bool TrySetTvAt(int index)
	{
		bool result;
		if (index < 0)
		{
			result = false;
		}
		else
		{
			result = this.TrySetTv((ShutterSpeed)this.tvList[index]);
		}
		return result;
	}

	public unsafe int IndexOfTvName(string name)
	{
		int index;
		bool found = false;
		index = 0;
		while (!found && index < this.tvCount)
		{
			if (name.Equals(this.GetName((ShutterSpeed)this.tvList[index])))
			{
				found = true;
			}
			else
			{
				index = index + 1;
			}
		}
		int result;
		if (found)
		{
			result = index;
		}
		else
		{
			result = -1;
		}
		return result;
	}

	private void InitAv()
	{
		this.avCount = 0;
		this.currentAv = 0;
	}

	/// <summary>
	/// Same search over avCodes; an unmatched code maps to 0.
	/// </summary>
	private Aperture ToAperture(uint code)
	{
		int index = 0;
		bool found = false;
		while (index < CameraController.avCodes.Length)
		{
			found = (code == CameraController.avCodes[index]);
			if (found)
			{
				break;
			}
			index = index + 1;
		}
		int result;
		if (found)
		{
			result = (ushort)index;
		}
		else
		{
			result = 0;
		}
		return (Aperture)result;
	}

	public int GetAvCount()
	{
		int result = this.avCount;
		return result;
	}

	public Aperture GetAvValue()
	{
		Aperture result = this.currentAv;
		return result;
	}

	/// <summary>
	/// Same queue-or-apply split as TrySetTv, updating currentAv when the command is queued.
	/// </summary>
	public bool TrySetAv(Aperture value)
	{
		bool result;
		if (this.asyncMode)
		{
			this.queueMutex.WaitOne();
			this.commandQueue.Enqueue(new CommandItem(CommandType.SetAv, (uint)value));
			this.queueMutex.ReleaseMutex();
			this.currentAv = value;
			result = true;
		}
		else
		{
			result = this.ApplyAv(value);
		}
		return result;
	}

	public unsafe bool TrySetAvAt(int index)
	{
		bool result;
		if (index < 0)
		{
			result = false;
		}
		else
		{
			result = this.TrySetAv((Aperture)this.avList[index]);
		}
		return result;
	}

	public unsafe int IndexOfAvName(string name)
	{
		int index;
		bool found = false;
		index = 0;
		while (!found && index < this.avCount)
		{
			if (name.Equals(this.GetName((Aperture)this.avList[index])))
			{
				found = true;
			}
			else
			{
				index = index + 1;
			}
		}
		int result;
		if (found)
		{
			result = index;
		}
		else
		{
			result = -1;
		}
		return result;
	}

	/// <summary>
	/// Builds avList from raw codes in the same way as SetIsoCodes.
	/// </summary>
	private unsafe void SetAvCodes(ushort[] codes)
	{
		int index;
		int count = codes.Length;
		this.avCount = count;
		ushort* list = (ushort*)Module.@new((uint)(this.avCount * 0x02));
		this.avList = list;
		index = 0;
		while (index < this.avCount)
		{
			this.avList[index] = (ushort)this.ToAperture(codes[index]);
			index = index + 1;
		}
	}

	/// <summary>
	/// Starts at Unknown rather than 0, unlike the ISO, Tv and Av settings.
	/// </summary>
	private void InitMetering()
	{
		this.meteringCount = 0;
		this.currentMetering = MeteringMode.Unknown;
	}

	/// <summary>
	/// Unmatched codes map to MeteringMode.Unknown instead of position 0, so they cannot be
	/// mistaken for the first table entry.
	/// </summary>
	private MeteringMode ToMeteringMode(uint code)
	{
		int index = 0;
		bool found = false;
		while (index < CameraController.meteringCodes.Length)
		{
			found = (code == CameraController.meteringCodes[index]);
			if (found)
			{
				break;
			}
			index = index + 1;
		}
		int result;
		if (found)
		{
			result = (ushort)index;
		}
		else
		{
			result = (int)MeteringMode.Unknown;
		}
		return (MeteringMode)result;
	}

	public int GetMeteringCount()
	{
		int result = this.meteringCount;
		return result;
	}

	public MeteringMode GetMeteringMode()
	{
		MeteringMode result = this.currentMetering;
		return result;
	}

	/// <summary>
	/// Queues SetMetering in async mode and reports true at once; otherwise returns
	/// ApplyMeteringMode's result.
	/// </summary>
	public bool TrySetMeteringMode(MeteringMode value)
	{
		bool result;
		if (this.asyncMode)
		{
			this.queueMutex.WaitOne();
			this.commandQueue.Enqueue(new CommandItem(CommandType.SetMetering, (uint)value));
			this.queueMutex.ReleaseMutex();
			this.currentMetering = value;
			result = true;
		}
		else
		{
			result = this.ApplyMeteringMode(value);
		}
		return result;
	}

	public unsafe bool TrySetMeteringAt(int index)
	{
		bool result;
		if (index < 0)
		{
			result = false;
		}
		else
		{
			result = this.TrySetMeteringMode((MeteringMode)this.meteringList[index]);
		}
		return result;
	}

	public unsafe int IndexOfMeteringName(string name)
	{
		int index;
		bool found = false;
		index = 0;
		while (!found && index < this.meteringCount)
		{
			if (name.Equals(this.GetName((MeteringMode)this.meteringList[index])))
			{
				found = true;
			}
			else
			{
				index = index + 1;
			}
		}
		int result;
		if (found)
		{
			result = index;
		}
		else
		{
			result = -1;
		}
		return result;
	}

	private unsafe void SetMeteringCodes(ushort[] codes)
	{
		int index;
		int count = codes.Length;
		this.meteringCount = count;
		ushort* list = (ushort*)Module.@new((uint)(this.meteringCount * 0x02));
		this.meteringList = list;
		index = 0;
		while (index < this.meteringCount)
		{
			this.meteringList[index] = (ushort)this.ToMeteringMode(codes[index]);
			index = index + 1;
		}
	}

	/// <summary>
	/// autoFlashOn starts true while the auto-flash gate starts closed.
	/// </summary>
	private void InitFlash()
	{
		this.autoFlashAvailable = false;
		this.autoFlashOn = true;
	}

	/// <summary>
	/// Writes 1 or 0 to property 0x08000002u; autoFlashOn follows the request only when SetProperty
	/// reports success, and the return value passes that success on.
	/// </summary>
	private bool ApplyAutoFlash(bool enabled)
	{
		int value = 0;
		if (enabled)
		{
			value = 1;
		}
		bool result;
		if (this.SetProperty(0x08000002u, value))
		{
			this.autoFlashOn = enabled;
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Does nothing at all while autoFlashAvailable is false. When it is true, async mode queues the
	/// change and updates autoFlashOn at once.
	/// </summary>
	public void SetAutoFlash(bool enabled)
	{
		if (this.autoFlashAvailable)
		{
			if (this.asyncMode)
			{
				this.queueMutex.WaitOne();
				this.commandQueue.Enqueue(new CommandItem(CommandType.SetAutoFlash, (uint)(enabled ? 1 : 0)));
				this.queueMutex.ReleaseMutex();
				this.autoFlashOn = enabled;
			}
			else
			{
				this.ApplyAutoFlash(enabled);
			}
		}
	}

	public bool IsAutoFlashAvailable()
	{
		bool result = this.autoFlashAvailable;
		return result;
	}

	public bool IsAutoFlashOn()
	{
		bool result = this.autoFlashOn;
		return result;
	}

	/// <summary>
	/// Re-reads the four properties LoadProperties loads; the last is the one that ApplyAutoFlash
	/// writes.
	/// </summary>
	private void RefreshProperties()
	{
		this.RefreshProperty(CameraController.IsoSettingId);
		this.RefreshProperty(0x08000004u);
		this.RefreshProperty(CameraController.PictureStyleSettingId);
		this.RefreshProperty(0x08000002u);
	}

	/// <summary>
	/// Loads each property only when its Has* check reports it absent; the last one goes through
	/// RefreshProperty rather than LoadProperty.
	/// </summary>
	private void LoadProperties()
	{
		if (!this.HasIsoProperty())
		{
			this.LoadProperty(CameraController.IsoSettingId);
		}
		if (!this.HasProperty2())
		{
			this.LoadProperty(0x08000004u);
		}
		if (!this.HasPictureStyleProperty())
		{
			this.LoadProperty(CameraController.PictureStyleSettingId);
		}
		if (!this.HasFlashProperty())
		{
			this.RefreshProperty(0x08000002u);
		}
	}

	private void InitDrive()
	{
		this.driveCount = 0;
		this.currentDrive = 0;
	}

	/// <summary>
	/// Same search over driveCodes; an unmatched code maps to 0.
	/// </summary>
	private DriveMode ToDriveMode(uint code)
	{
		int index = 0;
		bool found = false;
		while (index < CameraController.driveCodes.Length)
		{
			found = (code == CameraController.driveCodes[index]);
			if (found)
			{
				break;
			}
			index = index + 1;
		}
		int result;
		if (found)
		{
			result = (ushort)index;
		}
		else
		{
			result = 0;
		}
		return (DriveMode)result;
	}

	public int GetDriveCount()
	{
		int result = this.driveCount;
		return result;
	}

	public DriveMode GetDriveMode()
	{
		DriveMode result = this.currentDrive;
		return result;
	}

	/// <summary>
	/// Queues SetDrive in async mode and updates currentDrive before the camera responds.
	/// </summary>
	public bool TrySetDriveMode(DriveMode value)
	{
		bool result;
		if (this.asyncMode)
		{
			this.queueMutex.WaitOne();
			this.commandQueue.Enqueue(new CommandItem(CommandType.SetDrive, (uint)value));
			this.queueMutex.ReleaseMutex();
			this.currentDrive = value;
			result = true;
		}
		else
		{
			result = this.ApplyDriveMode(value);
		}
		return result;
	}

	public unsafe bool TrySetDriveAt(int index)
	{
		bool result;
		if (index < 0)
		{
			result = false;
		}
		else
		{
			result = this.TrySetDriveMode((DriveMode)this.driveList[index]);
		}
		return result;
	}

	public unsafe int IndexOfDriveName(string name)
	{
		int index;
		bool found = false;
		index = 0;
		while (!found && index < this.driveCount)
		{
			if (name.Equals(this.GetName((DriveMode)this.driveList[index])))
			{
				found = true;
			}
			else
			{
				index = index + 1;
			}
		}
		int result;
		if (found)
		{
			result = index;
		}
		else
		{
			result = -1;
		}
		return result;
	}

	private unsafe void SetDriveCodes(ushort[] codes)
	{
		int index;
		int count = codes.Length;
		this.driveCount = count;
		ushort* list = (ushort*)Module.@new((uint)(this.driveCount * 0x02));
		this.driveList = list;
		index = 0;
		while (index < this.driveCount)
		{
			this.driveList[index] = (ushort)this.ToDriveMode(codes[index]);
			index = index + 1;
		}
	}

	private void InitWb()
	{
		this.wbCount = 0;
		this.currentWb = WhiteBalance.Unknown;
	}

	/// <summary>
	/// Unmatched codes map to WhiteBalance.Unknown.
	/// </summary>
	private WhiteBalance ToWhiteBalance(uint code)
	{
		int index = 0;
		bool found = false;
		while (index < CameraController.wbCodes.Length)
		{
			found = (code == CameraController.wbCodes[index]);
			if (found)
			{
				break;
			}
			index = index + 1;
		}
		int result;
		if (found)
		{
			result = (ushort)index;
		}
		else
		{
			result = (int)WhiteBalance.Unknown;
		}
		return (WhiteBalance)result;
	}

	public int GetWbCount()
	{
		int result = this.wbCount;
		return result;
	}

	public WhiteBalance GetWbValue()
	{
		WhiteBalance result = this.currentWb;
		return result;
	}

	/// <summary>
	/// Queues SetWb in async mode or returns ApplyWb's result.
	/// </summary>
	public bool TrySetWb(WhiteBalance value)
	{
		bool result;
		if (this.asyncMode)
		{
			this.queueMutex.WaitOne();
			this.commandQueue.Enqueue(new CommandItem(CommandType.SetWb, (uint)value));
			this.queueMutex.ReleaseMutex();
			this.currentWb = value;
			result = true;
		}
		else
		{
			result = this.ApplyWb(value);
		}
		return result;
	}

	public unsafe bool TrySetWbAt(int index)
	{
		bool result;
		if (index < 0)
		{
			result = false;
		}
		else
		{
			result = this.TrySetWb((WhiteBalance)this.wbList[index]);
		}
		return result;
	}

	public unsafe int IndexOfWbName(string name)
	{
		int index;
		bool found = false;
		index = 0;
		while (!found && index < this.wbCount)
		{
			if (name.Equals(this.GetName((WhiteBalance)this.wbList[index])))
			{
				found = true;
			}
			else
			{
				index = index + 1;
			}
		}
		int result;
		if (found)
		{
			result = index;
		}
		else
		{
			result = -1;
		}
		return result;
	}

	private unsafe void SetWbCodes(ushort[] codes)
	{
		int index;
		int count = codes.Length;
		this.wbCount = count;
		ushort* list = (ushort*)Module.@new((uint)(this.wbCount * 0x02));
		this.wbList = list;
		index = 0;
		while (index < this.wbCount)
		{
			this.wbList[index] = (ushort)this.ToWhiteBalance(codes[index]);
			index = index + 1;
		}
	}

	private void InitPictureStyle()
	{
		this.pictureStyleCount = 0;
		this.currentPictureStyle = PictureStyle.Unknown;
	}

	/// <summary>
	/// Unmatched codes map to PictureStyle.Unknown.
	/// </summary>
	private PictureStyle ToPictureStyle(uint code)
	{
		int index = 0;
		bool found = false;
		while (index < CameraController.pictureStyleCodes.Length)
		{
			found = (code == CameraController.pictureStyleCodes[index]);
			if (found)
			{
				break;
			}
			index = index + 1;
		}
		int result;
		if (found)
		{
			result = (ushort)index;
		}
		else
		{
			result = (int)PictureStyle.Unknown;
		}
		return (PictureStyle)result;
	}

	public int GetPictureStyleCount()
	{
		int result = this.pictureStyleCount;
		return result;
	}

	public PictureStyle GetPictureStyle()
	{
		PictureStyle result = this.currentPictureStyle;
		return result;
	}

	/// <summary>
	/// Queues SetPictureStyle in async mode or returns ApplyPictureStyle's result.
	/// </summary>
	public bool TrySetPictureStyle(PictureStyle value)
	{
		bool result;
		if (this.asyncMode)
		{
			this.queueMutex.WaitOne();
			this.commandQueue.Enqueue(new CommandItem(CommandType.SetPictureStyle, (uint)value));
			this.queueMutex.ReleaseMutex();
			this.currentPictureStyle = value;
			result = true;
		}
		else
		{
			result = this.ApplyPictureStyle(value);
		}
		return result;
	}

	public unsafe bool TrySetPictureStyleAt(int index)
	{
		bool result;
		if (index < 0)
		{
			result = false;
		}
		else
		{
			result = this.TrySetPictureStyle((PictureStyle)this.pictureStyleList[index]);
		}
		return result;
	}

	public unsafe int IndexOfPictureStyleName(string name)
	{
		int index;
		bool found = false;
		index = 0;
		while (!found && index < this.pictureStyleCount)
		{
			if (name.Equals(this.GetName((PictureStyle)this.pictureStyleList[index])))
			{
				found = true;
			}
			else
			{
				index = index + 1;
			}
		}
		int result;
		if (found)
		{
			result = index;
		}
		else
		{
			result = -1;
		}
		return result;
	}

	private unsafe void SetPictureStyleCodes(ushort[] codes)
	{
		int index;
		int count = codes.Length;
		this.pictureStyleCount = count;
		ushort* list = (ushort*)Module.@new((uint)(this.pictureStyleCount * 0x02));
		this.pictureStyleList = list;
		index = 0;
		while (index < this.pictureStyleCount)
		{
			this.pictureStyleList[index] = (ushort)this.ToPictureStyle(codes[index]);
			index = index + 1;
		}
	}

	private void InitImageQuality()
	{
		this.imageQualityCount = 0;
		this.currentImageQuality = ImageQuality.Unknown;
	}

	/// <summary>
	/// Unmatched codes map to ImageQuality.Unknown.
	/// </summary>
	private ImageQuality ToImageQuality(uint code)
	{
		int index = 0;
		bool found = false;
		while (index < CameraController.imageQualityCodes.Length)
		{
			found = (code == CameraController.imageQualityCodes[index]);
			if (found)
			{
				break;
			}
			index = index + 1;
		}
		int result;
		if (found)
		{
			result = (ushort)index;
		}
		else
		{
			result = (int)ImageQuality.Unknown;
		}
		return (ImageQuality)result;
	}

	public int GetImageQualityCount()
	{
		int result = this.imageQualityCount;
		return result;
	}

	public ImageQuality GetImageQuality()
	{
		ImageQuality result = this.currentImageQuality;
		return result;
	}

	/// <summary>
	/// Queues SetImageQuality in async mode or returns ApplyImageQuality's result.
	/// </summary>
	public bool TrySetImageQuality(ImageQuality value)
	{
		bool result;
		if (this.asyncMode)
		{
			this.queueMutex.WaitOne();
			this.commandQueue.Enqueue(new CommandItem(CommandType.SetImageQuality, (uint)value));
			this.queueMutex.ReleaseMutex();
			this.currentImageQuality = value;
			result = true;
		}
		else
		{
			result = this.ApplyImageQuality(value);
		}
		return result;
	}

	public unsafe bool TrySetImageQualityAt(int index)
	{
		bool result;
		if (index < 0)
		{
			result = false;
		}
		else
		{
			result = this.TrySetImageQuality((ImageQuality)this.imageQualityList[index]);
		}
		return result;
	}

	public unsafe int IndexOfImageQualityName(string name)
	{
		int index;
		bool found = false;
		index = 0;
		while (!found && index < this.imageQualityCount)
		{
			if (name.Equals(this.GetName((ImageQuality)this.imageQualityList[index])))
			{
				found = true;
			}
			else
			{
				index = index + 1;
			}
		}
		int result;
		if (found)
		{
			result = index;
		}
		else
		{
			result = -1;
		}
		return result;
	}

	private unsafe void SetImageQualityCodes(ushort[] codes)
	{
		int index;
		int count = codes.Length;
		this.imageQualityCount = count;
		ushort* list = (ushort*)Module.@new((uint)(this.imageQualityCount * 0x02));
		this.imageQualityList = list;
		index = 0;
		while (index < this.imageQualityCount)
		{
			this.imageQualityList[index] = (ushort)this.ToImageQuality(codes[index]);
			index = index + 1;
		}
	}

	public bool IsSoundEnabled()
	{
		bool result = this.soundEnabled;
		return result;
	}

	public void SetSoundEnabled(bool enabled)
	{
		this.soundEnabled = enabled;
	}

	/// <summary>
	/// Also resets the exposure compensation to ImageQuality.Zero and turns sound off.
	/// </summary>
	private void InitAeMode()
	{
		this.aeModeCount = 0;
		this.currentAeMode = AeMode.Unknown;
		this.currentCompensation = ImageQuality.Zero;
		this.soundEnabled = false;
	}

	/// <summary>
	/// Unmatched codes map to AeMode.Unknown.
	/// </summary>
	private AeMode ToAeMode(uint code)
	{
		int index = 0;
		bool found = false;
		while (index < CameraController.aeModeCodes.Length)
		{
			found = (code == CameraController.aeModeCodes[index]);
			if (found)
			{
				break;
			}
			index = index + 1;
		}
		int result;
		if (found)
		{
			result = (ushort)index;
		}
		else
		{
			result = (int)AeMode.Unknown;
		}
		return (AeMode)result;
	}

	public int GetAeModeCount()
	{
		int result = this.aeModeCount;
		return result;
	}

	public int GetCompensationCount()
	{
		int result = this.imageQualityCount;
		return result;
	}

	public AeMode GetAeMode()
	{
		AeMode result = this.currentAeMode;
		return result;
	}

	/// <summary>
	/// Compensation is held as an ImageQuality value; ConvertCompensation turns it into an int
	/// through CompensationToValue.
	/// </summary>
	public ImageQuality GetExposureCompensation()
	{
		ImageQuality result = this.currentCompensation;
		return result;
	}

	public int ConvertCompensation(ImageQuality value)
	{
		int result = this.CompensationToValue(value);
		return result;
	}

	public bool TrySetAeMode(AeMode value)
	{
		bool result;
		if (this.asyncMode)
		{
			this.queueMutex.WaitOne();
			this.commandQueue.Enqueue(new CommandItem(CommandType.SetAeMode, (uint)value));
			this.queueMutex.ReleaseMutex();
			this.currentAeMode = value;
			result = true;
		}
		else
		{
			result = this.ApplyAeMode(value);
		}
		return result;
	}

	/// <summary>
	/// Queues SetCompensation in async mode and caches the value; otherwise returns
	/// ApplyExposureCompensation's result.
	/// </summary>
	public bool TrySetExposureCompensation(ImageQuality value)
	{
		bool result;
		if (this.asyncMode)
		{
			this.queueMutex.WaitOne();
			this.commandQueue.Enqueue(new CommandItem(CommandType.SetCompensation, (uint)value));
			this.queueMutex.ReleaseMutex();
			this.currentCompensation = value;
			result = true;
		}
		else
		{
			result = this.ApplyExposureCompensation(value);
		}
		return result;
	}

	public unsafe bool TrySetAeModeAt(int index)
	{
		bool result;
		if (index < 0)
		{
			result = false;
		}
		else
		{
			result = this.TrySetAeMode((AeMode)this.aeModeList[index]);
		}
		return result;
	}

	/// <summary>
	/// Reads its entry from imageQualityList, so the index is bounded by imageQualityCount, not
	/// aeModeCount.
	/// </summary>
	public unsafe bool TrySetCompensationAt(int index)
	{
		bool result;
		if (index < 0)
		{
			result = false;
		}
		else
		{
			result = this.TrySetExposureCompensation((ImageQuality)this.imageQualityList[index]);
		}
		return result;
	}

	public unsafe int IndexOfAeModeName(string name)
	{
		int index;
		bool found = false;
		index = 0;
		while (!found && index < this.aeModeCount)
		{
			if (name.Equals(this.GetName((AeMode)this.aeModeList[index])))
			{
				found = true;
			}
			else
			{
				index = index + 1;
			}
		}
		int result;
		if (found)
		{
			result = index;
		}
		else
		{
			result = -1;
		}
		return result;
	}

	/// <summary>
	/// Builds aeModeList from raw codes through ToAeMode.
	/// </summary>
	private unsafe void SetAeModeCodes(ushort[] codes)
	{
		int index;
		int count = codes.Length;
		this.aeModeCount = count;
		ushort* list = (ushort*)Module.@new((uint)(this.aeModeCount * 0x02));
		this.aeModeList = list;
		index = 0;
		while (index < this.aeModeCount)
		{
			this.aeModeList[index] = (ushort)this.ToAeMode(codes[index]);
			index = index + 1;
		}
	}

	private void InitAfMode()
	{
		this.afModeCount = 0;
		this.currentAfMode = AfMode.Unknown;
	}

	/// <summary>
	/// Unmatched codes map to AfMode.Unknown.
	/// </summary>
	private AfMode ToAfMode(uint code)
	{
		int index = 0;
		bool found = false;
		while (index < CameraController.afModeCodes.Length)
		{
			found = (code == CameraController.afModeCodes[index]);
			if (found)
			{
				break;
			}
			index = index + 1;
		}
		int result;
		if (found)
		{
			result = (ushort)index;
		}
		else
		{
			result = (int)AfMode.Unknown;
		}
		return (AfMode)result;
	}

	public int GetAfModeCount()
	{
		int result = this.afModeCount;
		return result;
	}

	public AfMode GetAfMode()
	{
		AfMode result = this.currentAfMode;
		return result;
	}

	/// <summary>
	/// Queues SetAfMode in async mode or returns ApplyAfMode's result.
	/// </summary>
	public bool TrySetAfMode(AfMode value)
	{
		bool result;
		if (this.asyncMode)
		{
			this.queueMutex.WaitOne();
			this.commandQueue.Enqueue(new CommandItem(CommandType.SetAfMode, (uint)value));
			this.queueMutex.ReleaseMutex();
			this.currentAfMode = value;
			result = true;
		}
		else
		{
			result = this.ApplyAfMode(value);
		}
		return result;
	}

	public unsafe bool TrySetAfModeAt(int index)
	{
		bool result;
		if (index < 0)
		{
			result = false;
		}
		else
		{
			result = this.TrySetAfMode((AfMode)this.afModeList[index]);
		}
		return result;
	}

	public unsafe int IndexOfAfModeName(string name)
	{
		int index;
		bool found = false;
		index = 0;
		while (!found && index < this.afModeCount)
		{
			if (name.Equals(this.GetName((AfMode)this.afModeList[index])))
			{
				found = true;
			}
			else
			{
				index = index + 1;
			}
		}
		int result;
		if (found)
		{
			result = index;
		}
		else
		{
			result = -1;
		}
		return result;
	}

	private unsafe void SetAfModeCodes(ushort[] codes)
	{
		int index;
		int count = codes.Length;
		this.afModeCount = count;
		ushort* list = (ushort*)Module.@new((uint)(this.afModeCount * 0x02));
		this.afModeList = list;
		index = 0;
		while (index < this.afModeCount)
		{
			this.afModeList[index] = (ushort)this.ToAfMode(codes[index]);
			index = index + 1;
		}
	}

	private void InitMeterMode()
	{
		this.meterModeCount = 0;
		this.currentMeterMode = MeterMode.Unknown;
	}

	/// <summary>
	/// Unmatched codes map to MeterMode.Unknown.
	/// </summary>
	private MeterMode ToMeterMode(uint code)
	{
		int index = 0;
		bool found = false;
		while (index < CameraController.meterModeCodes.Length)
		{
			found = (code == CameraController.meterModeCodes[index]);
			if (found)
			{
				break;
			}
			index = index + 1;
		}
		int result;
		if (found)
		{
			result = (ushort)index;
		}
		else
		{
			result = (int)MeterMode.Unknown;
		}
		return (MeterMode)result;
	}

	public int GetMeterModeCount()
	{
		int result = this.meterModeCount;
		return result;
	}

	public MeterMode GetMeterMode()
	{
		MeterMode result = this.currentMeterMode;
		return result;
	}

	/// <summary>
	/// Queues SetMeterMode in async mode or returns ApplyMeterMode's result.
	/// </summary>
	public bool TrySetMeterMode(MeterMode value)
	{
		bool result;
		if (this.asyncMode)
		{
			this.queueMutex.WaitOne();
			this.commandQueue.Enqueue(new CommandItem(CommandType.SetMeterMode, (uint)value));
			this.queueMutex.ReleaseMutex();
			this.currentMeterMode = value;
			result = true;
		}
		else
		{
			result = this.ApplyMeterMode(value);
		}
		return result;
	}

	public unsafe bool TrySetMeterModeAt(int index)
	{
		bool result;
		if (index < 0)
		{
			result = false;
		}
		else
		{
			result = this.TrySetMeterMode((MeterMode)this.meterModeList[index]);
		}
		return result;
	}

	public unsafe int IndexOfMeterModeName(string name)
	{
		int index;
		bool found = false;
		index = 0;
		while (!found && index < this.meterModeCount)
		{
			if (name.Equals(this.GetName((MeterMode)this.meterModeList[index])))
			{
				found = true;
			}
			else
			{
				index = index + 1;
			}
		}
		int result;
		if (found)
		{
			result = index;
		}
		else
		{
			result = -1;
		}
		return result;
	}

	private unsafe void SetMeterModeCodes(ushort[] codes)
	{
		int index;
		int count = codes.Length;
		this.meterModeCount = count;
		ushort* list = (ushort*)Module.@new((uint)(this.meterModeCount * 0x02));
		this.meterModeList = list;
		index = 0;
		while (index < this.meterModeCount)
		{
			this.meterModeList[index] = (ushort)this.ToMeterMode(codes[index]);
			index = index + 1;
		}
	}

	/// <summary>
	/// Needs histogramSubCodes to be assigned already, because its length sizes the array.
	/// </summary>
	private void InitHistogram()
	{
		this.histogramSizes = new Size[CameraController.histogramSubCodes.Length];
	}

	/// <summary>
	/// Unmatched codes map to group 0.
	/// </summary>
	private HistogramGroup ToHistogramGroup(uint code)
	{
		int index = 0;
		bool found = false;
		while (index < CameraController.histogramGroupCodes.Length)
		{
			found = (code == CameraController.histogramGroupCodes[index]);
			if (found)
			{
				break;
			}
			index = index + 1;
		}
		int result;
		if (found)
		{
			result = (ushort)index;
		}
		else
		{
			result = 0;
		}
		return (HistogramGroup)result;
	}

	private HistogramSub ToHistogramSub(uint code)
	{
		int index = 0;
		bool found = false;
		while (index < CameraController.histogramSubCodes.Length)
		{
			found = (code == CameraController.histogramSubCodes[index]);
			if (found)
			{
				break;
			}
			index = index + 1;
		}
		int result;
		if (found)
		{
			result = (ushort)index;
		}
		else
		{
			result = 0;
		}
		return (HistogramSub)result;
	}

	public int GetHistogramCount()
	{
		int result = this.histogramCount;
		return result;
	}

	public HistogramSub GetHistogramSub()
	{
		HistogramSub result = this.currentHistogramSub;
		return result;
	}

	public HistogramGroup GetHistogramGroup()
	{
		HistogramGroup result = this.currentHistogramGroup;
		return result;
	}

	/// <summary>
	/// In async mode the group and the sub travel together in one CommandItem through the
	/// three-argument constructor, and both cached values change at once.
	/// </summary>
	public bool TrySetHistogramPoint(HistogramGroup group, HistogramSub sub)
	{
		bool result;
		if (this.asyncMode)
		{
			this.queueMutex.WaitOne();
			this.commandQueue.Enqueue(new CommandItem(CommandType.SetHistogram, (uint)group, (uint)sub));
			this.queueMutex.ReleaseMutex();
			this.currentHistogramGroup = group;
			this.currentHistogramSub = sub;
			result = true;
		}
		else
		{
			result = this.ApplyHistogramPoint(group, sub);
		}
		return result;
	}

	/// <summary>
	/// Unpacks a list entry; with three sub codes, entry 7 gives group 7 / 3 = 2 and sub 7 % 3 = 1.
	/// Only negative indexes are rejected.
	/// </summary>
	public unsafe bool TrySetHistogramAt(int index)
	{
		bool result;
		if (index < 0)
		{
			result = false;
		}
		else
		{
			int code = this.histogramList[index];
			HistogramSub sub;
			HistogramGroup group = (HistogramGroup)(code / CameraController.histogramSubCodes.Length);
			sub = (HistogramSub)(code % CameraController.histogramSubCodes.Length);
			result = this.TrySetHistogramPoint(group, sub);
		}
		return result;
	}

	/// <summary>
	/// Names come from GetHistogramName by list position, not by decoded group and sub.
	/// </summary>
	public int IndexOfHistogramName(string name)
	{
		int index;
		bool found = false;
		index = 0;
		while (!found && index < this.histogramCount)
		{
			if (name.Equals(this.GetHistogramName(index)))
			{
				found = true;
			}
			else
			{
				index = index + 1;
			}
		}
		int result;
		if (found)
		{
			result = index;
		}
		else
		{
			result = -1;
		}
		return result;
	}

	/// <summary>
	/// True when the entry's group part equals 4; with three sub codes that covers entries 12 to
	/// 14. A negative index returns false without reading the list.
	/// </summary>
	public unsafe bool IsHistogramAlert(int index)
	{
		bool alert = false;
		if (index >= 0)
		{
			int code = this.histogramList[index];
			int group;
			group = code / CameraController.histogramSubCodes.Length;
			if ((ushort)group == 4)
			{
				alert = true;
			}
		}
		bool result = alert;
		return result;
	}

	/// <summary>
	/// Re-reads every cached setting in a fixed order; the properties, flash among them, use the
	/// grouped RefreshProperties.
	/// </summary>
	public void RefreshAllProperties()
	{
		this.RefreshIso();
		this.RefreshTv();
		this.RefreshAv();
		this.RefreshMetering();
		this.RefreshProperties();
		this.RefreshDriveMode();
		this.RefreshWb();
		this.RefreshPictureStyle();
		this.RefreshImageQuality();
		this.RefreshAeMode();
		this.RefreshAfMode();
	}

	/// <summary>
	/// Takes the first modelNames entry that occurs anywhere in modelName (culture-sensitive
	/// IndexOf), so earlier entries win when several match; with no match modelState is Unknown. A
	/// null modelName throws.
	/// </summary>
	private void DetectModel()
	{
		int index;
		bool found = false;
		index = 0;
		int count = CameraController.modelNames.Length;
		while (index < count && !found)
		{
			if (this.modelName.IndexOf(CameraController.modelNames[index]) >= 0)
			{
				this.modelState = (ViewfinderState)index;
				found = true;
			}
			else
			{
				index = index + 1;
			}
		}
		if (!found)
		{
			this.modelState = ViewfinderState.Unknown;
		}
	}

	/// <summary>
	/// Returns false only when no source is open. Otherwise it detects the model, loads each option
	/// list that is missing and then, with ISO set to Iso400 for the moment, loads the Tv and Av
	/// lists.
	/// </summary>
	public bool InitializeCamera()
	{
		bool initialized = false;
		if (this.sourceOpen)
		{
			this.DetectModel();
			this.LoadDeviceProperties();
			if (!this.HasIsoList())
			{
				this.LoadIsoList();
			}
			this.LoadZoomRange();
			if (!this.HasDriveList())
			{
				this.LoadDriveList();
			}
			this.LoadProperties();
			if (!this.HasWbList())
			{
				this.LoadWbList();
			}
			if (!this.HasPictureStyleList())
			{
				this.LoadPictureStyleList();
			}
			if (!this.HasImageQualityList())
			{
				this.LoadImageQualityList();
			}
			if (!this.HasAeModeList())
			{
				this.LoadAeModeList();
			}
			this.LoadAfModeList();
			this.LoadMeteringList();
			this.LoadMeterModeList();
			this.LoadHistogramList();
			this.RefreshIso();
			// Captured after RefreshIso, so it holds the camera's current ISO and not the initial
			// default.
			IsoSpeed savedIso = this.currentIso;
			// The Tv and Av lists are loaded only if the camera accepts this ISO change.
			if (this.TrySetIso(IsoSpeed.Iso400))
			{
				if (!this.HasTvList())
				{
					this.LoadTvList();
				}
				if (!this.HasAvList())
				{
					this.LoadAvList();
				}
			}
			// Restores the earlier ISO even when the change to Iso400 failed.
			this.TrySetIso(savedIso);
			initialized = true;
		}
		bool result = initialized;
		return result;
	}

	/// <summary>
	/// Spreads the 256 bins evenly across the width: bin i gets X = i * width / 256, so with width
	/// 160 bin 128 sits at X 80. The bin Y values set here are overwritten before each draw; points
	/// 256 and 257 pin the bottom corners.
	/// </summary>
	private void ResizeOverlay(int width, int height)
	{
		this.overlaySize.Width = width;
		this.overlaySize.Height = height;
		int index = 0;
		while (index < 256)
		{
			this.histogramPoints[index].X = index * width / 256;
			this.histogramPoints[index].Y = width;
			index = index + 1;
		}
		this.histogramPoints[256].X = width;
		this.histogramPoints[256].Y = height;
		this.histogramPoints[257].X = 0;
		this.histogramPoints[257].Y = height;
	}

	/// <summary>
	/// Sets up a three-entry viewfinder list (0, 1, 2), four 256-bin histograms of 1024 bytes each,
	/// peaks of 1 and a 160 by 120 overlay grid. It must run before any frame arrives, because
	/// OnFrameReceived uses frameMutex and the histogram buffers.
	/// </summary>
	private unsafe void InitViewfinder()
	{
		this.viewfinderCount = 3;
		int index;
		ushort* list = (ushort*)Module.@new((uint)(this.viewfinderCount * 0x02));
		this.viewfinderList = list;
		index = 0;
		while (index < this.viewfinderCount)
		{
			this.viewfinderList[index] = (ushort)index;
			index = index + 1;
		}
		this.viewfinderState = ViewfinderState.Standard;
		this.viewfinderRunning = false;
		this.histogramReady = false;
		this.liveImage = null;
		this.frameMutex = new Mutex();
		this.histogramEnabled = false;
		this.averageBrightness = 0.0;
		this.lumaPeak = 1u;
		this.colorPeak = 1u;
		uint* luma = (uint*)Module.@new(1024u);
		this.lumaHistogram = luma;
		uint* red = (uint*)Module.@new(1024u);
		this.redHistogram = red;
		uint* green = (uint*)Module.@new(1024u);
		this.greenHistogram = green;
		uint* blue = (uint*)Module.@new(1024u);
		this.blueHistogram = blue;
		this.histogramPoints = new Point[258];
		this.ResizeOverlay(160, 120);
	}

	public ViewfinderState GetViewfinderState()
	{
		ViewfinderState result = this.viewfinderState;
		return result;
	}

	/// <summary>
	/// Controls whether OnFrameReceived computes histograms and whether DrawHistogramOverlay draws.
	/// </summary>
	public void SetHistogramEnabled(bool enabled)
	{
		this.histogramEnabled = enabled;
	}

	public bool IsHistogramEnabled()
	{
		bool result = this.histogramEnabled;
		return result;
	}

	/// <summary>
	/// Returns 0 unless the viewfinder is running, a frame exists and a histogram has been
	/// computed; the value is read under frameMutex so it is never half-written.
	/// </summary>
	public double GetAverageBrightness()
	{
		double brightness = 0;
		if (this.viewfinderRunning && this.liveImage != null && this.histogramReady)
		{
			this.frameMutex.WaitOne();
			brightness = this.averageBrightness;
			this.frameMutex.ReleaseMutex();
		}
		double result = brightness;
		return result;
	}

	/// <summary>
	/// Scales the last frame into the given rectangle while holding frameMutex, so the callback
	/// cannot rewrite the bitmap mid-draw; returns false before the first frame arrives.
	/// </summary>
	public bool DrawLiveImage(Graphics graphics, int x, int y, int width, int height)
	{
		int result;
		if (this.viewfinderRunning && this.liveImage != null)
		{
			this.frameMutex.WaitOne();
			graphics.DrawImage(this.liveImage, x, y, width, height);
			this.frameMutex.ReleaseMutex();
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	/// <summary>
	/// Draws a grey background, the luma curve as a filled white polygon, and red, green and blue
	/// outlines. One point array is reused, with only the bin Y values rewritten before each curve.
	/// The X grid is rebuilt before the mutex is taken when the requested size changes.
	/// </summary>
	public unsafe bool DrawHistogramOverlay(Graphics graphics, int x, int y, int width, int height)
	{
		int blueIndex;
		int greenIndex;
		int redIndex;
		int lumaIndex;
		int result;
		if (this.viewfinderRunning && this.histogramEnabled && this.liveImage != null && this.histogramReady)
		{
			if (width != this.overlaySize.Width || height != this.overlaySize.Height)
			{
				this.ResizeOverlay(width, height);
			}
			this.frameMutex.WaitOne();
			graphics.TranslateTransform(x, y);
			graphics.FillRectangle(Brushes.DarkGray, 0, 0, width, height);
			lumaIndex = 0;
			while (lumaIndex < 256)
			{
				// Bin height is count * height / peak measured up from the bottom; with height 120,
				// peak 500 and a bin of 250 the point lands at Y = 120 - 60 = 60.
				this.histogramPoints[lumaIndex].Y = height - (int)(this.lumaHistogram[lumaIndex] * (uint)height / this.lumaPeak);
				lumaIndex = lumaIndex + 1;
			}
			graphics.FillPolygon(Brushes.White, this.histogramPoints, FillMode.Winding);
			redIndex = 0;
			while (redIndex < 256)
			{
				// Colour curves divide by the shared colorPeak, so the tallest bin of any channel
				// reaches the full height.
				this.histogramPoints[redIndex].Y = height - (int)(this.redHistogram[redIndex] * (uint)height / this.colorPeak);
				redIndex = redIndex + 1;
			}
			graphics.DrawPolygon(Pens.Red, this.histogramPoints);
			greenIndex = 0;
			while (greenIndex < 256)
			{
				this.histogramPoints[greenIndex].Y = height - (int)(this.greenHistogram[greenIndex] * (uint)height / this.colorPeak);
				greenIndex = greenIndex + 1;
			}
			graphics.DrawPolygon(Pens.Green, this.histogramPoints);
			blueIndex = 0;
			while (blueIndex < 256)
			{
				this.histogramPoints[blueIndex].Y = height - (int)(this.blueHistogram[blueIndex] * (uint)height / this.colorPeak);
				blueIndex = blueIndex + 1;
			}
			graphics.DrawPolygon(Pens.Blue, this.histogramPoints);
			graphics.TranslateTransform(-x, -y);
			this.frameMutex.ReleaseMutex();
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	public bool IsLiveViewRunning()
	{
		bool result = this.viewfinderRunning;
		return result;
	}

	/// <summary>
	/// In async mode it beeps and returns 129 without touching the camera; when CanUseViewfinder is
	/// false it returns 7. On success it marks the viewfinder running, clears histogramReady so
	/// stale data is not drawn, and reapplies the current viewfinder state.
	/// </summary>
	public unsafe int StartViewfinder()
	{
		int error;
		if (this.asyncMode)
		{
			Module.MessageBeep(0xFFFFFFFFu);
			error = 129;
		}
		else
		{
			if (this.CanUseViewfinder())
			{
				error = Module.BeginViewfinder(this.viewfinderParams, this.sourceHandle);
				if (error == 0)
				{
					this.viewfinderRunning = true;
					this.histogramReady = false;
					this.ApplyViewfinderState(this.viewfinderState);
				}
			}
			else
			{
				error = 7;
			}
		}
		int result = error;
		return result;
	}

	/// <summary>
	/// Acts only when the camera can use the viewfinder and it is running, passing 7u to the
	/// auto-functions call.
	/// </summary>
	public void SetViewfinderAutoFunctions()
	{
		if (this.CanUseViewfinder() && this.viewfinderRunning)
		{
			Module.CDActViewfinderAutoFunctions(this.sourceHandle, 7u);
		}
	}

	/// <summary>
	/// Outside async mode the running and histogram flags are cleared whatever CDTermViewfinder
	/// returns; async mode beeps and returns 129.
	/// </summary>
	public int StopViewfinder()
	{
		int error;
		if (this.asyncMode)
		{
			Module.MessageBeep(0xFFFFFFFFu);
			error = 129;
		}
		else
		{
			error = (int)Module.CDTermViewfinder(this.sourceHandle);
			this.viewfinderRunning = false;
			this.histogramReady = false;
		}
		int result = error;
		return result;
	}

	/// <summary>
	/// Handles only frames of kind 1 that pass IsFrameWithinBounds and always returns 0. The buffer
	/// follows the BMP file layout: the pixel offset is at byte 0xA and the info header at 0x0E,
	/// with width at +4 and height at +8. Pixels come as three bytes each with no row padding, and
	/// rows are filled from the last bitmap row upward, so bottom-up source data ends up upright.
	/// </summary>
	public unsafe uint OnFrameReceived(void* frame, uint length, uint frameKind, uint context)
	{
		byte* source;
		int level;
		uint red;
		sbyte* copyTarget;
		sbyte* target;
		BitmapData bitmapData = null;
		uint blue;
		uint green;
		int copyRow;
		int row;
		int copyColumn;
		int column;
		uint brightnessSum;
		uint pixelCount;
		int height;
		int width;
		BitmapInfo* info;
		IntPtr copyScan;
		IntPtr copyScan0;
		double luminance;
		IntPtr scan;
		IntPtr scan0;
		Rectangle lockRect;
		FrameHeader* header;
		if (frameKind == 1u && this.IsFrameWithinBounds(frame, length))
		{
			this.frameMutex.WaitOne();
			try
			{
				header = (FrameHeader*)frame;
				info = (BitmapInfo*)((byte*)frame + 0x0E);
				source = (byte*)frame + header->PixelOffset;
				width = info->Width;
				height = info->Height;
				// The bitmap is created from the first frame's size and reused for later frames of
				// the same size; a frame of another size gets a new one.
				if (this.liveImage == null || this.liveImage.Width != width || this.liveImage.Height != height)
				{
					if (this.liveImage != null)
					{
						this.liveImage.Dispose();
					}
					this.liveImage = new Bitmap(width, height);
				}
				Rectangle area;
				area = default(Rectangle);
				// The locked area is the whole frame, at most 320 by 240 pixels as IsFrameWithinBounds
				// lets through.
				area = new Rectangle(0, 0, width, height);
				lockRect = area;
				bitmapData = this.liveImage.LockBits(lockRect, ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
				if (this.histogramEnabled)
				{
					brightnessSum = 0u;
					pixelCount = 0u;
					level = 0;
					// Bins are cleared and the peaks reset to 1 for every frame, so each histogram
					// describes one frame only.
					while (level < 256)
					{
						this.redHistogram[level] = 0;
						this.greenHistogram[level] = 0;
						this.blueHistogram[level] = 0;
						this.lumaHistogram[level] = 0;
						level = level + 1;
					}
					this.lumaPeak = 1u;
					this.colorPeak = 1u;
					row = height - 1;
					while (row >= 0)
					{
						scan0 = bitmapData.Scan0;
						scan = scan0;
						target = (sbyte*)((byte*)(void*)scan + row * bitmapData.Stride);
						column = 0;
						while (column < width)
						{
							red = (*source) & 0xFFu;
							source = source + 1;
							green = (*source) & 0xFFu;
							source = source + 1;
							blue = (*source) & 0xFFu;
							source = source + 1;
							*target = (sbyte)red;
							target = target + 1;
							*target = (sbyte)green;
							target = target + 1;
							*target = (sbyte)blue;
							target = target + 1;
							// Weighted luma rounded by the +0.5; for red 200, green 100 and blue 50 it
							// is 60 + 59 + 5.5 + 0.5 = 125, so level 125.
							luminance = red * 0.3 + green * 0.59 + blue * 0.11 + 0.5;
							level = (int)luminance & 0xFF;
							// Black pixels (level 0) are not binned or counted in pixelCount, so the
							// average covers non-black pixels only.
							if (level != 0)
							{
								this.lumaHistogram[level]++;
								pixelCount++;
							}
							if (this.lumaHistogram[level] > this.lumaPeak)
							{
								this.lumaPeak = this.lumaHistogram[level];
							}
							// Zero channel values are skipped the same way, leaving bin 0 of each
							// colour histogram empty.
							if (red > 0u)
							{
								this.redHistogram[red]++;
							}
							if (green > 0u)
							{
								this.greenHistogram[green]++;
							}
							if (blue > 0u)
							{
								this.blueHistogram[blue]++;
							}
							if (this.redHistogram[red] > this.colorPeak)
							{
								this.colorPeak = this.redHistogram[red];
							}
							if (this.greenHistogram[green] > this.colorPeak)
							{
								this.colorPeak = this.greenHistogram[green];
							}
							if (this.blueHistogram[blue] > this.colorPeak)
							{
								this.colorPeak = this.blueHistogram[blue];
							}
							brightnessSum = brightnessSum + (uint)(level);
							column = column + 1;
						}
						row = row - 1;
					}
					// An all-black frame leaves both sum and count at 0, and its average is 0.
					this.averageBrightness = pixelCount == 0u ? 0.0 : (double)(brightnessSum) / (double)(pixelCount);
					this.histogramReady = true;
				}
				else
				{
					// Without histograms the three bytes of each pixel are copied unchanged in the
					// same bottom-up row order.
					copyRow = height - 1;
					while (copyRow >= 0)
					{
						copyScan0 = bitmapData.Scan0;
						copyScan = copyScan0;
						copyTarget = (sbyte*)((byte*)(void*)copyScan + copyRow * bitmapData.Stride);
						copyColumn = 0;
						while (copyColumn < width)
						{
							*copyTarget = (sbyte)(*source);
							copyTarget = copyTarget + 1;
							source = source + 1;
							*copyTarget = (sbyte)(*source);
							copyTarget = copyTarget + 1;
							source = source + 1;
							*copyTarget = (sbyte)(*source);
							copyTarget = copyTarget + 1;
							source = source + 1;
							copyColumn = copyColumn + 1;
						}
						copyRow = copyRow - 1;
					}
				}
				this.liveImage.UnlockBits(bitmapData);
			}
			finally
			{
				this.frameMutex.ReleaseMutex();
			}
			// Posted after the mutex is released, so the UI handler runs later on the form's
			// thread and can take frameMutex itself to draw.
			this.ownerForm.BeginInvoke(this.imageReadyHandler);
		}
		return 0u;
	}

	/// <summary>
	/// Requires at least 0x1A bytes, because the height field read at 0x0E + 8 ends at byte 26.
	/// Width and height must be within 1..320 and 1..240, and width * height * 3 bytes must fit
	/// after the pixel offset; a 320 by 240 frame needs 230400 bytes. The product uses long
	/// arithmetic so it cannot overflow.
	/// </summary>
	private unsafe bool IsFrameWithinBounds(void* frame, uint length)
	{
		if (frame == null || length < 0x1Au)
		{
			return false;
		}
		int pixelOffset = *(int*)((byte*)frame + 0xA);
		int width = *(int*)((byte*)frame + 0x0E + 0x4);
		int height = *(int*)((byte*)frame + 0x0E + 0x8);
		if (pixelOffset < 0 || (uint)pixelOffset > length || width <= 0 || height <= 0 || width > 320 || height > 240)
		{
			return false;
		}
		return (long)width * (long)height * 3L <= (long)(length - (uint)pixelOffset);
	}

	public int GetZoomThreshold()
	{
		int result = this.zoomThreshold;
		return result;
	}

	public bool IsAsyncMode()
	{
		bool result = this.asyncMode;
		return result;
	}

	/// <summary>
	/// Returns true when any release-data bit is set and false only when all are clear.
	/// </summary>
	public bool HasReleaseDataKind()
	{
		int result;
		if (this.releaseDataKind == 0)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result != 0;
	}

	public bool IsPictureToPc()
	{
		int result;
		if ((this.releaseDataKind & 2) != 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	public bool IsThumbnailToPc()
	{
		int result;
		if ((this.releaseDataKind & 1) != 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	public bool IsPictureToCamera()
	{
		int result;
		if ((this.releaseDataKind & 8) != 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	public bool IsFocusLock()
	{
		int result;
		if ((this.releaseDataKind & 4) != 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	/// <summary>
	/// Changes only the local bit 2 without calling the camera, and always returns 0.
	/// </summary>
	public int SetPictureToPc(bool enabled)
	{
		if (enabled)
		{
			this.releaseDataKind = (ushort)(this.releaseDataKind | 2u);
		}
		else
		{
			this.releaseDataKind = (ushort)(this.releaseDataKind & 0xFFFFFFFDu);
		}
		int result = 0;
		return result;
	}

	/// <summary>
	/// Changes only the local bit 1 without calling the camera, and always returns 0.
	/// </summary>
	public int SetThumbnailToPc(bool enabled)
	{
		if (enabled)
		{
			this.releaseDataKind = (ushort)(this.releaseDataKind | 1u);
		}
		else
		{
			this.releaseDataKind = (ushort)(this.releaseDataKind & 0xFFFFFFFEu);
		}
		int result = 0;
		return result;
	}

	/// <summary>
	/// Async mode returns 129 and leaves the bits unchanged. Enabling sets bit 8 and sends the
	/// whole mask through CDSelectReleaseDataKind, clearing the bit again if that call returns an
	/// error. Disabling clears the bit locally with no camera call.
	/// </summary>
	public int SetPictureToCamera(bool enabled)
	{
		int error = 0;
		if (this.asyncMode)
		{
			error = 129;
		}
		else
		{
			if (enabled)
			{
				this.releaseDataKind = (ushort)(this.releaseDataKind | 8u);
				error = (int)Module.CDSelectReleaseDataKind(this.sourceHandle, this.releaseDataKind);
				if (error != 0)
				{
					this.releaseDataKind = (ushort)(this.releaseDataKind & 0xFFFFFFF7u);
				}
			}
			else
			{
				this.releaseDataKind = (ushort)(this.releaseDataKind & 0xFFFFFFF7u);
			}
		}
		int result = error;
		return result;
	}

	/// <summary>
	/// Same flow as SetPictureToCamera for bit 4: the camera is told only when the bit is turned on,
	/// and a failed call rolls it back.
	/// </summary>
	public int SetFocusLockFlag(bool enabled)
	{
		int error = 0;
		if (this.asyncMode)
		{
			error = 129;
		}
		else
		{
			if (enabled)
			{
				this.releaseDataKind = (ushort)(this.releaseDataKind | 4u);
				error = (int)Module.CDSelectReleaseDataKind(this.sourceHandle, this.releaseDataKind);
				if (error != 0)
				{
					this.releaseDataKind = (ushort)(this.releaseDataKind & 0xFFFFFFFBu);
				}
			}
			else
			{
				this.releaseDataKind = (ushort)(this.releaseDataKind & 0xFFFFFFFBu);
			}
		}
		int result = error;
		return result;
	}

	public string GetSerialNumber()
	{
		string result = this.serialNumber;
		return result;
	}

	public void SetSerialNumber(string value)
	{
		this.serialNumber = value;
	}

	public string GetOwnerName()
	{
		string result = this.ownerName;
		return result;
	}

	public void SetOwnerName(string value)
	{
		this.ownerName = value;
	}

	public string GetFirmwareVersion()
	{
		string result = this.firmwareVersion;
		return result;
	}

	public void SetFirmwareVersion(string value)
	{
		this.firmwareVersion = value;
	}

	public string GetDeviceName()
	{
		string result = this.deviceName;
		return result;
	}

	public void SetDeviceName(string value)
	{
		this.deviceName = value;
	}

	public string GetDeviceDescription()
	{
		string result = this.deviceDescription;
		return result;
	}

	public string GetPortName()
	{
		string result = this.portName;
		return result;
	}

	private void StartEventThread()
	{
		// stopEventThread is cleared before Start, so the polling loop begins with it false.
		this.eventThread = new Thread(new ThreadStart(this.PollEvents));
		this.stopEventThread = false;
		this.eventThread.Start();
	}

	/// <summary>
	/// Boxes progress as an int in a one-element array and posts it to progressHandler through the
	/// owner form; with no handler set it does nothing. It returns 0, or the status StopCapture set
	/// to cancel the picture.
	/// </summary>
	public uint NotifyProgress(uint progress, uint status, uint context)
	{
		object[] arguments = null;
		if (this.progressHandler != null)
		{
			arguments = new object[1];
			arguments[0] = (int)progress;
			this.ownerForm.BeginInvoke(this.progressHandler, arguments);
		}
		return this.captureCancelStatus;
	}

	/// <summary>
	/// Same forwarding as NotifyProgress, but the target is downloadProgressHandler.
	/// </summary>
	public uint NotifyDownloadProgress(uint progress, uint status, uint context)
	{
		object[] arguments = null;
		if (this.downloadProgressHandler != null)
		{
			arguments = new object[1];
			arguments[0] = (int)progress;
			this.ownerForm.BeginInvoke(this.downloadProgressHandler, arguments);
		}
		return this.captureCancelStatus;
	}

	/// <summary>
	/// Finalization is suppressed before ReleaseResources runs.
	/// </summary>
	public void Dispose()
	{
		GC.SuppressFinalize(this);
		this.ReleaseResources();
	}

	/// <summary>
	/// Callback signatures used with ownerForm.BeginInvoke; arguments are passed boxed in an object
	/// array.
	/// </summary>
	public delegate uint StatusHandler(string txt, ref int severity);

	public delegate uint ObjectEventHandler(string txt, ref int @event);

	public delegate void ImageReadyHandler();

	public delegate void ProgressHandler(ref int progress);

	public delegate void DownloadProgressHandler(ref int progress);

	public delegate void ErrorHandler(ref int err);

	private partial class CommandItem
	{
		public uint Value;
		/// <summary>
		/// Set only by the three-argument constructor; the two-argument form leaves it 0.
		/// </summary>
		public uint Value2;

		/// <summary>
		/// Used for commands that carry two values, such as SetHistogram with its group and sub.
		/// </summary>
		public CommandItem(CommandType command, uint value, uint value2)
		{
			this.Command = command;
			this.Value = value;
			this.Value2 = value2;
		}

		public CommandItem(CommandType command, uint value)
		{
			this.Command = command;
			this.Value = value;
		}
	}
}
