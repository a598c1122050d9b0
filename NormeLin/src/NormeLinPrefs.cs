/*
 * Holds a preferences form whose public properties read and write its controls directly, so a
 * value set before the dialog is shown appears in it, and each property later returns whatever the
 * user left there. Edits to the folder, session prefix, session name, file prefix, digit count or
 * counter all go through UpdateSample, which rebuilds a preview of the output path. Edits to any
 * sleep time, offset, location or time zone control run UpdateSleepSummary and
 * UpdateLocationSummary, unless the suspendSleepSummary or suspendLocationSummary flag is set.
 * Each overlay and flash colour is kept in the BackColor of a small panel, and one shared
 * ColorDialog edits all of them. The e-mail groups are enabled only while the send-email check box
 * is on, and a test button sends a message through SmtpMail using the addresses entered.
 */
namespace NormeLin {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.IO;
    using System.Web.Mail;
    using System.Collections;
    using GBLocation;
    
    /// <summary>
    /// Dialog for specifying time lapse preferences.
    /// </summary>
    public partial class NormeLinPrefs : System.Windows.Forms.Form
    {
        /// <summary>
        /// Closes the dialog with DialogResult.Cancel. The form also registers it as CancelButton,
        /// so the Escape key has the same effect, and the values the properties return are left to
        /// the caller to ignore.
        /// </summary>
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TabControl tabCtrlPrefs;
        private System.Windows.Forms.Panel panOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPageCapture;
        /// <summary>
        /// A sorted drop-down list of DateTime format patterns. The selected pattern, applied to
        /// the current time, starts the session folder name in UpdateSample. SessionPrefix reads
        /// and writes it.
        /// </summary>
        private System.Windows.Forms.ComboBox comboPrefix;
        private System.Windows.Forms.TextBox textName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textPrefix;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Hidden by the designer, together with its label, but its value still feeds the file
        /// number shown in the sample.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numCounter;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Sets how many digits the sample file number gets. The designer range is 3 to 6, and
        /// SetMinimumNumberDigits can lower the floor.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numDigits;
        private System.Windows.Forms.GroupBox groupSample;
        private System.Windows.Forms.Label labelSample;
        private System.Windows.Forms.GroupBox groupSession;
        private System.Windows.Forms.GroupBox groupFilename;
        private System.Windows.Forms.TabPage tabPageDisplay;
        /// <summary>
        /// One dialog instance serves all four colour panels. Its Color is reloaded from the
        /// clicked panel before each use, so nothing carries over from a previous pick.
        /// </summary>
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Panel panColorGrid;
        private System.Windows.Forms.CheckBox chkShowGrid;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numGridX;
        private System.Windows.Forms.NumericUpDown numGridY;
        private System.Windows.Forms.Panel panColorCrop;
        private System.Windows.Forms.CheckBox chkShowCrop;
        /// <summary>
        /// Entry i shows sizes[i]. The constructor fills the fixed entries, and SizeCrop may add
        /// one more entry for a custom size.
        /// </summary>
        private System.Windows.Forms.ComboBox comboCrop;
        private System.Windows.Forms.RadioButton radioFlashWhite;
        private System.Windows.Forms.RadioButton radioFlashRed;
        private System.Windows.Forms.RadioButton radioFlashGreen;
        private System.Windows.Forms.RadioButton radioFlashBlue;
        private System.Windows.Forms.GroupBox groupFlash;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panColorFlash;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupOutputFolder;
        private System.Windows.Forms.Button buttonOutputFolderBrowse;
        /// <summary>
        /// Holds the capture folder as text. The label is the only storage, and both CaptureFolder
        /// and the browse button write to it.
        /// </summary>
        private System.Windows.Forms.Label labelOutputFolder;
        private System.Windows.Forms.GroupBox groupOverlays;
        private System.Windows.Forms.TabPage tabPageCamera;
        private System.Windows.Forms.Label labelFocalLengthMultiplier;
        private System.Windows.Forms.Label labelLens1Mult;
        private System.Windows.Forms.NumericUpDown numFocalLengthMultiplier;
        private System.Windows.Forms.NumericUpDown numLens1;
        private System.Windows.Forms.NumericUpDown numLens2;
        private System.Windows.Forms.Label labelLens2Mult;
        private System.Windows.Forms.RadioButton radioNoConverter;
        private System.Windows.Forms.RadioButton radioLens1;
        private System.Windows.Forms.RadioButton radioLens2;
        /// <summary>
        /// Read-only and multi-line. It is filled only through AddSize, which appends text and
        /// never clears it.
        /// </summary>
        private System.Windows.Forms.TextBox textEquivSizes;
        private System.Windows.Forms.GroupBox groupCamera;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.CheckBox checkEquivalentLengths;
        private System.Windows.Forms.GroupBox groupMoviePreview;
        private System.Windows.Forms.NumericUpDown numFrameLimit;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.NumericUpDown numberFPS;
        private System.Windows.Forms.GroupBox groupLensConverter;
        private System.Windows.Forms.CheckBox checkOverlayPreviousFrame;
        private System.Windows.Forms.TabPage tabPageOther;
        private System.Windows.Forms.CheckBox checkEnableBeep;
        private System.Windows.Forms.NumericUpDown numBeepSeconds;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox checkSaveSettings;
        private System.Windows.Forms.CheckBox checkRestoreSettings;
        /// <summary>
        /// Twelve entries, added by the constructor, one per function key. HotKeyRelease turns the
        /// selected index into a key code and back.
        /// </summary>
        private System.Windows.Forms.ComboBox comboReleaseKey;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboPreviewKey;
        private System.Windows.Forms.CheckBox chkShowMask;
        private System.Windows.Forms.Panel panColorMask;
        private System.Windows.Forms.CheckBox checkAllowMultiProcess;
        private System.Windows.Forms.CheckBox checkEnableMoviePreview;
        private System.Windows.Forms.TabPage tabPageSleep;
        private System.Windows.Forms.GroupBox groupSleepStart;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox groupSleepEnd;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox groupLocation;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button buttonFindLocation;
        private System.Windows.Forms.NumericUpDown numSleepStartOffset;
        /// <summary>
        /// This radio and radioSleepStartRelative form the pair inside groupSleepStart. Only the
        /// absolute radio has a CheckedChanged handler.
        /// </summary>
        private System.Windows.Forms.RadioButton radioSleepStartAbsolute;
        private System.Windows.Forms.RadioButton radioSleepStartRelative;
        private System.Windows.Forms.NumericUpDown numSleepEndOffset;
        private System.Windows.Forms.RadioButton radioSleepEndAbsolute;
        private System.Windows.Forms.RadioButton radioSleepEndRelative;
        private System.Windows.Forms.DateTimePicker dateTimePickerSleepStart;
        private System.Windows.Forms.DateTimePicker dateTimePickerSleepEnd;
        private System.Windows.Forms.TextBox textPlaceName;
        private System.Windows.Forms.NumericUpDown numLatitude;
        private System.Windows.Forms.NumericUpDown numLongitude;
        /// <summary>
        /// Sorted, and each entry is a place's text with its separators padded. Indexes therefore
        /// follow sorted order, and GetListPlace turns an entry back into a Place.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxLocations;
        private System.Windows.Forms.Button buttonSaveLocation;
        private System.Windows.Forms.Button buttonRemoveLocation;
        private System.Windows.Forms.Label labelSunriseSunset;
        /// <summary>
        /// An editable combo box, so its Text can be any string. GetFieldPlace parses that text,
        /// and the text can fail to parse.
        /// </summary>
        private System.Windows.Forms.ComboBox comboTimeZone;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.GroupBox groupSleepSummary;
        private System.Windows.Forms.Button buttonNewLocation;
        private System.Windows.Forms.Button buttonSaveNewLocation;
        private System.Windows.Forms.Label labelSleepEnd;
        private System.Windows.Forms.Label labelSleepStart;
        private System.Windows.Forms.TabPage tabPageEMail;
        private System.Windows.Forms.GroupBox groupEmailOptions;
        private System.Windows.Forms.GroupBox groupEmailParameters;
        private System.Windows.Forms.Button buttonEmailTest;
        /// <summary>
        /// AutoCheck is off in the designer, so only checkSendEmail_Click and the
        /// EmailNotifyEnabled setter change its state.
        /// </summary>
        private System.Windows.Forms.CheckBox checkSendEmail;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.CheckBox checkEmailProgramStartup;
        private System.Windows.Forms.CheckBox checkEmailCameraShutdown;
        private System.Windows.Forms.CheckBox checkEmailAtIntervals;
        private System.Windows.Forms.NumericUpDown numEmailIntervalCount;
        private System.Windows.Forms.TextBox textEmailTo;
        private System.Windows.Forms.TextBox textEmailFrom;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox textEmailCc;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox textEmailBcc;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox textEmailServer;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.CheckBox checkEmailEndTimelapse;
        private System.Windows.Forms.CheckBox checkEmailSleepStartsStops;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Pattern with two slots, filled by UpdateLocationSummary with today's sunrise time and
        /// sunset time.
        /// </summary>
        private string sunriseSunsetFormat;
        /// <summary>
        /// UpdateSleepSummary uses these as String.Format patterns with two arguments: the time of
        /// the computed sleep boundary, then its date. A null or malformed pattern makes that
        /// method blank both summary labels.
        /// </summary>
        private string sleepStartFormat;
        private string sleepEndFormat;
        /// <summary>
        /// Crop sizes in the same order as the comboCrop entries, so SelectedIndex picks an element
        /// directly. The last element is reserved for a size that the SizeCrop setter could not
        /// match.
        /// </summary>
        private Size[] sizes;
        /// <summary>
        /// While true, every sleep and location event handler skips UpdateSleepSummary, so several
        /// controls can be changed without recomputing after each one.
        /// </summary>
        private bool suspendSleepSummary;
        /// <summary>
        /// While true, the same handlers skip UpdateLocationSummary. It is independent of
        /// suspendSleepSummary, so either refresh can be held back on its own.
        /// </summary>
        private bool suspendLocationSummary;

        /// <summary>
        /// Builds the controls, saves the summary patterns and fills the lists that the designer
        /// leaves empty. The properties can be set only after this runs.
        /// </summary>
        public NormeLinPrefs() {
            // Has to run first, because every later statement reads or fills controls that this
            // call creates.
            InitializeComponent();
            // The designer texts of the three summary labels are their patterns, kept before
            // the summaries overwrite them.
            this.sunriseSunsetFormat = this.labelSunriseSunset.Text;
            this.sleepStartFormat = this.labelSleepStart.Text;
            this.sleepEndFormat = this.labelSleepEnd.Text;
            // Standard crop sizes, one combo entry each; the last slot stays free for a custom size.
            this.sizes = new Size[] { new Size(640, 480), new Size(720, 480), new Size(720, 576), new Size(1280, 720), new Size(1920, 1080), Size.Empty };
            // Stops one short of the end so the Size.Empty slot gets no entry. The five entries
            // then line up with sizes[0] to sizes[4].
            for(int ndx = 0; ndx < this.sizes.Length - 1; ndx++)
                this.comboCrop.Items.Add(this.FormatSize(this.sizes[ndx]));
            // Hot key entry i stands for key code 112 + i, the function keys F1 to F12.
            for(int key = (int)Keys.F1; key <= (int)Keys.F12; key++) {
                // Both hot key combos get the same twelve names in the same order, so one
                // index-to-key rule serves both.
                this.comboReleaseKey.Items.Add(((Keys)key).ToString());
                this.comboPreviewKey.Items.Add(((Keys)key).ToString());
            }
            // The entries come from Place.GetTimeZones. The user can still type a zone that is not
            // in the list, because the box is editable.
            this.comboTimeZone.Items.AddRange(Place.GetTimeZones());
            // UpdateSample needs a selected prefix, and the folder is set before the prefix.
            this.comboPrefix.SelectedIndex = 0;
        }

