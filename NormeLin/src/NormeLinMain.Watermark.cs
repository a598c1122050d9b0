/*
 * Runs the main window's capture, watermark and frame-copy worker threads, and handles many of its
 * menu, button and paint events. The copy worker sleeps until it is interrupted. It then wakes the
 * watermark worker and processes the captured frame. The watermark worker holds frameMutex while
 * it writes a marked JPEG copy of lastPicturePath and swaps the copy into that path. Each worker
 * is created by its Start method, which resets its stop flag, running flag and counter first; its
 * Kill method sets the stop flag and aborts it. The rest draws a luminance and RGB histogram,
 * shows camera state and counters, and switches capture modes and sessions.
 */
namespace NormeLin
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Threading;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using System.IO;

    /// <summary>
    /// Timelapse main window
    /// </summary>
    public partial class NormeLinMain : Form
    {
        // start the capture loop and report any problem
        private void BeginCapture()
        {
            // Nothing happens unless the camera check passes. The controls are put into the
            // running state before the loop starts, and each catch restores them so a failed start
            // does not leave the window locked.
            if (CheckCameraReady(true))
            {
                this.SetRunningState(false, false);
                try
                {
                    RunCaptureLoop(true);
                }
                catch (ThreadStateException exception)
                {
                    // A ThreadStateException gets an extra decoded hint appended to its message;
                    // every other exception is shown with its bare message under a different
                    // caption.
                    MessageBox.Show(this, exception.Message + StringDecoder.Decode("ᑶᑳᒹᓛᓎᓟᓒᓎᓠᒉᓗᓘᓝᒉᓌᓘᓖᓙᓕᓎᓝᓎᒗᒉᒹᓛᓎᓜᓜᒉᒸᒴᒉᓊᓗᓍᒉᓝᓛᓢᒉᓊᓐᓊᓒᓗᒗ"), StringDecoder.Decode("ᒽᓒᓖᓒᓗᓐᒉᓎᓛᓛᓘᓛ"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.SetRunningState(true, false);
                }
                catch (Exception exception2)
                {
                    MessageBox.Show(this, exception2.Message, StringDecoder.Decode("ᒹᓘᓜᓜᓒᓋᓕᓎᒉᓙᓛᓎᓟᓒᓎᓠᒉᓏᓘᓕᓍᓎᓛᒉᓎᓛᓛᓘᓛ"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.SetRunningState(true, false);
                }
            }
        }

        private void OnStartCaptureClicked(object sender, EventArgs e)
        {
            StartCapture();
        }

        private void OnBeginCaptureClicked(object sender, EventArgs e)
        {
            BeginCapture();
        }

        // build the watermark text
        public void InitWatermark()
        {
            // The decoded prefixes and suffixes are added only when machineId is exactly one
            // character long, so a second call has no effect. The inner pair is applied first and
            // the outer pair wraps it.
            if (machineId.Length == 1)
            {
                machineId = StringDecoder.Decode("ᓐᓋᓝᓒᓖ") + machineId;
                machineId += StringDecoder.Decode("ᓕᓊᓙᓜᓎ");

                machineId = StringDecoder.Decode("ᓠᓠᓠᒗ") + machineId;
                machineId += StringDecoder.Decode("ᒗᓌᓘᓖ");
            }
        }

        // GetImageCodecInfo
        public static ImageCodecInfo GetImageCodecInfo(ImageFormat format)
        {
            // Scans the installed GDI+ encoders and returns the first one whose FormatID matches
            // the format's Guid. It returns null when no encoder matches, and that null is passed
            // straight to Bitmap.Save in MarkImage.
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            foreach (ImageCodecInfo codec in encoders)
            {
                if (codec.FormatID == format.Guid)
                    return codec;
            }
            return null;
        }

        // MarkImage
        public void MarkImage(string srcPic, string dstPic, long jpegQuality)
        {
            // The alpha value is shared by the shadow and text brushes, so both are drawn at 120
            // of 255 opacity.
            const Int32 alpha = 120;
            using (Image img = Image.FromFile(srcPic))
            // font for the watermark
            using (Font font = new Font(StringDecoder.Decode("ᒪᓛᓒᓊᓕ"), 12))
            using (Bitmap bmp = new Bitmap(img.Width, img.Height, PixelFormat.Format24bppRgb))
            {
                int width = img.Width;
                int height = img.Height;
                // The source is redrawn onto a new 24-bit bitmap with the same DPI, and all
                // drawing and saving happen on that copy. This lets the source file be replaced
                // after Image.FromFile releases it.
                bmp.SetResolution(img.HorizontalResolution, img.VerticalResolution);
                using (Graphics graphics = Graphics.FromImage(bmp))
                {
                    // remove alliasing
                    graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    graphics.DrawImage(img, new Rectangle(0, 0, width, height), 0, 0, width, height, GraphicsUnit.Pixel);

                    // make sure the watermark fits in the picture
                    int[] sizes = new int[] { 72, 60, 48, 36, 24, 16, 14, 12, 10, 8, 6, 4 };
                    // Sizes are tried from largest to smallest, and the loop stops at the first
                    // one narrower than the image. For an 800-pixel-wide image where the text
                    // measures 1200 at 72, 1000 at 60 and 790 at 48, size 48 is kept. If none fit,
                    // the last one tried, 4, is used.
                    Font crFont = null;
                    SizeF crSize = new SizeF();
                    int i;
                    for (i = 0; i < sizes.Length; i++)
                    {
                        // Each rejected trial font is disposed before the next one is made, so
                        // only the chosen font is left to dispose after drawing.
                        if (crFont != null)
                            crFont.Dispose();
                        crFont = new Font(font.Name, sizes[i], font.Style);
                        crSize = graphics.MeasureString(machineId, crFont);
                        if ((ushort)crSize.Width < (ushort)width)
                            break;
                    }

                    // These values centre the text vertically. For height 600 and a measured text
                    // height of 40, yPixel is 300 and the top of the text is 600 - 300 - 20 = 280.
                    int yPixel = (int)(height * .5);
                    float yPixelWatermark = height - yPixel - (crSize.Height / 2);
                    // width / 2 is integer division before the float conversion, so a
                    // 801-pixel-wide image gives 400. Center alignment makes this x the middle of
                    // the string.
                    float xCenterOfImg = width / 2;
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    SolidBrush semiTransBrush2 = new SolidBrush(Color.FromArgb(alpha, 0, 0, 0));
                    // A black copy is drawn one pixel down and right first, then the white text on
                    // top, which gives a drop shadow.
                    graphics.DrawString(machineId, crFont, semiTransBrush2, new PointF(xCenterOfImg + 1, yPixelWatermark + 1), stringFormat);
                    SolidBrush semiTransBrush = new SolidBrush(Color.FromArgb(alpha, 255, 255, 255));
                    graphics.DrawString(machineId, crFont, semiTransBrush, new PointF(xCenterOfImg, yPixelWatermark), stringFormat);
                    semiTransBrush2.Dispose();
                    semiTransBrush.Dispose();
                    crFont.Dispose();

                    // An existing file at the destination is removed before the JPEG is saved.
                    if (File.Exists(dstPic))
                        File.Delete(dstPic);

                    // Save Jpeg
                    EncoderParameters encoderParameters = new EncoderParameters(1);
                    // jpegQuality goes to the JPEG encoder's Quality parameter; RunMarkPicThread
                    // passes values from 80 to 98.
                    EncoderParameter encoderParameter = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, jpegQuality);
                    encoderParameters.Param[0] = encoderParameter;
                    bmp.Save(dstPic, GetImageCodecInfo(ImageFormat.Jpeg), encoderParameters);
                }
            }
        }

        // RunMarkPicThread
        private void RunMarkPicThread()
        {
            // This is only the starting value; every wake-up that finds a valid picture overwrites
            // it from the camera's histogram group.
            long jpegQuality = 70;
            Thread thisThread = Thread.CurrentThread;
            thisThread.Name = StringDecoder.Decode("ᒰᒫᓀᓊᓝᓎᓛᓖᓊᓛᓔ");
            thisThread.Priority = ThreadPriority.AboveNormal;
            // The thread spends its idle time in an infinite Sleep, and each Thread.Interrupt
            // (RunCopyPicThread sends one per frame) ends the sleep through the
            // ThreadInterruptedException handler. After that the loop condition is checked again.
            while (!markPicStopRequested)
            {
                string dstPic;

                System.Object[] p;
                try
                {
                    Thread.Sleep(System.Threading.Timeout.Infinite);
                }
                catch (System.Threading.ThreadInterruptedException)
                {
                    // Marking runs only when isLicensed is set, a picture path exists and a camera
                    // is attached; otherwise just a status message is logged.
                    if (isLicensed && lastPicturePath.Length > 0 && camera != null)
                    {
                        // choose the jpeg quality according to the camera capture mode
                        if (camera.GetHistogramGroup() == CameraController.HistogramGroup.Large)
                            jpegQuality = 80;
                        else if (camera.GetHistogramGroup() == CameraController.HistogramGroup.Medium1)
                            jpegQuality = 80;
                        else if (camera.GetHistogramGroup() == CameraController.HistogramGroup.Medium2)
                            jpegQuality = 92;
                        else
                            jpegQuality = 98;

                        // write watermark
                        if (isStatusBarShown)
                        {
                            // LogMessage is queued onto the UI thread with BeginInvoke because
                            // this worker must not update controls directly, and BeginInvoke does
                            // not wait for the UI.
                            ShowMessageDelegate del = new ShowMessageDelegate(this.LogMessage);
                            p = new Object[] { StringDecoder.Decode("ᓀᓊᓝᓎᓛᓖᓊᓛᓔᒉᓚᓞᓊᓕᓒᓝᓢᒉ") + jpegQuality.ToString() };
                            BeginInvoke(del, p);
                        }

                        try
                        {
                            // wait for it to be safe
                            frameMutex.WaitOne();

                            // frameMutex is held from here until the marked file has replaced the
                            // original, so other code that waits on the same mutex never sees the
                            // path missing.
                            if (isStatusBarShown)
                            {
                                ShowMessageDelegate del = new ShowMessageDelegate(this.LogMessage);
                                p = new Object[] { StringDecoder.Decode("ᓀᓊᓝᓎᓛᓖᓊᓛᓔᒉᓏᓒᓕᓎᒉ") + lastPicturePath };
                                BeginInvoke(del, p);
                            }
                            // mark image with watermark
                            dstPic = lastPicturePath.Replace(StringDecoder.Decode("ᒗᓓᓙᓐ"), StringDecoder.Decode("ᓈᓠᓖᒗᓓᓙᓐ"));
                            try
                            {
                            }
                            finally
                            {
                                // KillMarkPicThread's Abort waits for a finally, so the marked
                                // copy always takes the picture's place
                                MarkImage(lastPicturePath, dstPic, jpegQuality);
                                // Delete then Move puts the marked copy under the original name;
                                // after this, lastPicturePath holds the watermarked image.
                                File.Delete(lastPicturePath);
                                File.Move(dstPic, lastPicturePath);
                            }
                            frameMutex.ReleaseMutex();
                        }
                        catch (Exception exception)
                        {
                            // A failure anywhere in marking, deleting or moving releases the mutex
                            // and logs the message, then the thread goes back to sleep.
                            frameMutex.ReleaseMutex();
                            if (isStatusBarShown)
                            {
                                ShowMessageDelegate del = new ShowMessageDelegate(this.LogMessage);
                                p = new Object[] { StringDecoder.Decode("ᓀᓊᓝᓎᓛᓖᓊᓛᓔᒉ") + exception.Message };
                                BeginInvoke(del, p);
                            }
                        }
                    }
                    else
                    {
                        if (isStatusBarShown)
                        {
                            ShowMessageDelegate del = new ShowMessageDelegate(this.LogMessage);
                            p = new Object[] { StringDecoder.Decode("ᓀᓊᓝᓎᓛᓖᓊᓛᓔᒉᓏᓒᓕᓎᒉᓗᓘᓝᒉᓟᓊᓕᓒᓍᒉ") };
                            BeginInvoke(del, p);
                        }
                    }
                    // The counter counts every wake-up, whether or not a picture was marked.
                    markPicCount++;
                }
                catch (ThreadAbortException exception2)
                {
                    // After this handler runs, the runtime raises the ThreadAbortException again,
                    // so the thread ends instead of looping.
                    if (isStatusBarShown)
                    {
                        ShowMessageDelegate del = new ShowMessageDelegate(this.LogMessage);
                        p = new Object[] { StringDecoder.Decode("ᓀᓊᓝᓎᓛᓖᓊᓛᓔᒽᓑᓛᓎᓊᓍᒉ") + exception2.Message };
                        BeginInvoke(del, p);
                    }
                }
            }
        }

        // start thread to watermark pictures
        private void StartMarkPicThread()
        {
            // Calling this while the worker is running does nothing. The watermark text is built
            // before the thread starts, so the worker only reads a finished machineId.
            if (!markPicRunning)
            {
                if (isStatusBarShown)
                    LogMessage(StringDecoder.Decode("ᓀᓊᓝᓎᓛᓖᓊᓛᓔᒉᓝᓑᓛᓎᓊᓍᒉᓜᓝᓊᓛᓝᓎᓍ"));
                InitWatermark();
                markPicThread = new Thread(new ThreadStart(this.RunMarkPicThread));
                // The flags and counter are reset before Start so the new thread's loop does not
                // see a stale stop request.
                markPicStopRequested = false;
                markPicRunning = true;
                markPicCount = 0;
                markPicThread.Start();
            }
        }

        // kill thread to watermark pictures
        private void KillMarkPicThread()
        {
            if (markPicRunning)
            {
                // The stop flag is set before Abort so the loop would also exit if the thread
                // reached its while check. A ThreadStateException from Abort is shown in the
                // memory status panel rather than thrown.
                markPicStopRequested = true;
                try
                {
                    markPicThread.Abort();
                }
                catch (ThreadStateException exception)
                {
                    if (isStatusBarShown)
                        SetMemoryStatusText(StringDecoder.Decode("ᒼᓝᓘᓙᓀᓊᓝᓎᓛᓖᓊᓛᓔᒽᓑᓛᓎᓊᓍᒣᒉ") + exception.Message);
                }
                if (isStatusBarShown)
                    LogMessage(StringDecoder.Decode("ᓀᓊᓝᓎᓛᓖᓊᓛᓔᒉᓝᓑᓛᓎᓊᓍᒉᓜᓝᓘᓙᓙᓎᓍ"));
                // The running flag is cleared even when Abort failed, so a later
                // StartMarkPicThread will create a new thread.
                markPicRunning = false;
            }
        }

        // RunCopyPicThread
        private void RunCopyPicThread()
        {
            Thread thisThread = Thread.CurrentThread;
            thisThread.Name = StringDecoder.Decode("ᒰᒫᒭᓒᓜᓙᓕᓊᓢ");
            thisThread.Priority = ThreadPriority.AboveNormal;
            // Like the mark worker, this thread sleeps until interrupted and does one frame's work
            // per interrupt.
            while (!copyPicStopRequested)
            {
                System.Object[] p;
                try
                {
                    Thread.Sleep(System.Threading.Timeout.Infinite);
                }
                catch (System.Threading.ThreadInterruptedException exception)
                {
                    if (isIntervalMode)
                    {
                        ShowMessageDelegate del = new ShowMessageDelegate(this.LogMessage);
                        p = new Object[] { StringDecoder.Decode("ᒭᓒᓜᓙᓕᓊᓢᒽᓑᓛᓎᓊᓍᒉ") + exception.Message +
                            StringDecoder.Decode("ᒉᓍᓒᓜᓙᓕᓊᓢᒬᓘᓞᓗᓝᒉᒦ") + copyPicCount.ToString() };
                        BeginInvoke(del, p);
                    }
                    try
                    {
                        // The mark worker is woken before this frame is processed. Any exception
                        // from Interrupt is swallowed, for example when no mark thread has been
                        // created yet.
                        markPicThread.Interrupt();
                    }
                    catch (Exception)
                    {
                    }
                    ProcessCapturedFrame();
                    LoadSelectedImage();
                    // copyPicCount is reset to 0 by StartCopyPicThread and is included in the
                    // interval-mode log line on the next wake.
                    copyPicCount++;
                }
                catch (ThreadAbortException exception)
                {
                    if (isIntervalMode)
                    {
                        ShowMessageDelegate del = new ShowMessageDelegate(this.LogMessage);
                        p = new Object[] { StringDecoder.Decode("ᒭᓒᓜᓙᓕᓊᓢᒽᓑᓛᓎᓊᓍᒉ") + exception.Message };
                        BeginInvoke(del, p);
                    }
                }
            }
        }

        // start thread to copy pictures
        private void StartCopyPicThread()
        {
            if (!copyPicRunning)
            {
                // A new singleInstanceMutex is created on every start, replacing any earlier
                // instance.
                singleInstanceMutex = new System.Threading.Mutex();
                copyPicThread = new Thread(new ThreadStart(this.RunCopyPicThread));
                copyPicStopRequested = false;
                copyPicRunning = true;
                copyPicCount = 0;
                copyPicThread.Start();
            }
        }

        // kill thread to copy pictures
        private void KillCopyPicThread()
        {
            if (copyPicRunning)
            {
                copyPicStopRequested = true;
                try
                {
                    // As in KillMarkPicThread, an Abort failure is only reported (here only in
                    // interval mode), and the running flag is cleared anyway.
                    copyPicThread.Abort();
                }
                catch (ThreadStateException exception)
                {
                    if (isIntervalMode)
                        SetMemoryStatusText(exception.Message);
                }
                copyPicRunning = false;
            }
        }

        // stop thread that captures pictures
        private bool StopCaptureThread(string status, MessageBoxIcon icon)
        {
            // Returns true only when a capture was running and has now been stopped; ToggleCapture
            // depends on this result to decide between start and stop.
            if (isTimelapseRunning)
            {
                // let's kill the thread properly
                string exceptionMessage = "";
                // The stop flag is set before Abort so the capture loop can also end by its own
                // check if the abort does not land.
                timelapseStopRequested = true;
                try
                {
                    timelapseThread.Abort();
                }
                catch (ThreadStateException exception)
                {
                    exceptionMessage = exception.Message;
                    if (isDarkTheme)
                        SetMemoryStatusText(StringDecoder.Decode("ᒼᓝᓘᓙᒽᓒᓖᓎᓕᓊᓙᓜᓎᒉᓎᓡᓌᓎᓙᓝᓒᓘᓗᒉ") + exceptionMessage);
                }
                // now clean up
                this.LogDebug(StringDecoder.Decode("ᒽᓒᓖᓎᒖᓕᓊᓙᓜᓎᒉᓜᓝᓘᓙᓙᓎᓍ"));
                // The notification mail is sent only when e-mail and the stop notification are
                // both enabled; its body is the status text passed in.
                if (emailEnabled && emailWhenTimelapseStops)
                {
                    this.SendNotificationMail(false, true, StringDecoder.Decode("ᒽᓒᓖᓎᒖᓕᓊᓙᓜᓎᒉᓠᓊᓜᒉᓜᓝᓘᓙᓙᓎᓍᒉᓊᓝᒉ") + System.DateTime.Now.ToString(),
                         status, "");
                }
                isTimelapseRunning = false;
                browseButton.Text = StringDecoder.Decode("ᒼᓝᓊᓛᓝ");
                this.SetRunningState(true, true);
                ShowIntervalText("");
                // An empty status stops capture silently, which is how ToggleCapture calls it; any
                // other text is shown in a message box with the given icon.
                if (status != "")
                    MessageBox.Show(this, status, StringDecoder.Decode("ᒽᓒᓖᓎᒖᒵᓊᓙᓜᓎᒉᒼᓝᓘᓙᓙᓎᓍ"), MessageBoxButtons.OK, icon);
                return true;
            }
            return false;
        }

        // start thread to capture pictures
        private bool StartCaptureThread()
        {
            // Returns false when a capture is already running or the camera check fails. The
            // running flag and button text are set before the thread starts, so a second click
            // takes the stop path.
            if (!isTimelapseRunning)
            {
                if (!CheckCameraReady(true))
                    return false;
                this.LogDebug(StringDecoder.Decode("ᒽᓒᓖᓎᒖᓕᓊᓙᓜᓎᒉᓜᓝᓊᓛᓝᓎᓍ"));
                isTimelapseRunning = true;
                browseButton.Text = StringDecoder.Decode("ᒼᓝᓘᓙ");
                this.SetRunningState(false, true);
                timelapseThread = new Thread(new ThreadStart(this.RunTimelapseThread));
                timelapseStopRequested = false;
                timelapseThread.Start();
                return true;
            }
            return false;
        }

        // show the camera state
        private void UpdateCameraInfo()
        {
            if (camera != null && camera.IsCameraOpen())
            {
                // The shot count shown is one less than the camera reports, never below zero: 5
                // shows 4, and 0 or 1 shows 0.
                resolutionLabel.Text = string.Concat(Math.Max(camera.GetAvailableShots() - 1, 0).ToString(), StringDecoder.Decode("ᒉᓌᓊᓗᒉᓋᓎᒉᓜᓝᓘᓛᓎᓍᒉᓒᓗᒉᓌᓊᓖᓎᓛᓊ"));
                // The test button is enabled only while a camera is open, the ISO selection
                // differs from one decoded value, and the exposure, aperture and mode texts each
                // differ from a decoded marker.
                testButton.Enabled = !StringDecoder.Decode("ᒶᓊᓗᓞᓊᓕ").Equals(isoComboBox.SelectedItem) && !exposureText.Equals(StringDecoder.Decode("ᒨ"))
                    && !apertureText.Equals(StringDecoder.Decode("ᒨ")) && !canonModeText.Equals(StringDecoder.Decode("ᒨ"));
            }
            else
            {
                resolutionLabel.Text = StringDecoder.Decode("ᒾᓗᓔᓗᓘᓠᓗ");
                testButton.Enabled = false;
            }
            // This enablement matches the rule OnCaptureModeClicked applies: the label is active
            // when either of those two mode items is checked.
            resolutionLabel.Enabled = logMenuItem.Checked || updateMenuItem.Checked;
            averageLabel.Text = string.Format(StringDecoder.Decode("ᓤᒙᓦᒉᒩᒉᓤᒚᓦᒕᒉᒲᒼᒸᒉᓤᒛᓦ"), apertureText, exposureText, canonModeText);
        }


        // set the text of the status panel
        private void SetMemoryStatusText(string text)
        {
            memoryStatusPanel.Text = text;
        }

        // set the text of the time panel
        private void SetTimeStatusText(string text)
        {
            timeStatusPanel.Text = text;
        }

        // show the capture time against the interval
        private void ShowCaptureTime(double val)
        {
            // get a warning
            if (val > (double)intervalBox.Value)
                sourceLabel.ForeColor = System.Drawing.Color.Red;
            else
                sourceLabel.ForeColor = Color.Black;
            sourceLabel.Text = string.Format(StringDecoder.Decode("ᒑᓤᒙᒣᓏᒛᓦᒉᓜᓎᓌᓘᓗᓍᓜᒉᓊᓌᓝᓞᓊᓕᒉᓌᓊᓙᓝᓞᓛᓎᒉᓝᓒᓖᓎᒒ"), val);
        }

        // show the picture counters
        private void UpdateCountLabel(string text)
        {
            // The label is built from capturedCount and frameCount.
            tipLabel.Text = string.Format(StringDecoder.Decode("ᓤᒙᓦᒘᓤᒚᓦ"), capturedCount, frameCount);
        }

        // start or stop capturing
        private void ToggleCapture()
        {
            // resumeTimelapse is cleared first. If StartCaptureThread returns false,
            // StopCaptureThread is tried. When the camera check failed and nothing is running, the
            // stop call also returns false and nothing changes.
            resumeTimelapse = false;
            if (!StartCaptureThread())
                StopCaptureThread("", MessageBoxIcon.None);
        }

        // handle start / stop button
        private void OnToggleCaptureClicked(object sender, EventArgs e)
        {
            ToggleCapture();
        }

        // InitCreateColourDictionary
        private void BuildLuminanceTables()
        {
            // The ready flag is set at the start, so InitHistogramPoints builds the tables only
            // once.
            lumaTablesReady = true;
            double temp;
            // colour in terms of luminance (gray_value = 0.3 * Red + 0.59 * Green + 0.11 * Blue);
            for (int i = 0; i <= 255; i++)
            {
                // Each table holds one channel's weighted share for every byte value. The weights
                // add up to 1.0, so a gray pixel maps to itself: for 200 the entries are 60, 118
                // and 22, which sum to 200.
                temp = i;

                // Store monochrome table
                redLumaTable[i] = temp * 0.3;
                greenLumaTable[i] = temp * 0.59;
                blueLumaTable[i] = temp * 0.11;
            }
            isAlertRepeat = true;
        }

        // uses to setup histogram
        private void InitHistogramPoints(int X, int Y)
        {
            // The luminance tables are built lazily on the first histogram setup.
            if (!lumaTablesReady)
                BuildLuminanceTables();
            // motionPoints needs at least 258 entries. Points 0 to 255 are spread across the width
            // at i*X/256; for X = 512, point i sits at 2i and point 255 at 510.
            for (int i = 0; i <= 255; i++)
            {
                motionPoints[i].X = (i * X) / 256;
                motionPoints[i].Y = Y;
            }
            // Points 256 and 257 sit at the bottom-right and bottom-left corners, so the filled
            // polygon closes along the baseline.
            motionPoints[256].X = X;
            motionPoints[256].Y = Y;
            motionPoints[257].X = 0;
            motionPoints[257].Y = Y;
            meanLuminance = 0d;
        }

        // draw the histogram
        private void DrawHistogram(System.Drawing.Graphics gridDc, int X0, int Y0, int X1, int Y1)
        {
            // The whole area is cleared with the panel's back colour before the curves are drawn.
            SolidBrush histogramGradientColour = new SolidBrush(flashPanel.BackColor);
            FillMode histogramFillMode = System.Drawing.Drawing2D.FillMode.Winding;
            gridDc.FillRectangle(histogramGradientColour, 0, 0, X1, Y1);
            histogramGradientColour.Dispose();
            for (int index = 0; index < 256; index++)
            {
                // Only the Y values are rewritten; the X spacing set in InitHistogramPoints is
                // reused. For Y1 = 100, peak 400 and count 100, Y = 100 - 25 = 75. Any exception
                // here, including division by a zero peak, ends up in OnHistogramPaint's catch.
                motionPoints[index].Y = (int)((ulong)Y1 - (ulong)((long)ownLumaHistogram[index] * Y1) / ownLumaPeak);
            }
            gridDc.FillPolygon(Brushes.White, motionPoints, histogramFillMode);
            for (int index = 0; index < 256; index++)
            {
                // All three colour curves share ownColorPeak, so their heights can be compared
                // with each other but not with the luminance fill, which uses ownLumaPeak.
                motionPoints[index].Y = (int)((ulong)Y1 - (ulong)((long)ownRedHistogram[index] * Y1) / ownColorPeak);
            }
            gridDc.DrawPolygon(Pens.Red, motionPoints);
            for (int index = 0; index < 256; index++)
            {
                motionPoints[index].Y = (int)((ulong)Y1 - (ulong)((long)ownGreenHistogram[index] * Y1) / ownColorPeak);
            }
            gridDc.DrawPolygon(Pens.Green, motionPoints);
            for (int index = 0; index < 256; index++)
            {
                motionPoints[index].Y = (int)((ulong)Y1 - (ulong)((long)ownBlueHistogram[index] * Y1) / ownColorPeak);
            }
            gridDc.DrawPolygon(Pens.Blue, motionPoints);
            if (loopCheckBox.Checked)
            {
                // The up-down value from 0 to 255 is scaled to the width: 200 on a 255-pixel panel
                // gives 200. Everything from there to the right edge is shaded with
                // half-transparent alertColor.
                int exposure = ((int)loopCountNumericUpDown.Value * X1) / 255;
                SolidBrush histogramColour = new SolidBrush(Color.FromArgb(128, alertColor));
                gridDc.FillRectangle(histogramColour, exposure, 0, (X1 - exposure), Y1);
                histogramColour.Dispose();
            }
        }

        // handle histogram drawing
        private void OnHistogramPaint(object sender, PaintEventArgs e)
        {
            try
            {
                // if camera found and camera histogram is selected
                if (camera != null && motionRadioButton.Checked)
                {
                    // if the camera draws the histogram, then hide the placeholder
                    if (camera.DrawHistogramOverlay(e.Graphics, 0, 0, flashPanel.Width, flashPanel.Height))
                    {
                        outputFolderLabel.Text = string.Format(StringDecoder.Decode("ᒶᓎᓊᓗᒉᒵᓞᓖᓒᓗᓊᓗᓌᓎᒉᓤᒙᒣᒯᒛᓦ"), camera.GetAverageBrightness());
                        startTimeLabel.Visible = false;
                    }
                    else
                    {
                        startTimeLabel.Visible = true;
                    }
                }
                // if camera found and own histogram is selected
                else if (camera != null && manualRadioButton.Checked)
                {
                    // The own histogram is rebuilt only when the bitmap is marked dirty. The
                    // placeholder is shown whenever no own histogram is ready yet.
                    if (bitmapDirty)
                        BuildOwnHistogram();
                    if (ownHistogramReady)
                    {
                        this.DrawHistogram(e.Graphics, 0, 0, flashPanel.Width, flashPanel.Height);
                        outputFolderLabel.Text = string.Format(StringDecoder.Decode("ᒶᓎᓊᓗᒉᒵᓞᓖᓒᓗᓊᓗᓌᓎᒉᓤᒙᒣᒯᒛᓦ"), meanLuminance);
                    }
                    startTimeLabel.Visible = !ownHistogramReady;
                }
                else
                {
                    startTimeLabel.Visible = true;
                }
            }
            catch (Exception exception)
            {
                // Paint errors never escape the handler; they are logged only when isHideOnStart
                // is set.
                if (isHideOnStart)
                    LogMessage(StringDecoder.Decode("ᓙᓊᓗᓎᓕᒱᓒᓜᓝᓘᓐᓛᓊᓖᓈᒹᓊᓒᓗᓝᒉᓎᓡᓌᓎᓙᓝᓒᓘᓗ") + exception.Message);
            }
        }

        // handle control resizing
        private void CenterPreviewPanel(object sender, LayoutEventArgs e)
        {
            int left;
            int top;
            int width = previewPanel.Width;
            int height = previewPanel.Height;
            // calculate centre
            left = Math.Max(0, (outputToolBody.Width - width) / 2);
            top = Math.Max(0, (outputToolBody.Height - height) / 2);
            // set bounds of preview
            previewPanel.SetBounds(left, top, width, height, BoundsSpecified.Location);
        }

        // handle enabling of menu items
        private void UpdateMenuItemsEnabled(object sender, EventArgs e)
        {
            // New session stays disabled once a request is pending, until OnResumeSessionClicked
            // clears it; resume is enabled only while canResumeSession is set.
            newSessionMenuItem.Enabled = !newSessionRequested;
            resumeSessionMenuItem.Enabled = canResumeSession;
        }

        // start a new session folder with the next picture
        private void OnNewSessionClicked(object sender, EventArgs e)
        {
            // Only a flag is set here; the folder change takes effect with the next picture.
            newSessionRequested = true;
        }

        // resume the previous session
        private void OnResumeSessionClicked(object sender, EventArgs e)
        {
            // The confirmation shows the pending folder and pendingFileCounter minus one.
            string msg = StringDecoder.Decode("ᒪᓍᓍᒉᓗᓎᓠᒉᓏᓒᓕᓎᓜᒉᓝᓘᒉᓝᓑᓒᓜᒉᓜᓎᓜᓜᓒᓘᓗᒨᒉ") + Environment.NewLine +
                string.Format(StringDecoder.Decode("ᒯᓘᓕᓍᓎᓛᒣᒉᓤᒙᓦ"), pendingFolder) + Environment.NewLine +
                string.Format(StringDecoder.Decode("ᒯᓒᓕᓎᒉᓌᓘᓞᓗᓝᒣᒉᓤᒙᓦ"), pendingFileCounter - 1) + Environment.NewLine;
            // Only OK commits the pending settings and clears both the resume and the new-session
            // flags; Cancel leaves everything as it was.
            if (MessageBox.Show(msg, StringDecoder.Decode("ᒻᓎᓜᓞᓖᓎᒉᒹᓛᓎᓟᓒᓘᓞᓜᒉᒼᓎᓜᓜᓒᓘᓗ"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                CommitPendingSettings();
                canResumeSession = false;
                newSessionRequested = false;
            }
        }

        // handle preferences
        private void OnPreferencesClicked(object sender, EventArgs e)
        {
            if (this.ShowPreferences())
            {
                // Settings are saved only when the preferences dialog reports success.
                this.SaveSettings(false);
            }
        }

        // handle exit
        private void OnExitClicked(object sender, EventArgs e)
        {
            base.Close();
        }

        // handle options menu check feedback
        private void OnOptionsMenuPopup(object sender, EventArgs e)
        {
            // Items that act on the camera are enabled only while one is open, and each Checked
            // state is refreshed from its backing flag every time the menu opens.
            bool camFound = camera != null && camera.IsCameraOpen();
            languageMenuItem.Enabled = camFound;
            historyMenuItem.Enabled = camFound;
            historyMenuItem.Checked = historyMenuItem.Enabled && autoStartPending;
            websiteMenuItem.Checked = isGraphVisible;
            showToolbarMenuItem.Checked = sleepEnabled;
            resetLayoutMenuItem.Enabled = emailNotifyEnabled;
            resetLayoutMenuItem.Checked = emailEnabled;
        }

        // handle camera mode selection
        private void OnCaptureModeClicked(object sender, EventArgs e)
        {
            // A click while the camera is taking a picture only stops that capture and returns
            // without changing the mode.
            if (camera.IsTakingPicture())
            {
                camera.StopCapture(-1);
                return;
            }
            MarkStart();
            // The three mode items behave like a radio group. A branch runs only when the clicked
            // item is not already checked, and busy state skips all of them.
            if (!isBusy)
            {
                // With isLicensed set, switching to either of these two modes is refused with a
                // message, and no camera call is made.
                if (isLicensed && (sender == updateMenuItem && !updateMenuItem.Checked || sender == logMenuItem && !logMenuItem.Checked))
                {
                    MessageBox.Show(this, StringDecoder.Decode("ᒽᓛᓒᓊᓕᒉᓟᓎᓛᓜᓒᓘᓗᒉᓌᓊᓗᒐᓝᒉᓜᓊᓟᓎᒉᓒᓖᓊᓐᓎᓜᒉᓒᓗᒉᓌᓊᓖᓎᓛᓊᒗ"),
                        StringDecoder.Decode("ᒽᓛᓒᓊᓕᒉᒿᓎᓛᓜᓒᓘᓗᒉᒵᓒᓖᓒᓝᓊᓝᓒᓘᓗ"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (sender == themeMenuItem && !themeMenuItem.Checked)
                {
                    camera.SetPictureToPc(true);
                    camera.SetThumbnailToPc(false);
                    camera.SetPictureToCamera(false);
                    camera.SetFocusLockFlag(false);
                    themeMenuItem.Checked = true;
                    updateMenuItem.Checked = false;
                    logMenuItem.Checked = false;
                }
                else if (sender == updateMenuItem && !updateMenuItem.Checked)
                {
                    int result;
                    // A nonzero result from SetPictureToCamera leaves the checks unchanged. A
                    // result equal to defaultRate stops the capture; any other value shows the
                    // error box.
                    if ((result = camera.SetPictureToCamera(true)) != 0)
                    {
                        // if aborting photo
                        if (result == defaultRate)
                            camera.StopCapture(-1);
                        else
                            MessageBox.Show(this, StringDecoder.Decode("ᒷᓘᒉᓖᓎᓖᓘᓛᓢᒉᓌᓊᓛᓍᒉᓒᓗᒉᓌᓊᓖᓎᓛᓊᒉᓘᓛᒉᓌᓊᓛᓍᒉᓒᓜᒉᓏᓞᓕᓕ"),
                                StringDecoder.Decode("ᒮᓛᓛᓘᓛ"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        camera.SetPictureToPc(false);
                        camera.SetThumbnailToPc(true);
                        camera.SetFocusLockFlag(false);
                        themeMenuItem.Checked = false;
                        updateMenuItem.Checked = true;
                        logMenuItem.Checked = false;
                    }
                }
                else if (sender == logMenuItem && !logMenuItem.Checked)
                {
                    int result;
                    if ((result = camera.SetPictureToCamera(true)) != 0)
                    {
                        // if aborting photo
                        if (result == defaultRate)
                            camera.StopCapture(-1);
                        else
                            MessageBox.Show(this, StringDecoder.Decode("ᒷᓘᒉᓖᓎᓖᓘᓛᓢᒉᓌᓊᓛᓍᒉᓒᓗᒉᓌᓊᓖᓎᓛᓊᒉᓘᓛᒉᓌᓊᓛᓍᒉᓒᓜᒉᓏᓞᓕᓕ"),
                                StringDecoder.Decode("ᒮᓛᓛᓘᓛ"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        camera.SetPictureToPc(true);
                        camera.SetThumbnailToPc(false);
                        camera.SetFocusLockFlag(false);
                        themeMenuItem.Checked = false;
                        updateMenuItem.Checked = false;
                        logMenuItem.Checked = true;
                    }
                }
                // The label enablement is recomputed after any branch so it follows the final
                // checked state.
                resolutionLabel.Enabled = logMenuItem.Checked || updateMenuItem.Checked;
            }
            // MarkStart and LogElapsed bracket the handler, so the logged time covers the whole
            // mode switch.
            this.LogElapsed(StringDecoder.Decode("ᒬᓑᓊᓗᓐᓎᒉᓌᓊᓙᓝᓞᓛᓎᒉᓍᓎᓜᓝᓒᓗᓊᓝᓒᓘᓗ"));
        }

        // handle live mode selection
        private void OnLiveModeClicked(object sender, EventArgs e)
        {
            MarkStart();
            // historyMenuItem.Checked is set by OnOptionsMenuPopup from autoStartPending, so this
            // reads the live state as it was when the menu opened.
            if (historyMenuItem.Checked)
            {
                DisableLiveMode();
            }
            else
            {
                EnableLiveMode();
            }
            autoScaleCheckBox.Checked = camera != null && autoStartPending;
            this.LogElapsed(StringDecoder.Decode("ᒽᓘᓐᓐᓕᓎᒉᓙᓛᓎᓟᓒᓎᓠ"));
        }

        // handle toggling of history
        private void OnToggleSleepClicked(object sender, EventArgs e)
        {
            sleepEnabled = !sleepEnabled;
            // The flipped flag is applied through SetSettingsInternally.
            SetSettingsInternally();
        }

        // handle enabling / disable e-mail
        private void OnEmailToggleClicked(object sender, EventArgs e)
        {
            // E-mail can be switched on only when notification is enabled and e-mail is currently
            // off; every other click turns it off.
            if (emailNotifyEnabled && !emailEnabled)
            {
                resetLayoutMenuItem.Checked = true;
                emailEnabled = true;
            }
            else
            {
                resetLayoutMenuItem.Checked = false;
                emailEnabled = false;
            }
        }

        // handle enabling / disable graph
        private void OnGraphToggleClicked(object sender, EventArgs e)
        {
            isGraphVisible = !isGraphVisible;
            // Both panels are invalidated so they repaint with the new graph setting.
            framePanel.Invalidate();
            backgroundPanel.Invalidate();
        }

        // handle camera menu check feedback
        private void OnCameraMenuPopup(object sender, EventArgs e)
        {
            bool camFound = camera != null && camera.IsCameraOpen();
            bool canControl = camFound && camera.CanUseViewfinder();
            // The connect item is enabled only without an open camera. germanMenuItem also needs
            // CheckRunningInstances(false) to pass.
            captureMenuItem.Enabled = !camFound;
            germanMenuItem.Enabled = !camFound && this.CheckRunningInstances(false);
            exportMenuItem.Enabled = camFound;
            pauseCaptureMenuItem.Enabled = !camFound ? false : canControl;
            pauseCaptureMenuItem.Checked = pauseCaptureMenuItem.Enabled && camera.IsLiveViewRunning();
            zoomInMenuItem.Enabled = !camFound ? false : canControl;
            resumeCaptureMenuItem.Enabled = !camFound ? false : canControl;
            darkThemeMenuItem.Enabled = camFound && camera.IsAutoFlashAvailable();
            darkThemeMenuItem.Checked = darkThemeMenuItem.Enabled && camera.IsAutoFlashOn();
        }

        // handle camera connection
        private void OnConnectCameraClicked(object sender, EventArgs e)
        {
            // It proceeds when a controller already exists or ConfirmClose(false) returns true.
            // The controller is created lazily and reused on later clicks.
            if (camera != null || this.ConfirmClose(false))
            {
                MarkStart();
                if (camera == null)
                    camera = new CameraController();
                int result = this.CheckLicenseState();
                // The capture session starts only when the license check returns 0. A nonzero
                // session result ends any active session, and that result is what the messages
                // below test.
                if (result == 0)
                {
                    result = this.RunCaptureSession(true);
                    if (result != 0)
                        this.EndSessionIfActive();
                }
                this.LogElapsed(StringDecoder.Decode("ᒬᓘᓗᓗᓎᓌᓝᒉᓌᓊᓖᓎᓛᓊ"));
                // Code 201326599 gets its own message. Every other nonzero code except -1 gets the
                // generic message; 0 and -1 show nothing.
                if (result == 201326599)
                {
                    MessageBox.Show(this, StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊᒉᓍᓘᓎᓜᒉᓗᓘᓝᒉᓜᓞᓙᓙᓘᓛᓝᒉᓛᓎᓖᓘᓝᓎᒉᓌᓊᓙᓝᓞᓛᓎᒗ") + Environment.NewLine + Environment.NewLine + camera.GetErrorText
                        (result), StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊᒉᒬᓘᓗᓗᓎᓌᓝᓒᓘᓗᒉᒮᓛᓛᓘᓛ"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (result != 0 && result != -1)
                {
                    MessageBox.Show(this, StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊᒉᓖᓊᓢᒉᓋᓎᒉᓍᓒᓜᓌᓘᓗᓗᓎᓌᓝᓎᓍᒉᓘᓛᒉᓘᓏᓏᒗ") + Environment.NewLine +
                        StringDecoder.Decode("ᒽᓞᓛᓗᒉᓝᓑᓎᒉᓌᓊᓖᓎᓛᓊᒉᓘᓏᓏᒉᓊᓗᓍᒉᓝᓑᓎᓗᒉᓘᓗᒉᓊᓐᓊᓒᓗᒗ") + Environment.NewLine + Environment.NewLine + camera.GetErrorText(result),
                        StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊᒉᒬᓘᓗᓗᓎᓌᓝᓒᓘᓗᒉᒮᓛᓛᓘᓛ"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        // handle connection check
        private void OnCheckConnectionClicked(object sender, EventArgs e)
        {
            this.ConfirmClose(false);
        }

        // handle camera disconnection
        private void OnDisconnectCameraClicked(object sender, EventArgs e)
        {
            MarkStart();
            // Capture is finished before the session is ended, and the whole sequence is timed.
            this.FinishCapture();
            this.EndSessionIfActive();
            this.LogElapsed(StringDecoder.Decode("ᒭᓒᓜᓌᓘᓗᓗᓎᓌᓝᒉᓌᓊᓖᓎᓛᓊ"));
        }

        // handle control state synchronisation
        private void OnSyncClicked(object sender, EventArgs e)
        {
            this.SyncControlState();
        }

    }
}
