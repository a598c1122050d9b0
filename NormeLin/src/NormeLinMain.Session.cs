/*
 * Runs the main window's camera session: connecting and restoring exposure settings, reacting to
 * status and failure callbacks, painting previews with framing guides, and disconnecting again.
 * RunCaptureSession opens the camera and pushes saved settings to it, FinishCapture waits for
 * capture to end, saves settings and disconnects, and RunDeferredCapture chains the two to
 * reconnect without a dialog. The status callbacks update shared counters (skippedCount,
 * errorCount and four per-code counters) that RunCaptureSession zeroes on connect and
 * FinishCapture logs on disconnect. PaintPreview and OnFramePaint both hand the guides to
 * DrawOverlay, and OnFramePaint reads currentFrame only while holding frameMutex.
 */
namespace NormeLin
{
    using AMS.Profile;
    using GBAboutBox;
    using GBCamera;
    using GBLocation;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Threading;
    using System.Web;
    using System.Windows.Forms;
    using Xheo.Licensing;
    
    public partial class NormeLinMain : Form
    {
		/// <summary>
		/// Returns true when closing may proceed. If allowMultiProcess is set, the other-program
		/// check is skipped and the result is always true. Otherwise, while another camera program
		/// is detected, the user is asked to Abort, Retry or Ignore. Retry checks again, Abort
		/// calls CheckRunningInstances(true) and forces true, and Ignore leaves the loop with the
		/// conflict still recorded, so the result is false.
		/// </summary>
		private bool ConfirmClose(bool noPrompt)
		{
			// Forces a true result when set, even if a conflict is still detected.
			bool allowClose = false;
			// Controls whether the loop re-checks and asks again. It starts true, so the first
			// pass always shows the dialog.
			bool askAgain = true;
			// True while another instance or camera program is detected.
			bool conflict = this.CheckRunningInstances(false);
			if (this.allowMultiProcess)
			{
				allowClose = true;
				conflict = false;
			}
			while (conflict && askAgain)
			{
				DialogResult answer;
				if (noPrompt)
				{
					answer = DialogResult.Ignore;
				}
				else
				{
					// The prompt is built from several decoded pieces and shown with Abort, Retry
					// and Ignore. Abort is the default button.
					string prompt = StringDecoder.Decode("ᒽᓑᓎᒉᒬᓊᓗᓘᓗᒉᒼᒭᒴᒉᓍᓛᓒᓟᓎᓛᒉᓊᓛᓎᒉᓙᓛᓎᓜᓎᓗᓝᒉᓒᓗᒉᓖᓎᓖᓘᓛᓢᒉᓒᓗᓍᓒᓌᓊᓝᓒᓗᓐᒉᓝᓑᓊᓝ");
					prompt = prompt + StringDecoder.Decode("ᑶᑳᓎᓒᓝᓑᓎᓛᒉᓝᓑᓎᒉᓌᓊᓖᓎᓛᓊᒉᓌᓘᓗᓗᓎᓌᓝᓒᓘᓗᒉᓑᓊᓜᒉᓎᓗᓌᓘᓞᓗᓝᓎᓛᓎᓍᒉᓊᓗᒉᓎᓛᓛᓘᓛ");
					prompt = prompt + StringDecoder.Decode("ᑶᑳᓘᓛᒉᓊᓗᓘᓝᓑᓎᓛᒉᓙᓛᓘᓐᓛᓊᓖᒉᓒᓜᒉᓞᓜᓒᓗᓐᒉᓝᓑᓎᒉᓌᓊᓖᓎᓛᓊᒉᓌᓘᓗᓗᓎᓌᓝᓒᓘᓗᒗ");
					prompt = prompt + StringDecoder.Decode("ᑶᑳ");
					prompt = prompt + StringDecoder.Decode("ᑶᑳᒹᓛᓎᓜᓜᒉᒪᓋᓘᓛᓝᒉᓝᓘᒉᓛᓎᓜᓎᓝᒉᓝᓑᓎᒉᓍᓛᓒᓟᓎᓛᓜᒕᒉᓌᓕᓎᓊᓛᓒᓗᓐᒉᓝᓑᓎᒉᓎᓛᓛᓘᓛᒉᓊᓗᓍ");
					prompt = prompt + StringDecoder.Decode("ᑶᑳᓜᓝᓘᓙᓙᓒᓗᓐᒉᓊᓗᓢᒉᓘᓝᓑᓎᓛᒉᓌᓊᓖᓎᓛᓊᒉᓙᓛᓘᓐᓛᓊᓖᓜᒗ");
					prompt = prompt + StringDecoder.Decode("ᑶᑳ");
					prompt = prompt + StringDecoder.Decode("ᑶᑳᒹᓕᓎᓊᓜᓎᒉᒻᓎᓝᓛᓢᒉᓒᓏᒉᓢᓘᓞᒉᓑᓊᓟᓎᒉᓎᓗᓍᓎᓍᒉᓝᓑᓎᒉᓘᓝᓑᓎᓛᒉᓌᓊᓖᓎᓛᓊᒉᓙᓛᓘᓐᓛᓊᓖᒗ");
					prompt = prompt + StringDecoder.Decode("ᑶᑳ");
					prompt = prompt + StringDecoder.Decode("ᑶᑳᒹᓛᓎᓜᓜᒉᒲᓐᓗᓘᓛᓎᒉᓝᓘᒉᓍᓘᒉᓗᓘᓝᓑᓒᓗᓐᒗᒉ");
					answer = MessageBox.Show(prompt, this.productAttribute.Product, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
				// Ignore stops the loop without clearing conflict. The return value is then false
				// unless allowClose was set earlier.
				if (answer == DialogResult.Ignore)
				{
					allowClose = false;
					askAgain = false;
				}
				else if (answer == DialogResult.Retry)
				{
					askAgain = true;
				}
				else if (answer == DialogResult.Abort)
				{
					// Abort runs the check with true and always allows the close, whatever that
					// check returns.
					conflict = this.CheckRunningInstances(true);
					allowClose = true;
					askAgain = false;
				}
				if (askAgain)
				{
					conflict = this.CheckRunningInstances(false);
				}
			}
			// Example: a conflict is found and the user presses Retry, and the next check finds
			// nothing. conflict becomes false, the loop ends, and the method returns true.
			return allowClose || !conflict;
		}
		
		/// <summary>
		/// Status-event callback from the camera; it always returns 0. severity sets the handling: 3
		/// tears down the session and alerts the user, and 2 counts the event as skipped or as an
		/// error. Any other value takes the informational branch, which runs only while isPaused is
		/// set. Events with severity of 0 or less are ignored unless isAutoStart or isAutoScale is set.
		/// </summary>
		private uint ReportStatusMessage(string message, ref int severity)
		{
            if (this.isAutoStart || this.isAutoScale || severity > 0)
            {
                string logText = string.Format(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊᒉᓎᓟᓎᓗᓝᒣᒉᓤᒙᓦᒉ"), message);
                bool logEvent;
                if (severity == 3)
                {
					// Shutdown order: stop live view, disconnect, end the session, then flush the
					// log before the optional mail and the modal message box. This keeps the log
					// on disk even while the dialog is open.
					this.LogDebug(StringDecoder.Decode("ᒼᓑᓞᓝᓝᓒᓗᓐᒉᓍᓘᓠᓗᒊᒉ") + logText);
                    this.ShowStoppedState();
                    this.FinishCapture();
                    this.EndSessionIfActive();
                    this.SaveLogToCurrentFile();
					if (this.emailEnabled && this.emailOnCameraShutdown)
					{
						this.SendNotificationMail(true, true, StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊᒉᓜᓑᓞᓝᓍᓘᓠᓗ"), message, "");
					}
                    // The user's message gets the current time appended, formatted with a decoded
                    // pattern.
                    message = (message + StringDecoder.Decode("ᒕᒉᒼᓑᓞᓝᓝᓒᓗᓐᒉᓍᓘᓠᓗᒉᒩᒉ")) + DateTime.Now.ToString(StringDecoder.Decode("ᓑᒣᓖᓖᒣᓜᓜ"));
                    MessageBox.Show(this, message, StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊᒉᒮᓟᓎᓗᓝ"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (severity == 2)
                {
                    // A message containing this decoded substring only refreshes the camera
                    // display and counts as skipped. Every other severity-2 message raises
                    // errorCount.
                    if (message.IndexOf(StringDecoder.Decode("ᓌᓘᓗᓗᓎᓌᓝᓒᓘᓗᒉᓠᓒᓕᓕᒉᓝᓒᓖᓎᓘᓞᓝ")) >= 0)
                    {
                        this.camera.Refresh();
                        this.skippedCount++;
                        if (this.isAutoScale)
                        {
                            this.LogMessage(StringDecoder.Decode("ᒮᓟᓎᓗᓝᓜᒉ") + logText + StringDecoder.Decode("ᒉᓝᓒᓌᓔᓕᓎᓍ"));
                        }
                    }
                    else
                    {
                        this.errorCount++;
                        if (this.isNightMode)
                        {
                            this.LogMessage(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊᒉᒮᓟᓎᓗᓝᒉᓀᓊᓛᓗᓒᓗᓐᒊᒉ") + logText + StringDecoder.Decode("ᒉᓏᓒᓕᓎᒬᓘᓞᓗᓝᒦ") + this.fileCounter.ToString());
                        }

                        // BeginInvoke queues LogDebug on the form's thread and returns at once.
                        // The log is saved right after the post is queued.
                        NormeLinMain.ShowMessageDelegate logDebug = new NormeLinMain.ShowMessageDelegate(this.LogDebug);
                        object[] args = new object[1];
                        args[0] = StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊᒉᒮᓟᓎᓗᓝᒉᓀᓊᓛᓗᓒᓗᓐᒊᒉ") + logText;
                        base.BeginInvoke(logDebug, args);
                        this.SaveLogToCurrentFile();
                    }
                }
                else if (this.isPaused)
                {
                    // Each of the four recognised codes has its own occurrence counter, and only
                    // its first occurrence is logged. Example: previewWidth at 0 logs and becomes
                    // 1, and a repeat finds 1, is not logged, and makes it 2. Messages matching
                    // none of the codes are always logged.
                    logEvent = true;
                    if (message.IndexOf(StringDecoder.Decode("ᒙᓡᒙᒙᒙᒙᒙᒙᒙᒪ")) >= 0)
                    {
                        if (this.previewWidth > 0)
                        {
                            logEvent = false;
                        }
                        this.previewWidth++;
                    }
					else if (message.IndexOf(StringDecoder.Decode("ᒙᓡᒙᒙᒙᒙᒙᒙᒙᒡ")) >= 0)
					{
						if (this.histogramWidth > 0)
						{
							logEvent = false;
						}
						this.histogramWidth++;
					}
					else if (message.IndexOf(StringDecoder.Decode("ᒙᓡᒙᒙᒙᒙᒙᒙᒙᒮ")) >= 0)
					{
						if (this.histogramHeight > 0)
						{
							logEvent = false;
						}
						this.histogramHeight++;
					}
					else if (message.IndexOf(StringDecoder.Decode("ᒙᓡᒙᒙᒙᒙᒙᒙᒙᒬ")) >= 0)
					{						
						if (this.previewHeight > 0)
						{
							logEvent = false;
						}
						this.previewHeight++;
					}
                    if (logEvent)
                    {
                        this.LogDebug(StringDecoder.Decode("ᒲᓗᓏᓘᒉ") + logText);
                    }
                }
            }
            return 0;
		}

		/// <summary>
		/// Failure callback; it always returns 0. The logged text is the message with eventCode appended
		/// directly. eventCode 3 runs the same teardown as ReportStatusMessage. eventCode 4 restarts capture
		/// when clearButton is enabled, and otherwise stops capture with -1.
		/// </summary>
		private uint ReportFailure(string message, ref int eventCode)
		{
            string logText = StringDecoder.Decode("ᒻᓎᓕᓎᓊᓜᓎᒉᓎᓟᓎᓗᓝᒣᒉ") + message + eventCode.ToString();
            if (this.isAutoStart)
            {
                this.LogMessage(logText);
            }
			if (eventCode == 3)
			{
				this.LogDebug(StringDecoder.Decode("ᒼᓑᓞᓝᓝᓒᓗᓐᒉᓍᓘᓠᓗᒊᒉ") + logText);
				this.ShowStoppedState();
				this.FinishCapture();
				this.EndSessionIfActive();
				this.SaveLogToCurrentFile();
				if (this.emailEnabled && this.emailOnCameraShutdown)
				{
					this.SendNotificationMail(true, true, StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊᒉᓜᓑᓞᓝᓍᓘᓠᓗ"), logText, "");
				}
				message = (message + StringDecoder.Decode("ᒕᒉᒼᓑᓞᓝᓝᓒᓗᓐᒉᓍᓘᓠᓗᒉᒩᒉ")) + DateTime.Now.ToString(StringDecoder.Decode("ᓑᒣᓖᓖᒣᓜᓜ"));
				MessageBox.Show(this, message, StringDecoder.Decode("ᒻᓎᓕᓎᓊᓜᓎᒉᒮᓟᓎᓗᓝ"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else if (eventCode == 4)
			{
				if (this.clearButton.Enabled)
				{
					this.StartCapture();
				}
				else
				{
					this.camera.StopCapture(-1);
				}
			}
            return 0;
		}

        /// <summary>
        /// Connects the camera and initialises the window from it. Returns 0 on success, -1 when no
        /// camera is present or the dialog is cancelled, and otherwise the OpenCamera result. If
        /// the camera is already connected, nothing happens and it returns 0. With allowDialog false the
        /// selection dialog is never shown, which lets RunDeferredCapture reconnect unattended.
        /// </summary>
        private int RunCaptureSession(bool allowDialog)
        {
            int result = 0;
            if (!this.camera.IsConnected())
            {
                this.SetWindowTitle(StringDecoder.Decode("ᒬᓘᓗᓗᓎᓌᓝᓒᓗᓐᒗᒗᒗ"));
                SetupForm form = new SetupForm(this.camera);
                bool chosen = false;
                if (this.camera.GetDeviceCount() > 0)
                {
                    // Because of short-circuiting, the SetupForm dialog appears only when allowDialog is
                    // true and more than one camera is listed.
                    if (!allowDialog || (this.camera.GetDeviceCount() == 1) || (allowDialog && form.ShowDialog() == DialogResult.OK))
                    {
                        // chosen is set before the selection index is checked, so a negative index
                        // still counts as chosen and leaves result at 0.
                        chosen = true;
                        int selected = this.camera.GetPendingIndex();
                        if (selected >= 0)
                        {
                            result = this.camera.OpenCamera(this, this.statusCallback, this.objectEventCallback, this.imageReadyCallback, this.progressCallback, this.downloadProgressCallback, this.cameraErrorCallback);
                            if (result == 0)
                            {
                                this.LogDebug(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊᒉᓌᓘᓗᓗᓎᓌᓝᓎᓍᒕᒉ") + this.camera.GetCamera(this.camera.GetPendingIndex()));
                                this.SetWindowTitle(StringDecoder.Decode("ᒭᓒᓜᓌᓘᓟᓎᓛᓒᓗᓐᒉᓌᓊᓖᓎᓛᓊᒉᓙᓛᓘᓙᓎᓛᓝᓒᓎᓜᒗᒗᒗ"));
                                this.PopulateComboBoxes();
                                this.SetWindowTitle(StringDecoder.Decode("ᒵᓘᓊᓍᓒᓗᓐᒉᓌᓊᓖᓎᓛᓊᒉᓙᓛᓘᓏᓒᓕᓎᒗᒗᒗ"));
                                this.LoadSettings();
                                // Events are enabled before the mode is set to Auto. OnModeChanged
                                // is then called directly so the controls match the checked Auto
                                // radio.
                                this.camera.SetEventsEnabled(true);
                                this.camera.SetCaptureMode(CaptureSession.CaptureMode.Auto);
                                this.autoRadio.Checked = true;
                                this.OnModeChanged(this, null);
                                this.ResetFrames();
								this.autoScaleCheckBox.Checked = this.moviePreviewOnByDefault;
                                if (this.isClosing)
                                {
                                    this.camera.SetSoundEnabled(true);
                                }
                                // The saved colorIndex values are pushed to the camera one setting
                                // at a time, in this order.
                                if (this.initialSettingsRestoreOnConnect)
                                {
                                    this.SetWindowTitle(StringDecoder.Decode("ᒻᓎᓜᓝᓘᓛᓒᓗᓐᒉᓌᓊᓖᓎᓛᓊᒉᓜᓎᓝᓝᓒᓗᓐᓜᒗᒗᒗ"));
                                    this.camera.TrySetIsoAt(this.colorIndexA);
                                    this.camera.TrySetAvAt(this.colorIndexB);
                                    this.camera.TrySetMeteringAt(this.colorIndexC);
                                    this.camera.TrySetDriveAt(this.colorIndexD);
                                    this.camera.TrySetAfModeAt(this.colorIndexE);
                                    this.camera.TrySetImageQualityAt(this.colorIndexG);
                                    this.camera.TrySetWbAt(this.colorIndexH);
                                    this.camera.TrySetPictureStyleAt(this.colorIndexI);
                                    // In the restricted (licensed) mode a format the camera flags
                                    // with IsHistogramAlert is not set; otherwise it always is.
                                    if (!this.isLicensed || !this.camera.IsHistogramAlert(this.colorIndexL))
                                    {
                                        this.camera.TrySetHistogramAt(this.colorIndexL);
                                    }
                                    this.camera.TrySetAeModeAt(this.colorIndexJ);
                                    this.camera.TrySetCompensationAt(this.colorIndexK);
                                    this.camera.TrySetMeterModeAt(this.colorIndexF);
                                    this.camera.TrySetZoom(this.colorIndexM);
                                    this.autoRestartCheck.Checked = this.isInitialized;
                                }
                                else
                                {
                                    this.autoRestartCheck.Checked = false;
                                }
                                this.SetWindowTitle(StringDecoder.Decode("ᒬᓘᓗᓏᓒᓛᓖᓒᓗᓐᒉᓌᓊᓖᓎᓛᓊᒉᓜᓎᓝᓝᓒᓗᓐᓜᒗᒗᒗ"));
                                this.ApplySettingsToControls();
                                this.SetControlsEnabled(true);
                                this.LogSettings(StringDecoder.Decode("ᒲᓗᓒᓝᓒᓊᓕᒉᓜᓎᓝᓝᓒᓗᓐᓜᒣᒉ"));
                                this.UpdateCameraInfo();
                                if (this.isLicensed)
                                {
                                    this.StartMarkPicThread();
                                }
                                // These counters are zeroed so that the summary FinishCapture logs
                                // covers only this session.
                                this.previewWidth = 0;
                                this.previewHeight = 0;
								this.histogramWidth = 0;
								this.histogramHeight = 0;
								this.skippedCount = 0;
								this.errorCount = 0;
                            }
                            this.SetWindowTitle(StringDecoder.Decode("ᒬᓘᓗᓗᓎᓌᓝᓒᓘᓗᒉᓎᓜᓝᓊᓋᓕᓒᓜᓑᓎᓍ"));
                        }
                    }
                }
                if (!chosen)
                {
                    result = -1;
                    this.SetWindowTitle("");
                }
                form.Dispose();
            }
            // Any non-zero result leaves the window title empty.
            if (result != 0)
            {
                this.SetWindowTitle("");
            }
            return result;
        }

        /// <summary>
        /// Ends the session: stops live view and capture, saves settings and disconnects. It does
        /// nothing when there is no camera or it is not connected. The UI controls are disabled at
        /// the end.
        /// </summary>
        private void FinishCapture()
        {
            // A time-lapse whose thread has ended at its stop condition is left to the stop it
            // queued, and is not resumed.
            this.resumeTimelapse = this.isTimelapseRunning && this.timelapseThread.IsAlive;
            if (this.camera != null && this.camera.IsConnected())
            {
                if (this.resumeTimelapse)
                {
                    this.StopCaptureThread(StringDecoder.Decode(""), MessageBoxIcon.None);
                }
                bool busy;
                // The old isBusy value is restored after the checkbox change, so the caller's
                // state is kept.
                if (this.autoStartPending)
                {
                    busy = this.isBusy;
                    this.isBusy = true;
                    this.autoScaleCheckBox.Checked = false;
                    this.isBusy = busy;
                    this.DisableLiveMode();
                    this.ClearFrames();
                }
                if (this.camera.IsTakingPicture())
                {
                    // Each OK re-checks IsTakingPicture, so the modal message repeats until capture
                    // finishes. After that comes one 500 ms pause.
                    while (this.camera.IsTakingPicture())
                    {
                        MessageBox.Show(this, StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᓠᓊᓒᓝᒉᓏᓘᓛᒉᓒᓖᓊᓐᓎᒉᓌᓊᓙᓝᓞᓛᓎᒉᓝᓘᒉᓌᓘᓖᓙᓕᓎᓝᓎ") + Environment.NewLine + StringDecoder.Decode("ᓘᓛᒉᓙᓘᓠᓎᓛᒉᓘᓏᓏᒉᓝᓑᓎᒉᓌᓊᓖᓎᓛᓊᒗ"), StringDecoder.Decode("ᒬᓊᓙᓝᓞᓛᓎᒉᓒᓗᒉᒹᓛᓘᓐᓛᓎᓜᓜ"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    Thread.Sleep(500);
                }
                if (this.camera.IsLiveViewRunning())
                {
                    this.ShowStoppedState();
                }
                if (this.isLicensed)
                {
                    this.KillMarkPicThread();
                }
                this.ResetCaptureDisplay();
                // Settings are saved before Disconnect, while the camera is still connected.
                this.SaveSettings();
                busy = this.isBusy;
                this.isBusy = true;
                this.autoRestartCheck.Checked = false;
                this.isBusy = busy;
                this.camera.Disconnect();
                this.LogDebug(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊᒉᓍᓒᓜᓌᓘᓗᓗᓎᓌᓝᓎᓍᒕᒉ") + this.camera.GetCamera(this.camera.GetPendingIndex()));
                this.SaveLogToCurrentFile();
                // When isAutoStart is set, the per-code event counts collected by
                // ReportStatusMessage are logged if non-zero, followed by skippedCount.
                if (this.isAutoStart)
                {
                    if (this.previewWidth > 0)
                    {
                        this.LogDebug(StringDecoder.Decode("ᒲᓗᓏᓘᒉᓎᓟᓎᓗᓝᒉᒙᓡᒙᒙᒙᒙᒙᒙᒙᒪᒉᓌᓘᓞᓗᓝᒉᓒᓜᒉ") + this.previewWidth.ToString());
                    }
                    if (this.previewHeight > 0)
                    {
                        this.LogDebug(StringDecoder.Decode("ᒲᓗᓏᓘᒉᓎᓟᓎᓗᓝᒉᒙᓡᒙᒙᒙᒙᒙᒙᒙᒬᒉᓌᓘᓞᓗᓝᒉᓒᓜᒉ") + this.previewHeight.ToString());
                    }
                    if (this.histogramWidth > 0)
                    {
                        this.LogDebug(StringDecoder.Decode("ᒲᓗᓏᓘᒉᓎᓟᓎᓗᓝᒉᒙᓡᒙᒙᒙᒙᒙᒙᒙᒡᒉᓌᓘᓞᓗᓝᒉᓒᓜᒉ") + this.histogramWidth.ToString());
                    }
                    if (this.histogramHeight > 0)
                    {
                        this.LogDebug(StringDecoder.Decode("ᒲᓗᓏᓘᒉᓎᓟᓎᓗᓝᒉᒙᓡᒙᒙᒙᒙᒙᒙᒙᒮᒉᓌᓘᓞᓗᓝᒉᓒᓜᒉ") + this.histogramHeight.ToString());
                    }
                    this.LogDebug(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊᒉᓝᓒᓖᓎᓘᓞᓝᒉᓎᓟᓎᓗᓝᒉᓙᓛᓎᓟᓎᓗᓝᓎᓍᒕᒉᓝᓒᓌᓔᓕᓎᒉᓌᓘᓞᓗᓝᒉᓒᓜᒉ") + this.skippedCount.ToString());
                }
                this.SetControlsEnabled(false);
            }
        }

		/// <summary>
		/// Draws the framing guides over a view of the given size. First it draws translucent bars
		/// that mask the view down to the aspectSize ratio, then an optional rectangle for the
		/// aspectSize region within previewSize, then a grid. The bar brush uses maskAlpha as its
		/// alpha, so that value must lie in 0–255 for Color.FromArgb.
		/// </summary>
		private void DrawOverlay(Graphics graphics, Rectangle bounds)
		{
			int width = bounds.Width;
			int height = bounds.Height;
			int left = bounds.X;
			int top = bounds.Y;
			int frameWidth = width;
			int frameHeight = height;
			SolidBrush brush = new SolidBrush(Color.FromArgb(this.maskAlpha, this.maskColor));
			if (this.showMask)
			{
				double aspect = (double)this.aspectSize.Width / (double)this.aspectSize.Height;
				double viewAspect = (double)width / (double)height;
				// Example: a 640x480 view with a 16:9 aspect gives 1.78 > 1.33, so the bars go top
				// and bottom. frameHeight = 640*9/16 = 360 and top = 60, and bars fill rows 0–60
				// and 420–480. The long cast keeps the multiplication from overflowing int.
				if (aspect > viewAspect)
				{
					frameHeight = (int)((long)width * this.aspectSize.Height / this.aspectSize.Width);
					top = (height - frameHeight) / 2;
					graphics.FillRectangle(brush, 0, 0, frameWidth, (height - frameHeight) / 2);
					graphics.FillRectangle(brush, 0, height - top, frameWidth, (height - frameHeight) / 2);
				}
				else
				{
					frameWidth = (int)((long)height * this.aspectSize.Width / this.aspectSize.Height);
					left = (width - frameWidth) / 2;
					graphics.FillRectangle(brush, 0, 0, (width - frameWidth) / 2, frameHeight);
					graphics.FillRectangle(brush, width - left, 0, (width - frameWidth) / 2, frameHeight);
				}
			}
			// The rectangle replaces left, top and the frame size, so the grid below follows it
			// and not the bars. Example: previewSize 1920x1080, aspectSize 1280x720 and a 640x360
			// view give 426x240 at (107, 60).
			if (this.showCrop && !this.previewSize.IsEmpty && this.previewSize.Width > this.aspectSize.Width && this.previewSize.Height > this.aspectSize.Height)
			{
				frameWidth = this.aspectSize.Width * width / this.previewSize.Width;
				frameHeight = this.aspectSize.Height * height / this.previewSize.Height;
				left = (width - frameWidth) / 2;
				top = (height - frameHeight) / 2;
				Pen accentPen = new Pen(this.cropColor);
				graphics.DrawRectangle(accentPen, left, top, frameWidth, frameHeight);
				accentPen.Dispose();
			}
			if (this.showGrid)
			{
				Pen pen = new Pen(this.gridColor);
				// gridColumns columns and gridRows rows, with lines at i/N of the frame.
				// A value of 3 gives thirds, and 1 or less draws no lines in that direction.
				for (int i = 1; i < this.gridColumns; i++)
				{
					graphics.DrawLine(pen, left + i * frameWidth / this.gridColumns, top, left + i * frameWidth / this.gridColumns, top + frameHeight);
				}
				for (int j = 1; j < this.gridRows; j++)
				{
					graphics.DrawLine(pen, left, top + j * frameHeight / this.gridRows, left + frameWidth, top + j * frameHeight / this.gridRows);
				}
				pen.Dispose();
			}
			brush.Dispose();
		}
		
		/// <summary>
		/// Paints the live-view panel in layers: the camera image stretched to the panel, then the
		/// half-transparent ghost snapshot if ghosting is on and one is ready, then the overlay
		/// guides.
		/// </summary>
		private void PaintPreview(object sender, PaintEventArgs e)
		{
			int width = this.framePanel.Width;
			int height = this.framePanel.Height;
			Graphics graphics = e.Graphics;
			if (this.camera != null)
			{
				this.camera.DrawLiveImage(graphics, 0, 0, width, height);
			}
			if (this.enableGhosting && this.ghostReady && (this.ghostImage != null))
			{
				graphics.DrawImage(this.ghostImage, 0, 0, this.framePanel.Width, this.framePanel.Height);
			}
			if (this.isGraphVisible)
			{
				this.DrawOverlay(graphics, new Rectangle(0, 0, width, height));
			}
		}

		private void RefreshPreviews()
		{
			this.framePanel.Invalidate();
			// flashPanel is repainted only while the camera computes histograms (and a controller exists).
			if (this.camera != null && this.camera.IsHistogramEnabled())
			{
				this.flashPanel.Invalidate();
			}
		}

		/// <summary>
		/// Stops live view. The controls switch to the stopped look only when StopViewfinder returns
		/// 0, so a failed stop leaves them unchanged.
		/// </summary>
		private void ShowStoppedState()
		{
			if (this.camera != null && this.camera.IsLiveViewRunning() && this.camera.StopViewfinder() == 0)
			{
				this.autoSaveCheckBox.Checked = false;
				this.liveButton.Enabled = false;
				this.graphAxisLabel.Visible = true;
				this.framePanel.Invalidate();
			}
		}

		/// <summary>
		/// Mirrors ShowStoppedState: the controls switch to the running look only when
		/// StartViewfinder returns 0.
		/// </summary>
		private void ShowRunningState()
		{
			if (this.camera != null && !this.camera.IsLiveViewRunning() && this.camera.StartViewfinder() == 0)
			{
				this.autoSaveCheckBox.Checked = true;
				this.liveButton.Enabled = true;
				this.graphAxisLabel.Visible = false;
				this.framePanel.Invalidate();
			}
		}

		/// <summary>
		/// Toggles live view to the opposite of its current state and logs how long the switch
		/// took. MarkStart and LogElapsed bracket the toggle for that timing.
		/// </summary>
		private void SyncControlState()
		{
			this.MarkStart();
			if (this.camera != null)
			{
				if (this.camera.IsLiveViewRunning())
				{
					this.ShowStoppedState();
				}
				else
				{
					this.ShowRunningState();
				}
			}
			else
			{
				this.autoSaveCheckBox.Checked = false;
			}
			this.LogElapsed(StringDecoder.Decode("ᒽᓘᓐᓐᓕᓎᒉᓟᓒᓎᓠᓏᓒᓗᓍᓎᓛ"));
		}

		private void OnAutoCheckChanged(object sender, EventArgs e)
		{
			if (this.isToolbarShown)
			{
				this.LogMessage(StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒵᓒᓟᓎᒿᓒᓎᓠᓏᓒᓗᓍᓎᓛᓈᒬᓕᓒᓌᓔᒕᒉᓜᓝᓊᓝᓎᒉᓒᓜᒉ") + this.autoSaveCheckBox.Checked.ToString());
			}
			this.SyncControlState();
		}

		/// <summary>
		/// While a capture is running, the button cancels it. Otherwise it triggers focus and logs
		/// how long that took.
		/// </summary>
		private void OnStopClicked(object sender, EventArgs e)
		{
			if (this.camera.IsTakingPicture())
			{
				this.camera.StopCapture(-1);
				return;
			}
			this.MarkStart();
			this.camera.SetViewfinderAutoFunctions();
			this.LogElapsed(StringDecoder.Decode("ᒿᓒᓎᓠᓏᓒᓗᓍᓎᓛᒉᒪᒮᒘᒪᒯ"));
		}

		/// <summary>
		/// Fits framePanel into contentPanel below the header. It scales down to keep the
		/// baseWidth:baseHeight ratio, never scales up, and centres the result. Example: 400x300
		/// free space and a 640x480 base give scale 0.625, so the panel is 400x300 at (0, 0). Any
		/// exception leaves the panel where it was.
		/// </summary>
		private void OnPanelLayout(object sender, LayoutEventArgs e)
		{
			try
			{
				Size size = this.contentPanel.Size;
				size.Height -= this.headerPanel.Height;
				int x = 0;
				int y = 0;
				int width, height;
				if (size.Width <= baseWidth || size.Height <= baseHeight)
				{
					double scale = Math.Min((double)size.Width / (double)baseWidth, (double)size.Height / (double)baseHeight);
					width = (int)(scale * baseWidth);
					height = (int)(scale * baseHeight);
				}
				else
				{
					width = baseWidth;
					height = baseHeight;
				}
				x = Math.Max(0, (size.Width - width) / 2);
				y = Math.Max(0, (size.Height - height) / 2);
				this.framePanel.SetBounds(x, y, width, height, BoundsSpecified.All);
			}
			catch (Exception)
			{
			}
		}

        /// <summary>
        /// Paints the captured-frame panel while holding frameMutex, so currentFrame is read
        /// without interleaving with other holders of the mutex. With isRedrawNeeded it only
        /// stretches the frame. Otherwise it may shrink the panel to the frame and then layers the
        /// ghost images, the alert bitmap and the overlay.
        /// </summary>
        private void OnFramePaint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            this.frameMutex.WaitOne();
			if (this.currentFrame != null)
			{
				if (this.isRedrawNeeded)
				{
					graphics.DrawImage(this.currentFrame, 0, 0, this.backgroundPanel.Width, this.backgroundPanel.Height);
				}
				else
				{
					// The panel is only ever shrunk to the frame size, and only when it is larger
					// in both dimensions.
					if ((this.backgroundPanel.Width > this.currentFrame.Width) && (this.backgroundPanel.Height > this.currentFrame.Height))
					{
						this.backgroundPanel.Width = this.currentFrame.Width;
						this.backgroundPanel.Height = this.currentFrame.Height;
					}
					graphics.DrawImage(this.currentFrame, 0, 0, this.backgroundPanel.Width, this.backgroundPanel.Height);
					// The translucent copy is drawn before it is rebuilt below, so a paint shows
					// the copy made on an earlier paint.
					if (this.enableGhosting && (this.histogramBitmap != null))
					{
						graphics.DrawImage(this.histogramBitmap, 0, 0, this.backgroundPanel.Width, this.backgroundPanel.Height);
					}
					// The ghost snapshot is built once per ghostReady cycle: a 320x240 copy of the
					// frame with every pixel's alpha set to 0x80 (128, about half opacity).
					if (this.enableGhosting && !this.ghostReady)
					{
						if (this.ghostImage != null)
						{
							this.ghostImage.Dispose();
						}
						this.ghostImage = new Bitmap(baseWidth, baseHeight, PixelFormat.Format32bppArgb);
						Graphics g = Graphics.FromImage(this.ghostImage);
						g.DrawImage(this.currentFrame, 0, 0, this.ghostImage.Width, this.ghostImage.Height);
						g.Dispose();
						for (int i = 0; i < this.ghostImage.Width; i++)
						{
							for (int j = 0; j < this.ghostImage.Height; j++)
							{
								Color pixel = this.ghostImage.GetPixel(i, j);
								this.ghostImage.SetPixel(i, j, Color.FromArgb(0x80, pixel));
							}
						}
						this.ghostReady = true;
					}
					// histogramBitmap is rebuilt only while imageLoadFailed is false. It is the
					// same half-alpha copy, at panel size, and setting the flag stops further
					// rebuilds.
					if (this.enableGhosting && !this.imageLoadFailed)
					{
						if (this.histogramBitmap != null)
						{
							this.histogramBitmap.Dispose();
						}
						this.histogramBitmap = new Bitmap(this.backgroundPanel.Width, this.backgroundPanel.Height, PixelFormat.Format32bppArgb);
						Graphics g = Graphics.FromImage(this.histogramBitmap);
						g.DrawImage(this.currentFrame, 0, 0, this.histogramBitmap.Width, this.histogramBitmap.Height);
						g.Dispose();
						for (int i = 0; i < this.histogramBitmap.Width; i++)
						{
							for (int j = 0; j < this.histogramBitmap.Height; j++)
							{
								Color pixel = this.histogramBitmap.GetPixel(i, j);
								this.histogramBitmap.SetPixel(i, j, Color.FromArgb(0x80, pixel));
							}
						}
						this.imageLoadFailed = true;
					}
					if ((this.loopCheckBox.Checked && (this.alertBitmap != null)) && this.isAlertActive)
					{
						graphics.DrawImage(this.alertBitmap, 0, 0, this.backgroundPanel.Width, this.backgroundPanel.Height);
					}
				}
				if (this.isGraphVisible)
				{
					this.DrawOverlay(graphics, new Rectangle(0, 0, this.backgroundPanel.Width, this.backgroundPanel.Height));
				}
			}
			this.frameMutex.ReleaseMutex();
        }

		/// <summary>
		/// Shows a value on the capture progress bar. Values of 100 or more wrap to 0, so 100 shows
		/// as 0 and 42 shows as 42.
		/// </summary>
		private void SetProgress(ref int value)
		{
			int progress = value;
			if (progress >= 100)
			{
				progress = 0;
			}
			this.captureProgressBar.Value = progress;
		}

		private void SetDownloadProgress(ref int value)
		{
			int progress = value;
			if (progress >= 100)
			{
				progress = 0;
			}
			this.captureProgressBar.Value = progress;
		}

		/// <summary>
		/// Recovers from an error by reconnecting. It waits one second, then polls every 500 ms
		/// while capture runs, for at most 30 s in total counting that first second. It then
		/// disconnects, reconnects without a dialog, and resumes or ends the session depending on
		/// the result, saving the log in both cases.
		/// </summary>
		private void RunDeferredCapture(string reason)
		{
			this.LogDebug(reason);
			Thread.Sleep(1000);
			for (int waited = 1000; this.camera.IsTakingPicture() && waited < 30000; waited += 500)
			{
				Thread.Sleep(500);
			}
			this.FinishCapture();
			if (this.RunCaptureSession(false) == 0)
			{
				this.ResumeCapture();
			}
			else
			{
				this.EndSessionIfActive();
				this.LogDebug(StringDecoder.Decode("ᒮᓛᓛᓘᓛᒉᓛᓎᓌᓘᓟᓎᓛᓢᒉᓏᓊᓒᓕᓎᓍ"));
			}
			this.SaveLogToCurrentFile();
		}

		/// <summary>
		/// Starts the time-lapse again when FinishCapture stopped a running one.
		/// </summary>
		private void ResumeCapture()
		{
			if (this.resumeTimelapse)
			{
				this.StartCaptureThread();
			}
		}

		/// <summary>
		/// Copies each pending value into its current field and always returns true.
		/// </summary>
		private bool CommitPendingSettings()
		{
			this.currentName = this.pendingName;
			this.currentFolder = this.pendingFolder;
			this.captureFolder = this.pendingCaptureFolder;
			this.sessionPrefix = this.pendingSessionPrefix;
			this.sessionName = this.pendingSessionName;
			this.filePrefix = this.pendingFilePrefix;
			this.numberDigits = this.pendingCount;
			this.fileCounter = this.pendingFileCounter;
			this.fileCounterLimit = this.pendingFileCounterLimit;
			return true;
		}

		/// <summary>
		/// Starts timing a new frame: the previous start time becomes lastSave. changeCount ends at
		/// 0–2. When both changes are reported, the mode change wins and forceReload ends false.
		/// </summary>
		private void UpdateFrameTiming()
		{
			this.lastSave = this.frameStartTime;
			this.frameStartTime = DateTime.Now;
			this.changeCount = 0;
			if (this.camera.HasSettingsChanged())
			{
				this.changeCount++;
				this.forceReload = true;
			}
			if (this.camera.HasModeChanged())
			{
				this.changeCount++;
				this.forceReload = false;
			}
		}

		/// <summary>
		/// Finishes timing a frame. elapsedTime is the frame's own duration, and intervalDuration
		/// is the gap between this frame's start and the previous one's. Ticks are 100 ns, so
		/// dividing by 1e7 gives seconds. Both displays go through BeginInvoke.
		/// </summary>
		private void ReportElapsed()
		{
			this.frameEndTime = DateTime.Now;
			this.elapsedTime = this.frameEndTime - this.frameStartTime;
			this.intervalDuration = this.frameStartTime - this.lastSave;
			NormeLinMain.ShowDoubleDelegate showSeconds = new NormeLinMain.ShowDoubleDelegate(this.ShowCaptureTime);
			object[] args = new object[1];
			args[0] = this.elapsedTime.Ticks / 1e7;
			base.BeginInvoke(showSeconds, args);
			if (this.isDarkTheme)
			{
				double seconds = this.intervalDuration.Ticks / 1e7;
				// The interval text is shown only for gaps under 600 s. Poll and error counts are
				// added only when non-zero.
				if (seconds < 600.0)
				{
					string intervalText = string.Format(StringDecoder.Decode("ᓤᒙᒣᓏᒜᓦ"), seconds);
					if (this.pollCount > 0 || this.errorCount > 0)
					{
						intervalText = intervalText + StringDecoder.Decode("ᒑ");
						if (this.pollCount > 0)
						{
							intervalText = intervalText + this.pollCount.ToString() + StringDecoder.Decode("ᒉᒩ") + this.lastFrameNumber.ToString() + StringDecoder.Decode("ᒉ");
						}
						if (this.errorCount > 0)
						{
							intervalText = intervalText + StringDecoder.Decode("ᒼᒦ") + this.errorCount.ToString();
						}
						intervalText = intervalText + StringDecoder.Decode("ᒒ");
					}
					NormeLinMain.ShowMessageDelegate showText = new NormeLinMain.ShowMessageDelegate(this.ShowIntervalText);
					args = new object[1];
					args[0] = intervalText;
					base.BeginInvoke(showText, args);
				}
			}
			// When isTimelapseRunning is set, timelapseThread is interrupted. Any exception from that is
			// caught and, with isCompactView set, logged.
			if (this.isTimelapseRunning)
			{
				try
				{
					if (this.isCompactView)
					{
						this.LogMessage(StringDecoder.Decode("ᒮᓗᓍᒬᓊᓙᓝᓞᓛᓎᒣᒉᓙᓎᓛᓏᓘᓛᓖᓒᓗᓐᒉᓝᓑᓛᓎᓊᓍᒉᓒᓗᓝᓎᓛᓛᓞᓙᓝ"));
					}
					this.timelapseThread.Interrupt();
				}
				catch (Exception ex)
				{
					if (this.isCompactView)
					{
						this.LogMessage(StringDecoder.Decode("ᒮᓗᓍᒬᓊᓙᓝᓞᓛᓎᒣᒉᓎᓡᓌᓎᓙᓝᓒᓘᓗᒉ") + ex.Message);
					}
				}
			}
		}

		/// <summary>
		/// Sets the window title: the product name, followed by the given state unless it is empty.
		/// </summary>
		private void SetWindowTitle(string state)
		{
			if (state.Length > 0)
			{
				this.Text = this.productAttribute.Product + " - " + state;
			}
			else
			{
				this.Text = this.productAttribute.Product;
			}
		}

		/// <summary>
		/// Gate before connecting. The licence itself was validated when the window was made, so
		/// only the camera library is asked: 0 lets the connection go on, any other value is the
		/// status the error box explains.
		/// </summary>
		private int CheckLicenseState()
		{
			return this.camera.GetDeviceStatus();
		}

		/// <summary>
		/// True while another copy of this program runs. With kill set, those copies are ended
		/// first, and the result tells whether one is still left.
		/// </summary>
		private bool CheckRunningInstances(bool kill)
		{
			bool found = false;
			int self = System.Diagnostics.Process.GetCurrentProcess().Id;
			foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcessesByName(typeof(NormeLinMain).Assembly.GetName().Name))
			{
				if (process.Id != self)
				{
					bool left = true;
					if (kill)
					{
						try
						{
							process.Kill();
							left = !process.WaitForExit(5000);
						}
						catch (Exception)
						{
						}
					}
					found = found || left;
				}
			}
			return found;
		}

		/// <summary>
		/// Ends the camera library's SDK session once no camera is connected any more (after a
		/// disconnect, a shutdown event or a failed connect) and drops the controller, so the next
		/// connect starts a new one. Nothing happens without a controller or while connected.
		/// </summary>
		private void EndSessionIfActive()
		{
			if (this.camera != null && !this.camera.IsConnected())
			{
				this.camera.Close();
				this.camera = null;
				this.SetWindowTitle("");
			}
		}

		/// <summary>
		/// Fills the twelve setting lists with the camera's values and sets the zoom range. isBusy
		/// is set meanwhile, so the list handlers send nothing to the camera.
		/// </summary>
		private void PopulateComboBoxes()
		{
			bool busy = this.isBusy;
			this.isBusy = true;
			this.FillList(this.isoComboBox, this.camera.GetIsoCount(), this.camera.GetIsoName);
			this.FillList(this.apertureComboBox, this.camera.GetAvCount(), this.camera.GetAvName);
			this.FillList(this.meteringModeComboBox, this.camera.GetMeteringCount(), this.camera.GetMeteringName);
			this.FillList(this.driveModeComboBox, this.camera.GetDriveCount(), this.camera.GetDriveName);
			this.FillList(this.afModeComboBox, this.camera.GetAfModeCount(), this.camera.GetAfModeName);
			this.FillList(this.meterModeComboBox, this.camera.GetMeterModeCount(), this.camera.GetMeterModeName);
			this.FillList(this.imageQualityComboBox, this.camera.GetImageQualityCount(), this.camera.GetImageQualityName);
			this.FillList(this.whiteBalanceComboBox, this.camera.GetWbCount(), this.camera.GetWbName);
			this.FillList(this.pictureStyleComboBox, this.camera.GetPictureStyleCount(), this.camera.GetPictureStyleName);
			this.FillList(this.aeModeComboBox, this.camera.GetAeModeCount(), this.camera.GetAeModeName);
			this.FillList(this.compensationComboBox, this.camera.GetCompensationCount(), this.camera.GetImageQualityName);
			this.FillList(this.formatBox, this.camera.GetHistogramCount(), this.camera.GetHistogramName);
			this.brightnessTrackBar.SetRange(this.camera.GetMinZoom(), this.camera.GetMaxZoom());
			this.isBusy = busy;
		}

		private void FillList(ComboBox box, int count, Converter<int, string> name)
		{
			box.Items.Clear();
			for (int index = 0; index < count; index++)
			{
				box.Items.Add(name(index));
			}
		}

		/// <summary>
		/// Selects in each list the camera's current value and moves the zoom slider to the current
		/// position, with isBusy set so nothing is sent back to the camera.
		/// </summary>
		private void ApplySettingsToControls()
		{
			bool busy = this.isBusy;
			this.isBusy = true;
			this.isoComboBox.SelectedIndex = this.camera.IndexOfIsoName(this.camera.GetName(this.camera.GetIsoValue()));
			this.apertureComboBox.SelectedIndex = this.camera.IndexOfAvName(this.camera.GetName(this.camera.GetAvValue()));
			this.meteringModeComboBox.SelectedIndex = this.camera.IndexOfMeteringName(this.camera.GetName(this.camera.GetMeteringMode()));
			this.driveModeComboBox.SelectedIndex = this.camera.IndexOfDriveName(this.camera.GetName(this.camera.GetDriveMode()));
			this.afModeComboBox.SelectedIndex = this.camera.IndexOfAfModeName(this.camera.GetName(this.camera.GetAfMode()));
			this.meterModeComboBox.SelectedIndex = this.camera.IndexOfMeterModeName(this.camera.GetName(this.camera.GetMeterMode()));
			this.imageQualityComboBox.SelectedIndex = this.camera.IndexOfImageQualityName(this.camera.GetName(this.camera.GetImageQuality()));
			this.whiteBalanceComboBox.SelectedIndex = this.camera.IndexOfWbName(this.camera.GetName(this.camera.GetWbValue()));
			this.pictureStyleComboBox.SelectedIndex = this.camera.IndexOfPictureStyleName(this.camera.GetName(this.camera.GetPictureStyle()));
			this.aeModeComboBox.SelectedIndex = this.camera.IndexOfAeModeName(this.camera.GetName(this.camera.GetAeMode()));
			this.compensationComboBox.SelectedIndex = this.camera.IndexOfImageQualityName(this.camera.GetName(this.camera.GetExposureCompensation()));
			this.formatBox.SelectedIndex = this.camera.GetHistogramPosition();
			this.brightnessTrackBar.Value = Math.Max(this.brightnessTrackBar.Minimum, Math.Min(this.brightnessTrackBar.Maximum, this.camera.GetZoomPosition()));
			this.UpdateValueLabels();
			this.isBusy = busy;
		}

		/// <summary>
		/// Enables or disables what needs a connected camera. The setting and zoom groups stay
		/// locked while hideOnStartCheckBox is checked; live view needs the viewfinder capability.
		/// </summary>
		private void SetControlsEnabled(bool enable)
		{
			this.captureGroupBox.Enabled = enable;
			this.outputGroupBox.Enabled = enable && !this.hideOnStartCheckBox.Checked;
			this.emailGroupBox.Enabled = enable && !this.hideOnStartCheckBox.Checked;
			this.previewPanel.Enabled = enable;
			this.autoSaveCheckBox.Enabled = enable && this.camera.CanUseViewfinder();
			this.autoScaleCheckBox.Enabled = enable;
			this.clearHistoryButton.Enabled = enable;
			if (enable)
			{
				this.OnDisplayModeChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Clears what the ended session showed: the progress bar, the capture time, the last
		/// picture and the histogram built from it. The lists keep their selection, because
		/// SaveSettings reads formatBox right after.
		/// </summary>
		private void ResetCaptureDisplay()
		{
			this.captureProgressBar.Value = 0;
			this.sourceLabel.Text = "";
			this.frameMutex.WaitOne();
			this.currentFrame = null;
			this.ghostReady = false;
			this.imageLoadFailed = false;
			this.ownHistogramReady = false;
			this.frameMutex.ReleaseMutex();
			this.backgroundPanel.Invalidate();
			this.flashPanel.Invalidate();
		}

		/// <summary>
		/// Logs prefix followed by the text of each setting list and the zoom position.
		/// </summary>
		private void LogSettings(string prefix)
		{
			string line = prefix;
			foreach (ComboBox box in new ComboBox[] { this.isoComboBox, this.apertureComboBox, this.meteringModeComboBox, this.driveModeComboBox, this.afModeComboBox, this.meterModeComboBox, this.imageQualityComboBox, this.whiteBalanceComboBox, this.pictureStyleComboBox, this.aeModeComboBox, this.compensationComboBox, this.formatBox })
			{
				line += box.Text + " ";
			}
			this.LogDebug(line + this.brightnessTrackBar.Value.ToString());
		}

		/// <summary>
		/// Common body of the setting lists: unless isBusy is set (the window fills or selects the
		/// lists itself), the selected position goes to the camera through apply, timed with
		/// MarkStart and LogElapsed, and the camera read-outs are refreshed.
		/// </summary>
		private void ApplyListChange(ComboBox box, Predicate<int> apply)
		{
			if (!this.isBusy && this.camera != null)
			{
				this.MarkStart();
				apply(box.SelectedIndex);
				this.LogElapsed(box.Name);
				this.UpdateCameraInfo();
			}
		}

		private void OnIsoListChanged(object sender, EventArgs e)
		{
			this.ApplyListChange(this.isoComboBox, index => this.camera.TrySetIsoAt(index));
		}

		private void OnApertureListChanged(object sender, EventArgs e)
		{
			this.ApplyListChange(this.apertureComboBox, index => this.camera.TrySetAvAt(index));
		}

		private void OnMeteringModeListChanged(object sender, EventArgs e)
		{
			this.ApplyListChange(this.meteringModeComboBox, index => this.camera.TrySetMeteringAt(index));
		}

		private void OnDriveModeListChanged(object sender, EventArgs e)
		{
			this.ApplyListChange(this.driveModeComboBox, index => this.camera.TrySetDriveAt(index));
		}

		private void OnImageQualityListChanged(object sender, EventArgs e)
		{
			this.ApplyListChange(this.imageQualityComboBox, index => this.camera.TrySetImageQualityAt(index));
		}

		private void OnAfModeListChanged(object sender, EventArgs e)
		{
			this.ApplyListChange(this.afModeComboBox, index => this.camera.TrySetAfModeAt(index));
		}

		private void OnMeterModeListChanged(object sender, EventArgs e)
		{
			this.ApplyListChange(this.meterModeComboBox, index => this.camera.TrySetMeterModeAt(index));
		}

		private void OnWhiteBalanceListChanged(object sender, EventArgs e)
		{
			this.ApplyListChange(this.whiteBalanceComboBox, index => this.camera.TrySetWbAt(index));
		}

		private void OnPictureStyleListChanged(object sender, EventArgs e)
		{
			this.ApplyListChange(this.pictureStyleComboBox, index => this.camera.TrySetPictureStyleAt(index));
		}

		private void OnAeModeListChanged(object sender, EventArgs e)
		{
			this.ApplyListChange(this.aeModeComboBox, index => this.camera.TrySetAeModeAt(index));
		}

		private void OnCompensationListChanged(object sender, EventArgs e)
		{
			this.ApplyListChange(this.compensationComboBox, index => this.camera.TrySetCompensationAt(index));
		}

		/// <summary>
		/// The format list. As RunCaptureSession does for the saved format, the restricted (licensed)
		/// mode refuses a format the camera flags with IsHistogramAlert; the list then goes back to
		/// the camera's format.
		/// </summary>
		private void OnFormatListChanged(object sender, EventArgs e)
		{
			this.ApplyListChange(this.formatBox, delegate(int index)
			{
				if (!this.isLicensed || !this.camera.IsHistogramAlert(index))
				{
					return this.camera.TrySetHistogramAt(index);
				}
				this.isBusy = true;
				this.formatBox.SelectedIndex = this.camera.GetHistogramPosition();
				this.isBusy = false;
				return false;
			});
		}

		/// <summary>
		/// The option check box (restored on connect from isInitialized) switches the camera's AF
		/// lock.
		/// </summary>
		private void OnOptionCheckChanged(object sender, EventArgs e)
		{
			if (!this.isBusy && this.camera != null)
			{
				this.MarkStart();
				this.camera.SetAfLock(this.autoRestartCheck.Checked);
				this.LogElapsed(this.autoRestartCheck.Name);
			}
		}

		/// <summary>
		/// The zoom slider: only a mouse release sends the position to the camera (the keyboard is
		/// kept off the slider by OnKeyPreview).
		/// </summary>
		private void OnIntervalSliderMouseUp(object sender, MouseEventArgs e)
		{
			if (!this.isBusy && this.camera != null)
			{
				this.MarkStart();
				this.camera.TrySetZoom(this.brightnessTrackBar.Value);
				this.LogElapsed(this.brightnessTrackBar.Name);
			}
		}

		/// <summary>
		/// While the slider moves, the label above it shows the value for its position.
		/// </summary>
		private void UpdateSliderLabel(object sender, EventArgs e)
		{
			this.gammaLabel.Text = this.FormatZoomValue(this.brightnessTrackBar.Value);
		}

		/// <summary>
		/// Rewrites the zoom slider's labels (both ends and the current position) after the lens
		/// values changed: a converter lens in use multiplies by its factor, and with equivalents
		/// shown the focal length multiplier is applied too.
		/// </summary>
		private void UpdateValueLabels()
		{
			this.contrastLabel.Text = this.FormatZoomValue(this.brightnessTrackBar.Minimum);
			this.brightnessLabel.Text = this.FormatZoomValue(this.brightnessTrackBar.Maximum);
			this.gammaLabel.Text = this.FormatZoomValue(this.brightnessTrackBar.Value);
		}

		private string FormatZoomValue(int position)
		{
			double value = position;
			if (this.useLens1)
			{
				value *= this.lens1Multiplier;
			}
			if (this.useLens2)
			{
				value *= this.lens2Multiplier;
			}
			if (this.showEquivalents)
			{
				value *= this.focalLengthMultiplier;
			}
			return value.ToString("0.#");
		}

		/// <summary>
		/// Selects the list entry named in testButton's caption in isoComboBox, then in the other
		/// lists the entries equal to the last picture's read-outs, and sends them to the camera.
		/// </summary>
		private void RestoreComboSelections(object sender, EventArgs e)
		{
			int entry = this.isoComboBox.FindStringExact(StringDecoder.Decode("ᒶᓊᓗᓞᓊᓕ"));
			if (entry >= 0)
			{
				this.isoComboBox.SelectedIndex = entry;
			}
			foreach (ComboBox box in new ComboBox[] { this.apertureComboBox, this.meteringModeComboBox, this.driveModeComboBox, this.afModeComboBox, this.meterModeComboBox, this.imageQualityComboBox, this.whiteBalanceComboBox, this.pictureStyleComboBox, this.aeModeComboBox, this.compensationComboBox })
			{
				foreach (string readOut in new string[] { this.exposureText, this.apertureText, this.canonModeText })
				{
					entry = box.FindStringExact(readOut);
					if (entry >= 0)
					{
						box.SelectedIndex = entry;
					}
				}
			}
			this.UpdateCameraInfo();
		}

		/// <summary>
		/// The camera information page refreshes its read-outs whenever it is painted.
		/// </summary>
		private void OnPreviewPaint(object sender, PaintEventArgs e)
		{
			this.UpdateCameraInfo();
		}

		/// <summary>
		/// Live-view option menu: the three radio items choose the camera's viewfinder output 0, 1
		/// or 2; the check moves only when the camera took it.
		/// </summary>
		private void OnModeRadioChanged(object sender, EventArgs e)
		{
			if (this.camera == null || this.isBusy)
			{
				return;
			}
			this.MarkStart();
			MenuItem[] items = new MenuItem[] { this.zoomResetMenuItem, this.startCaptureMenuItem, this.stopCaptureMenuItem };
			int index = Array.IndexOf(items, sender);
			if (this.camera.TrySetViewfinderAt(index))
			{
				for (int item = 0; item < items.Length; item++)
				{
					items[item].Checked = item == index;
				}
			}
			this.LogElapsed(((MenuItem)sender).Text);
		}

		/// <summary>
		/// The camera menu's on/off option: turns the camera's automatic flash to the opposite of
		/// the check mark, which then shows what the camera reports.
		/// </summary>
		private void OnToggleOptionChanged(object sender, EventArgs e)
		{
			if (this.camera == null || this.isBusy)
			{
				return;
			}
			this.MarkStart();
			this.camera.SetAutoFlash(!this.darkThemeMenuItem.Checked);
			this.darkThemeMenuItem.Checked = this.camera.IsAutoFlashOn();
			this.LogElapsed(this.darkThemeMenuItem.Text);
		}

		/// <summary>
		/// Histogram source (timed = none, motion = the camera's, manual = the program's own from
		/// the last picture). The over-exposure highlight belongs to the program's own histogram.
		/// </summary>
		private void OnDisplayModeChanged(object sender, EventArgs e)
		{
			this.loopCheckBox.Enabled = this.manualRadioButton.Checked;
			this.loopCountNumericUpDown.Enabled = this.loopCheckBox.Enabled && this.loopCheckBox.Checked;
			this.loopCountLabel.Enabled = this.loopCountNumericUpDown.Enabled;
			if (this.manualRadioButton.Checked)
			{
				this.bitmapDirty = true;
			}
			this.flashPanel.Invalidate();
		}

		/// <summary>
		/// The over-exposure highlight on or off: its threshold can be set only while it is on.
		/// </summary>
		private void OnOverlayEnabledChanged(object sender, EventArgs e)
		{
			this.loopCountNumericUpDown.Enabled = this.loopCheckBox.Enabled && this.loopCheckBox.Checked;
			this.loopCountLabel.Enabled = this.loopCountNumericUpDown.Enabled;
			this.isAlertActive = false;
			this.OnOverlayInvalidated(sender, e);
		}

		/// <summary>
		/// The highlight or its threshold changed: the histogram and the highlight bitmap are built
		/// again on the next paint.
		/// </summary>
		private void OnOverlayInvalidated(object sender, EventArgs e)
		{
			this.bitmapDirty = true;
			this.flashPanel.Invalidate();
			this.backgroundPanel.Invalidate();
		}

		/// <summary>
		/// Builds the program's own histogram of the last picture: luminance (from the tables of
		/// BuildLuminanceTables) and red, green and blue, each scaled by its peak for DrawHistogram,
		/// the mean luminance, and alertBitmap, which paints alertColor over every pixel whose chosen
		/// channels (flashWhite = luminance, flashRed, flashGreen, flashBlue) reach the threshold.
		/// </summary>
		private void BuildOwnHistogram()
		{
			for (int level = 0; level < 256; level++)
			{
				this.ownLumaHistogram[level] = 0;
				this.ownRedHistogram[level] = 0;
				this.ownGreenHistogram[level] = 0;
				this.ownBlueHistogram[level] = 0;
			}
			this.frameMutex.WaitOne();
			try
			{
				this.ownHistogramReady = this.currentFrame != null;
				if (this.currentFrame != null)
				{
					int width = this.currentFrame.Width;
					int height = this.currentFrame.Height;
					Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
					using (Graphics graphics = Graphics.FromImage(bitmap))
					{
						graphics.DrawImage(this.currentFrame, 0, 0, width, height);
					}
					BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
					byte[] pixels = new byte[data.Stride * height];
					System.Runtime.InteropServices.Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
					int threshold = (int)this.loopCountNumericUpDown.Value;
					double total = 0.0;
					for (int y = 0; y < height; y++)
					{
						for (int x = y * data.Stride; x < y * data.Stride + width * 4; x += 4)
						{
							int blue = pixels[x];
							int green = pixels[x + 1];
							int red = pixels[x + 2];
							int luma = Math.Min(255, (int)(this.redLumaTable[red] + this.greenLumaTable[green] + this.blueLumaTable[blue]));
							this.ownLumaHistogram[luma]++;
							this.ownRedHistogram[red]++;
							this.ownGreenHistogram[green]++;
							this.ownBlueHistogram[blue]++;
							total += luma;
							bool over = (this.flashWhite && luma >= threshold) || (this.flashRed && red >= threshold) || (this.flashGreen && green >= threshold) || (this.flashBlue && blue >= threshold);
							pixels[x] = over ? this.alertColor.B : (byte)0;
							pixels[x + 1] = over ? this.alertColor.G : (byte)0;
							pixels[x + 2] = over ? this.alertColor.R : (byte)0;
							pixels[x + 3] = over ? (byte)255 : (byte)0;
						}
					}
					System.Runtime.InteropServices.Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
					bitmap.UnlockBits(data);
					if (this.alertBitmap != null)
					{
						this.alertBitmap.Dispose();
					}
					this.alertBitmap = bitmap;
					this.meanLuminance = total / (width * height);
				}
			}
			finally
			{
				this.frameMutex.ReleaseMutex();
			}
			this.ownLumaPeak = 1;
			this.ownColorPeak = 1;
			for (int level = 0; level < 256; level++)
			{
				this.ownLumaPeak = Math.Max(this.ownLumaPeak, this.ownLumaHistogram[level]);
				this.ownColorPeak = Math.Max(this.ownColorPeak, Math.Max(this.ownRedHistogram[level], Math.Max(this.ownGreenHistogram[level], this.ownBlueHistogram[level])));
			}
			this.bitmapDirty = false;
		}
    }
}