        /// <summary>
        /// Releases the components container when it is non-null, then lets the base form dispose
        /// the controls it owns.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the six tab pages and the OK/Cancel panel with layout suspended, and sets each
        /// NumericUpDown range with decimal(int[]) bits: a flags value of 65536 sets scale 1, so
        /// {1,0,0,65536} is 0.1, and -2147483648 sets the sign, so {180,0,0,-2147483648} is -180.
        /// It also wires the change, click, key and leave events to the handlers below.
        /// cancelButton is the form's CancelButton, so Escape closes with Cancel, and okButton
        /// closes with DialogResult.OK.
        /// </summary>
        private void InitializeComponent() {
            this.cancelButton = new System.Windows.Forms.Button();
            this.tabCtrlPrefs = new System.Windows.Forms.TabControl();
            this.tabPageCapture = new System.Windows.Forms.TabPage();
            this.groupOutputFolder = new System.Windows.Forms.GroupBox();
            this.labelOutputFolder = new System.Windows.Forms.Label();
            this.buttonOutputFolderBrowse = new System.Windows.Forms.Button();
            this.groupFilename = new System.Windows.Forms.GroupBox();
            this.textPrefix = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numDigits = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numCounter = new System.Windows.Forms.NumericUpDown();
            this.groupSession = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textName = new System.Windows.Forms.TextBox();
            this.comboPrefix = new System.Windows.Forms.ComboBox();
            this.groupSample = new System.Windows.Forms.GroupBox();
            this.labelSample = new System.Windows.Forms.Label();
            this.tabPageDisplay = new System.Windows.Forms.TabPage();
            this.groupMoviePreview = new System.Windows.Forms.GroupBox();
            this.checkEnableMoviePreview = new System.Windows.Forms.CheckBox();
            this.numberFPS = new System.Windows.Forms.NumericUpDown();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.numFrameLimit = new System.Windows.Forms.NumericUpDown();
            this.groupOverlays = new System.Windows.Forms.GroupBox();
            this.checkOverlayPreviousFrame = new System.Windows.Forms.CheckBox();
            this.comboCrop = new System.Windows.Forms.ComboBox();
            this.panColorCrop = new System.Windows.Forms.Panel();
            this.chkShowCrop = new System.Windows.Forms.CheckBox();
            this.numGridY = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numGridX = new System.Windows.Forms.NumericUpDown();
            this.panColorGrid = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.chkShowGrid = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.panColorMask = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.chkShowMask = new System.Windows.Forms.CheckBox();
            this.groupFlash = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.panColorFlash = new System.Windows.Forms.Panel();
            this.radioFlashRed = new System.Windows.Forms.RadioButton();
            this.radioFlashBlue = new System.Windows.Forms.RadioButton();
            this.radioFlashWhite = new System.Windows.Forms.RadioButton();
            this.radioFlashGreen = new System.Windows.Forms.RadioButton();
            this.tabPageCamera = new System.Windows.Forms.TabPage();
            this.groupLensConverter = new System.Windows.Forms.GroupBox();
            this.labelLens2Mult = new System.Windows.Forms.Label();
            this.labelLens1Mult = new System.Windows.Forms.Label();
            this.numLens2 = new System.Windows.Forms.NumericUpDown();
            this.numLens1 = new System.Windows.Forms.NumericUpDown();
            this.radioNoConverter = new System.Windows.Forms.RadioButton();
            this.radioLens1 = new System.Windows.Forms.RadioButton();
            this.radioLens2 = new System.Windows.Forms.RadioButton();
            this.groupCamera = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.labelFocalLengthMultiplier = new System.Windows.Forms.Label();
            this.numFocalLengthMultiplier = new System.Windows.Forms.NumericUpDown();
            this.textEquivSizes = new System.Windows.Forms.TextBox();
            this.checkEquivalentLengths = new System.Windows.Forms.CheckBox();
            this.tabPageOther = new System.Windows.Forms.TabPage();
            this.checkAllowMultiProcess = new System.Windows.Forms.CheckBox();
            this.comboPreviewKey = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.comboReleaseKey = new System.Windows.Forms.ComboBox();
            this.checkRestoreSettings = new System.Windows.Forms.CheckBox();
            this.checkSaveSettings = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.numBeepSeconds = new System.Windows.Forms.NumericUpDown();
            this.checkEnableBeep = new System.Windows.Forms.CheckBox();
            this.tabPageSleep = new System.Windows.Forms.TabPage();
            this.groupSleepSummary = new System.Windows.Forms.GroupBox();
            this.labelSleepEnd = new System.Windows.Forms.Label();
            this.labelSleepStart = new System.Windows.Forms.Label();
            this.labelSunriseSunset = new System.Windows.Forms.Label();
            this.groupLocation = new System.Windows.Forms.GroupBox();
            this.buttonNewLocation = new System.Windows.Forms.Button();
            this.buttonFindLocation = new System.Windows.Forms.Button();
            this.listBoxLocations = new System.Windows.Forms.ListBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.textPlaceName = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.buttonRemoveLocation = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.comboTimeZone = new System.Windows.Forms.ComboBox();
            this.buttonSaveLocation = new System.Windows.Forms.Button();
            this.numLongitude = new System.Windows.Forms.NumericUpDown();
            this.numLatitude = new System.Windows.Forms.NumericUpDown();
            this.buttonSaveNewLocation = new System.Windows.Forms.Button();
            this.groupSleepEnd = new System.Windows.Forms.GroupBox();
            this.dateTimePickerSleepEnd = new System.Windows.Forms.DateTimePicker();
            this.numSleepEndOffset = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.radioSleepEndAbsolute = new System.Windows.Forms.RadioButton();
            this.radioSleepEndRelative = new System.Windows.Forms.RadioButton();
            this.groupSleepStart = new System.Windows.Forms.GroupBox();
            this.dateTimePickerSleepStart = new System.Windows.Forms.DateTimePicker();
            this.numSleepStartOffset = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.radioSleepStartAbsolute = new System.Windows.Forms.RadioButton();
            this.radioSleepStartRelative = new System.Windows.Forms.RadioButton();
            this.tabPageEMail = new System.Windows.Forms.TabPage();
            this.checkSendEmail = new System.Windows.Forms.CheckBox();
            this.groupEmailParameters = new System.Windows.Forms.GroupBox();
            this.textEmailServer = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.textEmailBcc = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.textEmailCc = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.textEmailFrom = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.textEmailTo = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.buttonEmailTest = new System.Windows.Forms.Button();
            this.groupEmailOptions = new System.Windows.Forms.GroupBox();
            this.checkEmailEndTimelapse = new System.Windows.Forms.CheckBox();
            this.checkEmailSleepStartsStops = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.numEmailIntervalCount = new System.Windows.Forms.NumericUpDown();
            this.checkEmailAtIntervals = new System.Windows.Forms.CheckBox();
            this.checkEmailCameraShutdown = new System.Windows.Forms.CheckBox();
            this.checkEmailProgramStartup = new System.Windows.Forms.CheckBox();
            this.panOK = new System.Windows.Forms.Panel();
            this.okButton = new System.Windows.Forms.Button();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.tabCtrlPrefs.SuspendLayout();
            this.tabPageCapture.SuspendLayout();
            this.groupOutputFolder.SuspendLayout();
            this.groupFilename.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDigits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCounter)).BeginInit();
            this.groupSession.SuspendLayout();
            this.groupSample.SuspendLayout();
            this.tabPageDisplay.SuspendLayout();
            this.groupMoviePreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberFPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFrameLimit)).BeginInit();
            this.groupOverlays.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGridY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGridX)).BeginInit();
            this.groupFlash.SuspendLayout();
            this.tabPageCamera.SuspendLayout();
            this.groupLensConverter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLens2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLens1)).BeginInit();
            this.groupCamera.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFocalLengthMultiplier)).BeginInit();
            this.tabPageOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBeepSeconds)).BeginInit();
            this.tabPageSleep.SuspendLayout();
            this.groupSleepSummary.SuspendLayout();
            this.groupLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLongitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLatitude)).BeginInit();
            this.groupSleepEnd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSleepEndOffset)).BeginInit();
            this.groupSleepStart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSleepStartOffset)).BeginInit();
            this.tabPageEMail.SuspendLayout();
            this.groupEmailParameters.SuspendLayout();
            this.groupEmailOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEmailIntervalCount)).BeginInit();
            this.panOK.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Location = new System.Drawing.Point(344, 14);
            this.cancelButton.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒬᓊᓗᓌᓎᓕ");
            this.cancelButton.TabIndex = 99;
            this.cancelButton.Text = StringDecoder.Decode("ᒏᒬᓊᓗᓌᓎᓕ");
            // 
            // tabCtrlPrefs
            // 
            this.tabCtrlPrefs.Controls.Add(this.tabPageCapture);
            this.tabCtrlPrefs.Controls.Add(this.tabPageDisplay);
            this.tabCtrlPrefs.Controls.Add(this.tabPageCamera);
            this.tabCtrlPrefs.Controls.Add(this.tabPageOther);
            this.tabCtrlPrefs.Controls.Add(this.tabPageSleep);
            this.tabCtrlPrefs.Controls.Add(this.tabPageEMail);
            this.tabCtrlPrefs.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabCtrlPrefs.Location = new System.Drawing.Point(0, 0);
            this.tabCtrlPrefs.Name = StringDecoder.Decode("ᓝᓊᓋᒬᓘᓗᓝᓛᓘᓕᒚ");
            this.tabCtrlPrefs.SelectedIndex = 0;
            this.tabCtrlPrefs.Size = new System.Drawing.Size(434, 392);
            this.tabCtrlPrefs.TabIndex = 0;
            // 
            // tabPageCapture
            // 
            this.tabPageCapture.Controls.Add(this.groupOutputFolder);
            this.tabPageCapture.Controls.Add(this.groupFilename);
            this.tabPageCapture.Controls.Add(this.groupSession);
            this.tabPageCapture.Controls.Add(this.groupSample);
            this.tabPageCapture.Location = new System.Drawing.Point(4, 22);
            this.tabPageCapture.Name = StringDecoder.Decode("ᓝᓊᓋᒹᓊᓐᓎᒼᓎᓜᓜᓒᓘᓗᒯᓘᓕᓍᓎᓛ");
            this.tabPageCapture.Size = new System.Drawing.Size(426, 366);
            this.tabPageCapture.TabIndex = 0;
            this.tabPageCapture.Text = StringDecoder.Decode("ᒯᓒᓕᓎᓜ");
            // 
            // groupOutputFolder
            // 
            this.groupOutputFolder.Controls.Add(this.labelOutputFolder);
            this.groupOutputFolder.Controls.Add(this.buttonOutputFolderBrowse);
            this.groupOutputFolder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupOutputFolder.Location = new System.Drawing.Point(8, 16);
            this.groupOutputFolder.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒝ");
            this.groupOutputFolder.Size = new System.Drawing.Size(416, 64);
            this.groupOutputFolder.TabIndex = 0;
            this.groupOutputFolder.TabStop = false;
            this.groupOutputFolder.Text = StringDecoder.Decode("ᒬᓊᓙᓝᓞᓛᓎᒉᒯᓘᓕᓍᓎᓛ");
            // 
            // labelOutputFolder
            // 
            this.labelOutputFolder.Location = new System.Drawing.Point(96, 16);
            this.labelOutputFolder.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒬᓊᓙᓝᓞᓛᓎᒯᓘᓕᓍᓎᓛ");
            this.labelOutputFolder.Size = new System.Drawing.Size(312, 40);
            this.labelOutputFolder.TabIndex = 1;
            this.labelOutputFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonOutputFolderBrowse
            // 
            this.buttonOutputFolderBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOutputFolderBrowse.Location = new System.Drawing.Point(8, 24);
            this.buttonOutputFolderBrowse.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒫᓛᓘᓠᓜᓎ");
            this.buttonOutputFolderBrowse.Size = new System.Drawing.Size(75, 24);
            this.buttonOutputFolderBrowse.TabIndex = 0;
            this.buttonOutputFolderBrowse.Text = StringDecoder.Decode("ᒫᓛᓘᓠᓜᓎ");
            this.buttonOutputFolderBrowse.Click += new System.EventHandler(this.buttonOutputFolderBrowse_Click);
            // 
            // groupFilename
            // 
            this.groupFilename.Controls.Add(this.textPrefix);
            this.groupFilename.Controls.Add(this.label3);
            this.groupFilename.Controls.Add(this.label5);
            this.groupFilename.Controls.Add(this.numDigits);
            this.groupFilename.Controls.Add(this.label4);
            this.groupFilename.Controls.Add(this.numCounter);
            this.groupFilename.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupFilename.Location = new System.Drawing.Point(8, 184);
            this.groupFilename.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒜ");
            this.groupFilename.Size = new System.Drawing.Size(416, 80);
            this.groupFilename.TabIndex = 14;
            this.groupFilename.TabStop = false;
            this.groupFilename.Text = StringDecoder.Decode("ᒯᓒᓕᓎᒉᒷᓊᓖᓎ");
            // 
            // textPrefix
            // 
            this.textPrefix.Location = new System.Drawing.Point(16, 40);
            this.textPrefix.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒫᓘᓡᒯᓒᓕᓎᒹᓛᓎᓏᓒᓡ");
            this.textPrefix.Size = new System.Drawing.Size(88, 20);
            this.textPrefix.TabIndex = 0;
            this.textPrefix.Text = StringDecoder.Decode("ᒲᓖᓐᓈ");
            this.textPrefix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textboxPathChars_KeyPress);
            this.textPrefix.TextChanged += new System.EventHandler(this.textPrefix_TextChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 24);
            this.label3.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒜ");
            this.label3.Size = new System.Drawing.Size(88, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = StringDecoder.Decode("ᒯᓒᓕᓎᒉᓗᓊᓖᓎᒉᓙᓛᓎᓏᓒᓡᒣ");
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(128, 24);
            this.label5.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒞ");
            this.label5.Size = new System.Drawing.Size(40, 16);
            this.label5.TabIndex = 9;
            this.label5.Text = StringDecoder.Decode("ᒭᓒᓐᓒᓝᓜᒣ");
            // 
            // numDigits
            // 
            this.numDigits.Location = new System.Drawing.Point(128, 40);
            this.numDigits.Maximum = new decimal(new int[] {
                                                               6,
                                                               0,
                                                               0,
                                                               0});
            this.numDigits.Minimum = new decimal(new int[] {
                                                               3,
                                                               0,
                                                               0,
                                                               0});
            this.numDigits.Name = StringDecoder.Decode("ᓗᓞᓖᓎᓛᓒᓌᒾᓙᒭᓘᓠᓗᒷᓞᓖᓋᓎᓛᒭᓒᓐᓒᓝᓜ");
            this.numDigits.Size = new System.Drawing.Size(40, 20);
            this.numDigits.TabIndex = 1;
            this.numDigits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDigits.Value = new decimal(new int[] {
                                                             4,
                                                             0,
                                                             0,
                                                             0});
            this.numDigits.ValueChanged += new System.EventHandler(this.numDigits_ValueChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(184, 24);
            this.label4.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒝ");
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 7;
            this.label4.Text = StringDecoder.Decode("ᒼᓝᓊᓛᓝᓒᓗᓐᒉᓊᓝᒣ");
            this.label4.Visible = false;
            // 
            // numCounter
            // 
            this.numCounter.Location = new System.Drawing.Point(184, 40);
            this.numCounter.Maximum = new decimal(new int[] {
                                                                9999,
                                                                0,
                                                                0,
                                                                0});
            this.numCounter.Name = StringDecoder.Decode("ᓗᓞᓖᓎᓛᓒᓌᒾᓙᒭᓘᓠᓗᒼᓝᓊᓛᓝᓒᓗᓐᒷᓞᓖᓋᓎᓛ");
            this.numCounter.Size = new System.Drawing.Size(56, 20);
            this.numCounter.TabIndex = 2;
            this.numCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numCounter.Value = new decimal(new int[] {
                                                              1,
                                                              0,
                                                              0,
                                                              0});
            this.numCounter.Visible = false;
            this.numCounter.ValueChanged += new System.EventHandler(this.numCounter_ValueChanged);
            // 
            // groupSession
            // 
            this.groupSession.Controls.Add(this.label2);
            this.groupSession.Controls.Add(this.label1);
            this.groupSession.Controls.Add(this.textName);
            this.groupSession.Controls.Add(this.comboPrefix);
            this.groupSession.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupSession.Location = new System.Drawing.Point(8, 88);
            this.groupSession.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒛ");
            this.groupSession.Size = new System.Drawing.Size(416, 88);
            this.groupSession.TabIndex = 13;
            this.groupSession.TabStop = false;
            this.groupSession.Text = StringDecoder.Decode("ᒼᓎᓜᓜᓒᓘᓗᒉᒼᓞᓋᓏᓘᓕᓍᓎᓛ");
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 56);
            this.label2.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒛ");
            this.label2.Size = new System.Drawing.Size(96, 23);
            this.label2.TabIndex = 3;
            this.label2.Text = StringDecoder.Decode("ᒼᓎᓜᓜᓒᓘᓗᒉᒷᓊᓖᓎᒣ");
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 24);
            this.label1.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒚ");
            this.label1.Size = new System.Drawing.Size(88, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = StringDecoder.Decode("ᒼᓎᓜᓜᓒᓘᓗᒉᒹᓛᓎᓏᓒᓡᒣ");
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textName
            // 
            this.textName.Location = new System.Drawing.Point(112, 56);
            this.textName.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒫᓘᓡᒼᓎᓜᓜᓒᓘᓗᒷᓊᓖᓎ");
            this.textName.Size = new System.Drawing.Size(120, 20);
            this.textName.TabIndex = 1;
            this.textName.Text = StringDecoder.Decode("ᓈᒼᓎᓜᓜᓒᓘᓗ");
            this.textName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textboxPathChars_KeyPress);
            this.textName.TextChanged += new System.EventHandler(this.textName_TextChanged);
            // 
            // comboPrefix
            // 
            this.comboPrefix.Items.AddRange(new object[] {
                                                             StringDecoder.Decode("ᓢᓢᒖᒶᒶᒖᓍᓍᓈᒱᒱᓖᓖ"),
                                                             StringDecoder.Decode("ᓢᓢᒶᒶᓍᓍᓈᒱᒱᓖᓖ"),
                                                             StringDecoder.Decode("ᓢᓢᓢᓢᒖᒶᒶᒖᓍᓍᓈᒱᒱᓖᓖ"),
                                                             StringDecoder.Decode("ᓢᓢᓢᓢᒶᒶᓍᓍᓈᒱᒱᓖᓖ")});
            this.comboPrefix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPrefix.Location = new System.Drawing.Point(112, 24);
            this.comboPrefix.Name = StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒼᓎᓜᓜᓒᓘᓗᒹᓛᓎᓏᓒᓡ");
            this.comboPrefix.Size = new System.Drawing.Size(121, 21);
            this.comboPrefix.Sorted = true;
            this.comboPrefix.TabIndex = 0;
            this.comboPrefix.SelectedIndexChanged += new System.EventHandler(this.comboPrefix_SelectedIndexChanged);
            // 
            // groupSample
            // 
            this.groupSample.Controls.Add(this.labelSample);
            this.groupSample.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupSample.Location = new System.Drawing.Point(8, 272);
            this.groupSample.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒚ");
            this.groupSample.Size = new System.Drawing.Size(416, 64);
            this.groupSample.TabIndex = 12;
            this.groupSample.TabStop = false;
            this.groupSample.Text = StringDecoder.Decode("ᒮᓡᓊᓖᓙᓕᓎ");
            // 
            // labelSample
            // 
            this.labelSample.Location = new System.Drawing.Point(16, 16);
            this.labelSample.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒮᓡᓊᓖᓙᓕᓎ");
            this.labelSample.Size = new System.Drawing.Size(392, 40);
            this.labelSample.TabIndex = 0;
            this.labelSample.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPageDisplay
            // 
            this.tabPageDisplay.Controls.Add(this.groupMoviePreview);
            this.tabPageDisplay.Controls.Add(this.groupOverlays);
            this.tabPageDisplay.Controls.Add(this.groupFlash);
            this.tabPageDisplay.Location = new System.Drawing.Point(4, 22);
            this.tabPageDisplay.Name = StringDecoder.Decode("ᓝᓊᓋᒹᓊᓐᓎᒰᓞᓒᓍᓎᓜ");
            this.tabPageDisplay.Size = new System.Drawing.Size(426, 366);
            this.tabPageDisplay.TabIndex = 1;
            this.tabPageDisplay.Text = StringDecoder.Decode("ᒭᓒᓜᓙᓕᓊᓢ");
            // 
            // groupMoviePreview
            // 
            this.groupMoviePreview.Controls.Add(this.checkEnableMoviePreview);
            this.groupMoviePreview.Controls.Add(this.numberFPS);
            this.groupMoviePreview.Controls.Add(this.label28);
            this.groupMoviePreview.Controls.Add(this.label27);
            this.groupMoviePreview.Controls.Add(this.numFrameLimit);
            this.groupMoviePreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupMoviePreview.Location = new System.Drawing.Point(16, 296);
            this.groupMoviePreview.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒟ");
            this.groupMoviePreview.Size = new System.Drawing.Size(392, 56);
            this.groupMoviePreview.TabIndex = 2;
            this.groupMoviePreview.TabStop = false;
            this.groupMoviePreview.Text = StringDecoder.Decode("ᒶᓘᓟᓒᓎᒉᒹᓛᓎᓟᓒᓎᓠ");
            // 
            // checkEnableMoviePreview
            // 
            this.checkEnableMoviePreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkEnableMoviePreview.Location = new System.Drawing.Point(16, 24);
            this.checkEnableMoviePreview.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒸᓗᒫᓢᒭᓎᓏᓊᓞᓕᓝ");
            this.checkEnableMoviePreview.Size = new System.Drawing.Size(96, 16);
            this.checkEnableMoviePreview.TabIndex = 0;
            this.checkEnableMoviePreview.Text = StringDecoder.Decode("ᒸᓗᒉᓋᓢᒉᓍᓎᓏᓊᓞᓕᓝ");
            // 
            // numberFPS
            // 
            this.numberFPS.Location = new System.Drawing.Point(344, 24);
            this.numberFPS.Maximum = new decimal(new int[] {
                                                               30,
                                                               0,
                                                               0,
                                                               0});
            this.numberFPS.Minimum = new decimal(new int[] {
                                                               1,
                                                               0,
                                                               0,
                                                               0});
            this.numberFPS.Name = StringDecoder.Decode("ᓗᓞᓖᓎᓛᓒᓌᒾᓙᒭᓘᓠᓗᒯᓛᓊᓖᓎᓜᒹᓎᓛᒼᓎᓌᓘᓗᓍ");
            this.numberFPS.Size = new System.Drawing.Size(40, 20);
            this.numberFPS.TabIndex = 2;
            this.numberFPS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numberFPS.Value = new decimal(new int[] {
                                                             1,
                                                             0,
                                                             0,
                                                             0});
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(256, 24);
            this.label28.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒚᒠ");
            this.label28.Size = new System.Drawing.Size(88, 16);
            this.label28.TabIndex = 2;
            this.label28.Text = StringDecoder.Decode("ᒯᓛᓊᓖᓎᓜᒉᓙᓎᓛᒉᓜᓎᓌᒣ");
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(120, 24);
            this.label27.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒚᒟ");
            this.label27.Size = new System.Drawing.Size(72, 16);
            this.label27.TabIndex = 1;
            this.label27.Text = StringDecoder.Decode("ᒶᓊᓡᒉᓏᓛᓊᓖᓎᓜᒣ");
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numFrameLimit
            // 
            this.numFrameLimit.Increment = new decimal(new int[] {
                                                                     300,
                                                                     0,
                                                                     0,
                                                                     0});
            this.numFrameLimit.Location = new System.Drawing.Point(192, 24);
            this.numFrameLimit.Maximum = new decimal(new int[] {
                                                                   30000,
                                                                   0,
                                                                   0,
                                                                   0});
            this.numFrameLimit.Minimum = new decimal(new int[] {
                                                                   30,
                                                                   0,
                                                                   0,
                                                                   0});
            this.numFrameLimit.Name = StringDecoder.Decode("ᓗᓞᓖᓎᓛᓒᓌᒾᓙᒭᓘᓠᓗᒯᓛᓊᓖᓎᒵᓒᓖᓒᓝ");
            this.numFrameLimit.Size = new System.Drawing.Size(56, 20);
            this.numFrameLimit.TabIndex = 1;
            this.numFrameLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numFrameLimit.Value = new decimal(new int[] {
                                                                 30,
                                                                 0,
                                                                 0,
                                                                 0});
            // 
            // groupOverlays
            // 
            this.groupOverlays.Controls.Add(this.checkOverlayPreviousFrame);
            this.groupOverlays.Controls.Add(this.comboCrop);
            this.groupOverlays.Controls.Add(this.panColorCrop);
            this.groupOverlays.Controls.Add(this.chkShowCrop);
            this.groupOverlays.Controls.Add(this.numGridY);
            this.groupOverlays.Controls.Add(this.label9);
            this.groupOverlays.Controls.Add(this.numGridX);
            this.groupOverlays.Controls.Add(this.panColorGrid);
            this.groupOverlays.Controls.Add(this.label17);
            this.groupOverlays.Controls.Add(this.chkShowGrid);
            this.groupOverlays.Controls.Add(this.label16);
            this.groupOverlays.Controls.Add(this.panColorMask);
            this.groupOverlays.Controls.Add(this.label15);
            this.groupOverlays.Controls.Add(this.chkShowMask);
            this.groupOverlays.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupOverlays.Location = new System.Drawing.Point(16, 8);
            this.groupOverlays.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒞ");
            this.groupOverlays.Size = new System.Drawing.Size(392, 152);
            this.groupOverlays.TabIndex = 0;
            this.groupOverlays.TabStop = false;
            this.groupOverlays.Text = StringDecoder.Decode("ᒬᓘᓖᓙᓘᓜᓒᓝᓒᓘᓗᒉᒪᓒᓍᓜ");
            // 
            // checkOverlayPreviousFrame
            // 
            this.checkOverlayPreviousFrame.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkOverlayPreviousFrame.Location = new System.Drawing.Point(16, 120);
            this.checkOverlayPreviousFrame.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒸᓟᓎᓛᓕᓊᓢᒹᓛᓎᓟᓒᓘᓞᓜᒯᓛᓊᓖᓎ");
            this.checkOverlayPreviousFrame.Size = new System.Drawing.Size(336, 24);
            this.checkOverlayPreviousFrame.TabIndex = 6;
            this.checkOverlayPreviousFrame.Text = StringDecoder.Decode("ᒸᓗᓒᓘᓗᓜᓔᓒᓗᒉᓙᓛᓎᓟᓒᓘᓞᓜᒉᓏᓛᓊᓖᓎᒉᓒᓗᒉᓟᓒᓎᓠᓏᓒᓗᓍᓎᓛᒉᓊᓗᓍᒉᓌᓞᓛᓛᓎᓗᓝᒉᓏᓛᓊᓖᓎ");
            // 
            // comboCrop
            // 
            this.comboCrop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCrop.Location = new System.Drawing.Point(136, 56);
            this.comboCrop.Name = StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒬᓛᓘᓙᒼᓒᓣᓎᓜ");
            this.comboCrop.Size = new System.Drawing.Size(121, 21);
            this.comboCrop.TabIndex = 4;
            // 
            // panColorCrop
            // 
            this.panColorCrop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panColorCrop.Location = new System.Drawing.Point(88, 56);
            this.panColorCrop.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒬᓘᓕᓘᓛᒬᓛᓘᓙ");
            this.panColorCrop.Size = new System.Drawing.Size(24, 24);
            this.panColorCrop.TabIndex = 8;
            this.panColorCrop.Click += new System.EventHandler(this.pickColor_Click);
            // 
            // chkShowCrop
            // 
            this.chkShowCrop.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkShowCrop.Location = new System.Drawing.Point(16, 56);
            this.chkShowCrop.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒼᓑᓘᓠᒬᓛᓘᓙ");
            this.chkShowCrop.Size = new System.Drawing.Size(64, 24);
            this.chkShowCrop.TabIndex = 3;
            this.chkShowCrop.Text = StringDecoder.Decode("ᒬᓛᓘᓙ");
            // 
            // numGridY
            // 
            this.numGridY.Location = new System.Drawing.Point(216, 24);
            this.numGridY.Maximum = new decimal(new int[] {
                                                              32,
                                                              0,
                                                              0,
                                                              0});
            this.numGridY.Minimum = new decimal(new int[] {
                                                              2,
                                                              0,
                                                              0,
                                                              0});
            this.numGridY.Name = StringDecoder.Decode("ᓗᓞᓖᓎᓛᓒᓌᒾᓙᒭᓘᓠᓗᒰᓛᓒᓍᓂ");
            this.numGridY.Size = new System.Drawing.Size(40, 20);
            this.numGridY.TabIndex = 2;
            this.numGridY.Value = new decimal(new int[] {
                                                            2,
                                                            0,
                                                            0,
                                                            0});
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(176, 24);
            this.label9.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒟ");
            this.label9.Size = new System.Drawing.Size(32, 23);
            this.label9.TabIndex = 5;
            this.label9.Text = StringDecoder.Decode("ᒫᓢ");
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numGridX
            // 
            this.numGridX.Location = new System.Drawing.Point(136, 24);
            this.numGridX.Maximum = new decimal(new int[] {
                                                              32,
                                                              0,
                                                              0,
                                                              0});
            this.numGridX.Minimum = new decimal(new int[] {
                                                              2,
                                                              0,
                                                              0,
                                                              0});
            this.numGridX.Name = StringDecoder.Decode("ᓗᓞᓖᓎᓛᓒᓌᒾᓙᒭᓘᓠᓗᒰᓛᓒᓍᓁ");
            this.numGridX.Size = new System.Drawing.Size(40, 20);
            this.numGridX.TabIndex = 1;
            this.numGridX.Value = new decimal(new int[] {
                                                            2,
                                                            0,
                                                            0,
                                                            0});
            // 
            // panColorGrid
            // 
            this.panColorGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panColorGrid.Location = new System.Drawing.Point(88, 24);
            this.panColorGrid.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒬᓘᓕᓘᓛᒰᓛᓒᓍ");
            this.panColorGrid.Size = new System.Drawing.Size(24, 24);
            this.panColorGrid.TabIndex = 3;
            this.panColorGrid.Click += new System.EventHandler(this.pickColor_Click);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(112, 56);
            this.label17.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒚᒚ");
            this.label17.Size = new System.Drawing.Size(16, 23);
            this.label17.TabIndex = 12;
            this.label17.Text = StringDecoder.Decode("ᒗᒗᒗ");
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // chkShowGrid
            // 
            this.chkShowGrid.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkShowGrid.Location = new System.Drawing.Point(16, 24);
            this.chkShowGrid.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒼᓑᓘᓠᒰᓛᓒᓍ");
            this.chkShowGrid.Size = new System.Drawing.Size(64, 24);
            this.chkShowGrid.TabIndex = 0;
            this.chkShowGrid.Text = StringDecoder.Decode("ᒰᓛᓒᓍ");
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(112, 24);
            this.label16.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒚᒙ");
            this.label16.Size = new System.Drawing.Size(16, 23);
            this.label16.TabIndex = 11;
            this.label16.Text = StringDecoder.Decode("ᒗᒗᒗ");
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // panColorMask
            // 
            this.panColorMask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panColorMask.Location = new System.Drawing.Point(88, 88);
            this.panColorMask.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒬᓘᓕᓘᓛᒶᓊᓜᓔ");
            this.panColorMask.Size = new System.Drawing.Size(24, 24);
            this.panColorMask.TabIndex = 1;
            this.panColorMask.Click += new System.EventHandler(this.pickColor_Click);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(112, 96);
            this.label15.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒢ");
            this.label15.Size = new System.Drawing.Size(224, 16);
            this.label15.TabIndex = 10;
            this.label15.Text = StringDecoder.Decode("ᒗᒗᒗᒉᒉᒉᒑᒪᓜᓙᓎᓌᓝᒉᓛᓊᓝᓒᓘᒉᓍᓎᓏᓒᓗᓎᓍᒉᓋᓢᒉᓌᓛᓘᓙᒉᓜᓎᓕᓎᓌᓝᓒᓘᓗᒒ");
            // 
            // chkShowMask
            // 
            this.chkShowMask.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkShowMask.Location = new System.Drawing.Point(16, 88);
            this.chkShowMask.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒼᓑᓘᓠᒶᓊᓜᓔ");
            this.chkShowMask.Size = new System.Drawing.Size(64, 24);
            this.chkShowMask.TabIndex = 5;
            this.chkShowMask.Text = StringDecoder.Decode("ᒶᓊᓜᓔ");
            // 
            // groupFlash
            // 
            this.groupFlash.Controls.Add(this.label14);
            this.groupFlash.Controls.Add(this.label13);
            this.groupFlash.Controls.Add(this.panColorFlash);
            this.groupFlash.Controls.Add(this.radioFlashRed);
            this.groupFlash.Controls.Add(this.radioFlashBlue);
            this.groupFlash.Controls.Add(this.radioFlashWhite);
            this.groupFlash.Controls.Add(this.radioFlashGreen);
            this.groupFlash.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupFlash.Location = new System.Drawing.Point(16, 168);
            this.groupFlash.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒯᓕᓊᓜᓑᒱᓒᓐᓑᓕᓒᓐᓑᓝᓜ");
            this.groupFlash.Size = new System.Drawing.Size(392, 120);
            this.groupFlash.TabIndex = 1;
            this.groupFlash.TabStop = false;
            this.groupFlash.Text = StringDecoder.Decode("ᒱᓒᓜᓝᓘᓐᓛᓊᓖᒉᒱᓒᓐᓑᓕᓒᓐᓑᓝᓜ");
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(160, 40);
            this.label14.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒡ");
            this.label14.Size = new System.Drawing.Size(100, 16);
            this.label14.TabIndex = 6;
            this.label14.Text = StringDecoder.Decode("ᒯᓕᓊᓜᓑᒉᒬᓘᓕᓘᓛ");
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(192, 72);
            this.label13.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒠ");
            this.label13.Size = new System.Drawing.Size(40, 23);
            this.label13.TabIndex = 5;
            this.label13.Text = StringDecoder.Decode("ᒗᒗᒗ");
            // 
            // panColorFlash
            // 
            this.panColorFlash.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panColorFlash.Location = new System.Drawing.Point(160, 64);
            this.panColorFlash.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒯᓕᓊᓜᓑᒬᓘᓕᓘᓛ");
            this.panColorFlash.Size = new System.Drawing.Size(24, 24);
            this.panColorFlash.TabIndex = 4;
            this.panColorFlash.Click += new System.EventHandler(this.pickColor_Click);
            // 
            // radioFlashRed
            // 
            this.radioFlashRed.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioFlashRed.Location = new System.Drawing.Point(16, 40);
            this.radioFlashRed.Name = StringDecoder.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒯᓕᓊᓜᓑᒻᓎᓍ");
            this.radioFlashRed.TabIndex = 1;
            this.radioFlashRed.TabStop = true;
            this.radioFlashRed.Text = StringDecoder.Decode("ᒻᓎᓍᒉᒵᓞᓖᓒᓗᓊᓗᓌᓎ");
            // 
            // radioFlashBlue
            // 
            this.radioFlashBlue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioFlashBlue.Location = new System.Drawing.Point(16, 88);
            this.radioFlashBlue.Name = StringDecoder.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒯᓕᓊᓜᓑᒫᓕᓞᓎ");
            this.radioFlashBlue.Size = new System.Drawing.Size(112, 24);
            this.radioFlashBlue.TabIndex = 3;
            this.radioFlashBlue.TabStop = true;
            this.radioFlashBlue.Text = StringDecoder.Decode("ᒫᓕᓞᓎᒉᒵᓞᓖᓒᓗᓊᓗᓌᓎ");
            // 
            // radioFlashWhite
            // 
            this.radioFlashWhite.Checked = true;
            this.radioFlashWhite.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioFlashWhite.Location = new System.Drawing.Point(16, 16);
            this.radioFlashWhite.Name = StringDecoder.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒯᓕᓊᓜᓑᓀᓑᓒᓝᓎ");
            this.radioFlashWhite.Size = new System.Drawing.Size(112, 24);
            this.radioFlashWhite.TabIndex = 0;
            this.radioFlashWhite.TabStop = true;
            this.radioFlashWhite.Text = StringDecoder.Decode("ᒽᓘᓝᓊᓕᒉᒵᓞᓖᓒᓗᓊᓗᓌᓎ");
            // 
            // radioFlashGreen
            // 
            this.radioFlashGreen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioFlashGreen.Location = new System.Drawing.Point(16, 64);
            this.radioFlashGreen.Name = StringDecoder.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒯᓕᓊᓜᓑᒰᓛᓎᓎᓗ");
            this.radioFlashGreen.Size = new System.Drawing.Size(112, 24);
            this.radioFlashGreen.TabIndex = 2;
            this.radioFlashGreen.TabStop = true;
            this.radioFlashGreen.Text = StringDecoder.Decode("ᒰᓛᓎᓎᓗᒉᒵᓞᓖᓒᓗᓊᓗᓌᓎ");
            // 
            // tabPageCamera
            // 
            this.tabPageCamera.Controls.Add(this.groupLensConverter);
            this.tabPageCamera.Controls.Add(this.groupCamera);
            this.tabPageCamera.Controls.Add(this.checkEquivalentLengths);
            this.tabPageCamera.Location = new System.Drawing.Point(4, 22);
            this.tabPageCamera.Name = StringDecoder.Decode("ᓝᓊᓋᒹᓊᓐᓎᒬᓊᓖᓎᓛᓊ");
            this.tabPageCamera.Size = new System.Drawing.Size(426, 366);
            this.tabPageCamera.TabIndex = 3;
            this.tabPageCamera.Text = StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ");
            // 
            // groupLensConverter
            // 
            this.groupLensConverter.Controls.Add(this.labelLens2Mult);
            this.groupLensConverter.Controls.Add(this.labelLens1Mult);
            this.groupLensConverter.Controls.Add(this.numLens2);
            this.groupLensConverter.Controls.Add(this.numLens1);
            this.groupLensConverter.Controls.Add(this.radioNoConverter);
            this.groupLensConverter.Controls.Add(this.radioLens1);
            this.groupLensConverter.Controls.Add(this.radioLens2);
            this.groupLensConverter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupLensConverter.Location = new System.Drawing.Point(16, 168);
            this.groupLensConverter.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒵᓎᓗᓜᒬᓘᓗᓟᓎᓛᓝᓎᓛ");
            this.groupLensConverter.Size = new System.Drawing.Size(392, 100);
            this.groupLensConverter.TabIndex = 12;
            this.groupLensConverter.TabStop = false;
            this.groupLensConverter.Text = StringDecoder.Decode("ᒵᓎᓗᓜᒉᒬᓘᓗᓟᓎᓛᓝᓎᓛ");
            // 
            // labelLens2Mult
            // 
            this.labelLens2Mult.Location = new System.Drawing.Point(176, 64);
            this.labelLens2Mult.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒚᒞ");
            this.labelLens2Mult.Size = new System.Drawing.Size(128, 23);
            this.labelLens2Mult.TabIndex = 5;
            this.labelLens2Mult.Text = StringDecoder.Decode("ᒬᓘᓗᓟᓎᓛᓝᓎᓛᒉᒌᒛᒉᓖᓞᓕᓝᓒᓙᓕᓒᓎᓛᒣ");
            this.labelLens2Mult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelLens1Mult
            // 
            this.labelLens1Mult.Location = new System.Drawing.Point(176, 40);
            this.labelLens1Mult.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒚᒝ");
            this.labelLens1Mult.Size = new System.Drawing.Size(128, 23);
            this.labelLens1Mult.TabIndex = 3;
            this.labelLens1Mult.Text = StringDecoder.Decode("ᒬᓘᓗᓟᓎᓛᓝᓎᓛᒉᒌᒚᒉᓖᓞᓕᓝᓒᓙᓕᓒᓎᓛᒣ");
            this.labelLens1Mult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numLens2
            // 
            this.numLens2.DecimalPlaces = 2;
            this.numLens2.Increment = new decimal(new int[] {
                                                                1,
                                                                0,
                                                                0,
                                                                65536});
            this.numLens2.Location = new System.Drawing.Point(320, 64);
            this.numLens2.Maximum = new decimal(new int[] {
                                                              100,
                                                              0,
                                                              0,
                                                              65536});
            this.numLens2.Minimum = new decimal(new int[] {
                                                              1,
                                                              0,
                                                              0,
                                                              65536});
            this.numLens2.Name = StringDecoder.Decode("ᓗᓞᓖᓎᓛᓒᓌᒾᓙᒭᓘᓠᓗᒵᓎᓗᓜᒛᒶᓞᓕᓝᓒᓙᓕᓒᓎᓛ");
            this.numLens2.Size = new System.Drawing.Size(56, 20);
            this.numLens2.TabIndex = 4;
            this.numLens2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numLens2.Value = new decimal(new int[] {
                                                            10,
                                                            0,
                                                            0,
                                                            65536});
            // 
            // numLens1
            // 
            this.numLens1.DecimalPlaces = 1;
            this.numLens1.Increment = new decimal(new int[] {
                                                                1,
                                                                0,
                                                                0,
                                                                65536});
            this.numLens1.Location = new System.Drawing.Point(320, 40);
            this.numLens1.Maximum = new decimal(new int[] {
                                                              100,
                                                              0,
                                                              0,
                                                              65536});
            this.numLens1.Minimum = new decimal(new int[] {
                                                              1,
                                                              0,
                                                              0,
                                                              65536});
            this.numLens1.Name = StringDecoder.Decode("ᓗᓞᓖᓎᓛᓒᓌᒾᓙᒭᓘᓠᓗᒵᓎᓗᓜᒚᒶᓞᓕᓝᓒᓙᓕᓒᓎᓛ");
            this.numLens1.Size = new System.Drawing.Size(56, 20);
            this.numLens1.TabIndex = 2;
            this.numLens1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numLens1.Value = new decimal(new int[] {
                                                            10,
                                                            0,
                                                            0,
                                                            65536});
            // 
            // radioNoConverter
            // 
            this.radioNoConverter.Checked = true;
            this.radioNoConverter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioNoConverter.Location = new System.Drawing.Point(16, 16);
            this.radioNoConverter.Name = StringDecoder.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒷᓘᒪᓍᓊᓙᓝᓎᓛ");
            this.radioNoConverter.TabIndex = 0;
            this.radioNoConverter.TabStop = true;
            this.radioNoConverter.Text = StringDecoder.Decode("ᒷᓘᓗᓎᒉᓊᓝᓝᓊᓌᓑᓎᓍ");
            // 
            // radioLens1
            // 
            this.radioLens1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioLens1.Location = new System.Drawing.Point(16, 40);
            this.radioLens1.Name = StringDecoder.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒾᓜᓎᒪᓍᓊᓙᓝᓎᓛᒚ");
            this.radioLens1.Size = new System.Drawing.Size(152, 24);
            this.radioLens1.TabIndex = 1;
            this.radioLens1.Text = StringDecoder.Decode("ᒾᓜᓒᓗᓐᒉᓌᓘᓗᓟᓎᓛᓝᓎᓛᒉᒌᒚ");
            // 
            // radioLens2
            // 
            this.radioLens2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioLens2.Location = new System.Drawing.Point(16, 64);
            this.radioLens2.Name = StringDecoder.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒾᓜᓎᒪᓍᓊᓙᓝᓎᓛᒛ");
            this.radioLens2.Size = new System.Drawing.Size(152, 24);
            this.radioLens2.TabIndex = 3;
            this.radioLens2.Text = StringDecoder.Decode("ᒾᓜᓒᓗᓐᒉᓌᓘᓗᓟᓎᓛᓝᓎᓛᒉᒌᒛ");
            // 
            // groupCamera
            // 
            this.groupCamera.Controls.Add(this.label26);
            this.groupCamera.Controls.Add(this.labelFocalLengthMultiplier);
            this.groupCamera.Controls.Add(this.numFocalLengthMultiplier);
            this.groupCamera.Controls.Add(this.textEquivSizes);
            this.groupCamera.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupCamera.Location = new System.Drawing.Point(16, 16);
            this.groupCamera.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒬᓊᓖᓎᓛᓊᒷᓊᓖᓎ");
            this.groupCamera.Size = new System.Drawing.Size(392, 144);
            this.groupCamera.TabIndex = 11;
            this.groupCamera.TabStop = false;
            this.groupCamera.Text = StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊᒉᓗᓘᓝᒉᓌᓘᓗᓗᓎᓌᓝᓎᓍ");
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(8, 56);
            this.label26.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒚᒛ");
            this.label26.Size = new System.Drawing.Size(72, 16);
            this.label26.TabIndex = 11;
            this.label26.Text = StringDecoder.Decode("ᒲᓖᓊᓐᓎᒉᓜᓒᓣᓎᓜᒣ");
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelFocalLengthMultiplier
            // 
            this.labelFocalLengthMultiplier.Location = new System.Drawing.Point(8, 24);
            this.labelFocalLengthMultiplier.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒚᒜ");
            this.labelFocalLengthMultiplier.Size = new System.Drawing.Size(120, 16);
            this.labelFocalLengthMultiplier.TabIndex = 2;
            this.labelFocalLengthMultiplier.Text = StringDecoder.Decode("ᒯᓘᓌᓊᓕᒉᓕᓎᓗᓐᓝᓑᒉᓖᓞᓕᓝᓒᓙᓕᓒᓎᓛᒣ");
            this.labelFocalLengthMultiplier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numFocalLengthMultiplier
            // 
            this.numFocalLengthMultiplier.DecimalPlaces = 2;
            this.numFocalLengthMultiplier.Increment = new decimal(new int[] {
                                                                                1,
                                                                                0,
                                                                                0,
                                                                                65536});
            this.numFocalLengthMultiplier.Location = new System.Drawing.Point(128, 24);
            this.numFocalLengthMultiplier.Maximum = new decimal(new int[] {
                                                                              20,
                                                                              0,
                                                                              0,
                                                                              0});
            this.numFocalLengthMultiplier.Minimum = new decimal(new int[] {
                                                                              10,
                                                                              0,
                                                                              0,
                                                                              65536});
            this.numFocalLengthMultiplier.Name = StringDecoder.Decode("ᓗᓞᓖᓎᓛᓒᓌᒾᓙᒭᓘᓠᓗᒯᓘᓌᓊᓕᒵᓎᓗᓐᓝᓑᒶᓞᓕᓝᓒᓙᓕᓒᓎᓛ");
            this.numFocalLengthMultiplier.Size = new System.Drawing.Size(56, 20);
            this.numFocalLengthMultiplier.TabIndex = 0;
            this.numFocalLengthMultiplier.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numFocalLengthMultiplier.Value = new decimal(new int[] {
                                                                            10,
                                                                            0,
                                                                            0,
                                                                            65536});
            // 
            // textEquivSizes
            // 
            this.textEquivSizes.Location = new System.Drawing.Point(88, 56);
            this.textEquivSizes.Multiline = true;
            this.textEquivSizes.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒫᓘᓡᒲᓖᓊᓐᓎᒼᓒᓣᓎᓜ");
            this.textEquivSizes.ReadOnly = true;
            this.textEquivSizes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textEquivSizes.Size = new System.Drawing.Size(248, 72);
            this.textEquivSizes.TabIndex = 10;
            this.textEquivSizes.Text = "";
            // 
            // checkEquivalentLengths
            // 
            this.checkEquivalentLengths.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkEquivalentLengths.Location = new System.Drawing.Point(16, 280);
            this.checkEquivalentLengths.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒼᓑᓘᓠᒮᓚᓞᓒᓟᓊᓕᓎᓗᓝᓜ");
            this.checkEquivalentLengths.Size = new System.Drawing.Size(272, 32);
            this.checkEquivalentLengths.TabIndex = 0;
            this.checkEquivalentLengths.Text = StringDecoder.Decode("ᒼᓑᓘᓠᒉᒜᒞᓖᓖᒉᓎᓚᓞᓒᓟᓊᓕᓎᓗᓝᒉᓏᓘᓌᓊᓕᒉᓕᓎᓗᓐᓝᓑᓜ");
            // 
            // tabPageOther
            // 
            this.tabPageOther.Controls.Add(this.checkAllowMultiProcess);
            this.tabPageOther.Controls.Add(this.comboPreviewKey);
            this.tabPageOther.Controls.Add(this.label8);
            this.tabPageOther.Controls.Add(this.label12);
            this.tabPageOther.Controls.Add(this.comboReleaseKey);
            this.tabPageOther.Controls.Add(this.checkRestoreSettings);
            this.tabPageOther.Controls.Add(this.checkSaveSettings);
            this.tabPageOther.Controls.Add(this.label10);
            this.tabPageOther.Controls.Add(this.numBeepSeconds);
            this.tabPageOther.Controls.Add(this.checkEnableBeep);
            this.tabPageOther.Location = new System.Drawing.Point(4, 22);
            this.tabPageOther.Name = StringDecoder.Decode("ᓝᓊᓋᒹᓊᓐᓎᒸᓝᓑᓎᓛ");
            this.tabPageOther.Size = new System.Drawing.Size(426, 366);
            this.tabPageOther.TabIndex = 4;
            this.tabPageOther.Text = StringDecoder.Decode("ᒸᓝᓑᓎᓛ");
            // 
            // checkAllowMultiProcess
            // 
            this.checkAllowMultiProcess.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkAllowMultiProcess.Location = new System.Drawing.Point(32, 128);
            this.checkAllowMultiProcess.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒪᓕᓕᓘᓠᒶᓞᓕᓝᓒᒹᓛᓘᓌᓎᓜᓜ");
            this.checkAllowMultiProcess.Size = new System.Drawing.Size(280, 24);
            this.checkAllowMultiProcess.TabIndex = 4;
            this.checkAllowMultiProcess.Text = StringDecoder.Decode("ᒪᓕᓕᓘᓠᒉᓖᓞᓕᓝᓒᓙᓕᓎᒉᓌᓊᓖᓎᓛᓊᒉᓌᓘᓗᓝᓛᓘᓕᒉᓙᓛᓘᓐᓛᓊᓖᓜ");
            // 
            // comboPreviewKey
            // 
            this.comboPreviewKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPreviewKey.Location = new System.Drawing.Point(128, 216);
            this.comboPreviewKey.MaxDropDownItems = 12;
            this.comboPreviewKey.Name = StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒴᓎᓢᒹᓛᓎᓟᓒᓎᓠ");
            this.comboPreviewKey.Size = new System.Drawing.Size(80, 21);
            this.comboPreviewKey.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(32, 216);
            this.label8.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒛᒙ");
            this.label8.Size = new System.Drawing.Size(88, 24);
            this.label8.TabIndex = 7;
            this.label8.Text = StringDecoder.Decode("ᒹᓛᓎᓟᓒᓎᓠᒉᓑᓘᓝᓔᓎᓢ");
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(32, 176);
            this.label12.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒚᒢ");
            this.label12.Size = new System.Drawing.Size(88, 24);
            this.label12.TabIndex = 6;
            this.label12.Text = StringDecoder.Decode("ᒬᓊᓙᓝᓞᓛᓎᒉᓑᓘᓝᓔᓎᓢ");
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboReleaseKey
            // 
            this.comboReleaseKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboReleaseKey.Location = new System.Drawing.Point(128, 176);
            this.comboReleaseKey.MaxDropDownItems = 12;
            this.comboReleaseKey.Name = StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒴᓎᓢᒻᓎᓕᓎᓊᓜᓎ");
            this.comboReleaseKey.Size = new System.Drawing.Size(80, 21);
            this.comboReleaseKey.TabIndex = 5;
            // 
            // checkRestoreSettings
            // 
            this.checkRestoreSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkRestoreSettings.Location = new System.Drawing.Point(32, 96);
            this.checkRestoreSettings.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒲᓗᓒᓝᓒᓊᓕᒼᓎᓝᓝᓒᓗᓐᓜᒻᓎᓜᓝᓘᓛᓎᒸᓗᒬᓘᓗᓗᓎᓌᓝ");
            this.checkRestoreSettings.Size = new System.Drawing.Size(288, 24);
            this.checkRestoreSettings.TabIndex = 3;
            this.checkRestoreSettings.Text = StringDecoder.Decode("ᒻᓎᓜᓝᓘᓛᓎᒉᓌᓊᓖᓎᓛᓊᒉᓜᓎᓝᓝᓒᓗᓐᓜᒉᓠᓑᓎᓗᒉᓌᓘᓗᓗᓎᓌᓝᓒᓗᓐ");
            // 
            // checkSaveSettings
            // 
            this.checkSaveSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkSaveSettings.Location = new System.Drawing.Point(32, 64);
            this.checkSaveSettings.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒲᓗᓒᓝᓒᓊᓕᒼᓎᓝᓝᓒᓗᓐᓜᒼᓊᓟᓎᒸᓗᒭᓒᓜᓌᓘᓗᓗᓎᓌᓝ");
            this.checkSaveSettings.Size = new System.Drawing.Size(296, 24);
            this.checkSaveSettings.TabIndex = 2;
            this.checkSaveSettings.Text = StringDecoder.Decode("ᒼᓊᓟᓎᒉᓌᓊᓖᓎᓛᓊᒉᓜᓎᓝᓝᓒᓗᓐᓜᒉᓠᓑᓎᓗᒉᓍᓒᓜᓌᓘᓗᓗᓎᓌᓝᓒᓗᓐ");
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(200, 32);
            this.label10.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒚᒡ");
            this.label10.Size = new System.Drawing.Size(136, 16);
            this.label10.TabIndex = 2;
            this.label10.Text = StringDecoder.Decode("ᓜᓎᓌᓘᓗᓍᓜᒉᓋᓎᓏᓘᓛᓎᒉᓌᓊᓙᓝᓞᓛᓎ");
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numBeepSeconds
            // 
            this.numBeepSeconds.Location = new System.Drawing.Point(152, 32);
            this.numBeepSeconds.Maximum = new decimal(new int[] {
                                                                    60,
                                                                    0,
                                                                    0,
                                                                    0});
            this.numBeepSeconds.Minimum = new decimal(new int[] {
                                                                    1,
                                                                    0,
                                                                    0,
                                                                    0});
            this.numBeepSeconds.Name = StringDecoder.Decode("ᓗᓞᓖᓎᓛᓒᓌᒾᓙᒭᓘᓠᓗᒫᓎᓎᓙᒼᓎᓌᓘᓗᓍᓜ");
            this.numBeepSeconds.Size = new System.Drawing.Size(40, 20);
            this.numBeepSeconds.TabIndex = 1;
            this.numBeepSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numBeepSeconds.Value = new decimal(new int[] {
                                                                  2,
                                                                  0,
                                                                  0,
                                                                  0});
            // 
            // checkEnableBeep
            // 
            this.checkEnableBeep.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkEnableBeep.Location = new System.Drawing.Point(32, 24);
            this.checkEnableBeep.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒫᓎᓎᓙᒫᓎᓏᓘᓛᓎ");
            this.checkEnableBeep.Size = new System.Drawing.Size(128, 32);
            this.checkEnableBeep.TabIndex = 0;
            this.checkEnableBeep.Text = StringDecoder.Decode("ᒫᓎᓎᓙᒉᓊᓙᓙᓛᓘᓡᓒᓖᓊᓝᓎᓕᓢ");
            // 
            // tabPageSleep
            // 
            this.tabPageSleep.Controls.Add(this.groupSleepSummary);
            this.tabPageSleep.Controls.Add(this.groupLocation);
            this.tabPageSleep.Controls.Add(this.groupSleepEnd);
            this.tabPageSleep.Controls.Add(this.groupSleepStart);
            this.tabPageSleep.Location = new System.Drawing.Point(4, 22);
            this.tabPageSleep.Name = StringDecoder.Decode("ᓝᓊᓋᒹᓊᓐᓎᒼᓕᓎᓎᓙᒬᓢᓌᓕᓎ");
            this.tabPageSleep.Size = new System.Drawing.Size(426, 366);
            this.tabPageSleep.TabIndex = 5;
            this.tabPageSleep.Text = StringDecoder.Decode("ᒼᓕᓎᓎᓙᒉᒬᓢᓌᓕᓎ");
            // 
            // groupSleepSummary
            // 
            this.groupSleepSummary.Controls.Add(this.labelSleepEnd);
            this.groupSleepSummary.Controls.Add(this.labelSleepStart);
            this.groupSleepSummary.Controls.Add(this.labelSunriseSunset);
            this.groupSleepSummary.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupSleepSummary.Location = new System.Drawing.Point(8, 288);
            this.groupSleepSummary.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒚᒙ");
            this.groupSleepSummary.Size = new System.Drawing.Size(408, 72);
            this.groupSleepSummary.TabIndex = 3;
            this.groupSleepSummary.TabStop = false;
            this.groupSleepSummary.Text = StringDecoder.Decode("ᒼᓕᓎᓎᓙᒉᒬᓢᓌᓕᓎᒉᒼᓞᓖᓖᓊᓛᓢ");
            // 
            // labelSleepEnd
            // 
            this.labelSleepEnd.Location = new System.Drawing.Point(8, 48);
            this.labelSleepEnd.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒼᓕᓎᓎᓙᒮᓗᓍ");
            this.labelSleepEnd.Size = new System.Drawing.Size(384, 16);
            this.labelSleepEnd.TabIndex = 7;
            this.labelSleepEnd.Text = StringDecoder.Decode("ᒮᓗᓍᒉᓜᓕᓎᓎᓙᒉᓌᓢᓌᓕᓎᒉᓊᓝᒉᓤᒙᓦᒉᓘᓗᒉᓤᒚᓦ");
            this.labelSleepEnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSleepStart
            // 
            this.labelSleepStart.Location = new System.Drawing.Point(8, 32);
            this.labelSleepStart.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒼᓕᓎᓎᓙᒼᓝᓊᓛᓝ");
            this.labelSleepStart.Size = new System.Drawing.Size(384, 16);
            this.labelSleepStart.TabIndex = 6;
            this.labelSleepStart.Text = StringDecoder.Decode("ᒼᓝᓊᓛᓝᒉᓜᓕᓎᓎᓙᒉᓌᓢᓌᓕᓎᒉᓊᓝᒉᓤᒙᓦᒉᓘᓗᒉᓤᒚᓦ");
            this.labelSleepStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSunriseSunset
            // 
            this.labelSunriseSunset.Location = new System.Drawing.Point(8, 16);
            this.labelSunriseSunset.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒼᓞᓗᓛᓒᓜᓎᒼᓞᓗᓜᓎᓝ");
            this.labelSunriseSunset.Size = new System.Drawing.Size(384, 16);
            this.labelSunriseSunset.TabIndex = 5;
            this.labelSunriseSunset.Text = StringDecoder.Decode("ᒼᓞᓗᓛᓒᓜᓎᒉᓊᓝᒉᓤᒙᓦᒕᒉᓜᓞᓗᓜᓎᓝᒉᓊᓝᒉᓤᒚᓦ");
            this.labelSunriseSunset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupLocation
            // 
            this.groupLocation.Controls.Add(this.buttonNewLocation);
            this.groupLocation.Controls.Add(this.buttonFindLocation);
            this.groupLocation.Controls.Add(this.listBoxLocations);
            this.groupLocation.Controls.Add(this.label20);
            this.groupLocation.Controls.Add(this.label21);
            this.groupLocation.Controls.Add(this.textPlaceName);
            this.groupLocation.Controls.Add(this.label24);
            this.groupLocation.Controls.Add(this.buttonRemoveLocation);
            this.groupLocation.Controls.Add(this.label22);
            this.groupLocation.Controls.Add(this.label23);
            this.groupLocation.Controls.Add(this.comboTimeZone);
            this.groupLocation.Controls.Add(this.buttonSaveLocation);
            this.groupLocation.Controls.Add(this.numLongitude);
            this.groupLocation.Controls.Add(this.numLatitude);
            this.groupLocation.Controls.Add(this.buttonSaveNewLocation);
            this.groupLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupLocation.Location = new System.Drawing.Point(8, 96);
            this.groupLocation.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒢ");
            this.groupLocation.Size = new System.Drawing.Size(408, 184);
            this.groupLocation.TabIndex = 2;
            this.groupLocation.TabStop = false;
            this.groupLocation.Text = StringDecoder.Decode("ᒵᓘᓌᓊᓝᓒᓘᓗ");
            // 
            // buttonNewLocation
            // 
            this.buttonNewLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonNewLocation.Location = new System.Drawing.Point(128, 152);
            this.buttonNewLocation.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒷᓎᓠᒵᓘᓌᓊᓝᓒᓘᓗ");
            this.buttonNewLocation.Size = new System.Drawing.Size(56, 24);
            this.buttonNewLocation.TabIndex = 97;
            this.buttonNewLocation.TabStop = false;
            this.buttonNewLocation.Text = StringDecoder.Decode("ᒷᓎᓠ");
            this.buttonNewLocation.Click += new System.EventHandler(this.buttonNewLocation_Click);
            // 
            // buttonFindLocation
            // 
            this.buttonFindLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonFindLocation.Location = new System.Drawing.Point(152, 116);
            this.buttonFindLocation.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒯᓒᓗᓍ");
            this.buttonFindLocation.Size = new System.Drawing.Size(224, 23);
            this.buttonFindLocation.TabIndex = 10;
            this.buttonFindLocation.TabStop = false;
            this.buttonFindLocation.Text = StringDecoder.Decode("ᒯᓒᓗᓍᒉᓕᓊᓝᒘᓕᓘᓗᒉᓊᓝᒉᓑᓝᓝᓙᒣᒘᒘᓠᓠᓠᒗᓖᓞᓕᓝᓒᓖᓊᓙᒗᓌᓘᓖ");
            this.buttonFindLocation.Click += new System.EventHandler(this.buttonFindLocation_Click);
            // 
            // listBoxLocations
            // 
            this.listBoxLocations.Location = new System.Drawing.Point(0, 16);
            this.listBoxLocations.Name = StringDecoder.Decode("ᓕᓒᓜᓝᒫᓘᓡᓕᓘᓌᓊᓝᓒᓘᓗᓜ");
            this.listBoxLocations.Size = new System.Drawing.Size(120, 160);
            this.listBoxLocations.Sorted = true;
            this.listBoxLocations.TabIndex = 0;
            this.listBoxLocations.SelectedIndexChanged += new System.EventHandler(this.listBoxLocations_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(120, 16);
            this.label20.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒛᒛ");
            this.label20.Size = new System.Drawing.Size(72, 16);
            this.label20.TabIndex = 1;
            this.label20.Text = StringDecoder.Decode("ᒹᓕᓊᓌᓎᒉᓗᓊᓖᓎᒣ");
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(128, 40);
            this.label21.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒛᒜ");
            this.label21.Size = new System.Drawing.Size(64, 16);
            this.label21.TabIndex = 3;
            this.label21.Text = StringDecoder.Decode("ᒵᓊᓝᓒᓝᓞᓍᓎᒣ");
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textPlaceName
            // 
            this.textPlaceName.Location = new System.Drawing.Point(200, 16);
            this.textPlaceName.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒫᓘᓡᓙᓕᓊᓌᓎᓗᓊᓖᓎ");
            this.textPlaceName.Size = new System.Drawing.Size(200, 20);
            this.textPlaceName.TabIndex = 1;
            this.textPlaceName.Text = "";
            this.textPlaceName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textPlaceName_KeyPress);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(288, 64);
            this.label24.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒛᒠ");
            this.label24.Size = new System.Drawing.Size(80, 16);
            this.label24.TabIndex = 18;
            this.label24.Text = StringDecoder.Decode("ᒖᒚᒡᒙᒉᓝᓘᒉᒚᒡᒙ");
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonRemoveLocation
            // 
            this.buttonRemoveLocation.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonRemoveLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonRemoveLocation.Location = new System.Drawing.Point(344, 152);
            this.buttonRemoveLocation.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒻᓎᓖᓘᓟᓎ");
            this.buttonRemoveLocation.Size = new System.Drawing.Size(56, 23);
            this.buttonRemoveLocation.TabIndex = 12;
            this.buttonRemoveLocation.TabStop = false;
            this.buttonRemoveLocation.Text = StringDecoder.Decode("ᒻᓎᓖᓘᓟᓎ");
            this.buttonRemoveLocation.Click += new System.EventHandler(this.buttonRemoveLocation_Click);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(120, 64);
            this.label22.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒛᒝ");
            this.label22.Size = new System.Drawing.Size(72, 16);
            this.label22.TabIndex = 4;
            this.label22.Text = StringDecoder.Decode("ᒵᓘᓗᓐᓒᓝᓞᓍᓎᒣ");
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(288, 40);
            this.label23.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒛᒟ");
            this.label23.Size = new System.Drawing.Size(80, 16);
            this.label23.TabIndex = 17;
            this.label23.Text = StringDecoder.Decode("ᒖᒢᒙᒉᓝᓘᒉᒢᒙ");
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboTimeZone
            // 
            this.comboTimeZone.Location = new System.Drawing.Point(128, 88);
            this.comboTimeZone.Name = StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒽᓒᓖᓎᓃᓘᓗᓎᒸᓏᓏᓜᓎᓝ");
            this.comboTimeZone.Size = new System.Drawing.Size(272, 21);
            this.comboTimeZone.TabIndex = 4;
            this.comboTimeZone.SelectedIndexChanged += new System.EventHandler(this.comboTimeZone_SelectedIndexChanged);
            // 
            // buttonSaveLocation
            // 
            this.buttonSaveLocation.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonSaveLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonSaveLocation.Location = new System.Drawing.Point(192, 152);
            this.buttonSaveLocation.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒼᓊᓟᓎ");
            this.buttonSaveLocation.Size = new System.Drawing.Size(64, 23);
            this.buttonSaveLocation.TabIndex = 15;
            this.buttonSaveLocation.Text = StringDecoder.Decode("ᒼᓊᓟᓎ");
            this.buttonSaveLocation.Click += new System.EventHandler(this.buttonSaveLocation_Click);
            // 
            // numLongitude
            // 
            this.numLongitude.DecimalPlaces = 2;
            this.numLongitude.Location = new System.Drawing.Point(200, 64);
            this.numLongitude.Maximum = new decimal(new int[] {
                                                                  180,
                                                                  0,
                                                                  0,
                                                                  0});
            this.numLongitude.Minimum = new decimal(new int[] {
                                                                  180,
                                                                  0,
                                                                  0,
                                                                  -2147483648});
            this.numLongitude.Name = StringDecoder.Decode("ᓗᓞᓖᓎᓛᓒᓌᒾᓙᒭᓘᓠᓗᓕᓘᓗᓐᓒᓝᓞᓍᓎ");
            this.numLongitude.Size = new System.Drawing.Size(80, 20);
            this.numLongitude.TabIndex = 3;
            this.numLongitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numLongitude.ValueChanged += new System.EventHandler(this.numLongitude_ValueChanged);
            this.numLongitude.Leave += new System.EventHandler(this.numLongitude_Leave);
            // 
            // numLatitude
            // 
            this.numLatitude.DecimalPlaces = 2;
            this.numLatitude.Location = new System.Drawing.Point(200, 40);
            this.numLatitude.Maximum = new decimal(new int[] {
                                                                 90,
                                                                 0,
                                                                 0,
                                                                 0});
            this.numLatitude.Minimum = new decimal(new int[] {
                                                                 90,
                                                                 0,
                                                                 0,
                                                                 -2147483648});
            this.numLatitude.Name = StringDecoder.Decode("ᓗᓞᓖᓎᓛᓒᓌᒾᓙᒭᓘᓠᓗᓕᓊᓝᓒᓝᓞᓍᓎ");
            this.numLatitude.Size = new System.Drawing.Size(80, 20);
            this.numLatitude.TabIndex = 2;
            this.numLatitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numLatitude.ValueChanged += new System.EventHandler(this.numLatitude_ValueChanged);
            this.numLatitude.Leave += new System.EventHandler(this.numLatitude_Leave);
            // 
            // buttonSaveNewLocation
            // 
            this.buttonSaveNewLocation.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonSaveNewLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonSaveNewLocation.Location = new System.Drawing.Point(264, 152);
            this.buttonSaveNewLocation.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒼᓊᓟᓎᒷᓎᓠ");
            this.buttonSaveNewLocation.Size = new System.Drawing.Size(72, 23);
            this.buttonSaveNewLocation.TabIndex = 11;
            this.buttonSaveNewLocation.TabStop = false;
            this.buttonSaveNewLocation.Text = StringDecoder.Decode("ᒼᓊᓟᓎᒉᒷᓎᓠ");
            this.buttonSaveNewLocation.Click += new System.EventHandler(this.buttonSaveNewLocation_Click);
            // 
            // groupSleepEnd
            // 
            this.groupSleepEnd.Controls.Add(this.dateTimePickerSleepEnd);
            this.groupSleepEnd.Controls.Add(this.numSleepEndOffset);
            this.groupSleepEnd.Controls.Add(this.label19);
            this.groupSleepEnd.Controls.Add(this.radioSleepEndAbsolute);
            this.groupSleepEnd.Controls.Add(this.radioSleepEndRelative);
            this.groupSleepEnd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupSleepEnd.Location = new System.Drawing.Point(224, 8);
            this.groupSleepEnd.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒡ");
            this.groupSleepEnd.Size = new System.Drawing.Size(192, 80);
            this.groupSleepEnd.TabIndex = 1;
            this.groupSleepEnd.TabStop = false;
            this.groupSleepEnd.Text = StringDecoder.Decode("ᒼᓕᓎᓎᓙᒉᓜᓝᓘᓙᒉᓝᓒᓖᓎ");
            // 
            // dateTimePickerSleepEnd
            // 
            this.dateTimePickerSleepEnd.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerSleepEnd.Location = new System.Drawing.Point(32, 16);
            this.dateTimePickerSleepEnd.Name = StringDecoder.Decode("ᓍᓊᓝᓎᒽᓒᓖᓎᒹᓒᓌᓔᓎᓛᓜᓕᓎᓎᓙᒮᓗᓍᒽᓒᓖᓎᒸᓏᒭᓊᓢ");
            this.dateTimePickerSleepEnd.ShowUpDown = true;
            this.dateTimePickerSleepEnd.Size = new System.Drawing.Size(88, 20);
            this.dateTimePickerSleepEnd.TabIndex = 1;
            this.dateTimePickerSleepEnd.Value = new System.DateTime(2005, 10, 30, 6, 0, 0, 0);
            this.dateTimePickerSleepEnd.ValueChanged += new System.EventHandler(this.dateTimePickerSleepEnd_ValueChanged);
            // 
            // numSleepEndOffset
            // 
            this.numSleepEndOffset.Increment = new decimal(new int[] {
                                                                         10,
                                                                         0,
                                                                         0,
                                                                         0});
            this.numSleepEndOffset.Location = new System.Drawing.Point(32, 48);
            this.numSleepEndOffset.Maximum = new decimal(new int[] {
                                                                       180,
                                                                       0,
                                                                       0,
                                                                       0});
            this.numSleepEndOffset.Minimum = new decimal(new int[] {
                                                                       180,
                                                                       0,
                                                                       0,
                                                                       -2147483648});
            this.numSleepEndOffset.Name = StringDecoder.Decode("ᓗᓞᓖᓎᓛᓒᓌᒾᓙᒭᓘᓠᓗᓜᓕᓎᓎᓙᒮᓗᓍᒸᓏᓏᓜᓎᓝ");
            this.numSleepEndOffset.Size = new System.Drawing.Size(48, 20);
            this.numSleepEndOffset.TabIndex = 3;
            this.numSleepEndOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSleepEndOffset.ValueChanged += new System.EventHandler(this.numSleepEndOffset_ValueChanged);
            this.numSleepEndOffset.Leave += new System.EventHandler(this.numSleepEndOffset_Leave);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(88, 40);
            this.label19.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒛᒚ");
            this.label19.Size = new System.Drawing.Size(88, 32);
            this.label19.TabIndex = 5;
            this.label19.Text = StringDecoder.Decode("ᓖᓒᓗᓞᓝᓎᓜᒉᓊᓏᓝᓎᓛᒉᓜᓞᓗᓛᓒᓜᓎ");
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioSleepEndAbsolute
            // 
            this.radioSleepEndAbsolute.Checked = true;
            this.radioSleepEndAbsolute.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioSleepEndAbsolute.Location = new System.Drawing.Point(8, 16);
            this.radioSleepEndAbsolute.Name = StringDecoder.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᓜᓕᓎᓎᓙᒮᓗᓍᒪᓋᓜᓘᓕᓞᓝᓎ");
            this.radioSleepEndAbsolute.Size = new System.Drawing.Size(16, 24);
            this.radioSleepEndAbsolute.TabIndex = 0;
            this.radioSleepEndAbsolute.TabStop = true;
            this.radioSleepEndAbsolute.CheckedChanged += new System.EventHandler(this.radioSleepEndAbsolute_CheckedChanged);
            // 
            // radioSleepEndRelative
            // 
            this.radioSleepEndRelative.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioSleepEndRelative.Location = new System.Drawing.Point(8, 48);
            this.radioSleepEndRelative.Name = StringDecoder.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᓜᓕᓎᓎᓙᒮᓗᓍᒻᓎᓕᓊᓝᓒᓟᓎ");
            this.radioSleepEndRelative.Size = new System.Drawing.Size(16, 24);
            this.radioSleepEndRelative.TabIndex = 2;
            // 
            // groupSleepStart
            // 
            this.groupSleepStart.Controls.Add(this.dateTimePickerSleepStart);
            this.groupSleepStart.Controls.Add(this.numSleepStartOffset);
            this.groupSleepStart.Controls.Add(this.label18);
            this.groupSleepStart.Controls.Add(this.radioSleepStartAbsolute);
            this.groupSleepStart.Controls.Add(this.radioSleepStartRelative);
            this.groupSleepStart.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupSleepStart.Location = new System.Drawing.Point(8, 8);
            this.groupSleepStart.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒠ");
            this.groupSleepStart.Size = new System.Drawing.Size(192, 80);
            this.groupSleepStart.TabIndex = 0;
            this.groupSleepStart.TabStop = false;
            this.groupSleepStart.Text = StringDecoder.Decode("ᒼᓕᓎᓎᓙᒉᓜᓝᓊᓛᓝᒉᓝᓒᓖᓎ");
            // 
            // dateTimePickerSleepStart
            // 
            this.dateTimePickerSleepStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerSleepStart.Location = new System.Drawing.Point(32, 16);
            this.dateTimePickerSleepStart.Name = StringDecoder.Decode("ᓍᓊᓝᓎᒽᓒᓖᓎᒹᓒᓌᓔᓎᓛᓜᓕᓎᓎᓙᒼᓝᓊᓛᓝᒽᓒᓖᓎᒸᓏᒭᓊᓢ");
            this.dateTimePickerSleepStart.ShowUpDown = true;
            this.dateTimePickerSleepStart.Size = new System.Drawing.Size(88, 20);
            this.dateTimePickerSleepStart.TabIndex = 1;
            this.dateTimePickerSleepStart.Value = new System.DateTime(2005, 10, 30, 6, 0, 0, 0);
            this.dateTimePickerSleepStart.ValueChanged += new System.EventHandler(this.dateTimePickerSleepStart_ValueChanged);
            // 
            // numSleepStartOffset
            // 
            this.numSleepStartOffset.Increment = new decimal(new int[] {
                                                                           10,
                                                                           0,
                                                                           0,
                                                                           0});
            this.numSleepStartOffset.Location = new System.Drawing.Point(32, 48);
            this.numSleepStartOffset.Maximum = new decimal(new int[] {
                                                                         180,
                                                                         0,
                                                                         0,
                                                                         0});
            this.numSleepStartOffset.Minimum = new decimal(new int[] {
                                                                         180,
                                                                         0,
                                                                         0,
                                                                         -2147483648});
            this.numSleepStartOffset.Name = StringDecoder.Decode("ᓗᓞᓖᓎᓛᓒᓌᒾᓙᒭᓘᓠᓗᓜᓕᓎᓎᓙᒼᓝᓊᓛᓝᒸᓏᓏᓜᓎᓝ");
            this.numSleepStartOffset.Size = new System.Drawing.Size(48, 20);
            this.numSleepStartOffset.TabIndex = 3;
            this.numSleepStartOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSleepStartOffset.ValueChanged += new System.EventHandler(this.numSleepStartOffset_ValueChanged);
            this.numSleepStartOffset.Leave += new System.EventHandler(this.numSleepStartOffset_Leave);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(88, 40);
            this.label18.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒛᒞ");
            this.label18.Size = new System.Drawing.Size(88, 32);
            this.label18.TabIndex = 5;
            this.label18.Text = StringDecoder.Decode("ᓖᓒᓗᓞᓝᓎᓜᒉᓊᓏᓝᓎᓛᒉᓜᓞᓗᓜᓎᓝ");
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioSleepStartAbsolute
            // 
            this.radioSleepStartAbsolute.Checked = true;
            this.radioSleepStartAbsolute.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioSleepStartAbsolute.Location = new System.Drawing.Point(8, 16);
            this.radioSleepStartAbsolute.Name = StringDecoder.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᓜᓕᓎᓎᓙᒼᓝᓊᓛᓝᒪᓋᓜᓘᓕᓞᓝᓎ");
            this.radioSleepStartAbsolute.Size = new System.Drawing.Size(16, 24);
            this.radioSleepStartAbsolute.TabIndex = 0;
            this.radioSleepStartAbsolute.TabStop = true;
            this.radioSleepStartAbsolute.CheckedChanged += new System.EventHandler(this.radioSleepStartAbsolute_CheckedChanged);
            // 
            // radioSleepStartRelative
            // 
            this.radioSleepStartRelative.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioSleepStartRelative.Location = new System.Drawing.Point(8, 48);
            this.radioSleepStartRelative.Name = StringDecoder.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᓜᓕᓎᓎᓙᒼᓝᓊᓛᓝᒻᓎᓕᓊᓝᓒᓟᓎ");
            this.radioSleepStartRelative.Size = new System.Drawing.Size(16, 24);
            this.radioSleepStartRelative.TabIndex = 2;
            // 
            // tabPageEMail
            // 
            this.tabPageEMail.Controls.Add(this.checkSendEmail);
            this.tabPageEMail.Controls.Add(this.groupEmailParameters);
            this.tabPageEMail.Controls.Add(this.groupEmailOptions);
            this.tabPageEMail.Location = new System.Drawing.Point(4, 22);
            this.tabPageEMail.Name = StringDecoder.Decode("ᓝᓊᓋᒹᓊᓐᓎᒷᓘᓝᓒᓏᓢ");
            this.tabPageEMail.Size = new System.Drawing.Size(426, 366);
            this.tabPageEMail.TabIndex = 6;
            this.tabPageEMail.Text = StringDecoder.Decode("ᒷᓘᓝᓒᓏᓢ");
            // 
            // checkSendEmail
            // 
            this.checkSendEmail.AutoCheck = false;
            this.checkSendEmail.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkSendEmail.Location = new System.Drawing.Point(32, 16);
            this.checkSendEmail.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒷᓘᓝᓒᓏᓢᒮᓗᓊᓋᓕᓎᓍ");
            this.checkSendEmail.Size = new System.Drawing.Size(376, 16);
            this.checkSendEmail.TabIndex = 0;
            this.checkSendEmail.Text = StringDecoder.Decode("ᒮᓗᓊᓋᓕᓎᒉᓎᓖᓊᓒᓕᒉᓗᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗᒉᒑᓛᓎᓚᓞᓒᓛᓎᓜᒉᓀᓒᓗᓍᓘᓠᓜᒉᓁᒹᒉᒹᓛᓘᒉᓠᓒᓝᓑᒉᒲᒲᒼᒉᓒᓗᓜᓝᓊᓕᓕᓎᓍᒒ");
            this.checkSendEmail.Click += new System.EventHandler(this.checkSendEmail_Click);
            this.checkSendEmail.CheckedChanged += new System.EventHandler(this.checkSendEmail_CheckedChanged);
            // 
            // groupEmailParameters
            // 
            this.groupEmailParameters.Controls.Add(this.textEmailServer);
            this.groupEmailParameters.Controls.Add(this.label30);
            this.groupEmailParameters.Controls.Add(this.textEmailBcc);
            this.groupEmailParameters.Controls.Add(this.label31);
            this.groupEmailParameters.Controls.Add(this.textEmailCc);
            this.groupEmailParameters.Controls.Add(this.label32);
            this.groupEmailParameters.Controls.Add(this.textEmailFrom);
            this.groupEmailParameters.Controls.Add(this.label34);
            this.groupEmailParameters.Controls.Add(this.textEmailTo);
            this.groupEmailParameters.Controls.Add(this.label33);
            this.groupEmailParameters.Controls.Add(this.buttonEmailTest);
            this.groupEmailParameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupEmailParameters.Location = new System.Drawing.Point(16, 184);
            this.groupEmailParameters.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒮᓖᓊᓒᓕᒹᓊᓛᓊᓖᓜ");
            this.groupEmailParameters.Size = new System.Drawing.Size(392, 176);
            this.groupEmailParameters.TabIndex = 2;
            this.groupEmailParameters.TabStop = false;
            this.groupEmailParameters.Text = StringDecoder.Decode("ᒮᓖᓊᓒᓕᒉᒹᓊᓛᓊᓖᓎᓝᓎᓛᓜ");
            // 
            // textEmailServer
            // 
            this.textEmailServer.Location = new System.Drawing.Point(96, 120);
            this.textEmailServer.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒫᓘᓡᒼᓎᓛᓟᓎᓛ");
            this.textEmailServer.Size = new System.Drawing.Size(272, 20);
            this.textEmailServer.TabIndex = 4;
            this.textEmailServer.Text = "";
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(8, 120);
            this.label30.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒜᒜ");
            this.label30.Size = new System.Drawing.Size(80, 16);
            this.label30.TabIndex = 9;
            this.label30.Text = StringDecoder.Decode("ᒶᓊᓒᓕᒉᒼᓎᓛᓟᓎᓛᒣ");
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textEmailBcc
            // 
            this.textEmailBcc.Location = new System.Drawing.Point(96, 96);
            this.textEmailBcc.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒫᓘᓡᒫᓌᓌ");
            this.textEmailBcc.Size = new System.Drawing.Size(272, 20);
            this.textEmailBcc.TabIndex = 3;
            this.textEmailBcc.Text = "";
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(8, 96);
            this.label31.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒜᒛ");
            this.label31.Size = new System.Drawing.Size(80, 16);
            this.label31.TabIndex = 7;
            this.label31.Text = StringDecoder.Decode("ᒫᓌᓌᒣ");
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textEmailCc
            // 
            this.textEmailCc.Location = new System.Drawing.Point(96, 72);
            this.textEmailCc.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒫᓘᓡᒬᓌ");
            this.textEmailCc.Size = new System.Drawing.Size(272, 20);
            this.textEmailCc.TabIndex = 2;
            this.textEmailCc.Text = "";
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(8, 72);
            this.label32.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒜᒚ");
            this.label32.Size = new System.Drawing.Size(80, 16);
            this.label32.TabIndex = 5;
            this.label32.Text = StringDecoder.Decode("ᒬᓌᒣ");
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textEmailFrom
            // 
            this.textEmailFrom.Location = new System.Drawing.Point(96, 48);
            this.textEmailFrom.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒫᓘᓡᒯᓛᓘᓖ");
            this.textEmailFrom.Size = new System.Drawing.Size(272, 20);
            this.textEmailFrom.TabIndex = 1;
            this.textEmailFrom.Text = "";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(8, 48);
            this.label34.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒜᒙ");
            this.label34.Size = new System.Drawing.Size(80, 16);
            this.label34.TabIndex = 3;
            this.label34.Text = StringDecoder.Decode("ᒯᓛᓘᓖᒣ");
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textEmailTo
            // 
            this.textEmailTo.Location = new System.Drawing.Point(96, 24);
            this.textEmailTo.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒫᓘᓡᒽᓘ");
            this.textEmailTo.Size = new System.Drawing.Size(272, 20);
            this.textEmailTo.TabIndex = 0;
            this.textEmailTo.Text = "";
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(8, 24);
            this.label33.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒛᒢ");
            this.label33.Size = new System.Drawing.Size(80, 16);
            this.label33.TabIndex = 1;
            this.label33.Text = StringDecoder.Decode("ᒽᓘᒣ");
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonEmailTest
            // 
            this.buttonEmailTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEmailTest.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonEmailTest.Location = new System.Drawing.Point(256, 144);
            this.buttonEmailTest.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒼᓎᓗᓍᒽᓎᓜᓝᒶᓎᓜᓜᓊᓐᓎ");
            this.buttonEmailTest.Size = new System.Drawing.Size(120, 23);
            this.buttonEmailTest.TabIndex = 5;
            this.buttonEmailTest.Text = StringDecoder.Decode("ᒼᓎᓗᓍᒉᒽᓎᓜᓝᒉᒶᓎᓜᓜᓊᓐᓎ");
            this.buttonEmailTest.Click += new System.EventHandler(this.buttonEmailTest_Click);
            // 
            // groupEmailOptions
            // 
            this.groupEmailOptions.Controls.Add(this.checkEmailEndTimelapse);
            this.groupEmailOptions.Controls.Add(this.checkEmailSleepStartsStops);
            this.groupEmailOptions.Controls.Add(this.label29);
            this.groupEmailOptions.Controls.Add(this.numEmailIntervalCount);
            this.groupEmailOptions.Controls.Add(this.checkEmailAtIntervals);
            this.groupEmailOptions.Controls.Add(this.checkEmailCameraShutdown);
            this.groupEmailOptions.Controls.Add(this.checkEmailProgramStartup);
            this.groupEmailOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupEmailOptions.Location = new System.Drawing.Point(16, 40);
            this.groupEmailOptions.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒷᓘᓝᓒᓏᓢᒸᓙᓝᓒᓘᓗᓜ");
            this.groupEmailOptions.Size = new System.Drawing.Size(392, 144);
            this.groupEmailOptions.TabIndex = 1;
            this.groupEmailOptions.TabStop = false;
            this.groupEmailOptions.Text = StringDecoder.Decode("ᒮᓖᓊᓒᓕᒉᒸᓙᓝᓒᓘᓗᓜ");
            // 
            // checkEmailEndTimelapse
            // 
            this.checkEmailEndTimelapse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkEmailEndTimelapse.Location = new System.Drawing.Point(16, 120);
            this.checkEmailEndTimelapse.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒮᓖᓊᓒᓕᓀᓑᓎᓗᒽᓒᓖᓎᓕᓊᓙᓜᓎᒼᓝᓘᓙᓜ");
            this.checkEmailEndTimelapse.Size = new System.Drawing.Size(360, 16);
            this.checkEmailEndTimelapse.TabIndex = 5;
            this.checkEmailEndTimelapse.Text = StringDecoder.Decode("ᓀᓑᓎᓗᒉᓝᓒᓖᓎᓕᓊᓙᓜᓎᒉᓜᓝᓘᓙᓜ");
            // 
            // checkEmailSleepStartsStops
            // 
            this.checkEmailSleepStartsStops.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkEmailSleepStartsStops.Location = new System.Drawing.Point(16, 96);
            this.checkEmailSleepStartsStops.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒮᓖᓊᓒᓕᓀᓑᓎᓗᒼᓕᓎᓎᓙᒼᓝᓊᓛᓝᓜᒼᓝᓘᓙᓜ");
            this.checkEmailSleepStartsStops.Size = new System.Drawing.Size(360, 16);
            this.checkEmailSleepStartsStops.TabIndex = 4;
            this.checkEmailSleepStartsStops.Text = StringDecoder.Decode("ᓀᓑᓎᓗᒉᓜᓕᓎᓎᓙᒉᓌᓢᓌᓕᓎᒉᓜᓝᓊᓛᓝᓜᒉᓘᓛᒉᓜᓝᓘᓙᓜ");
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(256, 48);
            this.label29.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒛᒡ");
            this.label29.Size = new System.Drawing.Size(72, 16);
            this.label29.TabIndex = 4;
            this.label29.Text = StringDecoder.Decode("ᓏᓛᓊᓖᓎᓜ");
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numEmailIntervalCount
            // 
            this.numEmailIntervalCount.Increment = new decimal(new int[] {
                                                                             10,
                                                                             0,
                                                                             0,
                                                                             0});
            this.numEmailIntervalCount.Location = new System.Drawing.Point(192, 48);
            this.numEmailIntervalCount.Maximum = new decimal(new int[] {
                                                                           10000,
                                                                           0,
                                                                           0,
                                                                           0});
            this.numEmailIntervalCount.Minimum = new decimal(new int[] {
                                                                           1,
                                                                           0,
                                                                           0,
                                                                           0});
            this.numEmailIntervalCount.Name = StringDecoder.Decode("ᓗᓞᓖᓎᓛᓒᓌᒾᓙᒭᓘᓠᓗᒪᓝᒲᓗᓝᓎᓛᓟᓊᓕᓜᒬᓘᓞᓗᓝ");
            this.numEmailIntervalCount.Size = new System.Drawing.Size(56, 20);
            this.numEmailIntervalCount.TabIndex = 2;
            this.numEmailIntervalCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numEmailIntervalCount.Value = new decimal(new int[] {
                                                                         100,
                                                                         0,
                                                                         0,
                                                                         0});
            // 
            // checkEmailAtIntervals
            // 
            this.checkEmailAtIntervals.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkEmailAtIntervals.Location = new System.Drawing.Point(16, 48);
            this.checkEmailAtIntervals.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒪᓝᒲᓗᓝᓎᓛᓟᓊᓕᓜ");
            this.checkEmailAtIntervals.Size = new System.Drawing.Size(176, 16);
            this.checkEmailAtIntervals.TabIndex = 1;
            this.checkEmailAtIntervals.Text = StringDecoder.Decode("ᓀᓒᓝᓑᒉᓊᓝᓝᓊᓌᓑᓎᓍᒉᓝᓑᓞᓖᓋᓗᓊᓒᓕᒉᓎᓟᓎᓛᓢ");
            // 
            // checkEmailCameraShutdown
            // 
            this.checkEmailCameraShutdown.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkEmailCameraShutdown.Location = new System.Drawing.Point(16, 24);
            this.checkEmailCameraShutdown.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒸᓗᒬᓊᓖᓎᓛᓊᒼᓑᓞᓝᓍᓘᓠᓗ");
            this.checkEmailCameraShutdown.Size = new System.Drawing.Size(360, 16);
            this.checkEmailCameraShutdown.TabIndex = 0;
            this.checkEmailCameraShutdown.Text = StringDecoder.Decode("ᒸᓗᒉᓌᓊᓖᓎᓛᓊᒉᓜᓑᓞᓝᓍᓘᓠᓗ");
            // 
            // checkEmailProgramStartup
            // 
            this.checkEmailProgramStartup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkEmailProgramStartup.Location = new System.Drawing.Point(16, 72);
            this.checkEmailProgramStartup.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒸᓗᒹᓛᓘᓐᓛᓊᓖᒼᓝᓊᓛᓝᓞᓙ");
            this.checkEmailProgramStartup.Size = new System.Drawing.Size(360, 16);
            this.checkEmailProgramStartup.TabIndex = 3;
            this.checkEmailProgramStartup.Text = StringDecoder.Decode("ᒸᓗᒉᓙᓛᓘᓐᓛᓊᓖᒉᓛᓎᓜᓝᓊᓛᓝᒉᒑᓊᓏᓝᓎᓛᒉᓊᓋᓗᓘᓛᓖᓊᓕᒉᓝᓎᓛᓖᓒᓗᓊᓝᓒᓘᓗᒒ");
            // 
            // panOK
            // 
            this.panOK.Controls.Add(this.okButton);
            this.panOK.Controls.Add(this.cancelButton);
            this.panOK.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panOK.Location = new System.Drawing.Point(0, 394);
            this.panOK.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒫᓞᓝᓝᓘᓗᓜ");
            this.panOK.Size = new System.Drawing.Size(434, 46);
            this.panOK.TabIndex = 3;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.okButton.Location = new System.Drawing.Point(16, 16);
            this.okButton.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒸᓔ");
            this.okButton.TabIndex = 98;
            this.okButton.Text = StringDecoder.Decode("ᒸᒴ");
            // 
            // NormeLinPrefs
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(434, 440);
            this.Controls.Add(this.panOK);
            this.Controls.Add(this.tabCtrlPrefs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringDecoder.Decode("ᒰᒫᒽᓒᓖᓎᓕᓊᓙᓜᓎᒹᓛᓎᓏᓜ");
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringDecoder.Decode("ᒮᓍᓒᓝᒉᒹᓛᓎᓏᓎᓛᓎᓗᓌᓎᓜ");
            this.tabCtrlPrefs.ResumeLayout(false);
            this.tabPageCapture.ResumeLayout(false);
            this.groupOutputFolder.ResumeLayout(false);
            this.groupFilename.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numDigits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCounter)).EndInit();
            this.groupSession.ResumeLayout(false);
            this.groupSample.ResumeLayout(false);
            this.tabPageDisplay.ResumeLayout(false);
            this.groupMoviePreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numberFPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFrameLimit)).EndInit();
            this.groupOverlays.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numGridY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGridX)).EndInit();
            this.groupFlash.ResumeLayout(false);
            this.tabPageCamera.ResumeLayout(false);
            this.groupLensConverter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numLens2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLens1)).EndInit();
            this.groupCamera.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numFocalLengthMultiplier)).EndInit();
            this.tabPageOther.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numBeepSeconds)).EndInit();
            this.tabPageSleep.ResumeLayout(false);
            this.groupSleepSummary.ResumeLayout(false);
            this.groupLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numLongitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLatitude)).EndInit();
            this.groupSleepEnd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numSleepEndOffset)).EndInit();
            this.groupSleepStart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numSleepStartOffset)).EndInit();
            this.tabPageEMail.ResumeLayout(false);
            this.groupEmailParameters.ResumeLayout(false);
            this.groupEmailOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numEmailIntervalCount)).EndInit();
            this.panOK.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Rebuilds the preview path in labelSample from the folder, the session prefix and name,
        /// and the file prefix with its counter. Every naming handler and the folder setters call
        /// it, so it runs on each edit.
        /// </summary>
        private void UpdateSample() {
            // The selected combo item is used as a custom DateTime format applied to the current
            // time. The box is a drop-down list, so one of its patterns is always selected.
            string sessionFolderName = System.DateTime.Now.ToString(comboPrefix.SelectedItem.ToString()) + textName.Text;
            // The text from StringDecoder.Decode is placed after the folder and again after the
            // session name, so the preview reads as folder, session folder, file.
            string sessionPath = labelOutputFolder.Text + StringDecoder.Decode("ᓅ") + sessionFolderName + StringDecoder.Decode("ᓅ");
            // The digit count is placed inside the format text itself, so how the counter is
            // rendered follows numDigits: changing it from 4 to 6 changes the pattern that the
            // next line applies.
            string fileName = textPrefix.Text + StringDecoder.Decode("ᓤᒙᒣᓍ") + numDigits.Value.ToString() + StringDecoder.Decode("ᓦᒗᓓᓙᓐ");
            // The counter is cast to int before formatting. Its designer range is 0 to 9999.
            fileName = String.Format(fileName, (int)numCounter.Value);
            // Only the label changes. No folder or file is created, and the date part reflects the
            // moment of the last refresh.
            this.labelSample.Text = sessionPath + fileName;
        }

        /// <summary>
        /// Runs when the constructor selects the first pattern, when the user picks one, and when
        /// the SessionPrefix setter selects one.
        /// </summary>
        private void comboPrefix_SelectedIndexChanged(object sender, System.EventArgs e) {
            this.UpdateSample();
        }

        /// <summary>
        /// Wired to the session name box's TextChanged, so it runs on typing, on paste and when the
        /// SessionName setter assigns text.
        /// </summary>
        private void textName_TextChanged(object sender, System.EventArgs e) {
            // Removes every occurrence of one filtered character. Assigning Text raises
            // TextChanged again, but the second pass finds nothing to remove and does not assign,
            // so the recursion stops after one level.
            string cleaned = textName.Text.Replace(StringDecoder.Decode("ᒣ"), "");
            // The comparison keeps the handler from assigning Text when nothing was removed. That
            // check is what ends the nested TextChanged call.
            if(cleaned != textName.Text)
                textName.Text = cleaned;
            // This also runs inside the nested call, so an edit that had a character removed
            // refreshes the sample twice, with the same result.
            this.UpdateSample();
        }

        /// <summary>
        /// Also raised by the FilePrefix setter, so a prefix set from code shows in the sample
        /// right away.
        /// </summary>
        private void textPrefix_TextChanged(object sender, System.EventArgs e) {
            this.UpdateSample();
        }

        /// <summary>
        /// The counter is hidden, so in practice this handler fires only when code changes its
        /// value.
        /// </summary>
        private void numCounter_ValueChanged(object sender, System.EventArgs e) {
            this.UpdateSample();
        }

        /// <summary>
        /// Changing the digit count rebuilds the pattern inside UpdateSample, so the preview number
        /// widens or narrows at once.
        /// </summary>
        private void numDigits_ValueChanged(object sender, System.EventArgs e) {
            this.UpdateSample();
        }
        
        /// <summary>
        /// Characters refused by the key filters below. Both lists are written identically, so the
        /// naming fields and the place name field reject the same keys.
        /// </summary>
        private static string invalidPathChars = StringDecoder.Decode("ᒘᓅᒣᒓᒨᒋᒥᒧᓥ");
        /// <summary>
        /// A separate copy, so the place filter could differ from the path filter without affecting
        /// it.
        /// </summary>
        private static string invalidPlaceChars = StringDecoder.Decode("ᒘᓅᒣᒓᒨᒋᒥᒧᓥ");

        /// <summary>
        /// Shared by the session name and file prefix boxes, which are the two text fields that
        /// become path parts in UpdateSample.
        /// </summary>
        private void textboxPathChars_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            // Setting Handled drops the typed character. Control characters such as Backspace
            // always get through even if they are listed, so editing keys keep working. Text
            // assigned from code does not pass through this filter.
            if(invalidPathChars.IndexOf(e.KeyChar) >= 0 && !char.IsControl(e.KeyChar)) {
                // Only typed keys are filtered. A paste, or text assigned from code, still reaches
                // the box.
                e.Handled = true;
            }
        }
        
        /// <summary>
        /// Read and written through the output folder label, so the value the caller sets is the
        /// value the user sees and can change with Browse.
        /// </summary>
        public string CaptureFolder {
            get {
                // Returns whatever the setter or the browse dialog last put there, including an
                // empty string if nothing was ever set.
                return this.labelOutputFolder.Text;
            }
            // The folder is the first part of the sample, so the sample is rebuilt whenever the
            // folder changes.
            set {
                // Assigning a label's Text raises no handler that refreshes the sample, so the
                // setter refreshes it itself.
                this.labelOutputFolder.Text = value;
                this.UpdateSample();
            }
        }

        /// <summary>
        /// Lets the user choose the capture folder. A new dialog is created on each click, and the
        /// result goes into the label.
        /// </summary>
        private void buttonOutputFolderBrowse_Click(object sender, System.EventArgs e) {
            // SelectedPath is assigned further down, after the folder has been created if needed.
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // Creates the current folder first so the browser can open on it. A failure to create
            // it is caught and discarded, and the dialog then opens with the path as given.
            if(!Directory.Exists(this.labelOutputFolder.Text))
                try {
                    // This runs before the user sees the dialog, so the folder remains created
                    // even if the dialog is then cancelled.
                    Directory.CreateDirectory(this.labelOutputFolder.Text);
                } catch(Exception ex) {
                    ex.ToString();
                }
                
            // The browser opens on the current folder text. If that folder still does not exist,
            // the dialog chooses its own starting point.
            dlg.SelectedPath = this.labelOutputFolder.Text;
            // Only OK replaces the folder. Cancel leaves the label and the sample unchanged.
            if(dlg.ShowDialog() == DialogResult.OK) {
                // The label is updated first, because UpdateSample reads the folder from the
                // label.
                this.labelOutputFolder.Text = dlg.SelectedPath;
                this.UpdateSample();
            }
        }
        /// <summary>
        /// Exchanges the selected format pattern as a string. A pattern given by the caller is kept
        /// in the list for the rest of the dialog's life.
        /// </summary>
        public string SessionPrefix {
            get {
                // The drop-down list always has a pattern selected.
                return this.comboPrefix.SelectedItem.ToString();
            }
            // A null value gives an IndexOf result of -1, and calling ToString on null then throws
            // NullReferenceException.
            set {
                // A pattern not yet in the list is added. Because comboPrefix is sorted, Add
                // returns the item's sorted position, which is then selected; selecting it raises
                // SelectedIndexChanged and so refreshes the sample.
                int ndx = this.comboPrefix.Items.IndexOf(value);
                // IndexOf compares with Equals, so a pattern that is already present selects its
                // existing entry and no duplicate is added.
                if(ndx < 0)
                    ndx = this.comboPrefix.Items.Add( value.ToString() );
                this.comboPrefix.SelectedIndex = ndx;
            }
        }
        /// <summary>
        /// Passes the text box value straight through. The getter returns the text after the key
        /// filter and the cleanup in textName_TextChanged.
        /// </summary>
        public string SessionName {
            get { return this.textName.Text; }
            // Assigning Text runs textName_TextChanged, which removes the filtered character from
            // the value before it is shown.
            set { this.textName.Text = value; }
        }
        /// <summary>
        /// A plain pass-through to the file prefix box. Its TextChanged handler rebuilds the
        /// sample.
        /// </summary>
        public string FilePrefix {
            get {
                return this.textPrefix.Text;
            }
            set {
	            this.textPrefix.Text = value;
            }
        }
        /// <summary>
        /// The designer sets no decimal places, so the value is whole and the cast to int loses
        /// nothing.
        /// </summary>
        public int NumberDigits {
            get {
                return (int)this.numDigits.Value;
            }
            set {
                // NumericUpDown throws ArgumentOutOfRangeException for a value outside
                // Minimum..Maximum, which is 3 to 6 from the designer. A smaller value needs
                // SetMinimumNumberDigits first.
                this.numDigits.Value = value;
            }
        }
        
        /// <summary>
        /// Lowering Minimum does not change the current value; it only allows smaller values
        /// afterwards.
        /// </summary>
        public void SetMinimumNumberDigits(int minNumberDigits) {
            // Accepts only 1 to 3, which lowers the floor below the designer's 3. For example, 2
            // allows two-digit counters, while 0 or 5 is ignored. The maximum of 6 is never
            // changed.
            if(minNumberDigits > 0 && minNumberDigits < 4)
                this.numDigits.Minimum = minNumberDigits;
        }
        
        /// <summary>
        /// Formats a size as width then height. SizeCrop uses it for the comboCrop entry of a
        /// custom size.
        /// </summary>
        private string FormatSize(Size s) {
            return String.Format(StringDecoder.Decode("ᓤᒙᓦᒉᓡᒉᓤᒚᓦ"), s.Width, s.Height);
        }

        /// <summary>
        /// Shared by the mask, grid, crop and flash panels. The sender's BackColor is both the
        /// dialog's starting colour and the stored setting that the Color properties read. Cancel
        /// leaves the panel unchanged.
        /// </summary>
        private void pickColor_Click(object sender, System.EventArgs e) {
            // The cast holds because only the four colour panels are wired to this handler. Any
            // other sender would throw InvalidCastException.
            Panel pan = (Panel)sender;
            // Starting the dialog on the panel's colour means that confirming without a change
            // keeps the colour as it was.
            colorDialog.Color = pan.BackColor;
            if(colorDialog.ShowDialog() == DialogResult.OK)
                pan.BackColor = colorDialog.Color;
        }
        /// <summary>
        /// Only the check box state. The mask colour is kept separately in ColorMask.
        /// </summary>
        public bool ShowMask {
            get {
                return this.chkShowMask.Checked;
            }
            set {
                this.chkShowMask.Checked = value;
            }
        }
        public Color ColorMask {
            get {
                // The panel background serves as the storage for this colour; no separate field
                // holds it.
                return this.panColorMask.BackColor;
            }
            set {
                this.panColorMask.BackColor = value;
            }
        }
        /// <summary>
        /// A check box only. The grid colour and the two grid counts are kept in their own
        /// properties.
        /// </summary>
        public bool ShowGrid {
            get {
                return this.chkShowGrid.Checked;
            }
            set {
                this.chkShowGrid.Checked = value;
            }
        }
        public Color ColorGrid {
            get {
                return this.panColorGrid.BackColor;
            }
            set {
                this.panColorGrid.BackColor = value;
            }
        }
        /// <summary>
        /// Integral because the designer sets no decimal places. GridY follows the same rules.
        /// </summary>
        public int GridX {
            get {
                return (int)this.numGridX.Value;
            }
            set {
                // The designer limits both grid counts to 2 through 32, and values outside that
                // range throw.
                this.numGridX.Value = value;
            }
        }
        public int GridY {
            get {
                return (int)this.numGridY.Value;
            }
            set {
                this.numGridY.Value = value;
            }
        }
        public bool ShowCrop {
            get {
                return this.chkShowCrop.Checked;
            }
            set {
                this.chkShowCrop.Checked = value;
            }
        }
        public Color ColorCrop {
            get {
                return this.panColorCrop.BackColor;
            }
            set {
                this.panColorCrop.BackColor = value;
            }
        }
        /// <summary>
        /// Exchanges a crop size through the combo selection, keyed by the index it shares with the
        /// sizes array.
        /// </summary>
        public Size SizeCrop {
            get {
                // Indexes sizes with the combo selection. With nothing selected the index is -1,
                // and the array access throws.
                return sizes[this.comboCrop.SelectedIndex];
            }
            set {
                // The search flag and index live outside the loop, because the code after the loop
                // reads ndx whether or not a match was found.
                bool found = false;
                int ndx = 0;
                // Searches every slot except the last, which is kept for a custom size. Example:
                // with five slots and a value equal to none of slots 0 to 3, the loop ends with
                // ndx at 4.
                while(!found && ndx < sizes.Length - 1)
                    if(sizes[ndx].Equals(value))
                        found = true;
                    else
                        ndx++; 
                // An unmatched size goes into the reserved last slot and gets a combo entry at index
                // ndx, after one entry per earlier slot; a later unmatched size replaces that entry.
                if(!found) {
                    // Only the reserved slot is overwritten. The fixed sizes never change, so
                    // later matches against them stay reliable.
                    sizes[sizes.Length - 1] = value;
                    // Example: the first unmatched 800 x 600 finds five entries and an ndx of 5,
                    // so it is added as entry 5. A later unmatched size finds six entries, so
                    // entry 5 is replaced instead.
                    if(this.comboCrop.Items.Count > ndx)
                        this.comboCrop.Items[ndx] = this.FormatSize(value);
                    else
                        this.comboCrop.Items.Add(this.FormatSize(value));
                }
                // A matched size selects its existing entry; an unmatched one selects the entry
                // just added.
                this.comboCrop.SelectedIndex = ndx;
            }
        }
        /// <summary>
        /// Plain pass-through to the check box that turns on the previous-frame overlay.
        /// </summary>
        public bool OverlayPreviousFrame {
            get {
                return this.checkOverlayPreviousFrame.Checked;
            }
            set {
                this.checkOverlayPreviousFrame.Checked = value;
            }
        }
        /// <summary>
        /// The designer checks White at start, so this returns true until some other flash radio is
        /// checked.
        /// </summary>
        public bool FlashWhite {
            get {
                return this.radioFlashWhite.Checked;
            }
            set {
                // The four flash radios share groupFlash, so checking one clears the others.
                // Assigning false to the checked one leaves none checked.
                this.radioFlashWhite.Checked = value;
            }
        }
        /// <summary>
        /// A plain pass-through to the red radio. Setting it to true clears the white, green and
        /// blue radios.
        /// </summary>
        public bool FlashRed {
            get {
                return this.radioFlashRed.Checked;
            }
            set {
                this.radioFlashRed.Checked = value;
            }
        }
        public bool FlashGreen {
            get {
                return this.radioFlashGreen.Checked;
            }
            set {
                this.radioFlashGreen.Checked = value;
            }
        }
        public bool FlashBlue {
            get {
                return this.radioFlashBlue.Checked;
            }
            set {
                this.radioFlashBlue.Checked = value;
            }
        }
        /// <summary>
        /// Independent of the four radios. The panel colour is returned whichever radio is checked.
        /// </summary>
        public Color FlashColor {
            get {
                return this.panColorFlash.BackColor;
            }
            set {
                this.panColorFlash.BackColor = value;
            }
        }
        /// <summary>
        /// Turns the lens converter and camera groups on or off together.
        /// </summary>
        public void EnableCameraPreferences(bool enabled) {
            // Only the two groups are disabled. checkEquivalentLengths sits directly on the tab
            // page and stays enabled.
            this.groupLensConverter.Enabled = enabled;
            this.groupCamera.Enabled = enabled;
        }
        /// <summary>
        /// The conversion from decimal to double is exact for the values this control allows,
        /// because they have at most two decimal places.
        /// </summary>
        public double FocalLengthMultiplier {
            get {
                // In the setter, casting a double to decimal throws OverflowException for NaN,
                // infinity or a magnitude decimal cannot hold, before the range check happens.
                return (double)this.numFocalLengthMultiplier.Value; 
            }
            set {
                // The range is 1.0 to 20: the designer minimum is decimal 10 with scale 1. A value
                // outside that range throws.
                this.numFocalLengthMultiplier.Value = (decimal)value;
            }
        }
        public string CameraName {
            get {
                return null;
            }
            set {
                // Shows the given name as the caption of the camera group.
                this.groupCamera.Text = value;
            }
        }
        /// <summary>
        /// Grows the read-only equivalent sizes box. Nothing here clears it, so repeated calls keep
        /// adding to the earlier text.
        /// </summary>
        public void AddSize(string s) {
            // AppendText adds the text exactly as given, with no separator. Any line break between
            // sizes has to be included in s.
            this.textEquivSizes.AppendText(s);
        }
        /// <summary>
        /// Checking radioLens1 clears radioLens2 and radioNoConverter, because all three sit in
        /// groupLensConverter.
        /// </summary>
        public bool UseLens1 {
            get {
                return this.radioLens1.Checked;
            }
            set {
                // The group's third radio, radioNoConverter, is the remaining choice when neither
                // lens radio is checked.
                this.radioLens1.Checked = value;
            }
        }    
        /// <summary>
        /// Behaves the same as UseLens1, but for the second converter radio.
        /// </summary>
        public bool UseLens2 {
            get {
                return this.radioLens2.Checked;
            }
            set {
                this.radioLens2.Checked = value;
            }
        }  
        /// <summary>
        /// Returned as a double and converted from the control's decimal value. Lens2Multiplier
        /// does the same for numLens2.
        /// </summary>
        public double Lens1Multiplier {
            get {
                return (double)numLens1.Value;
            }
            set {
                // Both lens values range from 0.1 to 10.0 (decimal 1 and 100 with scale 1) and
                // step by 0.1. numLens1 shows one decimal place and numLens2 shows two, and values
                // outside the range throw.
                this.numLens1.Value = (decimal)value;
            }
        }    
        public double Lens2Multiplier {
            get {
                return (double)numLens2.Value;
            }
            set {
                this.numLens2.Value = (decimal)value;
            }
        }    
        public bool ShowEquivalents {
            get {
                return this.checkEquivalentLengths.Checked;
            }
            set {
                this.checkEquivalentLengths.Checked = value;
            }
        }
        public void SetFrameLimitMaximum(int max) {
            // Clamps the limit to 900..32000 before applying it: 50000 becomes 32000 and 100
            // becomes 900. The result replaces the designer's 30000, and NumericUpDown lowers its
            // current value if that value now exceeds the new maximum.
            if(max > 32000)
                max = 32000;
            if(max < 900)
                max = 900;
            // The int is converted to decimal implicitly. The minimum of 30 stays as it is, so the
            // clamp keeps the maximum above it.
            this.numFrameLimit.Maximum = max;
        }
        /// <summary>
        /// Whole numbers only, with a step of 300 from the designer.
        /// </summary>
        public int FrameLimit {
            get {
                return (int)this.numFrameLimit.Value;
            }
            set {
                // The value must lie between the designer minimum of 30 and the current maximum,
                // or the control throws.
                this.numFrameLimit.Value = value;
            }
        }
        /// <summary>
        /// A whole number of frames per second, between 1 and 30.
        /// </summary>
        public int FramesPerSecond {
            get {
                return (int)this.numberFPS.Value;
            }
            set {
                // Range 1 to 30; values outside throw.
                this.numberFPS.Value = value;
            }
        }
        /// <summary>
        /// Only the initial state of the movie preview option.
        /// </summary>
        public bool MoviePreviewOnByDefault {
            get {
                return this.checkEnableMoviePreview.Checked;
            }
            set {
                this.checkEnableMoviePreview.Checked = value;
            }
        }
        public bool BeepBefore {
            get {
                return this.checkEnableBeep.Checked;
            }
            set {
                this.checkEnableBeep.Checked = value;
            }
        }
        /// <summary>
        /// A whole number of seconds, paired with BeepBefore, which says whether the beep is used
        /// at all.
        /// </summary>
        public int BeepSeconds {
            get {
                return (int)this.numBeepSeconds.Value;
            }
            set {
                // Range 1 to 60; values outside throw.
                this.numBeepSeconds.Value = value;
            }
        }
        /// <summary>
        /// Plain pass-through to the save-on-disconnect check box.
        /// </summary>
        public bool InitialSettingsSaveOnDisconnect {
            get {
                return this.checkSaveSettings.Checked;
            }
            set {
                this.checkSaveSettings.Checked = value;
            }
        }
        /// <summary>
        /// Plain pass-through to the restore-on-connect check box.
        /// </summary>
        public bool InitialSettingsRestoreOnConnect {
            get {
                return this.checkRestoreSettings.Checked;
            }
            set {
                this.checkRestoreSettings.Checked = value;
            }
        }
        public int HotKeyRelease {
            get {
                // Combo entries map to codes starting at 112: index 0 gives 112 and index 11 gives
                // 123. With no selection, SelectedIndex is -1 and this returns 111.
                return this.comboReleaseKey.SelectedIndex + (int)Keys.F1;
            }
            set {
                // Clamps the code to 112..123 before converting it to an index: 115 selects index
                // 3, 200 selects index 11 and 50 selects index 0. The combo needs at least twelve
                // entries, or the assignment throws.
                int key = Math.Max((int)Keys.F1, value);
                key = Math.Min((int)Keys.F12, key);
                // The clamped code minus 112 gives an index from 0 to 11, which matches the order
                // in which the constructor added the entries.
                this.comboReleaseKey.SelectedIndex = key - (int)Keys.F1;
            }
        }
        /// <summary>
        /// Exchanges the preview hot key as a key code. It uses the same clamp and offset as
        /// HotKeyRelease but reads its own combo.
        /// </summary>
        public int HotKeyPreview {
            get {
                // Uses the same offset of 112 as HotKeyRelease.
                return this.comboPreviewKey.SelectedIndex + (int)Keys.F1;
            }
            set {
                // Same clamp to 112..123 as HotKeyRelease, so a code outside that range selects
                // the nearest end.
                int key = Math.Max((int)Keys.F1, value);
                key = Math.Min((int)Keys.F12, key);
                this.comboPreviewKey.SelectedIndex = key - (int)Keys.F1;
            }
        }
        public bool AllowMultiProcess {
            get {
                return this.checkAllowMultiProcess.Checked;
            }
            set {
                this.checkAllowMultiProcess.Checked = value;
            }
        }
        /// <summary>
        /// Tries to open a fixed address with the system's default handler. It reports a failure
        /// rather than letting it escape.
        /// </summary>
        private void buttonFindLocation_Click(object sender, System.EventArgs e) {
            // The address comes from StringDecoder.Decode, so it is the same on every click. The
            // error message repeats the same string.
            string url = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓠᓠᓠᒗᓖᓞᓕᓝᓒᓖᓊᓙᒗᓌᓘᓖᒘᓖᓊᓙᒘᓑᓘᓖᓎᒗᓌᓐᓒᒨᓌᓕᓒᓎᓗᓝᒦᓙᓞᓋᓕᓒᓌᒏᓍᓋᒦᓠᒜᒏᓘᓟᓎᓛᓟᓒᓎᓠᓖᓊᓙᒦᓠᒜ");
            try {
                // Process.Start with an address opens it through the shell's default handler. Any
                // failure shows the error together with the address so it can be opened by hand.
                System.Diagnostics.Process.Start(url);
            } catch(Exception ex) {
                // The exception text and the address are both shown in one box, with the form as
                // owner, so the box stays on top of the dialog.
                MessageBox.Show(this, ex.Message + System.Environment.NewLine + StringDecoder.Decode("ᒸᓙᓎᓗᒉᓝᓑᓎᒉᓏᓒᓕᓎᒉ") + url + StringDecoder.Decode("ᒉᓠᓒᓝᓑᒉᓢᓘᓞᓛᒉᓋᓛᓘᓠᓜᓎᓛᒗ"),
                    StringDecoder.Decode("ᒵᓒᓗᓔᒉᓎᓛᓛᓘᓛ"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// True when the sleep start is a fixed time of day; false when it is an offset from
        /// sunset, as GetSleepStartTime uses it.
        /// </summary>
        public bool sleepStartAbsolute {
            get {
                return this.radioSleepStartAbsolute.Checked;
            }
            set {
                // Setting Checked raises CheckedChanged on the absolute radio, which refreshes the
                // summaries unless they are suspended.
                this.radioSleepStartAbsolute.Checked = value;
                // Both radios are set explicitly, because clearing the absolute radio from code
                // does not check its partner. This keeps exactly one of the pair checked.
                this.radioSleepStartRelative.Checked = !this.radioSleepStartAbsolute.Checked;
            }
        }
        /// <summary>
        /// The end-of-sleep counterpart, with the same rule of keeping both radios set explicitly.
        /// </summary>
        public bool sleepEndAbsolute {
            get {
                return this.radioSleepEndAbsolute.Checked;
            }
            set {
                this.radioSleepEndAbsolute.Checked = value;
                this.radioSleepEndRelative.Checked = !this.radioSleepEndAbsolute.Checked;
            }
        }
        /// <summary>
        /// Exchanges the start time as a TimeSpan, although the picker itself holds a full
        /// DateTime.
        /// </summary>
        public TimeSpan sleepStartTimeOfDay {
            get {
                // Only the time part of the picker is stored; its date is ignored.
                return this.dateTimePickerSleepStart.Value.TimeOfDay;
            }
            set {
                // DateTime.Now is read once so that the year, month and day all come from the same
                // moment.
                DateTime now = DateTime.Now;
                // Puts the time on today's date using only hours, minutes and seconds, so
                // milliseconds and whole days are dropped: a TimeSpan of 1.02:30:00 becomes 02:30.
                // A negative TimeSpan gives negative parts, and the DateTime constructor throws.
                this.dateTimePickerSleepStart.Value = new DateTime(now.Year, now.Month, now.Day, value.Hours, value.Minutes, value.Seconds);
            }
        }
        /// <summary>
        /// The picker's date part is ignored here as well; only TimeOfDay leaves the dialog.
        /// </summary>
        public TimeSpan sleepEndTimeOfDay {
            get {
                return this.dateTimePickerSleepEnd.Value.TimeOfDay;
            }
            set {
                DateTime now = DateTime.Now;
                // Built the same way as sleepStartTimeOfDay, with the same rules.
                this.dateTimePickerSleepEnd.Value = new DateTime(now.Year, now.Month, now.Day, value.Hours, value.Minutes, value.Seconds);
            }
        }
        /// <summary>
        /// Filters typing in the place name box only. Names loaded from the list or assigned in
        /// code skip the filter.
        /// </summary>
        private void textPlaceName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            // Works like textboxPathChars_KeyPress but checks invalidPlaceChars, so control keys
            // still pass.
            if(invalidPlaceChars.IndexOf(e.KeyChar) >= 0 && !char.IsControl(e.KeyChar)) {
                // The dropped key never reaches the box, so the name used by GetFieldPlace cannot
                // contain it unless it was set from code.
                e.Handled = true;
            }
        }
        /// <summary>
        /// The minutes added to sunset when the start is relative. GetSleepStartTime passes the
        /// value whichever radio is checked.
        /// </summary>
        public int sleepStartOffset {
            get {
                return (int)this.numSleepStartOffset.Value;
            }
            set {
                // Range -180 to 180 in steps of 10: the designer minimum is 180 with the sign bit
                // set. Values outside throw.
                this.numSleepStartOffset.Value = value;
            }
        }
        /// <summary>
        /// The minutes added to sunrise when the end is relative, used in the same way by
        /// GetSleepEndTime.
        /// </summary>
        public int sleepEndOffset {
            get {
                return (int)this.numSleepEndOffset.Value;
            }
            set {
                // Same range and step rule as sleepStartOffset.
                this.numSleepEndOffset.Value = value;
            }
        }
        /// <summary>
        /// Shows the next sleep start and end, computed by SleepSchedule from the current controls,
        /// in the two summary labels.
        /// </summary>
        private void UpdateSleepSummary() {
            // A single handler covers every failure in either line, so when one line fails both
            // labels are blanked, even if the first was already written.
            try {
                // GetSleepStartTime is called twice, once for the time text and once for the date
                // text, and the two results fill the two slots of sleepStartFormat.
                this.labelSleepStart.Text = String.Format(sleepStartFormat, GetSleepStartTime().ToString(StringDecoder.Decode("ᓝ")), GetSleepStartTime().ToString(StringDecoder.Decode("ᓍ")));
                // The same two format texts as the start line, so both summary lines show time and
                // date in the same form.
                this.labelSleepEnd.Text = String.Format(sleepEndFormat, GetSleepEndTime().ToString(StringDecoder.Decode("ᓝ")), GetSleepEndTime().ToString(StringDecoder.Decode("ᓍ")));
            } catch(Exception) {
                // Clearing the label is the only error report. A bad time zone or a bad pattern
                // shows as an empty line.
                this.labelSleepStart.Text = "";
                this.labelSleepEnd.Text = "";
            }
        }
        /// <summary>
        /// The next sleep start: the chosen time of day, or sunset at the place in the location
        /// fields plus the offset in minutes. GetSleepEndTime does the same with sunrise.
        /// </summary>
        private DateTime GetSleepStartTime() {
            // When the start is absolute, no Place is built, so a time zone that does not parse
            // cannot make this call fail. The final argument is true here and false in
            // GetSleepEndTime.
            return SleepSchedule.Next(DateTime.Now, this.sleepStartAbsolute, this.sleepStartTimeOfDay, this.sleepStartOffset,
                this.sleepStartAbsolute ? null : this.GetFieldPlace(), true);
        }
        /// <summary>
        /// Mirrors GetSleepStartTime, reading the end controls and passing false as the final
        /// argument.
        /// </summary>
        private DateTime GetSleepEndTime() {
            return SleepSchedule.Next(DateTime.Now, this.sleepEndAbsolute, this.sleepEndTimeOfDay, this.sleepEndOffset,
                this.sleepEndAbsolute ? null : this.GetFieldPlace(), false);
        }
        /// <summary>
        /// Today's sunrise and sunset at the place in the location fields fill the two slots of
        /// sunriseSunsetFormat. A time zone that does not parse, or a day without sunrise or
        /// sunset, blanks the label.
        /// </summary>
        private void UpdateLocationSummary() {
            // GetFieldPlace can throw while the time zone text is being parsed. The catch below
            // then blanks the label.
            try {
                Place place = this.GetFieldPlace();
                // Both times are shown as short times, in the current culture's format.
                this.labelSunriseSunset.Text = String.Format(sunriseSunsetFormat, place.Sunrise(DateTime.Today).ToShortTimeString(), place.Sunset(DateTime.Today).ToShortTimeString());
            } catch(Exception) {
                this.labelSunriseSunset.Text = "";
            }
        }
        /// <summary>
        /// Builds a new Place on each call from the four location fields. An empty name is accepted
        /// here; the save handlers check for it themselves.
        /// </summary>
        private Place GetFieldPlace() {
            return new Place(this.textPlaceName.Text, (double)this.numLatitude.Value, (double)this.numLongitude.Value, Place.ParseTimeZone(this.comboTimeZone.Text));
        }
        private void radioSleepStartAbsolute_CheckedChanged(object sender, System.EventArgs e) {
            // Every sleep and location handler runs this same pair of refreshes. Each refresh is
            // skipped while its suspend flag is set, so loading several values at once avoids a
            // recalculation for each one.
            if(!suspendSleepSummary)
                UpdateSleepSummary();
            if(!suspendLocationSummary)
                UpdateLocationSummary();
        }
        /// <summary>
        /// Also raised when the sleepStartTimeOfDay setter assigns the picker, so a value set from
        /// code refreshes the summaries too.
        /// </summary>
        private void dateTimePickerSleepStart_ValueChanged(object sender, System.EventArgs e) {
            if(!suspendSleepSummary)
                UpdateSleepSummary();
            if(!suspendLocationSummary)
                UpdateLocationSummary();
        }
        /// <summary>
        /// Fires on spin-button and arrow changes. A typed value is covered by the matching Leave
        /// handler.
        /// </summary>
        private void numSleepStartOffset_ValueChanged(object sender, System.EventArgs e) {
            if(!suspendSleepSummary)
                UpdateSleepSummary();
            if(!suspendLocationSummary)
                UpdateLocationSummary();
        }
        /// <summary>
        /// RadioButton raises CheckedChanged both when it becomes checked and when it is cleared.
        /// Since the absolute radio changes whenever its partner does, wiring only this one catches
        /// every switch.
        /// </summary>
        private void radioSleepEndAbsolute_CheckedChanged(object sender, System.EventArgs e) {
            if(!suspendSleepSummary)
                UpdateSleepSummary();
            if(!suspendLocationSummary)
                UpdateLocationSummary();
        }
        /// <summary>
        /// The end picker's counterpart of the start picker handler, with the same pair of
        /// refreshes.
        /// </summary>
        private void dateTimePickerSleepEnd_ValueChanged(object sender, System.EventArgs e) {
            if(!suspendSleepSummary)
                UpdateSleepSummary();
            if(!suspendLocationSummary)
                UpdateLocationSummary();
        }
        /// <summary>
        /// Fires on spin-button changes to the end offset, and when the sleepEndOffset setter
        /// assigns it.
        /// </summary>
        private void numSleepEndOffset_ValueChanged(object sender, System.EventArgs e) {
            if(!suspendSleepSummary)
                UpdateSleepSummary();
            if(!suspendLocationSummary)
                UpdateLocationSummary();
        }
        /// <summary>
        /// GetListPlace reverses the padding by looking for the padded form of Place.Separator and
        /// putting the plain separator back.
        /// </summary>
        private string PadSlashes(string s) {
            // Each match is replaced by a longer fixed string, so the result grows by the same
            // amount per match. A string with no match comes back unchanged.
            return s.Replace(StringDecoder.Decode("ᒘ"), StringDecoder.Decode("ᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒉᒘ"));
        }
        /// <summary>
        /// Shows the places, each padded so the list shows only its name and sorts by it.
        /// </summary>
        public void InitList(ArrayList list) {
            // Clearing drops the old selection, so any place selected before is no longer selected
            // after the reload.
            this.listBoxLocations.Items.Clear();
            // Each item is turned into text with ToString, so a null item throws
            // NullReferenceException partway through the load.
            foreach(object item in list)
                this.listBoxLocations.Items.Add(this.PadSlashes(item.ToString()));
        }
        /// <summary>
        /// The places in list order, so SelectedLocation indexes the same place in the result.
        /// </summary>
        public ArrayList GetList() {
            // Builds a fresh list of new Place objects parsed from the entries. An empty list box
            // gives an empty ArrayList.
            ArrayList list = new ArrayList();
            for(int ndx = 0; ndx < this.listBoxLocations.Items.Count; ndx++)
                list.Add(this.GetListPlace(ndx));
            return list;
        }
        /// <summary>
        /// Parses the entry at ndx back into a Place. An ndx outside the list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private Place GetListPlace(int ndx) {
            return Place.Parse(this.listBoxLocations.Items[ndx].ToString().Replace(this.PadSlashes(Place.Separator), Place.Separator));
        }
        /// <summary>
        /// Copies the selected place into the four location fields. The two summaries are refreshed
        /// only once, after all four are set.
        /// </summary>
        private void listBoxLocations_SelectedIndexChanged(object sender, System.EventArgs e) {
            // The index is -1 after the New button or a removal leaves nothing selected, and
            // nothing is loaded then.
            if(this.listBoxLocations.SelectedIndex < 0)
                return;
            Place place = this.GetListPlace(this.listBoxLocations.SelectedIndex);
            // The four fields are loaded with the summaries held back, then refreshed once.
            suspendSleepSummary = true;
            suspendLocationSummary = true;
            this.textPlaceName.Text = place.Name;
            // A latitude outside -90 to 90 throws before the flags are reset, and the summaries
            // then stay suspended.
            this.numLatitude.Value = (decimal)place.Latitude;
            this.numLongitude.Value = (decimal)place.Longitude;
            // Setting Text on the editable combo accepts any zone text, even one that is not in
            // the list.
            this.comboTimeZone.Text = Place.TimeZoneText(place.TimeZone);
            suspendSleepSummary = false;
            suspendLocationSummary = false;
            // Called directly, because the flags were still set while the fields were changing and
            // every handler skipped its refresh.
            UpdateSleepSummary();
            UpdateLocationSummary();
        }
        /// <summary>
        /// Clears the selection and the place fields for a place to be added with Save New.
        /// </summary>
        private void buttonNewLocation_Click(object sender, System.EventArgs e) {
            // Setting -1 raises SelectedIndexChanged, and that handler returns at once for -1, so
            // the fields are not reloaded.
            this.listBoxLocations.SelectedIndex = -1;
            suspendSleepSummary = true;
            suspendLocationSummary = true;
            this.textPlaceName.Text = "";
            // The time zone box is left as it was, so a new place keeps the previous zone unless
            // the user changes it.
            this.numLatitude.Value = 0;
            this.numLongitude.Value = 0;
            suspendSleepSummary = false;
            suspendLocationSummary = false;
            UpdateSleepSummary();
            UpdateLocationSummary();
            // Focus goes to the name, the one field the save buttons require to be non-empty.
            this.textPlaceName.Focus();
        }
        /// <summary>
        /// Replaces the selected place with the fields; with nothing selected it adds them. Fields that
        /// Save New would refuse leave the list as it is.
        /// </summary>
        private void buttonSaveLocation_Click(object sender, System.EventArgs e) {
            // The index is read before any removal, because Items.RemoveAt would shift it.
            int ndx = this.listBoxLocations.SelectedIndex;
            if(this.textPlaceName.Text.Length == 0)
                return;
            try {
                // Called only to find out whether the fields parse. The result is discarded, and
                // Save New builds the Place again.
                this.GetFieldPlace();
            } catch(FormatException) {
                this.comboTimeZone.Focus();
                return;
            }
            // The old entry is removed only after the checks pass, so a failed save leaves it in
            // place.
            if(ndx >= 0)
                this.listBoxLocations.Items.RemoveAt(ndx);
            // Save New repeats the same checks, which now pass, and then adds the entry at its
            // sorted position and selects it.
            this.buttonSaveNewLocation_Click(sender, e);
        }
        /// <summary>
        /// Adds the fields as a new place and selects it. A place needs a name; a time zone that
        /// does not parse puts the focus on the time zone instead.
        /// </summary>
        private void buttonSaveNewLocation_Click(object sender, System.EventArgs e) {
            // An empty name is refused without any message.
            if(this.textPlaceName.Text.Length == 0)
                return;
            Place place;
            try {
                place = this.GetFieldPlace();
            } catch(FormatException) {
                this.comboTimeZone.Focus();
                return;
            }
            // The list is sorted, so Add returns the place's sorted position.
            this.listBoxLocations.SelectedIndex = this.listBoxLocations.Items.Add(this.PadSlashes(place.ToString()));
        }
        /// <summary>
        /// Removes the selected place and selects the one that takes its position, if any.
        /// </summary>
        private void buttonRemoveLocation_Click(object sender, System.EventArgs e) {
            // With nothing selected there is nothing to remove.
            int ndx = this.listBoxLocations.SelectedIndex;
            if(ndx < 0)
                return;
            this.listBoxLocations.Items.RemoveAt(ndx);
            // Example: removing entry 2 of three leaves two, and the minimum of 2 and 1 selects
            // entry 1. Removing the only entry gives the minimum of 0 and -1, which is -1, so no
            // entry is selected.
            this.listBoxLocations.SelectedIndex = Math.Min(ndx, this.listBoxLocations.Items.Count - 1);
        }
        /// <summary>
        /// The index in sorted list order, and -1 when nothing is selected. It matches positions in
        /// the result of GetList.
        /// </summary>
        public int SelectedLocation {
            get {
                return this.listBoxLocations.SelectedIndex;
            }
            set {
                // Out-of-range indexes, including -1, are ignored and leave the current selection.
                // The list is sorted, so indexes follow sorted order, not insertion order.
                if(value >= 0 && value < this.listBoxLocations.Items.Count)
                    this.listBoxLocations.SelectedIndex = value;
            }
        }
        /// <summary>
        /// Latitude changes, including those made by the list handler once its flags are cleared,
        /// go through the same pair of refreshes.
        /// </summary>
        private void numLatitude_ValueChanged(object sender, System.EventArgs e) {
            if(!suspendSleepSummary)
                UpdateSleepSummary();
            if(!suspendLocationSummary)
                UpdateLocationSummary();
        }
        /// <summary>
        /// Same pair of refreshes, for a change of longitude.
        /// </summary>
        private void numLongitude_ValueChanged(object sender, System.EventArgs e) {
            if(!suspendSleepSummary)
                UpdateSleepSummary();
            if(!suspendLocationSummary)
                UpdateLocationSummary();
        }
        /// <summary>
        /// Only a choice from the drop-down list raises this event. Text typed into the box does
        /// not, and this box has no Leave handler.
        /// </summary>
        private void comboTimeZone_SelectedIndexChanged(object sender, System.EventArgs e) {
            if(!suspendSleepSummary)
                UpdateSleepSummary();
            if(!suspendLocationSummary)
                UpdateLocationSummary();
        }
        /// <summary>
        /// The refresh runs again when focus leaves the field, so the summaries also catch a value
        /// typed into the box.
        /// </summary>
        private void numLatitude_Leave(object sender, System.EventArgs e) {
            if(!suspendSleepSummary)
                UpdateSleepSummary();
            if(!suspendLocationSummary)
                UpdateLocationSummary();
        }
        /// <summary>
        /// The longitude counterpart of the latitude Leave handler.
        /// </summary>
        private void numLongitude_Leave(object sender, System.EventArgs e) {
            if(!suspendSleepSummary)
                UpdateSleepSummary();
            if(!suspendLocationSummary)
                UpdateLocationSummary();
        }
        /// <summary>
        /// The start offset counterpart; the refresh picks up an offset typed into the box.
        /// </summary>
        private void numSleepStartOffset_Leave(object sender, System.EventArgs e) {
            if(!suspendSleepSummary)
                UpdateSleepSummary();
            if(!suspendLocationSummary)
                UpdateLocationSummary();
        }
        /// <summary>
        /// Same as the start offset Leave handler, for the end offset.
        /// </summary>
        private void numSleepEndOffset_Leave(object sender, System.EventArgs e) {
            if(!suspendSleepSummary)
                UpdateSleepSummary();
            if(!suspendLocationSummary)
                UpdateLocationSummary();
        }
        private void checkSendEmail_CheckedChanged(object sender, System.EventArgs e) {
            // Runs on every change of Checked, whether from the click handler or from code. Both
            // e-mail groups are enabled only while the box is checked.
            this.groupEmailOptions.Enabled = this.checkSendEmail.Checked;
            // Both groups always follow the box together, so the options and the address fields
            // are never enabled separately.
            this.groupEmailParameters.Enabled = this.checkSendEmail.Checked;
        }
        /// <summary>
        /// Decides the new state of the e-mail option on each click, because the box does not
        /// toggle itself.
        /// </summary>
        private void checkSendEmail_Click(object sender, System.EventArgs e) {
            // AutoCheck is off, so a click does not toggle the box by itself; this handler decides
            // the new state. Turning the option on shows a prompt and checks the box only on Yes.
            if(!this.checkSendEmail.Checked) {
                // The prompt is built from several StringDecoder.Decode texts joined by line
                // breaks, including one empty line.
                String sMessage = StringDecoder.Decode("ᒼᓎᓗᓍᓒᓗᓐᒉᓎᓖᓊᓒᓕᒉᓏᓛᓘᓖᒉᓝᓑᓒᓜᒉᓙᓛᓘᓐᓛᓊᓖᒉᓛᓎᓚᓞᓒᓛᓎᓜᒉᓝᓑᓒᓜᒉᓌᓘᓖᓙᓞᓝᓎᓛᒐᓜᒉᓘᓙᓎᓛᓊᓝᓒᓗᓐ") + System.Environment.NewLine +
                    StringDecoder.Decode("ᓜᓢᓜᓝᓎᓖᒉᓝᓘᒉᓑᓊᓟᓎᒉᒲᓗᓝᓎᓛᓗᓎᓝᒉᒲᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗᒉᒼᓎᓛᓟᓒᓌᓎᓜᒉᒑᒲᒲᒼᒒᒉᓒᓗᓜᓝᓊᓕᓕᓎᓍᒉᓊᓗᓍ") + System.Environment.NewLine +
                    StringDecoder.Decode("ᓝᓘᒉᓑᓊᓟᓎᒉᓊᒉᓌᓘᓗᓗᓎᓌᓝᓒᓘᓗᒉᓝᓘᒉᓝᓑᓎᒉᒲᓗᓝᓎᓛᓗᓎᓝᒗ") + System.Environment.NewLine +
                    StringDecoder.Decode("ᒲᓗᒉᓊᓍᓍᓒᓝᓒᓘᓗᒕᒉᓝᓑᓎᒉᒭᓎᓏᓊᓞᓕᓝᒉᒼᒶᒽᒹᒉᒼᓎᓛᓟᓎᓛᒉᓖᓞᓜᓝᒉᓑᓊᓟᓎᒉᒪᓌᓌᓎᓜᓜᒉᒻᓎᓕᓊᓢᒉ") + System.Environment.NewLine +
                    StringDecoder.Decode("ᒻᓎᓜᓝᓛᓒᓌᓒᓝᓘᓗᓜᒉᓜᓎᓝᒉᓝᓘᒉᓎᓗᓊᓋᓕᓎᒉᓎᓖᓊᓒᓕᒉᓛᓎᓕᓊᓢᓒᓗᓐᒗ") + System.Environment.NewLine +
                    System.Environment.NewLine +
                    StringDecoder.Decode("ᒪᓛᓎᒉᓝᓑᓎᓜᓎᒉᓜᓎᓝᓝᓒᓗᓐᓜᒉᓎᓗᓊᓋᓕᓎᓍᒉᓘᓗᒉᓝᓑᓒᓜᒉᓌᓘᓖᓙᓞᓝᓎᓛᒨ");
                // The box is shown without an owner window. Any answer other than Yes leaves the
                // check box cleared.
                if(MessageBox.Show(sMessage, StringDecoder.Decode("ᒮᓖᓊᓒᓕᒉᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes) {
                    this.checkSendEmail.Checked = true;
                }
            } else {
                // Turning the option off needs no confirmation.
                this.checkSendEmail.Checked = false;
            }
        }
        /// <summary>
        /// Asks for confirmation, then sends one message through SmtpMail using the addresses and
        /// server typed on this tab.
        /// </summary>
        private void buttonEmailTest_Click(object sender, System.EventArgs e) {
            String sMessage = StringDecoder.Decode("ᒪᒉᓝᓎᓜᓝᒉᓖᓎᓜᓜᓊᓐᓎᒉᓠᓒᓕᓕᒉᓋᓎᒉᓜᓎᓗᓝᒉᓞᓜᓒᓗᓐᒉᓝᓑᓎᓜᓎᒉᓎᓖᓊᓒᓕᒉᓙᓊᓛᓊᓖᓎᓝᓎᓛᓜᒗ") + System.Environment.NewLine +
                StringDecoder.Decode("ᒪᓏᓝᓎᓛᒉᓜᓎᓗᓍᓒᓗᓐᒉᓝᓑᓎᒉᓝᓎᓜᓝᒉᓖᓎᓜᓜᓊᓐᓎᒕᒉᓠᓊᓒᓝᒉᓜᓎᓟᓎᓛᓊᓕᒉᓖᓒᓗᓞᓝᓎᓜᒉᓊᓗᓍᒉᓌᓑᓎᓌᓔ") + System.Environment.NewLine +
                StringDecoder.Decode("ᓒᓏᒉᓝᓑᓎᒉᓖᓎᓜᓜᓊᓐᓎᒉᓠᓊᓜᒉᓛᓎᓌᓎᓒᓟᓎᓍᒉᓊᓝᒉᓝᓑᓎᒉᓊᓍᓍᓛᓎᓜᓜᒉᓜᓙᓎᓌᓒᓏᓒᓎᓍᒗ") + System.Environment.NewLine +
                System.Environment.NewLine +
                StringDecoder.Decode("ᒭᓘᒉᓢᓘᓞᒉᓠᓊᓗᓝᒉᓝᓘᒉᓜᓎᓗᓍᒉᓝᓑᓎᒉᓝᓎᓜᓝᒉᓖᓎᓜᓜᓊᓊᓐᓎᒨ");
            // Nothing is sent unless the user answers Yes.
            if (MessageBox.Show(sMessage, StringDecoder.Decode("ᒼᓎᓗᓍᒉᒽᓎᓜᓝᒉᒶᓎᓜᓜᓊᓐᓎ"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes){
                // A new message is built for each test. Nothing from an earlier test is reused.
                MailMessage msg = new MailMessage();
                // The four address fields are copied as typed. Empty Cc or Bcc text is passed as
                // an empty string.
                msg.From = this.textEmailFrom.Text;
                msg.To = this.textEmailTo.Text;
                msg.Cc = this.textEmailCc.Text;
                msg.Bcc = this.textEmailBcc.Text;
                // The machine name in the subject shows which computer sent the test.
                msg.Subject = StringDecoder.Decode("ᒰᒫᒽᓒᓖᓎᓕᓊᓙᓜᓎᒉᓘᓗᒉ") + System.Environment.MachineName + StringDecoder.Decode("ᒉᒽᓎᓜᓝᒉᒶᓎᓜᓜᓊᓐᓎ");
              
                // The try also covers building the body, so any failure from that point to the end
                // of the send ends in the error box.
                try {
                    // The timestamp uses the invariant culture, so its form does not depend on
                    // regional settings.
                    msg.Body = System.DateTime.Now.ToString(
                        System.Globalization.DateTimeFormatInfo.InvariantInfo) +
                        StringDecoder.Decode("ᒉᒻᓞᓗᓗᓒᓗᓐᒉᓘᓗᒉ") + System.Environment.MachineName + 
                        System.Environment.NewLine + StringDecoder.Decode("ᒽᓎᓜᓝᒉᓌᓘᓖᓙᓕᓎᓝᓎᓍᒉᓜᓞᓌᓌᓎᓜᓜᓏᓞᓕᓕᓢᒊ");
    
                    // SmtpMail.SmtpServer is static, so a server entered here stays set for later
                    // sends in this process. An empty field leaves whatever server was set before.
                    if (this.textEmailServer.Text.Length > 0) {
                        SmtpMail.SmtpServer = this.textEmailServer.Text;
                    }
                    // SmtpMail reports send failures as HttpException, Mono's a NullReferenceException
                    // for an empty from address; the handler below shows either to the user.
                    SmtpMail.Send(msg);
                }
                catch (Exception ex) {
                    // The error box shows only the exception's own message, with the dialog as
                    // owner.
                    MessageBox.Show(this,ex.Message,StringDecoder.Decode("ᒽᓎᓜᓝᒉᒮᓖᓊᓒᓕᒉᒮᓛᓛᓘᓛ"),MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Reads and writes the send-email box directly, which avoids the confirmation prompt that
        /// a click shows.
        /// </summary>
        public bool EmailNotifyEnabled {
            get {
                return this.checkSendEmail.Checked;
            }
            set {
                // Setting Checked here raises CheckedChanged when the state really changes, and
                // that handler also updates the groups.
                this.checkSendEmail.Checked = value;
                // The groups are set directly as well, because CheckedChanged does not fire when
                // the value is unchanged; without this the groups could stay in their earlier
                // state.
                this.groupEmailOptions.Enabled = this.checkSendEmail.Checked;
                this.groupEmailParameters.Enabled = this.checkSendEmail.Checked;
            }
        }
        /// <summary>
        /// Backed by checkEmailProgramStartup. Like the other e-mail flags, it can be edited only
        /// while EmailNotifyEnabled is on, but it keeps its value either way.
        /// </summary>
        public bool EmailOnProgramStartup {
            get {
                return this.checkEmailProgramStartup.Checked;
            }
            set {
                this.checkEmailProgramStartup.Checked = value;
            }
        }
        public bool EmailOnCameraShutdown {
            get {
                return this.checkEmailCameraShutdown.Checked;
            }
            set {
                this.checkEmailCameraShutdown.Checked = value;
            }
        }
        public bool EmailAtIntervals {
            get {
                return this.checkEmailAtIntervals.Checked;
            }
            set {
                this.checkEmailAtIntervals.Checked = value;
            }
        }
        /// <summary>
        /// The e-mail interval count, between 1 and 10000, with a step of 10 and a designer default
        /// of 100. Values outside the range throw.
        /// </summary>
        public int EmailAtIntervalsCount {
            get {
                return (int)this.numEmailIntervalCount.Value;
            }
            set {
                this.numEmailIntervalCount.Value = value;
            }
        }
        /// <summary>
        /// The typed server name. Only the test send applies it to SmtpMail.
        /// </summary>
        public string EmailServer {
            get {
                // Kept as typed. The test send applies it only when it is non-empty.
                return this.textEmailServer.Text;
            }
            set {
                this.textEmailServer.Text = value;
            }
        }
        public string EmailFrom {
            get {
                return this.textEmailFrom.Text;
            }
            set {
                // The test button passes the address fields to MailMessage exactly as typed.
                this.textEmailFrom.Text = value;
            }
        }
        /// <summary>
        /// The To field as typed, with no check of the address format.
        /// </summary>
        public string EmailTo {
            get {
                return this.textEmailTo.Text;
            }
            set {
                this.textEmailTo.Text = value;
            }
        }
        /// <summary>
        /// Same handling as EmailTo, for the Cc field.
        /// </summary>
        public string EmailCc {
            get {
                return this.textEmailCc.Text;
            }
            set {
                this.textEmailCc.Text = value;
            }
        }
        /// <summary>
        /// Same handling as EmailTo, for the Bcc field.
        /// </summary>
        public string EmailBcc {
            get {
                return this.textEmailBcc.Text;
            }
            set {
                this.textEmailBcc.Text = value;
            }
        }
        /// <summary>
        /// Plain pass-through. Like the other option boxes, it can be edited only while its group
        /// is enabled.
        /// </summary>
        public bool EmailWhenSleepStartsStops {
            get {
                return this.checkEmailSleepStartsStops.Checked;
            }
            set {
                this.checkEmailSleepStartsStops.Checked = value;
            }
        }
        /// <summary>
        /// Backed by checkEmailEndTimelapse, in the same option group as EmailWhenSleepStartsStops.
        /// </summary>
        public bool EmailWhenTimelapseStops {
            get {
                return this.checkEmailEndTimelapse.Checked;
            }
            set {
                this.checkEmailEndTimelapse.Checked = value;
            }
        }
    }
}
