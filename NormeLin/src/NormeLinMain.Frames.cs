/*
 * Runs the main window: captured frames sit in a fixed-size Bitmap array used as a ring, tracked
 * by capturedCount, firstIndex, currentIndex and historyWrapped. Every path that shows a frame
 * sets currentIndex and invalidates graphFlickerPanel so that OnImagePaint draws it. The radio
 * buttons decide who moves currentIndex: animationTimer through OnNextFrameTick, the scroll bar
 * through OnManualScroll, or neither. EnableLiveMode and DisableLiveMode switch the camera and
 * those controls together. ResetFrames rebuilds the ring and reapplies the frame rate, while a
 * clock timer and two configurable keys drive the rest.
 */
#region

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Olvio.Windows.Forms.Docking;
using Xheo.Licensing;

#endregion

namespace NormeLin
{
    public partial class NormeLinMain : Form
    {
        /// <summary>
        /// Both paths are decoded once, when the type is first used, and are shared by every
        /// instance.
        /// </summary>
        private static string defaultSettingsPath = StringDecoder.Decode("ᒰᒫᒽᓒᓖᓎᓕᓊᓙᓜᓎᒵᓊᓢᓘᓞᓝᒗᓡᓖᓕ");
        private static string defaultLayoutPath = StringDecoder.Decode("ᒰᒫᒽᓒᓖᓎᓕᓊᓙᓜᓎᒭᓎᓏᓊᓞᓕᓝᒵᓊᓢᓘᓞᓝᒗᓡᓖᓕ");
        private static int baseWidth = 320;
        private static int baseHeight = 240;
        private static int defaultRate = 129;

        /// <summary>
        /// The combined styles send all drawing through one double-buffered user paint, so the
        /// background is never erased separately. ResizeRedraw repaints the whole panel after a
        /// resize instead of only the exposed strip.
        /// </summary>
        public class FlickerFreePanel : Panel
        {
            public FlickerFreePanel()
            {
                SetStyle(ControlStyles.DoubleBuffer, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
            }
        }

        /// <summary>
        /// Holds a hidden ProgressBar as a child control and shows it over one status panel once
        /// that panel is owner-drawn.
        /// </summary>
        public class ProgressStatus : StatusBar
        {
            /// <summary>
            /// A value of -1 means no panel has been chosen yet, so DrawItem has nothing to
            /// position the bar over.
            /// </summary>
            private int progressPanelIndex = -1;
            public ProgressBar progressBar = new ProgressBar();

            public ProgressStatus()
            {
                progressBar.Hide();
                Controls.Add(progressBar);
                DrawItem += OnDrawProgressItem;
            }

            public int setProgressBarPanel
            {
                get { return progressPanelIndex; }
                // Switching the panel to OwnerDraw is what makes the status bar raise DrawItem for
                // it. The index must be valid for Panels, or the indexer throws.
                set
                {
                    progressPanelIndex = value;
                    Panels[progressPanelIndex].Style = StatusBarPanelStyle.OwnerDraw;
                }
            }

            /// <summary>
            /// Runs on every redraw of the owner-drawn panel, so the bar follows the panel's bounds
            /// when the status bar is resized.
            /// </summary>
            private void OnDrawProgressItem(object sender, StatusBarDrawItemEventArgs sbdevent)
            {
                progressBar.Location = new Point(sbdevent.Bounds.X, sbdevent.Bounds.Y);
                progressBar.Size = new Size(sbdevent.Bounds.Width, sbdevent.Bounds.Height);
                progressBar.Show();
            }
        }

