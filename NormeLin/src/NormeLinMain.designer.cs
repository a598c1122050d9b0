namespace NormeLin
{
 using System;
 using System.Drawing;
 using System.ComponentModel;
 using System.Windows.Forms;
 using Olvio.Windows.Forms.Docking;
 
 public partial class NormeLinMain : System.Windows.Forms.Form
 {
  private void InitializeComponent()
  {
   this.components = new System.ComponentModel.Container();
   System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NormeLinMain));
   this.mainMenu = new MainMenu();
   this.shortcutsMenuItem = new MenuItem();
   this.newSessionMenuItem = new MenuItem();
   this.resumeSessionMenuItem = new MenuItem();
   this.editPreferencesMenuItem = new MenuItem();
   this.zoomOutMenuItem = new MenuItem();
   this.checkUpdateMenuItem = new MenuItem();
   this.languageMenuItem = new MenuItem();
   this.themeMenuItem = new MenuItem();
   this.updateMenuItem = new MenuItem();
   this.logMenuItem = new MenuItem();
   this.preferencesMenuItem = new MenuItem();
   this.historyMenuItem = new MenuItem();
   this.websiteMenuItem = new MenuItem();
   this.showStatusBarMenuItem = new MenuItem();
   this.showToolbarMenuItem = new MenuItem();
   this.resetLayoutMenuItem = new MenuItem();
   this.fileMenuItem = new MenuItem();
   this.captureMenuItem = new MenuItem();
   this.exportMenuItem = new MenuItem();
   this.germanMenuItem = new MenuItem();
   this.helpMenuItem = new MenuItem();
   this.pauseCaptureMenuItem = new MenuItem();
   this.zoomInMenuItem = new MenuItem();
   this.zoomResetMenuItem = new MenuItem();
   this.startCaptureMenuItem = new MenuItem();
   this.stopCaptureMenuItem = new MenuItem();
   this.resumeCaptureMenuItem = new MenuItem();
   this.darkThemeMenuItem = new MenuItem();
   this.toolsMenuItem = new MenuItem();
   this.exitMenuItem = new MenuItem();
   this.settingsMenuItem = new MenuItem();
   this.exportHistoryMenuItem = new MenuItem();
   this.previewMenuItem = new MenuItem();
   this.showLiveViewMenuItem = new MenuItem();
   this.showHistogramMenuItem = new MenuItem();
   this.showCameraInfoMenuItem = new MenuItem();
   this.showMoviePreviewMenuItem = new MenuItem();
   this.showLastPictureMenuItem = new MenuItem();
   this.showLogMenuItem = new MenuItem();
   this.fullscreenMenuItem = new MenuItem();
   this.importHistoryMenuItem = new MenuItem();
   this.lightThemeMenuItem = new MenuItem();
   this.loadLayoutMenuItem = new MenuItem();
   this.aboutMenuItem = new MenuItem();
   this.smallIconsMenuItem = new MenuItem();
   this.largeIconsMenuItem = new MenuItem();
   this.lockLayoutMenuItem = new MenuItem();
   this.saveLayoutMenuItem = new MenuItem();
   this.statusBar = new StatusBar();
   this.frameStatusPanel = new StatusBarPanel();
   this.timeStatusPanel = new StatusBarPanel();
   this.versionStatusPanel = new StatusBarPanel();
   this.networkStatusPanel = new StatusBarPanel();
   this.diskStatusPanel = new StatusBarPanel();
   this.memoryStatusPanel = new StatusBarPanel();
   this.dockModel = new DockModel();
   this.logToolWindow = new DockPanelToolWindow();
   this.historyTabPage = new DockPanelToolWindowPage();
   this.mainToolBody = new DockPanelToolWindowBody();
   this.contentPanel = new Panel();
   this.graphPanel = new NormeLinMain.FlickerFreePanel();
   this.graphTitleLabel = new Label();
   this.graphAxisLabel = new Label();
   this.headerPanel = new Panel();
   this.liveButton = new Button();
   this.autoSaveCheckBox = new CheckBox();
   this.infoTabPage = new DockPanelToolWindowPage();
   this.outputToolBody = new DockPanelToolWindowBody();
   this.previewPanel = new Panel();
   this.loopCountNumericUpDown = new NumericUpDown();
   this.loopCountLabel = new Label();
   this.loopCheckBox = new CheckBox();
   this.manualRadioButton = new RadioButton();
   this.motionRadioButton = new RadioButton();
   this.timedRadioButton = new RadioButton();
   this.outputFolderLabel = new Label();
   this.footerPanel = new NormeLinMain.FlickerFreePanel();
   this.startTimeLabel = new Label();
   this.scheduleTabPage = new DockPanelToolWindowPage();
   this.scheduleToolBody = new DockPanelToolWindowBody();
   this.histogramPanel = new Panel();
   this.averageLabel = new Label();
   this.nextFrameLabel = new Label();
   this.lastFrameLabel = new Label();
   this.diskSpaceLabel = new Label();
   this.bitrateLabel = new Label();
   this.sizeLabel = new Label();
   this.framesLabel = new Label();
   this.remainingLabel = new Label();
   this.elapsedLabel = new Label();
   this.resolutionLabel = new Label();
   this.testButton = new Button();
   this.advancedTabPage = new DockPanelToolWindowPage();
   this.dockBody = new DockPanelToolWindowBody();
   this.footerPanel2 = new Panel();
   this.autoScaleCheckBox = new CheckBox();
   this.clearHistoryButton = new Button();
   this.centerPanel = new Panel();
   this.tipLabel = new Label();
   this.frameScrollBar = new HScrollBar();
   this.followLatestRadio = new RadioButton();
   this.ascendingRadioButton = new RadioButton();
   this.autoRadio = new RadioButton();
   this.legendPanel = new NormeLinMain.FlickerFreePanel();
   this.emptyLabel = new Label();
   this.cursorLabel = new Label();
   this.previewToolWindow = new DockPanelToolWindow();
   this.logPage = new DockPanelToolWindowPage();
   this.logToolBody = new DockPanelToolWindowBody();
   this.canvasHost = new Panel();
   this.controlsPanel = new NormeLinMain.FlickerFreePanel();
   this.logWindowPage = new DockPanelToolWindowPage();
   this.statsToolBody = new DockPanelToolWindowBody();
   this.notesPanel = new Panel();
   this.logTextBox = new TextBox();
   this.durationLabel = new Label();
   this.formatLabel = new Label();
   this.pictureStyleComboBox = new ComboBox();
   this.formatBox = new ComboBox();
   this.intervalLabel = new Label();
   this.filterGroupBox = new GroupBox();
   this.startDatePicker = new DateTimePicker();
   this.endDatePicker = new DateTimePicker();
   this.dayModeRadioButton = new RadioButton();
   this.progressLabel = new Label();
   this.intervalRadioButton = new RadioButton();
   this.modeRadioButton = new RadioButton();
   this.delayBox = new NumericUpDown();
   this.nextButton = new Button();
   this.clearButton = new Button();
   this.startTimePicker = new DateTimePicker();
   this.endTimePicker = new DateTimePicker();
   this.nightModeRadioButton = new RadioButton();
   this.bothModeRadioButton = new RadioButton();
   this.hideOnStartCheckBox = new CheckBox();
   this.sourceLabel = new Label();
   this.browseButton = new Button();
   this.intervalBox = new NumericUpDown();
   this.fpsLabel = new Label();
   this.autoRestartCheck = new CheckBox();
   this.driveModeComboBox = new ComboBox();
   this.qualityLabel = new Label();
   this.folderLabel = new Label();
   this.meteringModeComboBox = new ComboBox();
   this.frameRateLabel = new Label();
   this.apertureComboBox = new ComboBox();
   this.codecLabel = new Label();
   this.isoComboBox = new ComboBox();
   this.whiteBalanceComboBox = new ComboBox();
   this.startNumberLabel = new Label();
   this.afModeComboBox = new ComboBox();
   this.fileNameLabel = new Label();
   this.imageQualityComboBox = new ComboBox();
   this.namePatternLabel = new Label();
   this.compensationComboBox = new ComboBox();
   this.padLabel = new Label();
   this.aeModeComboBox = new ComboBox();
   this.overwriteLabel = new Label();
   this.brightnessLabel = new Label();
   this.contrastLabel = new Label();
   this.gammaLabel = new Label();
   this.brightnessTrackBar = new TrackBar();
   this.statusPanelInfo = new StatusBarPanel();
   this.statusPanel = new Panel();
   this.captureGroupBox = new GroupBox();
   this.modeLabel = new Label();
   this.captureProgressBar = new ProgressBar();
   this.thumbnailStripPanel = new Panel();
   this.displayGroupBox = new GroupBox();
   this.emailGroupBox = new GroupBox();
   this.outputGroupBox = new GroupBox();
   this.meterModeComboBox = new ComboBox();
   this.filterLabel = new Label();
   this.progressPanel = new Panel();
   this.playbackTimer = new System.Windows.Forms.Timer(this.components);
   this.clockTimer = new System.Windows.Forms.Timer(this.components);
   this.animationTimer = new System.Windows.Forms.Timer(this.components);
   this.cpuStatusPanel = new StatusBarPanel();
   this.lastMenuItem = new System.Windows.Forms.MenuItem();
   ((System.ComponentModel.ISupportInitialize)(this.frameStatusPanel)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.timeStatusPanel)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.versionStatusPanel)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.networkStatusPanel)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.diskStatusPanel)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.memoryStatusPanel)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.dockModel)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.historyTabPage)).BeginInit();
   this.mainToolBody.SuspendLayout();
   this.contentPanel.SuspendLayout();
   this.graphPanel.SuspendLayout();
   this.headerPanel.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.infoTabPage)).BeginInit();
   this.outputToolBody.SuspendLayout();
   this.previewPanel.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.loopCountNumericUpDown)).BeginInit();
   this.footerPanel.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.scheduleTabPage)).BeginInit();
   this.scheduleToolBody.SuspendLayout();
   this.histogramPanel.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.advancedTabPage)).BeginInit();
   this.dockBody.SuspendLayout();
   this.footerPanel2.SuspendLayout();
   this.centerPanel.SuspendLayout();
   this.legendPanel.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.logPage)).BeginInit();
   this.logToolBody.SuspendLayout();
   this.canvasHost.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.logWindowPage)).BeginInit();
   this.statsToolBody.SuspendLayout();
   this.notesPanel.SuspendLayout();
   this.filterGroupBox.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.delayBox)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.intervalBox)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.brightnessTrackBar)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.statusPanelInfo)).BeginInit();
   this.statusPanel.SuspendLayout();
   this.captureGroupBox.SuspendLayout();
   this.thumbnailStripPanel.SuspendLayout();
   this.displayGroupBox.SuspendLayout();
   this.emailGroupBox.SuspendLayout();
   this.outputGroupBox.SuspendLayout();
   this.progressPanel.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.cpuStatusPanel)).BeginInit();
   this.SuspendLayout();
   // 
   // mainMenu
   // 
   this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.shortcutsMenuItem,
            this.checkUpdateMenuItem,
            this.fileMenuItem,
            this.toolsMenuItem,
            this.fullscreenMenuItem,
            this.smallIconsMenuItem});
   // 
   // shortcutsMenuItem
   // 
   this.shortcutsMenuItem.Index = 0;
   this.shortcutsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.newSessionMenuItem,
            this.resumeSessionMenuItem,
            this.editPreferencesMenuItem,
            this.zoomOutMenuItem});
   this.shortcutsMenuItem.Text = global::StringDecoder.Decode("ᒯᓒᓕᓎ");
   this.shortcutsMenuItem.Popup += new EventHandler(this.UpdateMenuItemsEnabled);
   // 
   // newSessionMenuItem
   // 
   this.newSessionMenuItem.Index = 0;
   this.newSessionMenuItem.Text = global::StringDecoder.Decode("ᒫᓎᓐᓒᓗᒉᒷᓎᓠᒉᒼᓎᓜᓜᓒᓘᓗ");
   this.newSessionMenuItem.Click += new System.EventHandler(this.OnNewSessionClicked);
   // 
   // resumeSessionMenuItem
   // 
   this.resumeSessionMenuItem.Index = 1;
   this.resumeSessionMenuItem.Text = global::StringDecoder.Decode("ᒻᓎᓜᓞᓖᓎᒉᒹᓛᓎᓟᓒᓘᓞᓜᒉᒼᓎᓜᓜᓒᓘᓗ");
   this.resumeSessionMenuItem.Click += new System.EventHandler(this.OnResumeSessionClicked);
   // 
   // editPreferencesMenuItem
   // 
   this.editPreferencesMenuItem.Index = 2;
   this.editPreferencesMenuItem.Text = global::StringDecoder.Decode("ᒹᓛᓎᓏᓎᓛᓎᓗᓌᓎᓜ");
   this.editPreferencesMenuItem.Click += new System.EventHandler(this.OnPreferencesClicked);
   // 
   // zoomOutMenuItem
   // 
   this.zoomOutMenuItem.Index = 3;
   this.zoomOutMenuItem.Text = global::StringDecoder.Decode("ᒮᓡᓒᓝ");
   this.zoomOutMenuItem.Click += new System.EventHandler(this.OnExitClicked);
   // 
   // checkUpdateMenuItem
   // 
   this.checkUpdateMenuItem.Index = 1;
   this.checkUpdateMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.languageMenuItem,
            this.preferencesMenuItem,
            this.historyMenuItem,
            this.websiteMenuItem,
            this.showStatusBarMenuItem,
            this.showToolbarMenuItem,
            this.resetLayoutMenuItem});
   this.checkUpdateMenuItem.Text = global::StringDecoder.Decode("ᒲᓖᓊᓐᓎᓜ");
   this.checkUpdateMenuItem.Popup += new System.EventHandler(this.OnOptionsMenuPopup);
   // 
   // languageMenuItem
   // 
   this.languageMenuItem.Index = 0;
   this.languageMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.themeMenuItem,
            this.updateMenuItem,
            this.logMenuItem});
   this.languageMenuItem.Text = global::StringDecoder.Decode("ᒬᓊᓙᓝᓞᓛᓎᒉᓒᓗ");
   // 
   // themeMenuItem
   // 
   this.themeMenuItem.Checked = true;
   this.themeMenuItem.Index = 0;
   this.themeMenuItem.Text = global::StringDecoder.Decode("ᒹᒬ");
   this.themeMenuItem.Click += new System.EventHandler(this.OnCaptureModeClicked);
   // 
   // updateMenuItem
   // 
   this.updateMenuItem.Index = 1;
   this.updateMenuItem.Text = global::StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ");
   this.updateMenuItem.Click += new System.EventHandler(this.OnCaptureModeClicked);
   // 
   // logMenuItem
   // 
   this.logMenuItem.Index = 2;
   this.logMenuItem.Text = global::StringDecoder.Decode("ᒫᓘᓝᓑ");
   this.logMenuItem.Click += new System.EventHandler(this.OnCaptureModeClicked);
   // 
   // preferencesMenuItem
   // 
   this.preferencesMenuItem.Index = 1;
   this.preferencesMenuItem.Text = global::StringDecoder.Decode("ᒖ");
   // 
   // historyMenuItem
   // 
   this.historyMenuItem.Index = 2;
   this.historyMenuItem.Text = global::StringDecoder.Decode("ᒵᓒᓟᓎᒉᒶᓘᓟᓒᓎᒉᒹᓛᓎᓟᓒᓎᓠ");
   this.historyMenuItem.Click += new System.EventHandler(this.OnLiveModeClicked);
   // 
   // websiteMenuItem
   // 
   this.websiteMenuItem.Index = 3;
   this.websiteMenuItem.Text = global::StringDecoder.Decode("ᒼᓑᓘᓠᒉᒰᓞᓒᓍᓎᓜ");
   this.websiteMenuItem.Click += new System.EventHandler(this.OnGraphToggleClicked);
   // 
   // showStatusBarMenuItem
   // 
   this.showStatusBarMenuItem.Index = 4;
   this.showStatusBarMenuItem.Text = global::StringDecoder.Decode("ᒖ");
   // 
   // showToolbarMenuItem
   // 
   this.showToolbarMenuItem.Index = 5;
   this.showToolbarMenuItem.Text = global::StringDecoder.Decode("ᒮᓗᓊᓋᓕᓎᒉᒼᓕᓎᓎᓙᒉᒬᓢᓌᓕᓎ");
   this.showToolbarMenuItem.Click += new System.EventHandler(this.OnToggleSleepClicked);
   // 
   // resetLayoutMenuItem
   // 
   this.resetLayoutMenuItem.Index = 6;
   this.resetLayoutMenuItem.Text = global::StringDecoder.Decode("ᒼᓎᓗᓍᒉᒮᓖᓊᓒᓕᒉᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗᓜ");
   this.resetLayoutMenuItem.Click += new System.EventHandler(this.OnEmailToggleClicked);
   // 
   // fileMenuItem
   // 
   this.fileMenuItem.Index = 2;
   this.fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.captureMenuItem,
            this.exportMenuItem,
            this.germanMenuItem,
            this.helpMenuItem,
            this.pauseCaptureMenuItem,
            this.zoomInMenuItem,
            this.resumeCaptureMenuItem,
            this.darkThemeMenuItem});
   this.fileMenuItem.Text = global::StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ");
   this.fileMenuItem.Popup += new System.EventHandler(this.OnCameraMenuPopup);
   // 
   // captureMenuItem
   // 
   this.captureMenuItem.Index = 0;
   this.captureMenuItem.Text = global::StringDecoder.Decode("ᒬᓘᓗᓗᓎᓌᓝ");
   this.captureMenuItem.Click += new System.EventHandler(this.OnConnectCameraClicked);
   // 
   // exportMenuItem
   // 
   this.exportMenuItem.Index = 1;
   this.exportMenuItem.Text = global::StringDecoder.Decode("ᒭᓒᓜᓌᓘᓗᓗᓎᓌᓝ");
   this.exportMenuItem.Click += new System.EventHandler(this.OnDisconnectCameraClicked);
   // 
   // germanMenuItem
   // 
   this.germanMenuItem.Index = 2;
   this.germanMenuItem.Text = global::StringDecoder.Decode("ᒻᓎᓜᓎᓝᒉᒬᓊᓗᓘᓗᒉᒭᓛᓒᓟᓎᓛᓜ");
   this.germanMenuItem.Click += new System.EventHandler(this.OnCheckConnectionClicked);
   // 
   // helpMenuItem
   // 
   this.helpMenuItem.Index = 3;
   this.helpMenuItem.Text = global::StringDecoder.Decode("ᒖ");
   // 
   // pauseCaptureMenuItem
   // 
   this.pauseCaptureMenuItem.Index = 4;
   this.pauseCaptureMenuItem.Text = global::StringDecoder.Decode("ᒵᓒᓟᓎᒉᒿᓒᓎᓠᓏᓒᓗᓍᓎᓛ");
   this.pauseCaptureMenuItem.Click += new System.EventHandler(this.OnSyncClicked);
   // 
   // zoomInMenuItem
   // 
   this.zoomInMenuItem.Index = 5;
   this.zoomInMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.zoomResetMenuItem,
            this.startCaptureMenuItem,
            this.stopCaptureMenuItem});
   this.zoomInMenuItem.Text = global::StringDecoder.Decode("ᒿᓒᓎᓠᓏᓒᓗᓍᓎᓛ");
   // 
   // zoomResetMenuItem
   // 
   this.zoomResetMenuItem.Checked = true;
   this.zoomResetMenuItem.Index = 0;
   this.zoomResetMenuItem.RadioCheck = true;
   this.zoomResetMenuItem.Text = global::StringDecoder.Decode("ᒸᓏᓏ");
   this.zoomResetMenuItem.Click += new System.EventHandler(this.OnModeRadioChanged);
   // 
   // startCaptureMenuItem
   // 
   this.startCaptureMenuItem.Index = 1;
   this.startCaptureMenuItem.RadioCheck = true;
   this.startCaptureMenuItem.Text = global::StringDecoder.Decode("ᒵᒬᒭ");
   this.startCaptureMenuItem.Click += new System.EventHandler(this.OnModeRadioChanged);
   // 
   // stopCaptureMenuItem
   // 
   this.stopCaptureMenuItem.Index = 2;
   this.stopCaptureMenuItem.RadioCheck = true;
   this.stopCaptureMenuItem.Text = global::StringDecoder.Decode("ᒿᓒᓍᓎᓘᒉᒸᓞᓝ");
   this.stopCaptureMenuItem.Click += new System.EventHandler(this.OnModeRadioChanged);
   // 
   // resumeCaptureMenuItem
   // 
   this.resumeCaptureMenuItem.Index = 6;
   this.resumeCaptureMenuItem.Text = global::StringDecoder.Decode("ᒿᓒᓎᓠᓏᓒᓗᓍᓎᓛᒉᒪᒮᒘᒪᒯ");
   this.resumeCaptureMenuItem.Click += new System.EventHandler(this.OnStopClicked);
   // 
   // darkThemeMenuItem
   // 
   this.darkThemeMenuItem.Index = 7;
   this.darkThemeMenuItem.Text = global::StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊᒉᒫᓎᓎᓙ");
   this.darkThemeMenuItem.Click += new System.EventHandler(this.OnToggleOptionChanged);
   // 
   // toolsMenuItem
   // 
   this.toolsMenuItem.Index = 3;
   this.toolsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exitMenuItem,
            this.settingsMenuItem,
            this.exportHistoryMenuItem,
            this.previewMenuItem,
            this.showLiveViewMenuItem,
            this.showHistogramMenuItem,
            this.showCameraInfoMenuItem,
            this.showMoviePreviewMenuItem,
            this.showLastPictureMenuItem,
            this.showLogMenuItem});
   this.toolsMenuItem.Text = global::StringDecoder.Decode("ᓀᓒᓗᓍᓘᓠᓜ");
   this.toolsMenuItem.Popup += new System.EventHandler(this.UpdatePageCheckStates);
   // 
   // exitMenuItem
   // 
   this.exitMenuItem.Index = 0;
   this.exitMenuItem.Text = global::StringDecoder.Decode("ᒼᓊᓟᓎᒉᒵᓊᓢᓘᓞᓝ");
   this.exitMenuItem.Click += new System.EventHandler(this.SaveLayoutClicked);
   // 
   // settingsMenuItem
   // 
   this.settingsMenuItem.Index = 1;
   this.settingsMenuItem.Text = global::StringDecoder.Decode("ᒻᓎᓜᓝᓘᓛᓎᒉᒵᓊᓢᓘᓞᓝ");
   this.settingsMenuItem.Click += new System.EventHandler(this.RestoreLayoutClicked);
   // 
   // exportHistoryMenuItem
   // 
   this.exportHistoryMenuItem.Index = 2;
   this.exportHistoryMenuItem.Text = global::StringDecoder.Decode("ᒻᓎᓜᓝᓘᓛᓎᒉᒭᓎᓏᓊᓞᓕᓝᒉᒵᓊᓢᓘᓞᓝ");
   this.exportHistoryMenuItem.Click += new System.EventHandler(this.RestoreDefaultLayoutClicked);
   // 
   // previewMenuItem
   // 
   this.previewMenuItem.Index = 3;
   this.previewMenuItem.Text = global::StringDecoder.Decode("ᒖ");
   // 
   // showLiveViewMenuItem
   // 
   this.showLiveViewMenuItem.Index = 4;
   this.showLiveViewMenuItem.Text = global::StringDecoder.Decode("ᒼᓑᓘᓠᒉᒿᓒᓎᓠᓏᓒᓗᓍᓎᓛ");
   this.showLiveViewMenuItem.Click += new System.EventHandler(this.TogglePageVisibility);
   // 
   // showHistogramMenuItem
   // 
   this.showHistogramMenuItem.Index = 5;
   this.showHistogramMenuItem.Text = global::StringDecoder.Decode("ᒼᓑᓘᓠᒉᒱᓒᓜᓝᓘᓐᓛᓊᓖ");
   this.showHistogramMenuItem.Click += new System.EventHandler(this.TogglePageVisibility);
   // 
   // showCameraInfoMenuItem
   // 
   this.showCameraInfoMenuItem.Index = 6;
   this.showCameraInfoMenuItem.Text = global::StringDecoder.Decode("ᒼᓑᓘᓠᒉᒲᓗᓏᓘ");
   this.showCameraInfoMenuItem.Click += new System.EventHandler(this.TogglePageVisibility);
   // 
   // showMoviePreviewMenuItem
   // 
   this.showMoviePreviewMenuItem.Index = 7;
   this.showMoviePreviewMenuItem.Text = global::StringDecoder.Decode("ᒼᓑᓘᓠᒉᒶᓘᓟᓒᓎᒉᒹᓛᓎᓟᓒᓎᓠ");
   this.showMoviePreviewMenuItem.Click += new System.EventHandler(this.TogglePageVisibility);
   // 
   // showLastPictureMenuItem
   // 
   this.showLastPictureMenuItem.Index = 8;
   this.showLastPictureMenuItem.Text = global::StringDecoder.Decode("ᒼᓑᓘᓠᒉᒬᓞᓛᓛᓎᓗᓝᒉᒯᓛᓊᓖᓎ");
   this.showLastPictureMenuItem.Click += new System.EventHandler(this.TogglePageVisibility);
   // 
   // showLogMenuItem
   // 
   this.showLogMenuItem.Index = 9;
   this.showLogMenuItem.Text = global::StringDecoder.Decode("ᒼᓑᓘᓠᒉᒼᓎᓜᓜᓒᓘᓗᒉᒵᓘᓐ");
   this.showLogMenuItem.Click += new System.EventHandler(this.TogglePageVisibility);
   // 
   // fullscreenMenuItem
   // 
   this.fullscreenMenuItem.Index = 4;
   this.fullscreenMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.importHistoryMenuItem,
            this.lightThemeMenuItem,
            this.loadLayoutMenuItem,
            this.aboutMenuItem});
   this.fullscreenMenuItem.Text = global::StringDecoder.Decode("ᒱᓎᓕᓙ");
   this.fullscreenMenuItem.Popup += new System.EventHandler(this.OnHelpMenuPopup);
   // 
   // importHistoryMenuItem
   // 
   this.importHistoryMenuItem.Index = 0;
   this.importHistoryMenuItem.Text = global::StringDecoder.Decode("ᒬᓘᓗᓝᓎᓗᓝᓜᒗᒗᒗ");
   this.importHistoryMenuItem.Click += new System.EventHandler(this.ShowHelpClicked);
   // 
   // lightThemeMenuItem
   // 
   this.lightThemeMenuItem.Index = 1;
   this.lightThemeMenuItem.Text = global::StringDecoder.Decode("ᒿᓒᓜᓒᓝᒉᓀᓎᓋᓜᓒᓝᓎ");
   this.lightThemeMenuItem.Click += new System.EventHandler(this.OpenUrlClicked);
   // 
   // loadLayoutMenuItem
   // 
   this.loadLayoutMenuItem.Index = 2;
   this.loadLayoutMenuItem.Text = global::StringDecoder.Decode("ᒖ");
   // 
   // aboutMenuItem
   // 
   this.aboutMenuItem.Index = 3;
   this.aboutMenuItem.Text = global::StringDecoder.Decode("ᒪᓋᓘᓞᓝᒗᒗᒗ");
   this.aboutMenuItem.Click += new System.EventHandler(this.OnAboutMenuClick);
   // 
   // smallIconsMenuItem
   // 
   this.smallIconsMenuItem.Index = 5;
   this.smallIconsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.largeIconsMenuItem,
            this.lockLayoutMenuItem,
            this.saveLayoutMenuItem,
            this.lastMenuItem});
   this.smallIconsMenuItem.Text = global::StringDecoder.Decode("ᒭᓎᓋᓞᓐ");
   this.smallIconsMenuItem.Popup += new System.EventHandler(this.OnDiagnosticsMenuPopup);
   // 
   // largeIconsMenuItem
   // 
   this.largeIconsMenuItem.Index = 0;
   this.largeIconsMenuItem.Text = global::StringDecoder.Decode("ᒼᓑᓘᓠᒉᒼᓕᓎᓎᓙᒉᒽᓒᓖᓎᓜ");
   this.largeIconsMenuItem.Click += new System.EventHandler(this.LogSleepWindowClicked);
   // 
   // lockLayoutMenuItem
   // 
   this.lockLayoutMenuItem.Index = 1;
   this.lockLayoutMenuItem.Text = global::StringDecoder.Decode("ᒵᓘᓐᒉᒶᓒᓜᓌ");
   this.lockLayoutMenuItem.Click += new System.EventHandler(this.ToggleDebugLogClicked);
   // 
   // saveLayoutMenuItem
   // 
   this.saveLayoutMenuItem.Index = 2;
   this.saveLayoutMenuItem.Text = global::StringDecoder.Decode("ᒻᓎᓐᓒᓜᓝᓎᓛᒗᒗᒗ");
   this.saveLayoutMenuItem.Click += new System.EventHandler(this.OnSpareEventFour);
   // 
   // statusBar
   // 
   this.statusBar.Location = new System.Drawing.Point(0, 609);
   this.statusBar.Name = global::StringDecoder.Decode("ᓜᓝᓊᓝᓞᓜᒫᓊᓛᒚ");
   this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.frameStatusPanel,
            this.timeStatusPanel,
            this.versionStatusPanel,
            this.networkStatusPanel,
            this.diskStatusPanel,
            this.memoryStatusPanel});
   this.statusBar.ShowPanels = true;
   this.statusBar.Size = new System.Drawing.Size(968, 24);
   this.statusBar.TabIndex = 0;
   // 
   // frameStatusPanel
   // 
   this.frameStatusPanel.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
   this.frameStatusPanel.Text = global::StringDecoder.Decode("ᒚᒛᒣᒙᒙᒣᒙᒙᒉᒪᒶ");
   this.frameStatusPanel.Width = 80;
   // 
   // timeStatusPanel
   // 
   this.timeStatusPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
   this.timeStatusPanel.Width = 282;
   // 
   // versionStatusPanel
   // 
   this.versionStatusPanel.Text = global::StringDecoder.Decode("ᓜᓝᓊᓝᓞᓜᒫᓊᓛᒹᓊᓗᓎᓕᒜ");
   this.versionStatusPanel.Width = 320;
   // 
   // networkStatusPanel
   // 
   this.networkStatusPanel.Width = 80;
   // 
   // diskStatusPanel
   // 
   this.diskStatusPanel.Width = 70;
   // 
   // memoryStatusPanel
   // 
   this.memoryStatusPanel.Width = 120;
   // 
   // dockModel
   // 
   this.dockModel.Location = new System.Drawing.Point(0, 0);
   this.dockModel.Name = global::StringDecoder.Decode("ᓍᓘᓌᓔᒶᓘᓍᓎᓕᒚ");
   this.dockModel.Size = new System.Drawing.Size(600, 609);
   this.dockModel.TabIndex = 1;
   this.dockModel.ThemeTemplate = Olvio.Windows.Forms.Docking.ThemeTemplate.MSOffice2003;
   this.dockModel.RootNode = new Olvio.Windows.Forms.Docking.DockModelTreeNode(new Olvio.Windows.Forms.Docking.DockModelTreeNode[] {
                    new Olvio.Windows.Forms.Docking.DockModelTreeNode(this.logToolWindow, new Olvio.Windows.Forms.Docking.DockModelTreeNode[] {
                            new Olvio.Windows.Forms.Docking.DockModelTreeNode(true),
                            new Olvio.Windows.Forms.Docking.DockModelTreeNode(true)}, Olvio.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(600, 287)),
                    new Olvio.Windows.Forms.Docking.DockModelTreeNode(this.previewToolWindow, new Olvio.Windows.Forms.Docking.DockModelTreeNode[] {
                            new Olvio.Windows.Forms.Docking.DockModelTreeNode(true),
                            new Olvio.Windows.Forms.Docking.DockModelTreeNode(true)}, Olvio.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(600, 319))}, Olvio.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(600, 609));
   // 
   // logToolWindow
   // 
   this.logToolWindow.AutoHideSide = Olvio.Windows.Forms.Docking.AutoHideSide.Right;
   this.logToolWindow.BackColor = System.Drawing.SystemColors.Control;
   this.logToolWindow.Header.CaptionPadding = new Olvio.Windows.Forms.Docking.DockPaddingEdges(2, 0, 2, 0);
   this.logToolWindow.IsCaptionCurrentTab = false;
   this.logToolWindow.MinimumSize = new System.Drawing.Size(160, 120);
   this.logToolWindow.Name = global::StringDecoder.Decode("ᓝᓘᓘᓕᓀᓒᓗᓍᓘᓠᒜ");
   this.logToolWindow.Pages.AddRange(new Olvio.Windows.Forms.Docking.DockPanelToolWindowPage[] {
                    this.historyTabPage,
                    this.infoTabPage,
                    this.scheduleTabPage,
                    this.advancedTabPage});
   this.logToolWindow.PreferredFloatingSize = new System.Drawing.Size(320, 240);
   this.logToolWindow.Size = new System.Drawing.Size(600, 287);
   this.logToolWindow.WindowName = global::StringDecoder.Decode("ᓝᓘᓘᓕᓀᓒᓗᓍᓘᓠᒜ");
   // 
   // historyTabPage
   // 
   this.historyTabPage.Body = this.mainToolBody;
   this.historyTabPage.Selector.Font = new System.Drawing.Font(global::StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F);
   this.historyTabPage.Selector.SelectedFont = new System.Drawing.Font(global::StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F);
   this.historyTabPage.Text = global::StringDecoder.Decode("ᒿᓒᓎᓠᓏᓒᓗᓍᓎᓛ");
   // 
   // mainToolBody
   // 
   this.mainToolBody.BackColor = System.Drawing.Color.White;
   this.mainToolBody.Controls.Add(this.contentPanel);
   this.mainToolBody.Name = global::StringDecoder.Decode("ᓝᓘᓘᓕᓀᓒᓗᓍᓘᓠᒫᓘᓍᓢᒿᓒᓎᓠᓏᓒᓗᓍᓎᓛ");
   // 
   // contentPanel
   // 
   this.contentPanel.BackColor = System.Drawing.SystemColors.Control;
   this.contentPanel.Controls.Add(this.graphPanel);
   this.contentPanel.Controls.Add(this.headerPanel);
   this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
   this.contentPanel.Location = new System.Drawing.Point(0, 0);
   this.contentPanel.Name = global::StringDecoder.Decode("ᓙᓊᓗᓎᓕᒿᓒᓎᓠᓏᓒᓗᓍᓎᓛᒫᓊᓌᓔᓐᓛᓘᓞᓗᓍ");
   this.contentPanel.Size = new System.Drawing.Size(196, 48);
   this.contentPanel.TabIndex = 5;
   this.contentPanel.Layout += new System.Windows.Forms.LayoutEventHandler(this.OnPanelLayout);
   // 
   // graphPanel
   // 
   this.graphPanel.BackColor = System.Drawing.Color.LightGray;
   this.graphPanel.BorderStyle = BorderStyle.Fixed3D;
   this.graphPanel.Controls.Add(this.graphTitleLabel);
   this.graphPanel.Controls.Add(this.graphAxisLabel);
   this.graphPanel.Location = new System.Drawing.Point(0, 0);
   this.graphPanel.Name = global::StringDecoder.Decode("ᓙᓊᓗᓎᓕᒿᓒᓎᓠᓏᓒᓗᓍᓎᓛ");
   this.graphPanel.Size = new System.Drawing.Size(248, 160);
   this.graphPanel.TabIndex = 0;
   this.graphPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintPreview);
   // 
   // graphTitleLabel
   // 
   this.graphTitleLabel.Font = new System.Drawing.Font(global::StringDecoder.Decode("ᒪᓛᓒᓊᓕ"), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.graphTitleLabel.Location = new System.Drawing.Point(16, 96);
   this.graphTitleLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒿᒯᒷᓘᓝᒼᓞᓙᓙᓘᓛᓝᓎᓍ");
   this.graphTitleLabel.Size = new System.Drawing.Size(152, 80);
   this.graphTitleLabel.TabIndex = 1;
   this.graphTitleLabel.Text = global::StringDecoder.Decode("ᒿᓒᓎᓠᓏᓒᓗᓍᓎᓛᒉᓗᓘᓝᒉᓜᓞᓙᓙᓘᓛᓝᓎᓍᒉᓋᓢᒉᓝᓑᓒᓜᒉᓌᓊᓖᓎᓛᓊ");
   this.graphTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
   this.graphTitleLabel.Visible = false;
   // 
   // graphAxisLabel
   // 
   this.graphAxisLabel.BackColor = System.Drawing.Color.Transparent;
   this.graphAxisLabel.Font = new System.Drawing.Font(global::StringDecoder.Decode("ᒪᓛᓒᓊᓕ"), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.graphAxisLabel.ForeColor = System.Drawing.Color.Black;
   this.graphAxisLabel.Location = new System.Drawing.Point(24, 24);
   this.graphAxisLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒿᒯᒷᓘᓝᒻᓞᓗᓗᓒᓗᓐ");
   this.graphAxisLabel.Size = new System.Drawing.Size(112, 56);
   this.graphAxisLabel.TabIndex = 0;
   this.graphAxisLabel.Text = global::StringDecoder.Decode("ᒵᓒᓟᓎᒉᒿᓒᓎᓠᓏᓒᓗᓍᓎᓛᒉᓒᓜᒉᓗᓘᓝᒉᓘᓗ");
   this.graphAxisLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
   // 
   // headerPanel
   // 
   this.headerPanel.BackColor = System.Drawing.SystemColors.Control;
   this.headerPanel.Controls.Add(this.liveButton);
   this.headerPanel.Controls.Add(this.autoSaveCheckBox);
   this.headerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
   this.headerPanel.Location = new System.Drawing.Point(0, 16);
   this.headerPanel.Name = global::StringDecoder.Decode("ᓙᓊᓗᓎᓕᒿᓒᓎᓠᓏᓒᓗᓍᓎᓛᒫᓞᓝᓝᓘᓗᓜ");
   this.headerPanel.Size = new System.Drawing.Size(196, 32);
   this.headerPanel.TabIndex = 7;
   // 
   // liveButton
   // 
   this.liveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
   this.liveButton.Enabled = false;
   this.liveButton.FlatStyle = FlatStyle.System;
   this.liveButton.Location = new System.Drawing.Point(128, 6);
   this.liveButton.Name = global::StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒪᒮᒪᒯ");
   this.liveButton.Size = new System.Drawing.Size(48, 24);
   this.liveButton.TabIndex = 1;
   this.liveButton.Text = global::StringDecoder.Decode("ᒪᒮᒘᒪᒯ");
   this.liveButton.Click += new System.EventHandler(this.OnStopClicked);
   // 
   // autoSaveCheckBox
   // 
   this.autoSaveCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
   this.autoSaveCheckBox.AutoCheck = false;
   this.autoSaveCheckBox.Enabled = false;
   this.autoSaveCheckBox.FlatStyle = FlatStyle.System;
   this.autoSaveCheckBox.Location = new System.Drawing.Point(8, 8);
   this.autoSaveCheckBox.Name = global::StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒵᓒᓟᓎᒿᓒᓎᓠᓏᓒᓗᓍᓎᓛ");
   this.autoSaveCheckBox.Size = new System.Drawing.Size(104, 16);
   this.autoSaveCheckBox.TabIndex = 0;
   this.autoSaveCheckBox.Text = global::StringDecoder.Decode("ᒵᓒᓟᓎᒉᒿᓒᓎᓠᓏᓒᓗᓍᓎᓛ");
   this.autoSaveCheckBox.Click += new System.EventHandler(this.OnAutoCheckChanged);
   // 
   // infoTabPage
   // 
   this.infoTabPage.Body = this.outputToolBody;
   this.infoTabPage.Selector.Font = new System.Drawing.Font(global::StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F);
   this.infoTabPage.Selector.SelectedFont = new System.Drawing.Font(global::StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F);
   this.infoTabPage.Text = global::StringDecoder.Decode("ᒱᓒᓜᓝᓘᓐᓛᓊᓖ");
   // 
   // outputToolBody
   // 
   this.outputToolBody.BackColor = System.Drawing.Color.White;
   this.outputToolBody.Controls.Add(this.previewPanel);
   this.outputToolBody.Name = global::StringDecoder.Decode("ᓝᓘᓘᓕᓀᓒᓗᓍᓘᓠᒫᓘᓍᓢᒱᓒᓜᓝᓘᓐᓛᓊᓖ");
   this.outputToolBody.Layout += new System.Windows.Forms.LayoutEventHandler(this.CenterPreviewPanel);
   // 
   // previewPanel
   // 
   this.previewPanel.BackColor = System.Drawing.SystemColors.Control;
   this.previewPanel.BorderStyle = BorderStyle.FixedSingle;
   this.previewPanel.Controls.Add(this.loopCountNumericUpDown);
   this.previewPanel.Controls.Add(this.loopCountLabel);
   this.previewPanel.Controls.Add(this.loopCheckBox);
   this.previewPanel.Controls.Add(this.manualRadioButton);
   this.previewPanel.Controls.Add(this.motionRadioButton);
   this.previewPanel.Controls.Add(this.timedRadioButton);
   this.previewPanel.Controls.Add(this.outputFolderLabel);
   this.previewPanel.Controls.Add(this.footerPanel);
   this.previewPanel.Enabled = false;
   this.previewPanel.Location = new System.Drawing.Point(16, 8);
   this.previewPanel.Name = global::StringDecoder.Decode("ᓙᓊᓗᓎᓕᒱᓒᓜᓝᓘᓐᓛᓊᓖᒫᓊᓌᓔᓐᓛᓘᓞᓗᓍ");
   this.previewPanel.Size = new System.Drawing.Size(288, 160);
   this.previewPanel.TabIndex = 0;
   // 
   // loopCountNumericUpDown
   // 
   this.loopCountNumericUpDown.Enabled = false;
   this.loopCountNumericUpDown.Location = new System.Drawing.Point(224, 112);
   this.loopCountNumericUpDown.Maximum = new decimal(new int[] {
                                                                               255,
                                                                               0,
                                                                               0,
                                                                               0});
   this.loopCountNumericUpDown.Minimum = new decimal(new int[] {
                                                                               100,
                                                                               0,
                                                                               0,
                                                                               0});
   this.loopCountNumericUpDown.Name = global::StringDecoder.Decode("ᓗᓞᓖᓎᓛᓒᓌᒾᓙᒭᓘᓠᓗᒯᓕᓊᓜᓑᒵᓎᓟᓎᓕ");
   this.loopCountNumericUpDown.Size = new System.Drawing.Size(40, 20);
   this.loopCountNumericUpDown.TabIndex = 17;
   this.loopCountNumericUpDown.TabStop = false;
   this.loopCountNumericUpDown.Value = new decimal(new int[] {
                                                                               220,
                                                                               0,
                                                                               0,
                                                                               0});
   this.loopCountNumericUpDown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.loopCountNumericUpDown.ValueChanged += new System.EventHandler(this.OnOverlayInvalidated);
   // 
   // loopCountLabel
   // 
   this.loopCountLabel.Enabled = false;
   this.loopCountLabel.Location = new System.Drawing.Point(176, 112);
   this.loopCountLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒯᓕᓊᓜᓑᒵᓎᓟᓎᓕ");
   this.loopCountLabel.Size = new System.Drawing.Size(40, 16);
   this.loopCountLabel.TabIndex = 16;
   this.loopCountLabel.Text = global::StringDecoder.Decode("ᒵᓎᓟᓎᓕᒣ");
   this.loopCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // 
   // loopCheckBox
   // 
   this.loopCheckBox.Enabled = false;
   this.loopCheckBox.FlatStyle = FlatStyle.System;
   this.loopCheckBox.Location = new System.Drawing.Point(176, 80);
   this.loopCheckBox.Name = global::StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒯᓕᓊᓜᓑᒱᓒᓐᓑᓕᓒᓐᓑᓝᓜ");
   this.loopCheckBox.TabIndex = 15;
   this.loopCheckBox.TabStop = false;
   this.loopCheckBox.Text = global::StringDecoder.Decode("ᒯᓕᓊᓜᓑᒉᒱᓒᓐᓑᓕᓒᓐᓑᓝᓜ");
   this.loopCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.loopCheckBox.CheckedChanged += new System.EventHandler(this.OnOverlayEnabledChanged);
   // 
   // manualRadioButton
   // 
   this.manualRadioButton.FlatStyle = FlatStyle.System;
   this.manualRadioButton.Location = new System.Drawing.Point(176, 56);
   this.manualRadioButton.Name = global::StringDecoder.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒱᓒᓜᓝᓘᓐᓛᓊᓖᒵᓊᓜᓝᒯᓛᓊᓖᓎ");
   this.manualRadioButton.Size = new System.Drawing.Size(80, 24);
   this.manualRadioButton.TabIndex = 14;
   this.manualRadioButton.Text = global::StringDecoder.Decode("ᒵᓊᓜᓝᒉᒯᓛᓊᓖᓎ");
   this.manualRadioButton.Click += new System.EventHandler(this.OnDisplayModeChanged);
   this.manualRadioButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   // 
   // motionRadioButton
   // 
   this.motionRadioButton.FlatStyle = FlatStyle.System;
   this.motionRadioButton.Location = new System.Drawing.Point(176, 32);
   this.motionRadioButton.Name = global::StringDecoder.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒱᓒᓜᓝᓘᓐᓛᓊᓖᒿᓒᓎᓠᓏᓒᓗᓍᓎᓛ");
   this.motionRadioButton.Size = new System.Drawing.Size(80, 24);
   this.motionRadioButton.TabIndex = 13;
   this.motionRadioButton.Text = global::StringDecoder.Decode("ᒿᓒᓎᓠᓏᓒᓗᓍᓎᓛ");
   this.motionRadioButton.Click += new System.EventHandler(this.OnDisplayModeChanged);
   this.motionRadioButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   // 
   // timedRadioButton
   // 
   this.timedRadioButton.Checked = true;
   this.timedRadioButton.FlatStyle = FlatStyle.System;
   this.timedRadioButton.Location = new System.Drawing.Point(176, 8);
   this.timedRadioButton.Name = global::StringDecoder.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒱᓒᓜᓝᓘᓐᓛᓊᓖᒸᓏᓏ");
   this.timedRadioButton.Size = new System.Drawing.Size(40, 24);
   this.timedRadioButton.TabIndex = 12;
   this.timedRadioButton.TabStop = true;
   this.timedRadioButton.Text = global::StringDecoder.Decode("ᒸᓏᓏ");
   this.timedRadioButton.Click += new System.EventHandler(this.OnDisplayModeChanged);
   this.timedRadioButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   // 
   // outputFolderLabel
   // 
   this.outputFolderLabel.Location = new System.Drawing.Point(8, 136);
   this.outputFolderLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒵᓞᓖᓒᓗᓊᓗᓌᓎ");
   this.outputFolderLabel.Size = new System.Drawing.Size(160, 16);
   this.outputFolderLabel.TabIndex = 11;
   this.outputFolderLabel.Text = global::StringDecoder.Decode("ᒶᓎᓊᓗᒉᒵᓞᓖᓒᓗᓊᓗᓌᓎ");
   this.outputFolderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
   // 
   // footerPanel
   // 
   this.footerPanel.BackColor = System.Drawing.Color.Silver;
   this.footerPanel.BorderStyle = BorderStyle.Fixed3D;
   this.footerPanel.Controls.Add(this.startTimeLabel);
   this.footerPanel.Location = new System.Drawing.Point(8, 8);
   this.footerPanel.Name = global::StringDecoder.Decode("ᓙᓊᓗᓎᓕᒱᓒᓜᓝᓘᓐᓛᓊᓖ");
   this.footerPanel.Size = new System.Drawing.Size(160, 120);
   this.footerPanel.TabIndex = 9;
   this.footerPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnHistogramPaint);
   // 
   // startTimeLabel
   // 
   this.startTimeLabel.Location = new System.Drawing.Point(32, 48);
   this.startTimeLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒱᓒᓜᓝᓘᓐᓛᓊᓖᒷᓘᒭᓊᓝᓊ");
   this.startTimeLabel.TabIndex = 0;
   this.startTimeLabel.Text = global::StringDecoder.Decode("ᒷᓘᒉᒭᓊᓝᓊ");
   this.startTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
   // 
   // scheduleTabPage
   // 
   this.scheduleTabPage.Body = this.scheduleToolBody;
   this.scheduleTabPage.Selector.Font = new System.Drawing.Font(global::StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F);
   this.scheduleTabPage.Selector.SelectedFont = new System.Drawing.Font(global::StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F);
   this.scheduleTabPage.Text = global::StringDecoder.Decode("ᒲᓗᓏᓘ");
   // 
   // scheduleToolBody
   // 
   this.scheduleToolBody.BackColor = System.Drawing.Color.White;
   this.scheduleToolBody.Controls.Add(this.histogramPanel);
   this.scheduleToolBody.Name = global::StringDecoder.Decode("ᓝᓘᓘᓕᓀᓒᓗᓍᓘᓠᒫᓘᓍᓢᒹᓛᓘᓐᓛᓎᓜᓜ");
   this.scheduleToolBody.Layout += new System.Windows.Forms.LayoutEventHandler(this.CenterPanelInParent);
   // 
   // histogramPanel
   // 
   this.histogramPanel.BackColor = System.Drawing.SystemColors.Control;
   this.histogramPanel.BorderStyle = BorderStyle.FixedSingle;
   this.histogramPanel.Controls.Add(this.averageLabel);
   this.histogramPanel.Controls.Add(this.nextFrameLabel);
   this.histogramPanel.Controls.Add(this.lastFrameLabel);
   this.histogramPanel.Controls.Add(this.diskSpaceLabel);
   this.histogramPanel.Controls.Add(this.bitrateLabel);
   this.histogramPanel.Controls.Add(this.sizeLabel);
   this.histogramPanel.Controls.Add(this.framesLabel);
   this.histogramPanel.Controls.Add(this.remainingLabel);
   this.histogramPanel.Controls.Add(this.elapsedLabel);
   this.histogramPanel.Controls.Add(this.resolutionLabel);
   this.histogramPanel.Controls.Add(this.testButton);
   this.histogramPanel.Location = new System.Drawing.Point(0, 0);
   this.histogramPanel.Name = global::StringDecoder.Decode("ᓙᓊᓗᓎᓕᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓌᓔᓐᓛᓘᓞᓗᓍ");
   this.histogramPanel.Size = new System.Drawing.Size(312, 168);
   this.histogramPanel.TabIndex = 0;
   this.histogramPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPreviewPaint);
   // 
   // averageLabel
   // 
   this.averageLabel.Location = new System.Drawing.Point(120, 104);
   this.averageLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒬᓞᓛᓛᓎᓗᓝᒮᓡᓙᓘᓜᓞᓛᓎ");
   this.averageLabel.Size = new System.Drawing.Size(184, 24);
   this.averageLabel.TabIndex = 32;
   this.averageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // 
   // nextFrameLabel
   // 
   this.nextFrameLabel.BackColor = System.Drawing.SystemColors.Control;
   this.nextFrameLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
   this.nextFrameLabel.Location = new System.Drawing.Point(8, 104);
   this.nextFrameLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒠ");
   this.nextFrameLabel.TabIndex = 31;
   this.nextFrameLabel.Text = global::StringDecoder.Decode("ᒬᓞᓛᓛᓎᓗᓝᒉᓎᓡᓙᓘᓜᓞᓛᓎᒣ");
   this.nextFrameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // lastFrameLabel
   // 
   this.lastFrameLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
   this.lastFrameLabel.Location = new System.Drawing.Point(8, 80);
   this.lastFrameLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒟ");
   this.lastFrameLabel.TabIndex = 30;
   this.lastFrameLabel.Text = global::StringDecoder.Decode("ᒼᓙᓊᓌᓎᒉᓛᓎᓖᓊᓒᓗᓒᓗᓐᒣ");
   this.lastFrameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // diskSpaceLabel
   // 
   this.diskSpaceLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
   this.diskSpaceLabel.Location = new System.Drawing.Point(8, 56);
   this.diskSpaceLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒞ");
   this.diskSpaceLabel.TabIndex = 29;
   this.diskSpaceLabel.Text = global::StringDecoder.Decode("ᒵᓊᓜᓝᒉᓏᓛᓊᓖᓎᒣ");
   this.diskSpaceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // bitrateLabel
   // 
   this.bitrateLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
   this.bitrateLabel.Location = new System.Drawing.Point(8, 32);
   this.bitrateLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒝ");
   this.bitrateLabel.Size = new System.Drawing.Size(104, 23);
   this.bitrateLabel.TabIndex = 28;
   this.bitrateLabel.Text = global::StringDecoder.Decode("ᒯᓛᓊᓖᓎᓜᒉᓛᓎᓖᓊᓒᓗᓒᓗᓐᒣ");
   this.bitrateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // sizeLabel
   // 
   this.sizeLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
   this.sizeLabel.Location = new System.Drawing.Point(8, 8);
   this.sizeLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒜ");
   this.sizeLabel.Size = new System.Drawing.Size(96, 23);
   this.sizeLabel.TabIndex = 27;
   this.sizeLabel.Text = global::StringDecoder.Decode("ᒯᓛᓊᓖᓎᓜᒉᓌᓊᓙᓝᓞᓛᓎᓍᒣ");
   this.sizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // framesLabel
   // 
   this.framesLabel.Location = new System.Drawing.Point(120, 32);
   this.framesLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒯᓛᓊᓖᓎᓜᒻᓎᓖᓊᓒᓗᓒᓗᓐ");
   this.framesLabel.Size = new System.Drawing.Size(184, 23);
   this.framesLabel.TabIndex = 26;
   this.framesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // 
   // remainingLabel
   // 
   this.remainingLabel.Location = new System.Drawing.Point(120, 8);
   this.remainingLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒯᓛᓊᓖᓎᓜᒬᓊᓙᓝᓞᓛᓎᓍ");
   this.remainingLabel.Size = new System.Drawing.Size(184, 23);
   this.remainingLabel.TabIndex = 25;
   this.remainingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // 
   // elapsedLabel
   // 
   this.elapsedLabel.Location = new System.Drawing.Point(120, 56);
   this.elapsedLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒵᓊᓜᓝᒯᓛᓊᓖᓎ");
   this.elapsedLabel.Size = new System.Drawing.Size(184, 23);
   this.elapsedLabel.TabIndex = 24;
   this.elapsedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // 
   // resolutionLabel
   // 
   this.resolutionLabel.Location = new System.Drawing.Point(120, 80);
   this.resolutionLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒼᓑᓘᓝᓜᒪᓟᓊᓒᓕᓊᓋᓕᓎ");
   this.resolutionLabel.Size = new System.Drawing.Size(184, 24);
   this.resolutionLabel.TabIndex = 23;
   this.resolutionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // 
   // testButton
   // 
   this.testButton.Enabled = false;
   this.testButton.FlatStyle = FlatStyle.System;
   this.testButton.Location = new System.Drawing.Point(120, 136);
   this.testButton.Name = global::StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒼᓠᓒᓝᓌᓑᒽᓘᒶᓊᓗᓞᓊᓕ");
   this.testButton.Size = new System.Drawing.Size(144, 24);
   this.testButton.TabIndex = 33;
   this.testButton.TabStop = false;
   this.testButton.Text = global::StringDecoder.Decode("ᒼᓠᓒᓝᓌᓑᒉᒽᓘᒉᒶᓊᓗᓞᓊᓕᒉᒮᓡᓙᓘᓜᓞᓛᓎ");
   this.testButton.Click += new System.EventHandler(this.RestoreComboSelections);
   this.testButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   // 
   // advancedTabPage
   // 
   this.advancedTabPage.Body = this.dockBody;
   this.advancedTabPage.Selector.Font = new System.Drawing.Font(global::StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F);
   this.advancedTabPage.Selector.SelectedFont = new System.Drawing.Font(global::StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F);
   this.advancedTabPage.Text = global::StringDecoder.Decode("ᒶᓘᓟᓒᓎᒉᒹᓛᓎᓟᓒᓎᓠ");
   // 
   // dockBody
   // 
   this.dockBody.BackColor = System.Drawing.Color.White;
   this.dockBody.Controls.Add(this.footerPanel2);
   this.dockBody.Controls.Add(this.centerPanel);
   this.dockBody.Name = global::StringDecoder.Decode("ᓝᓘᓘᓕᓀᓒᓗᓍᓘᓠᒫᓘᓍᓢᒹᓛᓎᓟᓒᓎᓠ");
   this.dockBody.Layout += new System.Windows.Forms.LayoutEventHandler(this.OnDockLayout);
   // 
   // footerPanel2
   // 
   this.footerPanel2.BackColor = System.Drawing.SystemColors.Control;
   this.footerPanel2.Controls.Add(this.autoScaleCheckBox);
   this.footerPanel2.Controls.Add(this.clearHistoryButton);
   this.footerPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
   this.footerPanel2.Location = new System.Drawing.Point(0, 203);
   this.footerPanel2.Name = global::StringDecoder.Decode("ᓙᓊᓗᓎᓕᒹᓛᓎᓟᓒᓎᓠᒫᓞᓝᓝᓘᓗᓜ");
   this.footerPanel2.Size = new System.Drawing.Size(596, 32);
   this.footerPanel2.TabIndex = 2;
   // 
   // autoScaleCheckBox
   // 
   this.autoScaleCheckBox.Enabled = false;
   this.autoScaleCheckBox.Location = new System.Drawing.Point(8, 8);
   this.autoScaleCheckBox.Name = global::StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒹᓛᓎᓟᓒᓎᓠ");
   this.autoScaleCheckBox.Size = new System.Drawing.Size(128, 16);
   this.autoScaleCheckBox.TabIndex = 1;
   this.autoScaleCheckBox.Text = global::StringDecoder.Decode("ᒵᓒᓟᓎᒉᒶᓘᓟᓒᓎᒉᒹᓛᓎᓟᓒᓎᓠ");
   this.autoScaleCheckBox.CheckedChanged += new System.EventHandler(this.OnCameraModeChanged);
   // 
   // clearHistoryButton
   // 
   this.clearHistoryButton.Enabled = false;
   this.clearHistoryButton.FlatStyle = FlatStyle.System;
   this.clearHistoryButton.Location = new System.Drawing.Point(152, 4);
   this.clearHistoryButton.Name = global::StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒬᓕᓎᓊᓛᒹᓛᓎᓟᓒᓎᓠ");
   this.clearHistoryButton.Size = new System.Drawing.Size(48, 23);
   this.clearHistoryButton.TabIndex = 5;
   this.clearHistoryButton.Text = global::StringDecoder.Decode("ᒬᓕᓎᓊᓛ");
   this.clearHistoryButton.Click += new System.EventHandler(this.OnClearClick);
   this.clearHistoryButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   // 
   // centerPanel
   // 
   this.centerPanel.BackColor = System.Drawing.SystemColors.Control;
   this.centerPanel.BorderStyle = BorderStyle.FixedSingle;
   this.centerPanel.Controls.Add(this.tipLabel);
   this.centerPanel.Controls.Add(this.frameScrollBar);
   this.centerPanel.Controls.Add(this.followLatestRadio);
   this.centerPanel.Controls.Add(this.ascendingRadioButton);
   this.centerPanel.Controls.Add(this.autoRadio);
   this.centerPanel.Controls.Add(this.legendPanel);
   this.centerPanel.Location = new System.Drawing.Point(16, 16);
   this.centerPanel.Name = global::StringDecoder.Decode("ᓙᓊᓗᓎᓕᒹᓛᓎᓟᓒᓎᓠᒫᓊᓌᓔᓐᓛᓘᓞᓗᓍ");
   this.centerPanel.Size = new System.Drawing.Size(248, 160);
   this.centerPanel.TabIndex = 0;
   // 
   // tipLabel
   // 
   this.tipLabel.Location = new System.Drawing.Point(176, 104);
   this.tipLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒶᓘᓟᓒᓎᒼᓝᓊᓝᓞᓜ");
   this.tipLabel.Size = new System.Drawing.Size(64, 24);
   this.tipLabel.TabIndex = 7;
   this.tipLabel.Text = global::StringDecoder.Decode("ᒙᒘᒙ");
   this.tipLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
   // 
   // frameScrollBar
   // 
   this.frameScrollBar.Enabled = false;
   this.frameScrollBar.LargeChange = 1;
   this.frameScrollBar.Location = new System.Drawing.Point(8, 136);
   this.frameScrollBar.Maximum = 0;
   this.frameScrollBar.Name = global::StringDecoder.Decode("ᓑᒼᓌᓛᓘᓕᓕᒫᓊᓛᒹᓛᓎᓟᓒᓎᓠᒯᓛᓊᓖᓎ");
   this.frameScrollBar.Size = new System.Drawing.Size(224, 17);
   this.frameScrollBar.TabIndex = 6;
   this.frameScrollBar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.frameScrollBar.ValueChanged += new System.EventHandler(this.OnManualScroll);
   // 
   // followLatestRadio
   // 
   this.followLatestRadio.Enabled = false;
   this.followLatestRadio.FlatStyle = FlatStyle.System;
   this.followLatestRadio.Location = new System.Drawing.Point(176, 72);
   this.followLatestRadio.Name = global::StringDecoder.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒶᓘᓗᓒᓝᓘᓛ");
   this.followLatestRadio.Size = new System.Drawing.Size(64, 24);
   this.followLatestRadio.TabIndex = 4;
   this.followLatestRadio.Text = global::StringDecoder.Decode("ᒶᓘᓗᓒᓝᓘᓛ");
   this.followLatestRadio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.followLatestRadio.CheckedChanged += new System.EventHandler(this.OnModeChanged);
   // 
   // ascendingRadioButton
   // 
   this.ascendingRadioButton.Enabled = false;
   this.ascendingRadioButton.FlatStyle = FlatStyle.System;
   this.ascendingRadioButton.Location = new System.Drawing.Point(176, 40);
   this.ascendingRadioButton.Name = global::StringDecoder.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒹᓊᓞᓜᓎ");
   this.ascendingRadioButton.Size = new System.Drawing.Size(64, 24);
   this.ascendingRadioButton.TabIndex = 3;
   this.ascendingRadioButton.Text = global::StringDecoder.Decode("ᒹᓊᓞᓜᓎ");
   this.ascendingRadioButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.ascendingRadioButton.CheckedChanged += new System.EventHandler(this.OnModeChanged);
   // 
   // autoRadio
   // 
   this.autoRadio.Checked = true;
   this.autoRadio.Enabled = false;
   this.autoRadio.FlatStyle = FlatStyle.System;
   this.autoRadio.Location = new System.Drawing.Point(176, 8);
   this.autoRadio.Name = global::StringDecoder.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒹᓕᓊᓢ");
   this.autoRadio.Size = new System.Drawing.Size(48, 24);
   this.autoRadio.TabIndex = 2;
   this.autoRadio.TabStop = true;
   this.autoRadio.Text = global::StringDecoder.Decode("ᒹᓕᓊᓢ");
   this.autoRadio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.autoRadio.CheckedChanged += new System.EventHandler(this.OnModeChanged);
   // 
   // legendPanel
   // 
   this.legendPanel.BackColor = System.Drawing.Color.Silver;
   this.legendPanel.BorderStyle = BorderStyle.Fixed3D;
   this.legendPanel.Controls.Add(this.emptyLabel);
   this.legendPanel.Controls.Add(this.cursorLabel);
   this.legendPanel.Location = new System.Drawing.Point(8, 8);
   this.legendPanel.Name = global::StringDecoder.Decode("ᓙᓊᓗᓎᓕᒹᓛᓎᓟᓒᓎᓠ");
   this.legendPanel.Size = new System.Drawing.Size(160, 120);
   this.legendPanel.TabIndex = 0;
   this.legendPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnImagePaint);
   // 
   // emptyLabel
   // 
   this.emptyLabel.Font = new System.Drawing.Font(global::StringDecoder.Decode("ᒪᓛᓒᓊᓕ"), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.emptyLabel.Location = new System.Drawing.Point(24, 64);
   this.emptyLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒶᓘᓟᓒᓎᒮᓖᓙᓝᓢ");
   this.emptyLabel.TabIndex = 1;
   this.emptyLabel.Text = global::StringDecoder.Decode("ᒷᓘᒉᒶᓘᓟᓒᓎᒉᒲᓖᓊᓐᓎᓜ");
   this.emptyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
   this.emptyLabel.Visible = false;
   // 
   // cursorLabel
   // 
   this.cursorLabel.Font = new System.Drawing.Font(global::StringDecoder.Decode("ᒪᓛᓒᓊᓕ"), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.cursorLabel.ForeColor = System.Drawing.Color.Black;
   this.cursorLabel.Location = new System.Drawing.Point(24, 16);
   this.cursorLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒶᓘᓟᓒᓎᒷᓘᓝᒸᓗ");
   this.cursorLabel.Size = new System.Drawing.Size(104, 32);
   this.cursorLabel.TabIndex = 0;
   this.cursorLabel.Text = global::StringDecoder.Decode("ᒶᓘᓟᓒᓎᒉᒹᓛᓎᓟᓒᓎᓠᒉᓗᓘᓝᒉᓘᓗ");
   this.cursorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
   // 
   // previewToolWindow
   // 
   this.previewToolWindow.AutoHideSide = Olvio.Windows.Forms.Docking.AutoHideSide.Right;
   this.previewToolWindow.BackColor = System.Drawing.SystemColors.Control;
   this.previewToolWindow.Header.CaptionPadding = new Olvio.Windows.Forms.Docking.DockPaddingEdges(2, 0, 2, 0);
   this.previewToolWindow.IsCaptionCurrentTab = false;
   this.previewToolWindow.Name = global::StringDecoder.Decode("ᓝᓘᓘᓕᓀᓒᓗᓍᓘᓠᒝ");
   this.previewToolWindow.Pages.AddRange(new Olvio.Windows.Forms.Docking.DockPanelToolWindowPage[] {
                    this.logPage,
                    this.logWindowPage});
   this.previewToolWindow.Size = new System.Drawing.Size(600, 319);
   this.previewToolWindow.WindowName = global::StringDecoder.Decode("ᓝᓘᓘᓕᓀᓒᓗᓍᓘᓠᒝ");
   // 
   // logPage
   // 
   this.logPage.Body = this.logToolBody;
   this.logPage.Selector.Font = new System.Drawing.Font(global::StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F);
   this.logPage.Selector.SelectedFont = new System.Drawing.Font(global::StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F);
   this.logPage.Text = global::StringDecoder.Decode("ᒬᓞᓛᓛᓎᓗᓝᒉᒯᓛᓊᓖᓎ");
   // 
   // logToolBody
   // 
   this.logToolBody.BackColor = System.Drawing.Color.White;
   this.logToolBody.Controls.Add(this.canvasHost);
   this.logToolBody.Name = global::StringDecoder.Decode("ᓝᓘᓘᓕᓀᓒᓗᓍᓘᓠᒫᓘᓍᓢᒲᓖᓊᓐᓎ");
   // 
   // canvasHost
   // 
   this.canvasHost.BackColor = System.Drawing.SystemColors.Control;
   this.canvasHost.Controls.Add(this.controlsPanel);
   this.canvasHost.Dock = System.Windows.Forms.DockStyle.Fill;
   this.canvasHost.Location = new System.Drawing.Point(0, 0);
   this.canvasHost.Name = global::StringDecoder.Decode("ᓙᓊᓗᓎᓕᒲᓖᓊᓐᓎᒫᓊᓌᓔᓐᓛᓘᓞᓗᓍ");
   this.canvasHost.Size = new System.Drawing.Size(196, 48);
   this.canvasHost.TabIndex = 0;
   this.canvasHost.Layout += new System.Windows.Forms.LayoutEventHandler(this.OnCanvasHostLayout);
   // 
   // controlsPanel
   // 
   this.controlsPanel.BackColor = System.Drawing.Color.LightGray;
   this.controlsPanel.BorderStyle = BorderStyle.Fixed3D;
   this.controlsPanel.Location = new System.Drawing.Point(0, 0);
   this.controlsPanel.Name = global::StringDecoder.Decode("ᓙᓊᓗᓎᓕᒲᓖᓊᓐᓎ");
   this.controlsPanel.Size = new System.Drawing.Size(320, 240);
   this.controlsPanel.TabIndex = 0;
   this.controlsPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnFramePaint);
   // 
   // logWindowPage
   // 
   this.logWindowPage.Body = this.statsToolBody;
   this.logWindowPage.Selector.Font = new System.Drawing.Font(global::StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F);
   this.logWindowPage.Selector.SelectedFont = new System.Drawing.Font(global::StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F);
   this.logWindowPage.Text = global::StringDecoder.Decode("ᒼᓎᓜᓜᓒᓘᓗᒉᒵᓘᓐ");
   // 
   // statsToolBody
   // 
   this.statsToolBody.BackColor = System.Drawing.Color.White;
   this.statsToolBody.Controls.Add(this.notesPanel);
   this.statsToolBody.Name = global::StringDecoder.Decode("ᓝᓘᓘᓕᓀᓒᓗᓍᓘᓠᒫᓘᓍᓢᒝ");
   // 
   // notesPanel
   // 
   this.notesPanel.BackColor = System.Drawing.SystemColors.Control;
   this.notesPanel.Controls.Add(this.logTextBox);
   this.notesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
   this.notesPanel.Location = new System.Drawing.Point(0, 0);
   this.notesPanel.Name = global::StringDecoder.Decode("ᓙᓊᓗᓎᓕᒭᓎᓋᓞᓐᒫᓊᓌᓔᓐᓛᓘᓞᓗᓍ");
   this.notesPanel.Size = new System.Drawing.Size(596, 267);
   this.notesPanel.TabIndex = 0;
   // 
   // logTextBox
   // 
   this.logTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
   this.logTextBox.Location = new System.Drawing.Point(0, 0);
   this.logTextBox.Multiline = true;
   this.logTextBox.Name = global::StringDecoder.Decode("ᓝᓎᓡᓝᒫᓘᓡᒭᓎᓋᓞᓐ");
   this.logTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
   this.logTextBox.Size = new System.Drawing.Size(596, 267);
   this.logTextBox.TabIndex = 0;
   this.logTextBox.Text = "";
   // 
   // durationLabel
   // 
   this.durationLabel.Location = new System.Drawing.Point(192, 168);
   this.durationLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒼᓒᓣᓎ");
   this.durationLabel.Size = new System.Drawing.Size(152, 40);
   this.durationLabel.TabIndex = 24;
   this.durationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // 
   // formatLabel
   // 
   this.formatLabel.Location = new System.Drawing.Point(176, 144);
   this.formatLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒚ");
   this.formatLabel.Size = new System.Drawing.Size(40, 23);
   this.formatLabel.TabIndex = 25;
   this.formatLabel.Text = global::StringDecoder.Decode("ᒮᓏᓏᓎᓌᓝ");
   this.formatLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // pictureStyleComboBox
   // 
   this.pictureStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.pictureStyleComboBox.Location = new System.Drawing.Point(224, 144);
   this.pictureStyleComboBox.Name = global::StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒹᓑᓘᓝᓘᒮᓏᓏᓎᓌᓝ");
   this.pictureStyleComboBox.Size = new System.Drawing.Size(112, 21);
   this.pictureStyleComboBox.TabIndex = 10;
   this.pictureStyleComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.pictureStyleComboBox.SelectedIndexChanged += new System.EventHandler(this.OnPictureStyleListChanged);
   // 
   // formatBox
   // 
   this.formatBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.formatBox.Location = new System.Drawing.Point(56, 176);
   this.formatBox.Name = global::StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒯᓘᓛᓖᓊᓝ");
   this.formatBox.Size = new System.Drawing.Size(128, 21);
   this.formatBox.TabIndex = 11;
   this.formatBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.formatBox.SelectedIndexChanged += new System.EventHandler(this.OnFormatListChanged);
   // 
   // intervalLabel
   // 
   this.intervalLabel.BackColor = System.Drawing.SystemColors.Control;
   this.intervalLabel.Location = new System.Drawing.Point(16, 176);
   this.intervalLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒯᓘᓛᓖᓊᓝ");
   this.intervalLabel.Size = new System.Drawing.Size(32, 24);
   this.intervalLabel.TabIndex = 21;
   this.intervalLabel.Text = global::StringDecoder.Decode("ᒼᓒᓣᓎ");
   this.intervalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // filterGroupBox
   // 
   this.filterGroupBox.Controls.Add(this.startDatePicker);
   this.filterGroupBox.Controls.Add(this.endDatePicker);
   this.filterGroupBox.Controls.Add(this.dayModeRadioButton);
   this.filterGroupBox.Controls.Add(this.progressLabel);
   this.filterGroupBox.Controls.Add(this.intervalRadioButton);
   this.filterGroupBox.Controls.Add(this.modeRadioButton);
   this.filterGroupBox.Controls.Add(this.delayBox);
   this.filterGroupBox.FlatStyle = FlatStyle.System;
   this.filterGroupBox.Location = new System.Drawing.Point(172, 4);
   this.filterGroupBox.Name = global::StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒮᓗᓍ");
   this.filterGroupBox.Size = new System.Drawing.Size(168, 120);
   this.filterGroupBox.TabIndex = 4;
   this.filterGroupBox.TabStop = false;
   this.filterGroupBox.Text = global::StringDecoder.Decode("ᒮᓗᓍ");
   // 
   // startDatePicker
   // 
   this.startDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
   this.startDatePicker.Location = new System.Drawing.Point(56, 64);
   this.startDatePicker.Name = global::StringDecoder.Decode("ᓍᓊᓝᓎᒽᓒᓖᓎᒹᓒᓌᓔᓎᓛᒼᓝᓘᓙᒽᓒᓖᓎ");
   this.startDatePicker.ShowUpDown = true;
   this.startDatePicker.Size = new System.Drawing.Size(96, 20);
   this.startDatePicker.TabIndex = 4;
   this.startDatePicker.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.startDatePicker.ValueChanged += new System.EventHandler(this.OnRefreshRequested);
   // 
   // endDatePicker
   // 
   this.endDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
   this.endDatePicker.Location = new System.Drawing.Point(56, 88);
   this.endDatePicker.Name = global::StringDecoder.Decode("ᓍᓊᓝᓎᒽᓒᓖᓎᒹᓒᓌᓔᓎᓛᒼᓝᓘᓙᒭᓊᓝᓎ");
   this.endDatePicker.RightToLeft = System.Windows.Forms.RightToLeft.No;
   this.endDatePicker.Size = new System.Drawing.Size(96, 20);
   this.endDatePicker.TabIndex = 5;
   this.endDatePicker.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.endDatePicker.ValueChanged += new System.EventHandler(this.OnRefreshRequested);
   // 
   // dayModeRadioButton
   // 
   this.dayModeRadioButton.FlatStyle = FlatStyle.System;
   this.dayModeRadioButton.Location = new System.Drawing.Point(8, 72);
   this.dayModeRadioButton.Name = global::StringDecoder.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒼᓝᓘᓙᒪᓝᒽᓒᓖᓎ");
   this.dayModeRadioButton.Size = new System.Drawing.Size(48, 24);
   this.dayModeRadioButton.TabIndex = 3;
   this.dayModeRadioButton.Text = global::StringDecoder.Decode("ᒪᓝᒉ");
   this.dayModeRadioButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.dayModeRadioButton.CheckedChanged += new System.EventHandler(this.OnLimitOptionChanged);
   // 
   // progressLabel
   // 
   this.progressLabel.Location = new System.Drawing.Point(120, 40);
   this.progressLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒛ");
   this.progressLabel.Size = new System.Drawing.Size(40, 23);
   this.progressLabel.TabIndex = 29;
   this.progressLabel.Text = global::StringDecoder.Decode("ᓏᓛᓊᓖᓎᓜ");
   // 
   // intervalRadioButton
   // 
   this.intervalRadioButton.FlatStyle = FlatStyle.System;
   this.intervalRadioButton.Location = new System.Drawing.Point(8, 40);
   this.intervalRadioButton.Name = global::StringDecoder.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒪᓏᓝᓎᓛᒯᓛᓊᓖᓎᓜ");
   this.intervalRadioButton.Size = new System.Drawing.Size(48, 16);
   this.intervalRadioButton.TabIndex = 1;
   this.intervalRadioButton.Text = global::StringDecoder.Decode("ᒪᓏᓝᓎᓛ");
   this.intervalRadioButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.intervalRadioButton.CheckedChanged += new System.EventHandler(this.OnLimitOptionChanged);
   // 
   // modeRadioButton
   // 
   this.modeRadioButton.Checked = true;
   this.modeRadioButton.FlatStyle = FlatStyle.System;
   this.modeRadioButton.Location = new System.Drawing.Point(8, 16);
   this.modeRadioButton.Name = global::StringDecoder.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒾᓗᓕᓒᓖᓒᓝᓎᓍ");
   this.modeRadioButton.Size = new System.Drawing.Size(144, 24);
   this.modeRadioButton.TabIndex = 0;
   this.modeRadioButton.TabStop = true;
   this.modeRadioButton.Text = global::StringDecoder.Decode("ᓀᓒᓝᓑᒉᒽᓒᓖᓎᓕᓊᓙᓜᓎᒉᒫᓞᓝᓝᓘᓗ");
   this.modeRadioButton.CheckedChanged += new System.EventHandler(this.OnLimitOptionChanged);
   // 
   // delayBox
   // 
   this.delayBox.Increment = new decimal(new int[] {
                                                                   300,
                                                                   0,
                                                                   0,
                                                                   0});
   this.delayBox.Location = new System.Drawing.Point(56, 40);
   this.delayBox.Maximum = new decimal(new int[] {
                                                               100000,
                                                               0,
                                                               0,
                                                               0});
   this.delayBox.Minimum = new decimal(new int[] {
                                                               1,
                                                               0,
                                                               0,
                                                               0});
   this.delayBox.Name = global::StringDecoder.Decode("ᓗᓞᓖᓎᓛᓒᓌᒾᓙᒭᓘᓠᓗᒲᓖᓊᓐᓎᒵᓒᓖᓒᓝ");
   this.delayBox.Size = new System.Drawing.Size(56, 20);
   this.delayBox.TabIndex = 2;
   this.delayBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
   this.delayBox.Value = new decimal(new int[] {
                                                              3000,
                                                              0,
                                                              0,
                                                              0});
   this.delayBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   // 
   // nextButton
   // 
   this.nextButton.FlatStyle = FlatStyle.System;
   this.nextButton.Location = new System.Drawing.Point(256, 16);
   this.nextButton.Name = global::StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒹᓛᓎᓟᓒᓎᓠ");
   this.nextButton.Size = new System.Drawing.Size(80, 23);
   this.nextButton.TabIndex = 2;
   this.nextButton.Text = global::StringDecoder.Decode("ᒹᓛᓎᓟᓒᓎᓠ");
   this.nextButton.Click += new System.EventHandler(this.OnBeginCaptureClicked);
   this.nextButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   // 
   // clearButton
   // 
   this.clearButton.FlatStyle = FlatStyle.System;
   this.clearButton.Location = new System.Drawing.Point(120, 16);
   this.clearButton.Name = global::StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒻᓎᓕᓎᓊᓜᓎ");
   this.clearButton.Size = new System.Drawing.Size(120, 23);
   this.clearButton.TabIndex = 1;
   this.clearButton.Text = global::StringDecoder.Decode("ᒬᓊᓙᓝᓞᓛᓎᒉᒯᓛᓊᓖᓎ");
   this.clearButton.Click += new System.EventHandler(this.OnStartCaptureClicked);
   this.clearButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   // 
   // startTimePicker
   // 
   this.startTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
   this.startTimePicker.Location = new System.Drawing.Point(56, 64);
   this.startTimePicker.Name = global::StringDecoder.Decode("ᓍᓊᓝᓎᒽᓒᓖᓎᒹᓒᓌᓔᓎᓛᒼᓝᓊᓛᓝᒽᓒᓖᓎ");
   this.startTimePicker.ShowUpDown = true;
   this.startTimePicker.Size = new System.Drawing.Size(96, 20);
   this.startTimePicker.TabIndex = 2;
   this.startTimePicker.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.startTimePicker.ValueChanged += new System.EventHandler(this.OnRefreshRequested);
   // 
   // endTimePicker
   // 
   this.endTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
   this.endTimePicker.Location = new System.Drawing.Point(56, 88);
   this.endTimePicker.Name = global::StringDecoder.Decode("ᓍᓊᓝᓎᒽᓒᓖᓎᒹᓒᓌᓔᓎᓛᒼᓝᓊᓛᓝᒭᓊᓝᓎ");
   this.endTimePicker.RightToLeft = System.Windows.Forms.RightToLeft.No;
   this.endTimePicker.Size = new System.Drawing.Size(96, 20);
   this.endTimePicker.TabIndex = 3;
   this.endTimePicker.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.endTimePicker.ValueChanged += new System.EventHandler(this.OnRefreshRequested);
   // 
   // nightModeRadioButton
   // 
   this.nightModeRadioButton.FlatStyle = FlatStyle.System;
   this.nightModeRadioButton.Location = new System.Drawing.Point(8, 64);
   this.nightModeRadioButton.Name = global::StringDecoder.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒼᓝᓊᓛᓝᒪᓝ");
   this.nightModeRadioButton.Size = new System.Drawing.Size(48, 24);
   this.nightModeRadioButton.TabIndex = 1;
   this.nightModeRadioButton.Text = global::StringDecoder.Decode("ᒪᓝᒉ");
   this.nightModeRadioButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.nightModeRadioButton.CheckedChanged += new System.EventHandler(this.OnFrameOptionChanged);
   // 
   // bothModeRadioButton
   // 
   this.bothModeRadioButton.Checked = true;
   this.bothModeRadioButton.FlatStyle = FlatStyle.System;
   this.bothModeRadioButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
   this.bothModeRadioButton.Location = new System.Drawing.Point(8, 16);
   this.bothModeRadioButton.Name = global::StringDecoder.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒼᓝᓊᓛᓝᓀᓒᓝᓑ");
   this.bothModeRadioButton.Size = new System.Drawing.Size(144, 24);
   this.bothModeRadioButton.TabIndex = 0;
   this.bothModeRadioButton.TabStop = true;
   this.bothModeRadioButton.Text = global::StringDecoder.Decode("ᓀᓒᓝᓑᒉᒽᓒᓖᓎᓕᓊᓙᓜᓎᒉᒫᓞᓝᓝᓘᓗ");
   this.bothModeRadioButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.bothModeRadioButton.CheckedChanged += new System.EventHandler(this.OnFrameOptionChanged);
   // 
   // hideOnStartCheckBox
   // 
   this.hideOnStartCheckBox.FlatStyle = FlatStyle.System;
   this.hideOnStartCheckBox.Location = new System.Drawing.Point(184, 200);
   this.hideOnStartCheckBox.Name = global::StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒵᓘᓌᓔᒼᓎᓝᓝᓒᓗᓐᓜ");
   this.hideOnStartCheckBox.Size = new System.Drawing.Size(152, 16);
   this.hideOnStartCheckBox.TabIndex = 5;
   this.hideOnStartCheckBox.Text = global::StringDecoder.Decode("ᒵᓘᓌᓔᒉᒮᓡᓙᓘᓜᓞᓛᓎᒉᓊᓗᓍᒉᓃᓘᓘᓖ");
   this.hideOnStartCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.hideOnStartCheckBox.CheckedChanged += new System.EventHandler(this.UpdateControlsEnabled);
   // 
   // sourceLabel
   // 
   this.sourceLabel.Location = new System.Drawing.Point(152, 48);
   this.sourceLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒪᓌᓝᓞᓊᓕᒲᓗᓝᓎᓛᓟᓊᓕ");
   this.sourceLabel.Size = new System.Drawing.Size(192, 16);
   this.sourceLabel.TabIndex = 24;
   this.sourceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // 
   // browseButton
   // 
   this.browseButton.FlatStyle = FlatStyle.System;
   this.browseButton.Location = new System.Drawing.Point(8, 16);
   this.browseButton.Name = global::StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒽᓒᓖᓎᓕᓊᓙᓜᓎ");
   this.browseButton.Size = new System.Drawing.Size(96, 23);
   this.browseButton.TabIndex = 0;
   this.browseButton.Text = global::StringDecoder.Decode("ᒼᓝᓊᓛᓝᒉᒽᓒᓖᓎᓕᓊᓙᓜᓎ");
   this.browseButton.Click += new System.EventHandler(this.OnToggleCaptureClicked);
   this.browseButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   // 
   // intervalBox
   // 
   this.intervalBox.DecimalPlaces = 1;
   this.intervalBox.Location = new System.Drawing.Point(8, 48);
   this.intervalBox.Maximum = new decimal(new int[] {
                                                                         3600,
                                                                         0,
                                                                         0,
                                                                         0});
   this.intervalBox.Name = global::StringDecoder.Decode("ᓗᓞᓖᓎᓛᓒᓌᒾᓙᒭᓘᓠᓗᒲᓗᓝᓎᓛᓟᓊᓕ");
   this.intervalBox.Size = new System.Drawing.Size(56, 20);
   this.intervalBox.TabIndex = 3;
   this.intervalBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
   this.intervalBox.Value = new decimal(new int[] {
                                                                   6,
                                                                   0,
                                                                   0,
                                                                   0});
   this.intervalBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   // 
   // fpsLabel
   // 
   this.fpsLabel.Location = new System.Drawing.Point(64, 48);
   this.fpsLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒼᓎᓌᓘᓗᓍᓜ");
   this.fpsLabel.Size = new System.Drawing.Size(88, 16);
   this.fpsLabel.TabIndex = 23;
   this.fpsLabel.Text = global::StringDecoder.Decode("ᓜᓎᓌᓘᓗᓍᒉᒉᓒᓗᓝᓎᓛᓟᓊᓕ");
   this.fpsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // 
   // autoRestartCheck
   // 
   this.autoRestartCheck.FlatStyle = FlatStyle.System;
   this.autoRestartCheck.Location = new System.Drawing.Point(272, 16);
   this.autoRestartCheck.Name = global::StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒪᒯᒵᓘᓌᓔ");
   this.autoRestartCheck.Size = new System.Drawing.Size(64, 24);
   this.autoRestartCheck.TabIndex = 4;
   this.autoRestartCheck.Text = global::StringDecoder.Decode("ᒪᒯᒉᒵᓘᓌᓔ");
   this.autoRestartCheck.CheckedChanged += new System.EventHandler(this.OnOptionCheckChanged);
   // 
   // driveModeComboBox
   // 
   this.driveModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.driveModeComboBox.Location = new System.Drawing.Point(56, 48);
   this.driveModeComboBox.Name = global::StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒲᒼᒸ");
   this.driveModeComboBox.Size = new System.Drawing.Size(72, 21);
   this.driveModeComboBox.TabIndex = 2;
   this.driveModeComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.driveModeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDriveModeListChanged);
   // 
   // qualityLabel
   // 
   this.qualityLabel.Location = new System.Drawing.Point(24, 48);
   this.qualityLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒲᒼᒸ");
   this.qualityLabel.Size = new System.Drawing.Size(24, 24);
   this.qualityLabel.TabIndex = 29;
   this.qualityLabel.Text = global::StringDecoder.Decode("ᒲᒼᒸ");
   this.qualityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // folderLabel
   // 
   this.folderLabel.Location = new System.Drawing.Point(128, 48);
   this.folderLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒪᓙᓎᓛᓝᓞᓛᓎ");
   this.folderLabel.Size = new System.Drawing.Size(24, 24);
   this.folderLabel.TabIndex = 28;
   this.folderLabel.Text = global::StringDecoder.Decode("ᒪᓟ");
   this.folderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // meteringModeComboBox
   // 
   this.meteringModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.meteringModeComboBox.Location = new System.Drawing.Point(160, 48);
   this.meteringModeComboBox.Name = global::StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒪᓙᓎᓛᓝᓞᓛᓎ");
   this.meteringModeComboBox.Size = new System.Drawing.Size(72, 21);
   this.meteringModeComboBox.TabIndex = 3;
   this.meteringModeComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.meteringModeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnMeteringModeListChanged);
   // 
   // frameRateLabel
   // 
   this.frameRateLabel.Location = new System.Drawing.Point(128, 16);
   this.frameRateLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒼᓑᓞᓝᓝᓎᓛ");
   this.frameRateLabel.Size = new System.Drawing.Size(24, 24);
   this.frameRateLabel.TabIndex = 26;
   this.frameRateLabel.Text = global::StringDecoder.Decode("ᒽᓟ");
   this.frameRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // apertureComboBox
   // 
   this.apertureComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.apertureComboBox.Location = new System.Drawing.Point(160, 16);
   this.apertureComboBox.Name = global::StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒼᓑᓞᓝᓝᓎᓛ");
   this.apertureComboBox.Size = new System.Drawing.Size(72, 21);
   this.apertureComboBox.TabIndex = 1;
   this.apertureComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.apertureComboBox.SelectedIndexChanged += new System.EventHandler(this.OnApertureListChanged);
   // 
   // codecLabel
   // 
   this.codecLabel.Location = new System.Drawing.Point(16, 16);
   this.codecLabel.Name = global::StringDecoder.Decode("ᓖᓘᓍᓎᒵᓊᓋᓎᓕ");
   this.codecLabel.Size = new System.Drawing.Size(32, 24);
   this.codecLabel.TabIndex = 24;
   this.codecLabel.Text = global::StringDecoder.Decode("ᒶᓘᓍᓎ");
   this.codecLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // isoComboBox
   // 
   this.isoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.isoComboBox.Location = new System.Drawing.Point(56, 16);
   this.isoComboBox.Name = global::StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒶᓘᓍᓎ");
   this.isoComboBox.Size = new System.Drawing.Size(72, 21);
   this.isoComboBox.TabIndex = 0;
   this.isoComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.isoComboBox.SelectedIndexChanged += new System.EventHandler(this.OnIsoListChanged);
   // 
   // whiteBalanceComboBox
   // 
   this.whiteBalanceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.whiteBalanceComboBox.Location = new System.Drawing.Point(56, 144);
   this.whiteBalanceComboBox.Name = global::StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒶᓎᓝᓎᓛᒶᓘᓍᓎ");
   this.whiteBalanceComboBox.Size = new System.Drawing.Size(104, 21);
   this.whiteBalanceComboBox.TabIndex = 9;
   this.whiteBalanceComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.whiteBalanceComboBox.SelectedIndexChanged += new System.EventHandler(this.OnWhiteBalanceListChanged);
   // 
   // startNumberLabel
   // 
   this.startNumberLabel.Location = new System.Drawing.Point(8, 144);
   this.startNumberLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒶᓎᓝᓎᓛᒶᓘᓍᓎ");
   this.startNumberLabel.Size = new System.Drawing.Size(40, 24);
   this.startNumberLabel.TabIndex = 31;
   this.startNumberLabel.Text = global::StringDecoder.Decode("ᒶᓎᓝᓎᓛ");
   this.startNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // afModeComboBox
   // 
   this.afModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.afModeComboBox.Location = new System.Drawing.Point(56, 80);
   this.afModeComboBox.Name = global::StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᓀᓑᓒᓝᓎᒫᓊᓕᓊᓗᓌᓎ");
   this.afModeComboBox.Size = new System.Drawing.Size(120, 21);
   this.afModeComboBox.TabIndex = 5;
   this.afModeComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.afModeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnAfModeListChanged);
   // 
   // fileNameLabel
   // 
   this.fileNameLabel.Location = new System.Drawing.Point(24, 80);
   this.fileNameLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᓀᓑᓒᓝᓎᒫᓊᓕᓊᓗᓌᓎ");
   this.fileNameLabel.Size = new System.Drawing.Size(24, 24);
   this.fileNameLabel.TabIndex = 29;
   this.fileNameLabel.Text = global::StringDecoder.Decode("ᓀᒫ");
   this.fileNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // imageQualityComboBox
   // 
   this.imageQualityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.imageQualityComboBox.Location = new System.Drawing.Point(56, 112);
   this.imageQualityComboBox.Name = global::StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒮᓡᓙᓘᓜᓞᓛᓎᒬᓘᓖᓙᓎᓗᓜᓊᓝᓒᓘᓗ");
   this.imageQualityComboBox.Size = new System.Drawing.Size(72, 21);
   this.imageQualityComboBox.TabIndex = 7;
   this.imageQualityComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.imageQualityComboBox.SelectedIndexChanged += new System.EventHandler(this.OnImageQualityListChanged);
   // 
   // namePatternLabel
   // 
   this.namePatternLabel.Location = new System.Drawing.Point(24, 112);
   this.namePatternLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒮᓡᓙᓘᓜᓞᓛᓎᒬᓘᓖᓙᓎᓗᓜᓊᓝᓒᓘᓗ");
   this.namePatternLabel.Size = new System.Drawing.Size(24, 16);
   this.namePatternLabel.TabIndex = 27;
   this.namePatternLabel.Text = global::StringDecoder.Decode("ᒮᓡᓙ");
   this.namePatternLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // compensationComboBox
   // 
   this.compensationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.compensationComboBox.Location = new System.Drawing.Point(256, 112);
   this.compensationComboBox.Name = global::StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒯᓕᓊᓜᓑᒬᓘᓖᓙᓎᓗᓜᓊᓝᓒᓘᓗ");
   this.compensationComboBox.Size = new System.Drawing.Size(80, 21);
   this.compensationComboBox.TabIndex = 8;
   this.compensationComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.compensationComboBox.SelectedIndexChanged += new System.EventHandler(this.OnCompensationListChanged);
   // 
   // padLabel
   // 
   this.padLabel.Location = new System.Drawing.Point(176, 112);
   this.padLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒯᓕᓊᓜᓑᒬᓘᓖᓙᓎᓗᓜᓊᓝᓒᓘᓗ");
   this.padLabel.Size = new System.Drawing.Size(72, 24);
   this.padLabel.TabIndex = 35;
   this.padLabel.Text = global::StringDecoder.Decode("ᒯᓕᓊᓜᓑᒉᒬᓘᓖᓙ");
   this.padLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // aeModeComboBox
   // 
   this.aeModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.aeModeComboBox.Location = new System.Drawing.Point(248, 80);
   this.aeModeComboBox.Name = global::StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒯᓕᓊᓜᓑᒶᓘᓍᓎ");
   this.aeModeComboBox.Size = new System.Drawing.Size(88, 21);
   this.aeModeComboBox.TabIndex = 6;
   this.aeModeComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.aeModeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnAeModeListChanged);
   // 
   // overwriteLabel
   // 
   this.overwriteLabel.Location = new System.Drawing.Point(200, 80);
   this.overwriteLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒯᓕᓊᓜᓑ");
   this.overwriteLabel.Size = new System.Drawing.Size(40, 24);
   this.overwriteLabel.TabIndex = 33;
   this.overwriteLabel.Text = global::StringDecoder.Decode("ᒯᓕᓊᓜᓑ");
   this.overwriteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // brightnessLabel
   // 
   this.brightnessLabel.ForeColor = System.Drawing.SystemColors.ControlText;
   this.brightnessLabel.Location = new System.Drawing.Point(288, 64);
   this.brightnessLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒯᓘᓌᓊᓕᒵᓎᓗᓐᓝᓑᒽᓎᓕᓎ");
   this.brightnessLabel.Size = new System.Drawing.Size(56, 32);
   this.brightnessLabel.TabIndex = 40;
   this.brightnessLabel.Text = global::StringDecoder.Decode("ᒚᒝᒙᓖᓖ");
   this.brightnessLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
   // 
   // contrastLabel
   // 
   this.contrastLabel.ForeColor = System.Drawing.SystemColors.ControlText;
   this.contrastLabel.Location = new System.Drawing.Point(8, 64);
   this.contrastLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒯᓘᓌᓊᓕᒵᓎᓗᓐᓝᓑᓀᓒᓍᓎ");
   this.contrastLabel.Size = new System.Drawing.Size(64, 32);
   this.contrastLabel.TabIndex = 39;
   this.contrastLabel.Text = global::StringDecoder.Decode("ᒜᒞᓖᓖ");
   this.contrastLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
   // 
   // gammaLabel
   // 
   this.gammaLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
   this.gammaLabel.ForeColor = System.Drawing.SystemColors.ControlText;
   this.gammaLabel.Location = new System.Drawing.Point(32, 16);
   this.gammaLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒯᓘᓌᓊᓕᒵᓎᓗᓐᓝᓑ");
   this.gammaLabel.Size = new System.Drawing.Size(288, 16);
   this.gammaLabel.TabIndex = 38;
   this.gammaLabel.Text = global::StringDecoder.Decode("ᒞᒙᒉᓖᓖ");
   this.gammaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
   // 
   // brightnessTrackBar
   // 
   this.brightnessTrackBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
   this.brightnessTrackBar.Location = new System.Drawing.Point(24, 32);
   this.brightnessTrackBar.Name = global::StringDecoder.Decode("ᓝᓛᓊᓌᓔᒫᓊᓛᓃᓘᓘᓖᒹᓘᓜᓒᓝᓒᓘᓗ");
   this.brightnessTrackBar.Size = new System.Drawing.Size(304, 45);
   this.brightnessTrackBar.TabIndex = 37;
   this.brightnessTrackBar.TabStop = false;
   this.brightnessTrackBar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyPreview);
   this.brightnessTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnIntervalSliderMouseUp);
   this.brightnessTrackBar.ValueChanged += new System.EventHandler(this.UpdateSliderLabel);
   // 
   // statusPanelInfo
   // 
   this.statusPanelInfo.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
   this.statusPanelInfo.Text = global::StringDecoder.Decode("ᓜᓝᓊᓝᓞᓜᒫᓊᓛᒹᓊᓗᓎᓕᒚ");
   // 
   // statusPanel
   // 
   this.statusPanel.BackColor = System.Drawing.SystemColors.Control;
   this.statusPanel.Controls.Add(this.captureGroupBox);
   this.statusPanel.Controls.Add(this.emailGroupBox);
   this.statusPanel.Controls.Add(this.outputGroupBox);
   this.statusPanel.Dock = System.Windows.Forms.DockStyle.Left;
   this.statusPanel.Location = new System.Drawing.Point(0, 0);
   this.statusPanel.Name = global::StringDecoder.Decode("ᓙᓊᓗᓎᓕᒬᓘᓗᓝᓛᓘᓕᓜ");
   this.statusPanel.Size = new System.Drawing.Size(368, 609);
   this.statusPanel.TabIndex = 2;
   this.statusPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnStatusPanelPaint);
   // 
   // captureGroupBox
   // 
   this.captureGroupBox.BackColor = System.Drawing.SystemColors.Control;
   this.captureGroupBox.Controls.Add(this.modeLabel);
   this.captureGroupBox.Controls.Add(this.captureProgressBar);
   this.captureGroupBox.Controls.Add(this.sourceLabel);
   this.captureGroupBox.Controls.Add(this.browseButton);
   this.captureGroupBox.Controls.Add(this.intervalBox);
   this.captureGroupBox.Controls.Add(this.fpsLabel);
   this.captureGroupBox.Controls.Add(this.clearButton);
   this.captureGroupBox.Controls.Add(this.nextButton);
   this.captureGroupBox.Controls.Add(this.hideOnStartCheckBox);
   this.captureGroupBox.Controls.Add(this.thumbnailStripPanel);
   this.captureGroupBox.Enabled = false;
   this.captureGroupBox.FlatStyle = FlatStyle.System;
   this.captureGroupBox.Location = new System.Drawing.Point(8, 8);
   this.captureGroupBox.Name = global::StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒼᓑᓞᓝᓝᓎᓛ");
   this.captureGroupBox.Size = new System.Drawing.Size(352, 248);
   this.captureGroupBox.TabIndex = 0;
   this.captureGroupBox.TabStop = false;
   this.captureGroupBox.Text = global::StringDecoder.Decode("ᒼᓑᓞᓝᓝᓎᓛ");
   // 
   // modeLabel
   // 
   this.modeLabel.Location = new System.Drawing.Point(8, 224);
   this.modeLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒽᓒᓖᓎᓕᓊᓙᓜᓎᒹᓛᓘᓐᓛᓎᓜᓜ");
   this.modeLabel.Size = new System.Drawing.Size(328, 16);
   this.modeLabel.TabIndex = 33;
   // 
   // captureProgressBar
   // 
   this.captureProgressBar.Location = new System.Drawing.Point(8, 200);
   this.captureProgressBar.Name = global::StringDecoder.Decode("ᓙᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒻᓎᓕᓎᓊᓜᓎ");
   this.captureProgressBar.Size = new System.Drawing.Size(160, 16);
   this.captureProgressBar.TabIndex = 32;
   // 
   // thumbnailStripPanel
   // 
   this.thumbnailStripPanel.Controls.Add(this.displayGroupBox);
   this.thumbnailStripPanel.Controls.Add(this.filterGroupBox);
   this.thumbnailStripPanel.Location = new System.Drawing.Point(4, 72);
   this.thumbnailStripPanel.Name = global::StringDecoder.Decode("ᓙᓊᓗᓎᓕᒯᓘᓛᒷᓎᓜᓝᓎᓍᒰᓛᓘᓞᓙᒫᓘᓡᒫᓞᓐ");
   this.thumbnailStripPanel.Size = new System.Drawing.Size(340, 128);
   this.thumbnailStripPanel.TabIndex = 3;
   // 
   // displayGroupBox
   // 
   this.displayGroupBox.Controls.Add(this.startTimePicker);
   this.displayGroupBox.Controls.Add(this.endTimePicker);
   this.displayGroupBox.Controls.Add(this.nightModeRadioButton);
   this.displayGroupBox.Controls.Add(this.bothModeRadioButton);
   this.displayGroupBox.FlatStyle = FlatStyle.System;
   this.displayGroupBox.Location = new System.Drawing.Point(4, 4);
   this.displayGroupBox.Name = global::StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒫᓎᓐᓒᓗ");
   this.displayGroupBox.Size = new System.Drawing.Size(160, 120);
   this.displayGroupBox.TabIndex = 3;
   this.displayGroupBox.TabStop = false;
   this.displayGroupBox.Text = global::StringDecoder.Decode("ᒫᓎᓐᓒᓗ");
   // 
   // emailGroupBox
   // 
   this.emailGroupBox.Controls.Add(this.brightnessLabel);
   this.emailGroupBox.Controls.Add(this.contrastLabel);
   this.emailGroupBox.Controls.Add(this.gammaLabel);
   this.emailGroupBox.Controls.Add(this.brightnessTrackBar);
   this.emailGroupBox.Enabled = false;
   this.emailGroupBox.FlatStyle = FlatStyle.System;
   this.emailGroupBox.Location = new System.Drawing.Point(8, 488);
   this.emailGroupBox.Name = global::StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᓃᓘᓘᓖ");
   this.emailGroupBox.Size = new System.Drawing.Size(352, 112);
   this.emailGroupBox.TabIndex = 2;
   this.emailGroupBox.TabStop = false;
   this.emailGroupBox.Text = global::StringDecoder.Decode("ᓃᓘᓘᓖ");
   // 
   // outputGroupBox
   // 
   this.outputGroupBox.Controls.Add(this.meterModeComboBox);
   this.outputGroupBox.Controls.Add(this.filterLabel);
   this.outputGroupBox.Controls.Add(this.autoRestartCheck);
   this.outputGroupBox.Controls.Add(this.driveModeComboBox);
   this.outputGroupBox.Controls.Add(this.qualityLabel);
   this.outputGroupBox.Controls.Add(this.folderLabel);
   this.outputGroupBox.Controls.Add(this.meteringModeComboBox);
   this.outputGroupBox.Controls.Add(this.frameRateLabel);
   this.outputGroupBox.Controls.Add(this.apertureComboBox);
   this.outputGroupBox.Controls.Add(this.codecLabel);
   this.outputGroupBox.Controls.Add(this.isoComboBox);
   this.outputGroupBox.Controls.Add(this.whiteBalanceComboBox);
   this.outputGroupBox.Controls.Add(this.startNumberLabel);
   this.outputGroupBox.Controls.Add(this.afModeComboBox);
   this.outputGroupBox.Controls.Add(this.fileNameLabel);
   this.outputGroupBox.Controls.Add(this.imageQualityComboBox);
   this.outputGroupBox.Controls.Add(this.namePatternLabel);
   this.outputGroupBox.Controls.Add(this.compensationComboBox);
   this.outputGroupBox.Controls.Add(this.padLabel);
   this.outputGroupBox.Controls.Add(this.aeModeComboBox);
   this.outputGroupBox.Controls.Add(this.overwriteLabel);
   this.outputGroupBox.Controls.Add(this.formatLabel);
   this.outputGroupBox.Controls.Add(this.pictureStyleComboBox);
   this.outputGroupBox.Controls.Add(this.formatBox);
   this.outputGroupBox.Controls.Add(this.intervalLabel);
   this.outputGroupBox.Controls.Add(this.durationLabel);
   this.outputGroupBox.Enabled = false;
   this.outputGroupBox.FlatStyle = FlatStyle.System;
   this.outputGroupBox.Location = new System.Drawing.Point(8, 264);
   this.outputGroupBox.Name = global::StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒮᓡᓙᓘᓜᓞᓛᓎ");
   this.outputGroupBox.Size = new System.Drawing.Size(352, 216);
   this.outputGroupBox.TabIndex = 1;
   this.outputGroupBox.TabStop = false;
   this.outputGroupBox.Text = global::StringDecoder.Decode("ᒮᓡᓙᓘᓜᓞᓛᓎ");
   // 
   // meterModeComboBox
   // 
   this.meterModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.meterModeComboBox.Location = new System.Drawing.Point(272, 48);
   this.meterModeComboBox.Name = global::StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒪᒯᒭᓒᓜᓝᓊᓗᓌᓎ");
   this.meterModeComboBox.Size = new System.Drawing.Size(72, 21);
   this.meterModeComboBox.TabIndex = 37;
   this.meterModeComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.meterModeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnMeterModeListChanged);
   // 
   // filterLabel
   // 
   this.filterLabel.Location = new System.Drawing.Point(240, 48);
   this.filterLabel.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒪᒯᒭᓒᓜᓝᓊᓗᓌᓎ");
   this.filterLabel.Size = new System.Drawing.Size(24, 24);
   this.filterLabel.TabIndex = 36;
   this.filterLabel.Text = global::StringDecoder.Decode("ᒪᒯ");
   this.filterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // progressPanel
   // 
   this.progressPanel.BackColor = System.Drawing.SystemColors.Control;
   this.progressPanel.Controls.Add(this.dockModel);
   this.progressPanel.Dock = System.Windows.Forms.DockStyle.Fill;
   this.progressPanel.Location = new System.Drawing.Point(368, 0);
   this.progressPanel.Name = global::StringDecoder.Decode("ᓙᓊᓗᓎᓕᒛ");
   this.progressPanel.Size = new System.Drawing.Size(600, 609);
   this.progressPanel.TabIndex = 3;
   // 
   // playbackTimer
   // 
   this.playbackTimer.Enabled = true;
   this.playbackTimer.Interval = 3000;
   this.playbackTimer.Tick += new System.EventHandler(this.OnPlayCheckChanged);
   // 
   // clockTimer
   // 
   this.clockTimer.Enabled = true;
   this.clockTimer.Interval = 1000;
   this.clockTimer.Tick += new System.EventHandler(this.OnClockTick);
   // 
   // animationTimer
   // 
   this.animationTimer.Tick += new System.EventHandler(this.OnNextFrameTick);
   // 
   // cpuStatusPanel
   // 
   this.cpuStatusPanel.Text = global::StringDecoder.Decode("ᒢᒢᒢᒉᓜᓎᓜᓜᓒᓘᓗᓜ");
   // 
   // lastMenuItem
   // 
   this.lastMenuItem.Index = 3;
   this.lastMenuItem.Text = global::StringDecoder.Decode("ᒽᓎᓜᓝᒉᒮᓛᓛᓘᓛᒉᒻᓎᓌᓘᓟᓎᓛᓢ");
   this.lastMenuItem.Click += new System.EventHandler(this.TestRecoveryClicked);
   // 
   // NormeLinMain
   // 
   this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
   this.ClientSize = new System.Drawing.Size(968, 633);
   this.Controls.Add(this.progressPanel);
   this.Controls.Add(this.statusPanel);
   this.Controls.Add(this.statusBar);
   this.Icon = ((System.Drawing.Icon)(resources.GetObject(global::StringDecoder.Decode("ᒍᓝᓑᓒᓜᒗᒲᓌᓘᓗ"))));
   this.Menu = this.mainMenu;
   this.Name = global::StringDecoder.Decode("ᒰᒫᒽᓒᓖᓎᓕᓊᓙᓜᓎᒶᓊᓒᓗ");
   this.Text = global::StringDecoder.Decode("ᒰᒫᒽ");
   this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
   this.Closing += new System.ComponentModel.CancelEventHandler(this.OnFormClosingHandler);
   this.Load += new System.EventHandler(this.InitializeLayout);
   ((System.ComponentModel.ISupportInitialize)(this.frameStatusPanel)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.timeStatusPanel)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.versionStatusPanel)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.networkStatusPanel)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.diskStatusPanel)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.memoryStatusPanel)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.dockModel)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.historyTabPage)).EndInit();
   this.mainToolBody.ResumeLayout(false);
   this.contentPanel.ResumeLayout(false);
   this.graphPanel.ResumeLayout(false);
   this.headerPanel.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.infoTabPage)).EndInit();
   this.outputToolBody.ResumeLayout(false);
   this.previewPanel.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.loopCountNumericUpDown)).EndInit();
   this.footerPanel.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.scheduleTabPage)).EndInit();
   this.scheduleToolBody.ResumeLayout(false);
   this.histogramPanel.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.advancedTabPage)).EndInit();
   this.dockBody.ResumeLayout(false);
   this.footerPanel2.ResumeLayout(false);
   this.centerPanel.ResumeLayout(false);
   this.legendPanel.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.logPage)).EndInit();
   this.logToolBody.ResumeLayout(false);
   this.canvasHost.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.logWindowPage)).EndInit();
   this.statsToolBody.ResumeLayout(false);
   this.notesPanel.ResumeLayout(false);
   this.filterGroupBox.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.delayBox)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.intervalBox)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.brightnessTrackBar)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.statusPanelInfo)).EndInit();
   this.statusPanel.ResumeLayout(false);
   this.captureGroupBox.ResumeLayout(false);
   this.thumbnailStripPanel.ResumeLayout(false);
   this.displayGroupBox.ResumeLayout(false);
   this.emailGroupBox.ResumeLayout(false);
   this.outputGroupBox.ResumeLayout(false);
   this.progressPanel.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.cpuStatusPanel)).EndInit();
   this.ResumeLayout(false);
  }
 }
}
