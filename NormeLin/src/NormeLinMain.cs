/*
 * Main window of the time-lapse tool. Its fields hold the controls, the docking layout, the
 * license handle, the camera controller, and the capture, e-mail, display and history state. Main
 * runs the form and ends quietly if a LicenseException escapes. On closing, when isTimelapseRunning is
 * set, the user must answer Yes or the close is cancelled. An allowed close ends the capture,
 * aborts any debayering, closes the camera and saves the settings, in that order. Dispose then
 * frees the component container and the license handle.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Media;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Olvio.Windows.Forms.Docking;
using Xheo.Licensing;

namespace NormeLin
{
    [LicenseProvider( typeof( Xheo.Licensing.ExtendedLicenseProvider ) )]
	public partial class NormeLinMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Control fields for the menu, status bar, docking windows and input panels. They are
		/// plain references to the controls, and the form reaches them through these names.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.StatusBar statusBar;
		private Olvio.Windows.Forms.Docking.DockModel dockModel;
		private System.Windows.Forms.MenuItem fileMenuItem;
		private System.Windows.Forms.MenuItem captureMenuItem;
		private System.Windows.Forms.MenuItem exportMenuItem;
		private System.Windows.Forms.StatusBarPanel statusPanelInfo;
		private System.Windows.Forms.MenuItem toolsMenuItem;
		private System.Windows.Forms.MenuItem helpMenuItem;
		private System.Windows.Forms.MenuItem aboutMenuItem;
		private System.Windows.Forms.MenuItem exitMenuItem;
		private System.Windows.Forms.MenuItem settingsMenuItem;
		private Olvio.Windows.Forms.Docking.DockPanelToolWindowBody mainToolBody;
		/// <summary>
		/// Container that Dispose frees when disposing is true, so components added to it are
		/// released together with the form rather than one by one.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label sourceLabel;
		private System.Windows.Forms.ComboBox formatBox;
		private System.Windows.Forms.Label intervalLabel;
		private System.Windows.Forms.Label durationLabel;
		private System.Windows.Forms.Label resolutionLabel;
		private System.Windows.Forms.Label formatLabel;
		private System.Windows.Forms.MenuItem previewMenuItem;
		private System.Windows.Forms.CheckBox autoRestartCheck;
		private System.Windows.Forms.ComboBox driveModeComboBox;
		private System.Windows.Forms.Label qualityLabel;
		private System.Windows.Forms.Label folderLabel;
		private System.Windows.Forms.ComboBox meteringModeComboBox;
		private System.Windows.Forms.Label frameRateLabel;
		private System.Windows.Forms.ComboBox apertureComboBox;
		private System.Windows.Forms.Label codecLabel;
		private System.Windows.Forms.ComboBox isoComboBox;
		private Olvio.Windows.Forms.Docking.DockPanelToolWindowBody outputToolBody;
		private System.Windows.Forms.Label outputFolderLabel;
		private System.Windows.Forms.ComboBox afModeComboBox;
		private System.Windows.Forms.Label fileNameLabel;
		private System.Windows.Forms.ComboBox imageQualityComboBox;
		private System.Windows.Forms.Label namePatternLabel;
		private System.Windows.Forms.ComboBox whiteBalanceComboBox;
		private System.Windows.Forms.Label startNumberLabel;
		private System.Windows.Forms.ComboBox compensationComboBox;
		private System.Windows.Forms.Label padLabel;
		private System.Windows.Forms.ComboBox aeModeComboBox;
		private System.Windows.Forms.Label overwriteLabel;
		private Olvio.Windows.Forms.Docking.DockPanelToolWindowBody scheduleToolBody;
		private Olvio.Windows.Forms.Docking.DockPanelToolWindow previewToolWindow;
		private Olvio.Windows.Forms.Docking.DockPanelToolWindow logToolWindow;
		private Olvio.Windows.Forms.Docking.DockPanelToolWindowBody logToolBody;
		private Olvio.Windows.Forms.Docking.DockPanelToolWindowPage logPage;
		private System.Windows.Forms.Panel previewPanel;
		private System.Windows.Forms.Panel histogramPanel;
		private System.Windows.Forms.Panel canvasHost;
		private System.Windows.Forms.Label brightnessLabel;
		private System.Windows.Forms.Label contrastLabel;
		private System.Windows.Forms.Label gammaLabel;
		private System.Windows.Forms.TrackBar brightnessTrackBar;
		private System.Windows.Forms.Panel controlsPanel;
		private Olvio.Windows.Forms.Docking.DockPanelToolWindowBody statsToolBody;
		private Olvio.Windows.Forms.Docking.DockPanelToolWindowPage logWindowPage;
		private System.Windows.Forms.Panel notesPanel;
		private System.Windows.Forms.TextBox logTextBox;
		private System.Windows.Forms.Panel footerPanel;
		private System.Windows.Forms.CheckBox hideOnStartCheckBox;
		private System.Windows.Forms.MenuItem showLiveViewMenuItem;
		private System.Windows.Forms.MenuItem showHistogramMenuItem;
		private System.Windows.Forms.MenuItem zoomInMenuItem;
		private System.Windows.Forms.MenuItem zoomOutMenuItem;
		private System.Windows.Forms.MenuItem zoomResetMenuItem;
		private System.Windows.Forms.MenuItem startCaptureMenuItem;
		private System.Windows.Forms.MenuItem stopCaptureMenuItem;
		private System.Windows.Forms.MenuItem pauseCaptureMenuItem;
		private System.Windows.Forms.MenuItem resumeCaptureMenuItem;
		private Olvio.Windows.Forms.Docking.DockPanelToolWindowPage scheduleTabPage;
		private Olvio.Windows.Forms.Docking.DockPanelToolWindowPage advancedTabPage;
		private System.Windows.Forms.Button browseButton;
		private System.Windows.Forms.Label fpsLabel;
		private System.Windows.Forms.NumericUpDown intervalBox;
		private System.Windows.Forms.NumericUpDown delayBox;
		private System.Windows.Forms.Button clearButton;
		private System.Windows.Forms.Button nextButton;
		private System.Windows.Forms.Label progressLabel;
		private System.Windows.Forms.Panel progressPanel;
		private System.Windows.Forms.GroupBox captureGroupBox;
		private System.Windows.Forms.GroupBox outputGroupBox;
		private System.Windows.Forms.GroupBox emailGroupBox;
		private System.Windows.Forms.RadioButton modeRadioButton;
		private System.Windows.Forms.ProgressBar captureProgressBar;
		private System.Windows.Forms.MenuItem languageMenuItem;
		private System.Windows.Forms.MenuItem themeMenuItem;
		private System.Windows.Forms.MenuItem updateMenuItem;
		private System.Windows.Forms.MenuItem logMenuItem;
		private Olvio.Windows.Forms.Docking.DockPanelToolWindowPage infoTabPage;
		private Olvio.Windows.Forms.Docking.DockPanelToolWindowPage historyTabPage;
		private System.Windows.Forms.RadioButton intervalRadioButton;
		private System.Windows.Forms.Label modeLabel;
		private System.Windows.Forms.RadioButton timedRadioButton;
        private System.Windows.Forms.RadioButton motionRadioButton;
        private System.Windows.Forms.RadioButton manualRadioButton;
        private System.Windows.Forms.MenuItem showCameraInfoMenuItem;
        private System.Windows.Forms.MenuItem showMoviePreviewMenuItem;
        private System.Windows.Forms.MenuItem showLastPictureMenuItem;
        private System.Windows.Forms.MenuItem editPreferencesMenuItem;
        private System.Windows.Forms.MenuItem newSessionMenuItem;
        private System.Windows.Forms.MenuItem preferencesMenuItem;
        private System.Windows.Forms.MenuItem shortcutsMenuItem;
        private System.Windows.Forms.MenuItem checkUpdateMenuItem;
        private System.Windows.Forms.MenuItem websiteMenuItem;
        /// <summary>
        /// Windows Forms timers raise Tick on the UI thread through the message loop, so their
        /// handlers can touch controls directly without marshalling.
        /// </summary>
        private System.Windows.Forms.Timer playbackTimer;
        private System.Windows.Forms.CheckBox loopCheckBox;
        private System.Windows.Forms.NumericUpDown loopCountNumericUpDown;
        private System.Windows.Forms.Label loopCountLabel;
        private System.Windows.Forms.Label startTimeLabel;
        private System.Windows.Forms.DateTimePicker startDatePicker;
        private System.Windows.Forms.DateTimePicker endDatePicker;
        private System.Windows.Forms.DateTimePicker startTimePicker;
        private System.Windows.Forms.DateTimePicker endTimePicker;
        private System.Windows.Forms.RadioButton dayModeRadioButton;
        private System.Windows.Forms.RadioButton nightModeRadioButton;
        private System.Windows.Forms.RadioButton bothModeRadioButton;
        private System.Windows.Forms.StatusBarPanel timeStatusPanel;
        private System.Windows.Forms.StatusBarPanel frameStatusPanel;
        /// <summary>
        /// Like the playback timer, this one only ticks while the message loop runs, so a long
        /// blocking handler on the UI thread delays every other timer and repaint.
        /// </summary>
        private System.Windows.Forms.Timer clockTimer;
        private System.Windows.Forms.Label elapsedLabel;
        private System.Windows.Forms.Label remainingLabel;
        private System.Windows.Forms.Label framesLabel;
        private System.Windows.Forms.Label sizeLabel;
        private System.Windows.Forms.Label bitrateLabel;
        private System.Windows.Forms.Label diskSpaceLabel;
        private System.Windows.Forms.Label lastFrameLabel;
        private System.Windows.Forms.Label nextFrameLabel;
        private System.Windows.Forms.Label averageLabel;
        private System.Windows.Forms.Button testButton;
        private Olvio.Windows.Forms.Docking.DockPanelToolWindowBody dockBody;
        private System.Windows.Forms.Panel centerPanel;
        private System.Windows.Forms.Panel legendPanel;
        private System.Windows.Forms.MenuItem historyMenuItem;
        private System.Windows.Forms.RadioButton ascendingRadioButton;
        private System.Windows.Forms.RadioButton autoRadio;
        private System.Windows.Forms.RadioButton followLatestRadio;
        private System.Windows.Forms.Timer animationTimer;
        private System.Windows.Forms.Button clearHistoryButton;
        private System.Windows.Forms.HScrollBar frameScrollBar;
        private System.Windows.Forms.ComboBox pictureStyleComboBox;
        private System.Windows.Forms.GroupBox filterGroupBox;
        private System.Windows.Forms.Label filterLabel;
        private System.Windows.Forms.ComboBox meterModeComboBox;
        private System.Windows.Forms.GroupBox displayGroupBox;
        private System.Windows.Forms.Panel thumbnailStripPanel;
        private System.Windows.Forms.MenuItem exportHistoryMenuItem;
        private System.Windows.Forms.MenuItem importHistoryMenuItem;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Panel graphPanel;
        private System.Windows.Forms.Label graphTitleLabel;
        private System.Windows.Forms.Label graphAxisLabel;
        private System.Windows.Forms.CheckBox autoSaveCheckBox;
        private System.Windows.Forms.Button liveButton;
        private System.Windows.Forms.MenuItem darkThemeMenuItem;
        private System.Windows.Forms.MenuItem lightThemeMenuItem;
        private System.Windows.Forms.Label cursorLabel;
        private System.Windows.Forms.Label emptyLabel;
        private System.Windows.Forms.Panel footerPanel2;
        private System.Windows.Forms.CheckBox autoScaleCheckBox;
        private System.Windows.Forms.StatusBarPanel memoryStatusPanel;
        private System.Windows.Forms.Label tipLabel;
        private System.Windows.Forms.StatusBarPanel cpuStatusPanel;
        private System.Windows.Forms.StatusBarPanel networkStatusPanel;
        private System.Windows.Forms.StatusBarPanel diskStatusPanel;
        private System.Windows.Forms.MenuItem resumeSessionMenuItem;
        private System.Windows.Forms.MenuItem germanMenuItem;
        private System.Windows.Forms.MenuItem showLogMenuItem;
        private System.Windows.Forms.Panel statusPanel;
        private System.Windows.Forms.MenuItem smallIconsMenuItem;
        private System.Windows.Forms.MenuItem largeIconsMenuItem;
        private System.Windows.Forms.MenuItem showToolbarMenuItem;
        private System.Windows.Forms.MenuItem showStatusBarMenuItem;
        private System.Windows.Forms.StatusBarPanel versionStatusPanel;
        private System.Windows.Forms.MenuItem lockLayoutMenuItem;
        private System.Windows.Forms.MenuItem resetLayoutMenuItem;
        private System.Windows.Forms.MenuItem saveLayoutMenuItem;
        private System.Windows.Forms.MenuItem loadLayoutMenuItem;
		private System.Windows.Forms.MenuItem fullscreenMenuItem;
        /// <summary>
        /// License object released in Dispose, only on the disposing path, and then set to null so
        /// a repeated Dispose call does not dispose it a second time.
        /// </summary>
        private System.ComponentModel.License licenseHandle;
        private Xheo.Licensing.ExtendedLicense extendedLicense;
        private bool isLicensed;
        private bool isTrial;
        private Xheo.Licensing.ActivationForm activationForm;
        private NormeLinMain.FlickerFreePanel framePanel;
        private NormeLinMain.FlickerFreePanel flashPanel;
        private NormeLinMain.FlickerFreePanel backgroundPanel;
        private NormeLinMain.FlickerFreePanel graphFlickerPanel;
        private Rectangle dirtyRegion;
        /// <summary>
        /// Its Product string is the caption of the exit-confirmation box, so it must be assigned
        /// before a close can happen while isTimelapseRunning is true.
        /// </summary>
        private AssemblyProductAttribute productAttribute;
        private string productName;
        private MenuItem lastMenuItem;
        private string currentFilePath;
        private CaptureSession captureEngine;
        private bool isCapturing;
        private bool isPaused;
        private bool debugLogEnabled;
        private bool isLoaded;
        private bool isRecording;
        private bool isMotionMode;
        private bool isIntervalMode;
        private bool isManualMode;
        private bool isAutoStart;
        private bool isHideOnStart;
        private bool isLoopEnabled;
        private bool isDayMode;
        private bool isNightMode;
        private bool isBothMode;
        private bool isGridShown;
        private bool isAutoScale;
        private bool isDarkTheme;
        private bool isCompactView;
        private bool isToolbarShown;
        private bool isStatusBarShown;
        private double focalLengthMultiplier;
        private double lens1Multiplier;
        private double lens2Multiplier;
        private bool useLens1;
        private bool useLens2;
        private bool showEquivalents;
        private bool cameraSizesLoaded;
        private Size[] cameraCropSizes;
        private string[] cameraNames;
        private bool initialSettingsSaveOnDisconnect;
        private bool initialSettingsRestoreOnConnect;
        private int colorIndexA;
        private int colorIndexB;
        private int colorIndexC;
        private int colorIndexD;
        private int colorIndexE;
        private int colorIndexF;
        private int colorIndexG;
        private int colorIndexH;
        private int colorIndexI;
        private int colorIndexJ;
        private int colorIndexK;
        private int colorIndexL;
        private int colorIndexM;
        private bool isInitialized;
        private bool isClosing;
        private CaptureSession scheduler;
        private DateTime startTime;
        private DateTime endTime;
        private TimeSpan captureInterval;
        private string sourceFolder;
        private string logTimeFormat;
        private string fileNamePattern;
        private string codecName;
        private int startNumber;
        private int padWidth;
        private Hashtable pagesByText;
        private Hashtable historyTable;
        private Hashtable cacheTable;
        private Hashtable languageTable;
        private bool emailEnabled;
        private bool emailNotifyEnabled;
        private bool emailOnProgramStartup;
        private bool emailOnCameraShutdown;
        private bool emailAtIntervals;
        private int emailAtIntervalsCount;
        private bool emailWhenSleepStarts;
        private bool emailWhenTimelapseStops;
        private string emailServer;
        private string emailFrom;
        private string emailTo;
        private string emailCc;
        private string emailBcc;
        private string mailTimeFormat;
        /// <summary>
        /// May be null. The closing handler reaches it only behind a null check, and closes it only
        /// after the capture has been finished.
        /// </summary>
        private CameraController camera;
        private bool allowMultiProcess;
        private bool isBusy;
        private CameraController.StatusHandler statusCallback;
        private CameraController.ObjectEventHandler objectEventCallback;
        private CameraController.ImageReadyHandler imageReadyCallback;
        private CameraController.ProgressHandler progressCallback;
        private CameraController.DownloadProgressHandler downloadProgressCallback;
        private CameraController.ErrorHandler cameraErrorCallback;
        private int previewWidth;
        private int previewHeight;
        private int histogramWidth;
        private int histogramHeight;
        private int skippedCount;
        private bool isGraphVisible;
        private bool showMask;
        private Color maskColor;
        private Color foreColor;
        private int maskAlpha;
        private bool showGrid;
        private Color gridColor;
        private Color graphColor;
        private int gridColumns;
        private int gridRows;
        private bool showCrop;
        private Color cropColor;
        private Color selectionColor;
        private Size aspectSize;
        private bool enableGhosting;
        private bool ghostReady;
        private Bitmap ghostImage;
        private bool imageLoadFailed;
        private Bitmap histogramBitmap;
        private Bitmap currentFrame;
        private Mutex frameMutex;
        private string lastPicturePath;
        private Bitmap lastFrame;
        private string capturedFilePath;
        private Bitmap decodedBitmap;
        private bool beepBefore;
        private bool isGridReady;
        private int beepSeconds;
        private bool isRedrawNeeded;
        private bool isResizeNeeded;
        private bool isRefreshNeeded;
        private DateTime frameStartTime;
        private DateTime frameEndTime;
        private DateTime lastSave;
        private TimeSpan elapsedTime;
        private TimeSpan intervalDuration;
        private string currentName;
        private string currentFolder;
        private string baseFolderName;
        private string captureFolder;
        private bool newSessionRequested;
        private string sessionPrefix;
        private string sessionName;
        private string filePrefix;
        private int numberDigits;
        private bool canResumeSession;
        private string pendingName;
        private string pendingFolder;
        private string pendingCaptureFolder;
        private string pendingSessionPrefix;
        private string pendingSessionName;
        private string pendingFilePrefix;
        private int pendingCount;
        private int pendingFileCounter;
        private int pendingFileCounterLimit;
        private int panelPadding;
        private int folderIndex;
        private int fileCounter;
        private int fileCounterLimit;
        private Size previewSize;
        private bool isLiveMode;
        private int changeCount;
        private bool forceReload;
        private int pollCount;
        private int errorCount;
        private int lastFrameNumber;
        private string exposureText;
        private string apertureText;
        private string canonModeText;
        private ulong fileSize;
        private bool isFileLocked;
        private string machineId;
        /// <summary>
        /// Work run on these threads must not touch controls directly. Windows Forms controls may
        /// be changed only from the thread that created them, so updates have to go through Invoke
        /// or BeginInvoke.
        /// </summary>
        private Thread markPicThread;
        private bool markPicRunning;
        private bool markPicStopRequested;
        private int markPicCount;
        private Mutex singleInstanceMutex;
        private Thread copyPicThread;
        private bool copyPicRunning;
        private bool copyPicStopRequested;
        private int copyPicCount;
        /// <summary>
        /// When true, closing the window first shows a Yes/No warning about the running time-lapse,
        /// and answering No keeps the window open. When false, the close goes straight to shutdown.
        /// </summary>
        private bool isTimelapseRunning;
        private bool timelapseStopRequested;
        private Thread timelapseThread;
        private ulong freeDiskSpace;
        private double diskUsage;
        private int cpuUsage;
        private int memoryUsage;
        private DateTime lastDiskCheck;
        private DateTime lastCpuCheck;
        private DateTime lastMemoryCheck;
        private bool bitmapDirty;
        private bool ownHistogramReady;
        private ulong ownLumaPeak;
        private ulong[] ownLumaHistogram;
        private ulong[] ownRedHistogram;
        private ulong[] ownGreenHistogram;
        private ulong[] ownBlueHistogram;
        private ulong ownColorPeak;
        private double meanLuminance;
        private Point[] motionPoints;
        private bool flashWhite;
        private bool flashRed;
        private bool flashGreen;
        private bool flashBlue;
        private Color alertColor;
        private Bitmap alertBitmap;
        private int alertThreshold;
        private bool isAlertActive;
        private bool lumaTablesReady;
        private bool isAlertRepeat;
        private double[] redLumaTable;
        private double[] greenLumaTable;
        private double[] blueLumaTable;
        private Mutex sleepMutex;
        private bool isHistoryDirty;
        private bool sleepEnabled;
        private bool isHistoryVisible;
        private bool isHistoryLocked;
        private bool isHistorySaved;
        private TimeSpan sleepStartTimeOfDay;
        private TimeSpan sleepEndTimeOfDay;
        private int sleepStartOffset;
        private int sleepEndOffset;
        private bool sleepStartAbsolute;
        private bool sleepEndAbsolute;
        private ArrayList locations;
        private int selectedLocation;
        private bool isDaytime;
        private bool moviePreviewOnByDefault;
        private bool autoStartPending;
        private int frameLimitMaximum;
        private int frameCount;
        private int frameLimit;
        private int framesPerSecond;
        private int slowdownFactor;
        private int capturedCount;
        private int currentIndex;
        private int firstIndex;
        private bool historyWrapped;
        private Bitmap[] frameHistory;
        private bool hotKeyLabelsVisible;
        private System.Windows.Forms.Keys releaseHotKey;
        private System.Windows.Forms.Keys previewHotKey;
        private string defaultLayoutCopy;
        private DateTime markStartTime;
        private int savedLogLength;
        private Rectangle restoredBounds;

        /// <summary>
        /// Validates the licence first, so a LicenseException escapes to Main before any window
        /// exists. Then it builds the controls, joins the drawing panels, the shared state and the
        /// camera callbacks, and reads the settings of the last run from defaultSettingsPath.
        /// </summary>
        public NormeLinMain()
        {
            ValidateLicense();
            InitializeComponent();
            // Without an AssemblyProduct attribute the designer's caption stands for the product.
            productAttribute = (AssemblyProductAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyProductAttribute));
            if (productAttribute == null)
            {
                productAttribute = new AssemblyProductAttribute(Text);
            }
            productName = productAttribute.Product;

            // The designer creates these four panels as FlickerFreePanel; the drawing code reaches
            // them under these names.
            framePanel = (NormeLinMain.FlickerFreePanel)graphPanel;
            flashPanel = (NormeLinMain.FlickerFreePanel)footerPanel;
            backgroundPanel = (NormeLinMain.FlickerFreePanel)controlsPanel;
            graphFlickerPanel = (NormeLinMain.FlickerFreePanel)legendPanel;

            frameMutex = new Mutex();
            sleepMutex = new Mutex();
            redLumaTable = new double[256];
            greenLumaTable = new double[256];
            blueLumaTable = new double[256];
            motionPoints = new Point[258];
            ownLumaHistogram = new ulong[256];
            ownRedHistogram = new ulong[256];
            ownGreenHistogram = new ulong[256];
            ownBlueHistogram = new ulong[256];
            locations = new ArrayList();
            pagesByText = new Hashtable();
            foreach (DockPanelToolWindowPage page in new DockPanelToolWindowPage[] { historyTabPage, infoTabPage, scheduleTabPage, advancedTabPage, logPage, logWindowPage })
            {
                pagesByText[page.Text] = page;
            }
            InitHistogramPoints(flashPanel.Width, flashPanel.Height);

            // Handed to OpenCamera in this order; the camera posts them to this form's thread.
            statusCallback = new CameraController.StatusHandler(ReportStatusMessage);
            objectEventCallback = new CameraController.ObjectEventHandler(ReportFailure);
            imageReadyCallback = new CameraController.ImageReadyHandler(RefreshPreviews);
            progressCallback = new CameraController.ProgressHandler(SetProgress);
            downloadProgressCallback = new CameraController.DownloadProgressHandler(SetDownloadProgress);
            cameraErrorCallback = new CameraController.ErrorHandler(OnCameraError);

            // Strings that are compared, measured or formatted before anything else assigns them.
            // The watermark's middle part is the one character InitWatermark puts between its two
            // pieces (the same character joins them in the time-lapse messages).
            machineId = StringDecoder.Decode("ᒖ");
            lastPicturePath = "";
            exposureText = "";
            apertureText = "";
            canonModeText = "";
            logTimeFormat = "HH:mm:ss";
            mailTimeFormat = "yyyy-MM-dd HH:mm:ss";
            currentFilePath = Path.ChangeExtension(defaultSettingsPath, ".log");
            currentName = "";
            currentFolder = "";

            // Values no global setting holds: the mask alpha, the highlight blink period, the
            // slow-down of the day-mode trace, and the hot keys that are on with their captions.
            maskAlpha = 128;
            alertThreshold = 500;
            slowdownFactor = 3;
            hotKeyLabelsVisible = true;
            isDaytime = true;
            // Lens factors until a camera's profile gives its own (its loader's defaults).
            focalLengthMultiplier = 1.0;
            lens1Multiplier = 1.0;
            lens2Multiplier = 1.0;

            captureEngine = new CaptureSession(defaultSettingsPath);
            LoadGlobalSettings();

            clearButton.Text = String.Format(StringDecoder.Decode("ᒬᓊᓙᓝᓞᓛᓎᒉᒯᓛᓊᓖᓎᒉᒑᓤᒙᓦᒒ"), releaseHotKey);
            nextButton.Text = String.Format(StringDecoder.Decode("ᒹᓛᓎᓟᓒᓎᓠᒉᒑᓤᒙᓦᒒ"), previewHotKey);
            ResetFrames();
            UpdateValueLabels();
            SetSettingsInternally();
            SetWindowTitle("");
        }

        /// <summary>
        /// Gets the licence through the provider named in the class attribute. The stand-in gives
        /// only trial licences, and a trial switches the restrictions on (isLicensed).
        /// </summary>
        private void ValidateLicense()
        {
            licenseHandle = LicenseManager.Validate(typeof(NormeLinMain), this);
            extendedLicense = licenseHandle as ExtendedLicense;
            isTrial = extendedLicense == null || extendedLicense.IsTrial;
            isLicensed = isTrial;
        }

        /// <summary>
        /// Error callback of the camera (the sixth handler given to OpenCamera): the camera is
        /// reconnected without a dialog and the session goes on.
        /// </summary>
        private void OnCameraError(ref int err)
        {
            RunDeferredCapture(err.ToString());
        }

        /// <summary>
        /// Load: puts the window where it was closed, keeps a copy of the designer's dock layout
        /// for the reset item, then applies the layout the user saved and, if so set, mails the
        /// start.
        /// </summary>
        private void InitializeLayout(object sender, EventArgs e)
        {
            if (!restoredBounds.IsEmpty)
            {
                Bounds = restoredBounds;
            }
            defaultLayoutCopy = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Path.GetFileName(defaultLayoutPath));
            dockModel.SaveLayout(defaultLayoutCopy);
            if (File.Exists(defaultLayoutPath))
            {
                try
                {
                    dockModel.LoadLayout(defaultLayoutPath);
                }
                catch (Exception ex)
                {
                    LogDebug(ex.Message);
                }
            }
            UpdatePageCheckStates(this, EventArgs.Empty);
            if (emailEnabled && emailOnProgramStartup)
            {
                SendNotificationMail(false, true, productName, DateTime.Now.ToString(mailTimeFormat), "");
            }
        }

		/// <summary>
		/// Standard dispose pattern: managed resources are released only when disposing is true,
		/// which is the path taken from an explicit Dispose call rather than from a finalizer. The
		/// base call always runs last.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// When disposing is false, other managed objects may already have been finalized, so
			// neither the container nor the license is touched on that path.
			if (disposing)
			{
				// The container can be null when no component was ever added to it, so it is
				// checked before use.
				if (components != null) 
				{
					components.Dispose();
				}
                // The license handle is released after the container. Nulling it means a second
                // Dispose call finds null here and does nothing.
                if (licenseHandle != null)
                {
                    licenseHandle.Dispose();
                    licenseHandle = null;
                }
                // The picture threads sleep until interrupted and are not background threads, so
                // the process would not end while they run.
                KillCopyPicThread();
                KillMarkPicThread();
                if (defaultLayoutCopy != null)
                {
                    File.Delete(defaultLayoutCopy);
                }
			}
			
			// Runs on both paths and after the fields are released, so the form's own window
			// handle and child controls are freed by the base class.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Handler with CancelEventArgs for the form's closing. Setting e.Cancel keeps the window
		/// open. Shutdown work runs only when the close is allowed, so a cancelled close leaves
		/// capture, camera and settings as they were.
		/// </summary>
		private void OnFormClosingHandler(object sender, CancelEventArgs e)
        {
            // Starts as true so that, when no confirmation is required, the close proceeds
            // straight to shutdown without any prompt.
            bool bolSaveChanges = true;
            string strMessage;
            // The warning is shown only when isTimelapseRunning is set; otherwise the flag above stays
            // true and the prompt is skipped.
            if (isTimelapseRunning)
            {
                // The message is built line by line with Environment.NewLine. The empty line added
                // below separates the warning from the question in the box.
                strMessage = "A timelapse process is in progress." + Environment.NewLine;
                strMessage += "If you quit now, the process will stop!" + Environment.NewLine;
                strMessage += Environment.NewLine;
                strMessage += "Are you sure you want to quit?";
                // Only a No answer stops the close. Yes falls through with bolSaveChanges still
                // true, so shutdown runs exactly as if no prompt had been shown.
                if (MessageBox.Show(strMessage, productAttribute.Product, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    bolSaveChanges = false;
                    // Cancelling here keeps the form open and skips the shutdown block below. The
                    // running capture continues untouched and no settings are saved.
                    e.Cancel = true;
                }
            }
            // Reached on every close that was not cancelled, whether or not a prompt was shown.
            if (bolSaveChanges)
            {
                // Capture is ended first, while the camera is still open, so finishing the capture
                // never runs against a closed camera.
                FinishCapture();
                if (camera != null)
                {
                    // Any debayering still in progress is aborted before Close, so the camera is
                    // never closed while that work is running.
                    if (camera.IsDebayering())
                    {
                        camera.AbortDebayering();
                    }
                    // Closing happens only after the capture is finished and debayering is
                    // stopped. Reordering these calls would close the camera under work that still
                    // uses it.
                    camera.Close();
                }

                // Settings are saved last, after the camera is closed, and only on an allowed
                // close. A cancelled close writes nothing.
                SaveSettings(true);
            }
        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for COM-based features
        /// such as the clipboard, drag and drop and the common file dialogs.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // The try block covers both the construction of the form and the whole message loop,
            // so a license failure at either point ends up in the handler below.
            try
            {
                // Blocks until the main form closes. Closing it runs the closing handler and then
                // Dispose before this call returns.
                System.Windows.Forms.Application.Run(new NormeLinMain());
            }
            catch (System.ComponentModel.LicenseException)
            {
                // A LicenseException ends the program with no message shown. Any other exception
                // is not caught here and propagates out of Main.
                return;
            }
        }

	}

}