        private enum CamSettings1 : int
        {
            length = 0,
            macroMode = 1,
            selfTimer = 2,
            quality = 3,
            flashMode = 4,
            continDriveMode = 5,
            Unknown6 = 6,
            focusMode = 7,
            Unknown8 = 8,
            Unknown9 = 9,
            imageSize = 10,
            easyShootingMode = 11,
            digitalZoom = 12,
            contrast = 13,
            saturation = 14,
            sharpness = 15,
            iso = 16,
            meteringMode = 17,
            focusType = 18,
            afPointSelected = 19,
            exposureMode = 20,
            Unknown21 = 21,
            Unknown22 = 22,
            longFocalLength = 23,
            shortFocalLength = 24,
            focalUnitsPerMM = 25,
            Unknown26 = 26,
            Unknown27 = 27,
            Unknown28 = 28,
            flashActivity = 29,
            flashDetails = 30,
            Unknown30 = 31,
            Unknown31 = 32,
            focusMode2 = 33,
        }

        private enum CanonTags : int
        {
            Unknown0 = 0,
            camSettings1 = 1,
            Unknown2 = 2,
            Unknown3 = 3,
            camSettings2 = 4,
            Unknown5 = 5,
            imageType = 6,
            firmwareVersion = 7,
            imageNumber = 8,
            ownerName = 9,
            Unknown10 = 10,
            Unknown11 = 11,
            cameraSerialNumber = 12,
            Unknown13 = 13,
            Unknown14 = 14,
            customFunctions = 15,
        }

        /// <summary>
        /// Values are the standard EXIF tag numbers for exposure time, f-number, focal length,
        /// maker note, orientation and ISO.
        /// </summary>
        private enum ExifTags : ushort
        {
            ExifExposureTime = 33434,
            Fnumber = 33437,
            FocalLength = 37386,
            MakerNote = 37500,
            Orientation = 274,
            ISORating = 34855,
        }

        /// <summary>
        /// These signatures are the ones BeginInvoke needs to move work onto the UI thread, as
        /// OnClockTick does with ShowMessageDelegate.
        /// </summary>
        public delegate void SendEmailDelegate(bool b, bool a, string s1, string s2, string s3);

        public delegate void SetIntDelegate(int i);

        public delegate void ShowDoubleDelegate(double d);

        public delegate void ShowMessageDelegate(string msg);

        private struct FrameHeader
        {
            public int Width;
            public int Height;
            public ulong CreatedTicks;
            public ulong ModifiedTicks;
        }

        private void OnStatusPanelPaint(object sender, PaintEventArgs e)
        {
            // Recomputes the preview size on every paint, so the size always matches the current
            // layout.
            UpdatePreviewSize();
        }

        private void OnPlayCheckChanged(object sender, EventArgs e)
        {
            // Nothing happens when the box is unchecked. When it is checked, the alert flag flips,
            // the background is repainted in the new state and playbackTimer is set to
            // alertThreshold.
            if (loopCheckBox.Checked)
            {
                isAlertActive = !isAlertActive;
                backgroundPanel.Invalidate();
                playbackTimer.Interval = alertThreshold;
            }
        }

        private void OnClockTick(object sender, EventArgs e)
        {
            StatusBarPanel panel = frameStatusPanel;
            DateTime now = DateTime.Now;
            // Writes the formatted current time into the status panel on every tick.
            panel.Text = now.ToString(StringDecoder.Decode("ᓑᓑᒣᓖᓖᒣᓜᓜᒉᓝᓝ"));
            ShowMessageDelegate showTick = new ShowMessageDelegate(ShowTickMessage);
            object[] args = new object[1];
            args[0] = StringDecoder.Decode("ᒽᓒᓌᓔ");
            // BeginInvoke queues the call and returns at once, so the tick handler does not wait
            // for the message to be shown.
            BeginInvoke(showTick, args);
            now = DateTime.Now;
            // isDaytime makes this entry fire once per night. The first tick during hour 0 logs it
            // and clears the flag, later hour-0 ticks skip it, and any tick from hour 1 on sets
            // the flag again.
            if (now.Hour < 1 && isDaytime)
            {
                ShowMessageDelegate logMidnight = new ShowMessageDelegate(LogTimestamped);
                args = new object[1];
                args[0] = StringDecoder.Decode("ᒪᒉᓗᓎᓠᒉᓍᓊᓢ");
                BeginInvoke(logMidnight, args);
                isDaytime = false;
                return;
            }
            now = DateTime.Now;
            if (now.Hour >= 1)
            {
                isDaytime = true;
            }
        }

        private void OnCameraModeChanged(object sender, EventArgs e)
        {
            // Changes arriving while isBusy is set are ignored. Otherwise the switch is bracketed
            // by MarkStart and LogElapsed.
            if (!isBusy)
            {
                MarkStart();
                if (autoScaleCheckBox.Checked)
                {
                    EnableLiveMode();
                }
                else
                {
                    DisableLiveMode();
                }
                LogElapsed(StringDecoder.Decode("ᒽᓘᓐᓐᓕᓎᒉᓖᓘᓟᓒᓎᒉᓙᓛᓎᓟᓒᓎᓠ"));
            }
        }

        private void LogEvent(string message)
        {
            // Logging happens only in day mode. The format appends currentIndex, capturedCount,
            // firstIndex, frameCount and historyWrapped, in that order, after the message.
            if (isDayMode)
            {
                string prefix = StringDecoder.Decode("ᒹᓛᓎᓟᓒᓎᓠᒉ");
                string format = StringDecoder.Decode("ᒣᒉᓌᓞᓛᓛᓎᓗᓝᒦᓤᒙᓦᒕᒉᓌᓘᓞᓗᓝᒦᓤᒚᓦᒕᒉᓗᓎᓡᓝᒦᓤᒛᓦᒕᒉᓖᓊᓡᒦᓤᒜᓦᒕᒉᓠᓛᓊᓙᓙᓎᓍᒦᓤᒝᓦ");
                LogMessage(prefix + message +
                           string.Format(format, currentIndex, capturedCount, firstIndex, frameCount, historyWrapped));
            }
        }

        private void SetFrameRate(int rate)
        {
            framesPerSecond = rate;
            // The interval is in milliseconds: a rate of 10 gives 100 ms. A rate of zero throws
            // DivideByZeroException.
            animationTimer.Interval = 1000 / framesPerSecond;
            if (isDayMode)
            {
                // In day mode the interval is stretched, so with slowdownFactor 3 the 100 ms
                // becomes 300 ms.
                animationTimer.Interval = slowdownFactor * animationTimer.Interval;
            }
        }

        private void ResetFrames()
        {
            if (isDayMode)
            {
                LogEvent(StringDecoder.Decode("ᒲᓗᓒᓝᓒᓊᓕᓒᓣᓒᓗᓐ"));
            }
            // Live capture is stopped first, so nothing writes into the ring while it is replaced.
            if (autoStartPending)
            {
                DisableLiveMode();
            }
            // The frames of the old ring are disposed before it is replaced.
            if (frameHistory != null)
            {
                foreach (Bitmap frame in frameHistory)
                {
                    if (frame != null)
                    {
                        frame.Dispose();
                    }
                }
            }
            frameHistory = new Bitmap[frameLimit];
            frameCount = frameLimit;
            for (int i = 0; i < frameCount; i++)
            {
                frameHistory[i] = null;
            }
            ClearFrames();
            // Reapplying the current rate puts the timer interval back in line with the present
            // day-mode setting.
            SetFrameRate(framesPerSecond);
            if (isDayMode)
            {
                LogEvent(StringDecoder.Decode("ᒲᓗᓒᓝᓒᓊᓕᓒᓣᓎᓍ"));
            }
        }

        private void UpdateScrollState()
        {
            // The checks run in order, and the first checked radio wins. If none is checked, the
            // scroll bar and timer keep their state.
            if (autoRadio.Checked)
            {
                frameScrollBar.Enabled = false;
                animationTimer.Enabled = true;
                return;
            }
            if (ascendingRadioButton.Checked)
            {
                frameScrollBar.Enabled = true;
                animationTimer.Enabled = false;
                return;
            }
            // In this mode neither the timer nor the user moves currentIndex.
            if (followLatestRadio.Checked)
            {
                frameScrollBar.Enabled = false;
                animationTimer.Enabled = false;
            }
        }

        private void EnableLiveMode()
        {
            if (isDayMode)
            {
                LogEvent(StringDecoder.Decode("ᒼᓝᓊᓛᓝᓒᓗᓐ"));
            }
            autoRadio.Enabled = true;
            ascendingRadioButton.Enabled = true;
            followLatestRadio.Enabled = true;
            autoStartPending = true;
            cursorLabel.Visible = false;
            camera.SetHistogramEnabled(true);
            graphFlickerPanel.Invalidate();
            if (isDayMode)
            {
                LogEvent(StringDecoder.Decode("ᒼᓝᓊᓛᓝᓎᓍ"));
            }
            // Recomputing from the radios restarts animationTimer only when automatic playback is
            // selected.
            UpdateScrollState();
        }

        private void DisableLiveMode()
        {
            if (isDayMode)
            {
                LogEvent(StringDecoder.Decode("ᒼᓝᓘᓙᓙᓒᓗᓐ"));
            }
            // The timer is stopped here because the radios that would normally control it are
            // being disabled.
            animationTimer.Enabled = false;
            cursorLabel.Visible = true;
            autoStartPending = false;
            autoRadio.Enabled = false;
            ascendingRadioButton.Enabled = false;
            followLatestRadio.Enabled = false;
            camera.SetHistogramEnabled(false);
            if (isDayMode)
            {
                LogEvent(StringDecoder.Decode("ᒼᓝᓘᓙᓎᓍ"));
            }
        }

        private void ClearFrames()
        {
            if (isDayMode)
            {
                LogEvent(StringDecoder.Decode("ᒬᓕᓎᓊᓛᓒᓗᓐ"));
            }
            // Resetting currentIndex to -1 below makes OnImagePaint fill the panel with the
            // background colour instead of drawing a frame.
            emptyLabel.Visible = true;
            for (int i = 0; i < frameCount; i++)
            {
                if (frameHistory[i] != null)
                {
                    frameHistory[i].Dispose();
                }
            }
            capturedCount = 0;
            firstIndex = 0;
            currentIndex = -1;
            historyWrapped = false;
            // Value is zeroed before Maximum, because a scroll bar Value may never exceed its
            // Maximum.
            frameScrollBar.Value = 0;
            frameScrollBar.Maximum = 0;
            graphFlickerPanel.Invalidate();
            UpdateCountLabel("");
            if (isDayMode)
            {
                LogEvent(StringDecoder.Decode("ᒬᓕᓎᓊᓛᓎᓍ"));
            }
        }

        private void OnClearClick(object sender, EventArgs e)
        {
            ClearFrames();
        }

        private void OnImagePaint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            try
            {
                // The current frame is stretched to the panel's full size. With no valid index or
                // bitmap, the panel is filled with backgroundPanel's colour.
                if (currentIndex >= 0 && frameHistory[currentIndex] != null)
                {
                    g.DrawImage(frameHistory[currentIndex], 0, 0, graphFlickerPanel.Width, graphFlickerPanel.Height);
                }
                else
                {
                    SolidBrush brush = new SolidBrush(backgroundPanel.BackColor);
                    g.FillRectangle(brush, 0, 0, graphFlickerPanel.Width, graphFlickerPanel.Height);
                    brush.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Paint errors are swallowed so that painting goes on. They are logged only when
                // isHideOnStart is set.
                if (isHideOnStart)
                {
                    LogMessage(StringDecoder.Decode("ᓙᓊᓗᓎᓕᒹᓛᓎᓟᓒᓎᓠᓈᒹᓊᓒᓗᓝᒉᓎᓡᓌᓎᓙᓝᓒᓘᓗ") + ex.Message);
                }
            }
        }

        private void OnModeChanged(object sender, EventArgs e)
        {
            UpdateScrollState();
        }

        private void OnManualScroll(object sender, EventArgs e)
        {
            // Scrolling moves the frame only in the mode that enables the scroll bar.
            if (ascendingRadioButton.Checked)
            {
                // Once the ring has wrapped, scroll position 0 maps to the oldest frame at
                // firstIndex. For example, with capturedCount 10, firstIndex 7 and value 5, the
                // index is 12, which exceeds 9, so it becomes 2.
                if (historyWrapped)
                {
                    int index = firstIndex + frameScrollBar.Value;
                    if (index > capturedCount - 1)
                    {
                        index -= capturedCount;
                    }
                    currentIndex = index;
                }
                else
                {
                    currentIndex = frameScrollBar.Value;
                }
                graphFlickerPanel.Invalidate();
                if (isDayMode)
                {
                    LogEvent(StringDecoder.Decode("ᒼᓌᓛᓘᓕᓕᓎᓍ"));
                }
            }
        }

        /// <summary>
        /// These single-int setters match SetIntDelegate, so they can be queued to the UI thread
        /// with BeginInvoke.
        /// </summary>
        private void SetScrollMaximum(int maximum)
        {
            frameScrollBar.Maximum = maximum;
        }

        private void SetScrollValue(int value)
        {
            frameScrollBar.Value = value;
        }

        private void OnNextFrameTick(object sender, EventArgs e)
        {
            // Playback advances only when at least one frame exists.
            if (capturedCount > 0)
            {
                currentIndex++;
                // Advancing past the last captured frame wraps to 0: with capturedCount 5, index 4
                // becomes 5 and then 0.
                if (currentIndex > capturedCount - 1)
                {
                    currentIndex = 0;
                }
                // Value is clamped to the bar's range, because assigning an out-of-range Value
                // throws ArgumentOutOfRangeException.
                if (currentIndex > frameScrollBar.Maximum)
                {
                    frameScrollBar.Value = frameScrollBar.Maximum;
                }
                else if (currentIndex < frameScrollBar.Minimum)
                {
                    frameScrollBar.Value = frameScrollBar.Minimum;
                }
                else
                {
                    frameScrollBar.Value = currentIndex;
                }
                graphFlickerPanel.Invalidate();
                if (isDayMode)
                {
                    LogEvent(StringDecoder.Decode("ᒽᓒᓌᓔ"));
                }
            }
        }

        private void OnDockLayout(object sender, LayoutEventArgs e)
        {
            int width = centerPanel.Width;
            int height = centerPanel.Height;
            // The footer's height is added so that the panel and the footer below it are centred
            // together.
            height += footerPanel2.Height;
            // This centres the block in dockBody, clamping it to 0 when it is larger than the
            // space. For example, an 800x600 body with 320x280 content gives x 240 and y 160.
            int x = Math.Max(0, (dockBody.Width - width) / 2);
            int y = Math.Max(0, (dockBody.Height - height) / 2);
            // BoundsSpecified.Location moves the panel without changing its size.
            centerPanel.SetBounds(x, y, width, height, BoundsSpecified.Location);
        }

        private void HandleShortcut(object sender, KeyEventArgs e)
        {
            // Shortcuts are active only while hotKeyLabelsVisible is set. Each key acts only when
            // its button is enabled, and a matched key is marked handled.
            if (hotKeyLabelsVisible)
            {
                if (nextButton.Enabled && e.KeyData == previewHotKey)
                {
                    BeginCapture();
                    e.Handled = true;
                    return;
                }
                if (clearButton.Enabled && e.KeyData == releaseHotKey)
                {
                    StartCapture();
                    e.Handled = true;
                }
            }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            HandleShortcut(sender, e);
        }

        private void OnKeyPreview(object sender, KeyEventArgs e)
        {
            HandleShortcut(sender, e);
            // Unlike OnKeyDown, this path marks every key as handled, even ones that matched no
            // shortcut, so no further handler sees them.
            e.Handled = true;
        }

        /// <summary>
        /// Same centring as OnDockLayout, for the statistics panel in its page body.
        /// </summary>
        private void CenterPanelInParent(object sender, LayoutEventArgs e)
        {
            int x = Math.Max(0, (scheduleToolBody.Width - histogramPanel.Width) / 2);
            int y = Math.Max(0, (scheduleToolBody.Height - histogramPanel.Height) / 2);
            histogramPanel.SetBounds(x, y, histogramPanel.Width, histogramPanel.Height, BoundsSpecified.Location);
        }

        /// <summary>
        /// Fits the last-picture panel into its host like OnPanelLayout does for live view, without
        /// a header: scaled down to the base ratio, never up, centred; errors leave it as it was.
        /// </summary>
        private void OnCanvasHostLayout(object sender, LayoutEventArgs e)
        {
            try
            {
                Size size = canvasHost.Size;
                int width = baseWidth;
                int height = baseHeight;
                if (size.Width <= baseWidth || size.Height <= baseHeight)
                {
                    double scale = Math.Min((double)size.Width / (double)baseWidth, (double)size.Height / (double)baseHeight);
                    width = (int)(scale * baseWidth);
                    height = (int)(scale * baseHeight);
                }
                int x = Math.Max(0, (size.Width - width) / 2);
                int y = Math.Max(0, (size.Height - height) / 2);
                backgroundPanel.SetBounds(x, y, width, height, BoundsSpecified.All);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The crop frame is drawn against the pixel size of the camera's current image size: the
        /// stored size of the entry selected in the image-size list, or none without a camera.
        /// </summary>
        private void UpdatePreviewSize()
        {
            int index = (camera != null && camera.IsConnected()) ? imageQualityComboBox.SelectedIndex : -1;
            if (cameraCropSizes != null && index >= 0 && index < cameraCropSizes.Length)
            {
                previewSize = cameraCropSizes[index];
            }
            else
            {
                previewSize = Size.Empty;
            }
        }

        /// <summary>
        /// Main event log: one time-stamped line in the log page. Safe from any thread.
        /// </summary>
        private void LogDebug(string message)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ShowMessageDelegate(LogDebug), new object[] { message });
                return;
            }
            logTextBox.AppendText(DateTime.Now.ToString(logTimeFormat) + " " + message + Environment.NewLine);
        }

        /// <summary>
        /// Diagnostic trace; its callers write only while their diagnostic flag is set.
        /// </summary>
        private void LogMessage(string message)
        {
            LogDebug(message);
        }

        /// <summary>
        /// Log lines carry only the time, so this one also gives the date.
        /// </summary>
        private void LogTimestamped(string message)
        {
            LogDebug(message + " " + DateTime.Now.ToShortDateString());
        }

        private void MarkStart()
        {
            markStartTime = DateTime.Now;
        }

        /// <summary>
        /// Logs how long the step since MarkStart took, while the diagnostic log is on.
        /// </summary>
        private void LogElapsed(string label)
        {
            if (debugLogEnabled)
            {
                LogMessage(String.Format("{0}: {1}", label, (int)(DateTime.Now - markStartTime).TotalMilliseconds));
            }
        }

        /// <summary>
        /// Appends the log lines not yet written to the log file, so the log is on disk before a
        /// mail or a modal box. A failure to write is ignored and retried on the next call.
        /// </summary>
        private void SaveLogToCurrentFile()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(SaveLogToCurrentFile));
                return;
            }
            try
            {
                string text = logTextBox.Text;
                if (savedLogLength > text.Length)
                {
                    savedLogLength = 0;
                }
                System.IO.File.AppendAllText(currentFilePath, text.Substring(savedLogLength));
                savedLogLength = text.Length;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The six page items carry the page caption after a common prefix.
        /// </summary>
        private DockPanelToolWindowPage PageOfMenuItem(MenuItem item)
        {
            foreach (DictionaryEntry entry in pagesByText)
            {
                if (item.Text.EndsWith((string)entry.Key, StringComparison.Ordinal))
                {
                    return (DockPanelToolWindowPage)entry.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Window menu popup: each page item is checked while its page is shown.
        /// </summary>
        private void UpdatePageCheckStates(object sender, EventArgs e)
        {
            foreach (MenuItem item in new MenuItem[] { showLiveViewMenuItem, showHistogramMenuItem, showCameraInfoMenuItem, showMoviePreviewMenuItem, showLastPictureMenuItem, showLogMenuItem })
            {
                DockPanelToolWindowPage page = PageOfMenuItem(item);
                item.Checked = page != null && page.Visible;
            }
        }

        private void TogglePageVisibility(object sender, EventArgs e)
        {
            DockPanelToolWindowPage page = PageOfMenuItem((MenuItem)sender);
            if (page != null)
            {
                page.Visible = !page.Visible;
                ((MenuItem)sender).Checked = page.Visible;
            }
        }

        private void SaveLayoutClicked(object sender, EventArgs e)
        {
            try
            {
                dockModel.SaveLayout(defaultLayoutPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void RestoreLayoutClicked(object sender, EventArgs e)
        {
            LoadLayoutFile(defaultLayoutPath);
        }

        /// <summary>
        /// Back to the designer's layout, copied at Load before the saved one was applied.
        /// </summary>
        private void RestoreDefaultLayoutClicked(object sender, EventArgs e)
        {
            LoadLayoutFile(defaultLayoutCopy);
        }

        /// <summary>
        /// A missing or broken layout file leaves the layout as it is and says why.
        /// </summary>
        private void LoadLayoutFile(string path)
        {
            try
            {
                dockModel.LoadLayout(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            UpdatePageCheckStates(this, EventArgs.Empty);
        }

        /// <summary>
        /// Help menu popup: its items are always available, so nothing changes.
        /// </summary>
        private void OnHelpMenuPopup(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the help file beside the program with its viewer; a missing file or viewer ends in
        /// an error box.
        /// </summary>
        private void ShowHelpClicked(object sender, EventArgs e)
        {
            string helpFile = System.IO.Path.ChangeExtension(Application.ExecutablePath, ".chm");
            try
            {
                System.Diagnostics.Process.Start(helpFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message + Environment.NewLine + helpFile, productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the web address the watermark shows in the default browser; without one the error
        /// box gives the address to open by hand.
        /// </summary>
        private void OpenUrlClicked(object sender, EventArgs e)
        {
            InitWatermark();
            string url = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘ") + machineId;
            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message + Environment.NewLine + url, productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnAboutMenuClick(object sender, EventArgs e)
        {
            using (GBAboutBox.AboutBox box = new GBAboutBox.AboutBox())
            {
                box.ShowDialog(this);
            }
        }

        /// <summary>
        /// Diagnostics menu popup: the trace item shows its state, activation is offered while the
        /// licence is a trial, and the recovery test needs a camera.
        /// </summary>
        private void OnDiagnosticsMenuPopup(object sender, EventArgs e)
        {
            lockLayoutMenuItem.Checked = debugLogEnabled;
            saveLayoutMenuItem.Enabled = isTrial;
            lastMenuItem.Enabled = camera != null;
        }

        /// <summary>
        /// Computes the sleep window from the current settings and logs it.
        /// </summary>
        private void LogSleepWindowClicked(object sender, EventArgs e)
        {
            SetSettingsInternally();
            LogDebug(String.Format("{0}: {1} - {2}", largeIconsMenuItem.Text, sleepStartTime, sleepEndTime));
        }

        /// <summary>
        /// Switches the diagnostic log (the step timings) on or off.
        /// </summary>
        private void ToggleDebugLogClicked(object sender, EventArgs e)
        {
            debugLogEnabled = !debugLogEnabled;
            LogDebug(lockLayoutMenuItem.Text + ": " + debugLogEnabled.ToString());
        }

        /// <summary>
        /// Licence activation; a licence it gets is validated as at start.
        /// </summary>
        private void OnSpareEventFour(object sender, EventArgs e)
        {
            if (activationForm == null)
            {
                activationForm = new ActivationForm();
            }
            if (activationForm.ShowDialog(this) == DialogResult.OK)
            {
                licenseHandle.Dispose();
                ValidateLicense();
            }
        }

        /// <summary>
        /// Runs the error recovery (reconnect without a dialog) as a camera error would.
        /// </summary>
        private void TestRecoveryClicked(object sender, EventArgs e)
        {
            if (camera != null)
            {
                RunDeferredCapture(lastMenuItem.Text);
            }
        }
    }
}
