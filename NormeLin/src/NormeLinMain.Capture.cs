/*
 * Runs the time-lapse. RunTimelapseThread is the thread behind the start/stop button: it waits for the start
 * condition, takes a picture every intervalBox seconds, pauses inside the sleep window and ends on
 * the stop condition. StartCapture takes one stored picture and BeginCapture one preview picture.
 * Every picture is taken on a worker thread of its own (RunCaptureLoop), so stopping the
 * time-lapse, which aborts RunTimelapseThread, never cuts a file short. A stored picture is named like the sample of
 * the preferences: capture folder, session folder (session prefix as a date pattern plus session
 * name), file prefix and a counter of numberDigits digits. The finished file is handed on in
 * lastPicturePath to the copy thread, which wakes the watermark thread, fills the movie-preview ring
 * (ProcessCapturedFrame) and the last-picture page (LoadSelectedImage); ReportElapsed then wakes RunTimelapseThread.
 */
namespace NormeLin
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Media;
    using System.Threading;
    using System.Windows.Forms;
    using GBLocation;

    public partial class NormeLinMain : Form
    {
        // the current or next sleep window, written by SetSettingsInternally under sleepMutex
        private DateTime sleepStartTime;
        private DateTime sleepEndTime;
        // the running time-lapse: when it started, when the next picture is due, pictures taken
        // and the number to stop after (0 = no limit)
        private DateTime timelapseStartTime;
        private DateTime nextPictureTime;
        private int timelapseCount;
        private int timelapseLimit;
        // true while the picture being handed on is a preview picture
        private bool isPreviewPicture;
        // true when FinishCapture stopped a running time-lapse, which ResumeCapture starts again;
        // the start/stop button clears it
        private bool resumeTimelapse;

        // true when a picture can be taken now
        private bool CheckCameraReady(bool showMessage)
        {
            string message = null;
            if (camera == null || !camera.IsConnected())
                message = StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊᒉᓖᓊᓢᒉᓋᓎᒉᓍᓒᓜᓌᓘᓗᓗᓎᓌᓝᓎᓍᒉᓘᓛᒉᓘᓏᓏᒗ");
            else if (camera.IsTakingPicture())
                message = StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᓠᓊᓒᓝᒉᓏᓘᓛᒉᓒᓖᓊᓐᓎᒉᓌᓊᓙᓝᓞᓛᓎᒉᓝᓘᒉᓌᓘᓖᓙᓕᓎᓝᓎ");
            if (message != null && showMessage)
                MessageBox.Show(this, message, productAttribute.Product, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return message == null;
        }

        // lock the capture controls while a picture or a time-lapse is taken; the start/stop
        // button stays usable during a time-lapse
        private void SetRunningState(bool enable, bool timelapse)
        {
            clearButton.Enabled = enable;
            nextButton.Enabled = enable;
            browseButton.Enabled = enable || timelapse;
            intervalBox.Enabled = enable;
            thumbnailStripPanel.Enabled = enable;
        }

        // take one stored picture now
        private void StartCapture()
        {
            if (CheckCameraReady(true))
            {
                this.SetRunningState(false, false);
                try
                {
                    RunCaptureLoop(false);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(this, exception.Message, productAttribute.Product, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.SetRunningState(true, false);
                }
            }
        }

        // take one picture on a worker thread: a preview picture into the temporary folder, else
        // the next picture of the session
        private void RunCaptureLoop(bool preview)
        {
            StartCopyPicThread();
            string fileName = preview ? GetPreviewFileName() : GetNextFileName();
            Thread shot = new Thread(delegate() { TakePicture(fileName, preview); });
            shot.Start();
        }

        // the name of the next stored picture; a new session folder when asked for or when the
        // counter is past its digits
        private string GetNextFileName()
        {
            if (newSessionRequested || currentFolder == null || currentFolder.Length == 0 || fileCounter > fileCounterLimit)
            {
                currentName = DateTime.Now.ToString(sessionPrefix) + sessionName;
                currentFolder = Path.Combine(captureFolder, currentName);
                fileCounter = 1;
                fileCounterLimit = (int)Math.Pow(10, numberDigits) - 1;
                newSessionRequested = false;
            }
            Directory.CreateDirectory(currentFolder);
            string fileName = Path.Combine(currentFolder, filePrefix + fileCounter.ToString("D" + numberDigits) + StringDecoder.Decode("ᒗᓓᓙᓐ"));
            fileCounter++;
            return fileName;
        }

        private string GetPreviewFileName()
        {
            string folder = Path.Combine(captureFolder, baseFolderName);
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, filePrefix + StringDecoder.Decode("ᒗᓓᓙᓐ"));
        }

        // worker thread of one picture: the camera writes the file, then it is handed on
        private void TakePicture(string fileName, bool preview)
        {
            try
            {
                UpdateFrameTiming();
                int result = camera.TakePicture(fileName);
                if (result == 0)
                {
                    frameMutex.WaitOne();
                    lastPicturePath = fileName;
                    isPreviewPicture = preview;
                    frameMutex.ReleaseMutex();
                    copyPicThread.Interrupt();
                    LogDebug(fileName);
                }
                else
                {
                    LogDebug(camera.GetErrorText(result));
                }
            }
            catch (Exception exception)
            {
                LogDebug(exception.Message);
            }
            ReportElapsed();
            if (!isTimelapseRunning)
                BeginInvoke(new MethodInvoker(delegate { this.SetRunningState(true, false); }));
        }

        // time-lapse thread: a picture every interval between the start and stop conditions,
        // paused inside the sleep window
        private void RunTimelapseThread()
        {
            Thread.CurrentThread.Name = "Timelapse";
            decimal interval = 0;
            bool stopAtTime = false;
            string status = "";
            MessageBoxIcon icon = MessageBoxIcon.Information;
            bool sleeping = false;
            bool beeped = false;
            // a resumed time-lapse goes on with its count and start time
            if (!resumeTimelapse)
            {
                timelapseCount = 0;
                timelapseStartTime = DateTime.Now;
            }
            nextPictureTime = DateTime.Now;
            Invoke(new MethodInvoker(delegate
            {
                OnRefreshRequested(this, EventArgs.Empty);
                interval = intervalBox.Value;
                stopAtTime = dayModeRadioButton.Checked;
                timelapseLimit = intervalRadioButton.Checked ? (int)delayBox.Value : 0;
                if (nightModeRadioButton.Checked)
                    nextPictureTime = startTime;
            }));
            SetSettingsInternally();
            while (!timelapseStopRequested)
            {
                try
                {
                    DateTime now = DateTime.Now;
                    if (stopAtTime && now >= endTime)
                    {
                        status = StringDecoder.Decode("ᒽᓒᓖᓎᒖᓕᓊᓙᓜᓎᒉᓠᓊᓜᒉᓜᓝᓘᓙᓙᓎᓍᒉᓊᓝᒉ") + endTime + Environment.NewLine + timelapseCount;
                        break;
                    }
                    // sleep schedule: pause inside the window, take up the next one after it
                    bool asleep;
                    DateTime wakeTime;
                    sleepMutex.WaitOne();
                    try
                    {
                        if (sleepEnabled && now >= sleepEndTime)
                            SetSettingsInternally();
                        asleep = sleepEnabled && now >= sleepStartTime && now < sleepEndTime;
                        wakeTime = sleepEndTime;
                    }
                    finally
                    {
                        sleepMutex.ReleaseMutex();
                    }
                    if (asleep != sleeping)
                    {
                        sleeping = asleep;
                        if (!asleep)
                            nextPictureTime = now.AddSeconds((double)interval);
                        string timeText = (asleep ? wakeTime : now).ToString();
                        LogDebug(timeText);
                        if (emailEnabled && emailWhenSleepStarts)
                            BeginInvoke(new SendEmailDelegate(this.SendNotificationMail), new object[] { false, true, timeText, timeText, "" });
                    }
                    if (asleep)
                    {
                        if (nextPictureTime < wakeTime)
                            nextPictureTime = wakeTime;
                        Thread.Sleep(1000);
                        continue;
                    }
                    if (now < nextPictureTime)
                    {
                        TimeSpan wait = nextPictureTime - now;
                        if (beepBefore && !beeped && wait.TotalSeconds <= beepSeconds)
                        {
                            SystemSounds.Beep.Play();
                            beeped = true;
                        }
                        Thread.Sleep((int)Math.Min(1000, wait.TotalMilliseconds) + 1);
                        continue;
                    }
                    // take the picture and wait until ReportElapsed says it is done
                    beeped = false;
                    nextPictureTime = now.AddSeconds((double)interval);
                    bool started = false;
                    try
                    {
                        try
                        {
                        }
                        finally
                        {
                            // a stop's Abort waits for a finally, so a picture it starts is counted
                            RunCaptureLoop(false);
                            started = true;
                        }
                        Thread.Sleep(Timeout.Infinite);
                    }
                    catch (ThreadInterruptedException)
                    {
                    }
                    catch (Exception exception)
                    {
                        status = exception.Message;
                        icon = MessageBoxIcon.Hand;
                        break;
                    }
                    finally
                    {
                        // a stop aborts the wait, and the picture in progress is still finished
                        if (started)
                            timelapseCount++;
                    }
                    if (emailEnabled && emailAtIntervals && emailAtIntervalsCount > 0 && timelapseCount % emailAtIntervalsCount == 0)
                    {
                        string countText = timelapseCount.ToString();
                        BeginInvoke(new SendEmailDelegate(this.SendNotificationMail), new object[] { false, true, countText, countText, "" });
                    }
                    if (timelapseLimit > 0 && timelapseCount >= timelapseLimit)
                    {
                        status = StringDecoder.Decode("ᒽᓒᓖᓎᒖᓕᓊᓙᓜᓎᒉᓠᓊᓜᒉᓜᓝᓘᓙᓙᓎᓍᒉᓊᓝᒉ") + DateTime.Now + Environment.NewLine + timelapseCount;
                        break;
                    }
                }
                catch (ThreadInterruptedException)
                {
                }
            }
            BeginInvoke(new MethodInvoker(delegate { this.StopCaptureThread(status, icon); }));
        }

        // the planned start and stop of the time-lapse from the pickers
        private void OnRefreshRequested(object sender, EventArgs e)
        {
            startTime = endTimePicker.Value.Date + startTimePicker.Value.TimeOfDay;
            endTime = endDatePicker.Value.Date + startDatePicker.Value.TimeOfDay;
        }

        // start at the button or at a date and time
        private void OnFrameOptionChanged(object sender, EventArgs e)
        {
            startTimePicker.Enabled = nightModeRadioButton.Checked;
            endTimePicker.Enabled = nightModeRadioButton.Checked;
            OnRefreshRequested(sender, e);
        }

        // stop at the button, after a number of pictures or at a date and time
        private void OnLimitOptionChanged(object sender, EventArgs e)
        {
            delayBox.Enabled = intervalRadioButton.Checked;
            progressLabel.Enabled = intervalRadioButton.Checked;
            startDatePicker.Enabled = dayModeRadioButton.Checked;
            endDatePicker.Enabled = dayModeRadioButton.Checked;
            OnRefreshRequested(sender, e);
        }

        // lock the camera settings and the zoom
        private void UpdateControlsEnabled(object sender, EventArgs e)
        {
            bool camFound = camera != null && camera.IsConnected();
            outputGroupBox.Enabled = camFound && !hideOnStartCheckBox.Checked;
            emailGroupBox.Enabled = camFound && !hideOnStartCheckBox.Checked;
        }

        // compute the current or next sleep window from the sleep settings
        private void SetSettingsInternally()
        {
            sleepMutex.WaitOne();
            try
            {
                DateTime now = DateTime.Now;
                Place place = null;
                if (selectedLocation >= 0 && selectedLocation < locations.Count)
                    place = Place.Parse(locations[selectedLocation].ToString());
                sleepStartTime = SleepSchedule.Next(now, sleepStartAbsolute, sleepStartTimeOfDay, sleepStartOffset, place, true);
                sleepEndTime = SleepSchedule.Next(now, sleepEndAbsolute, sleepEndTimeOfDay, sleepEndOffset, place, false);
                if (sleepEndTime < sleepStartTime)
                    sleepStartTime = now;
                else
                    sleepEndTime = SleepSchedule.Next(sleepStartTime, sleepEndAbsolute, sleepEndTimeOfDay, sleepEndOffset, place, false);
            }
            catch (Exception exception)
            {
                sleepStartTime = DateTime.MaxValue;
                sleepEndTime = DateTime.MaxValue;
                if (sleepEnabled)
                    LogDebug(exception.Message);
            }
            finally
            {
                sleepMutex.ReleaseMutex();
            }
        }

        // show the interval text of a running time-lapse
        private void ShowIntervalText(string text)
        {
            SetTimeStatusText(text);
        }

        // once a second: the progress of a running time-lapse
        private void ShowTickMessage(string msg)
        {
            if (isTimelapseRunning)
            {
                TimeSpan elapsed = DateTime.Now - timelapseStartTime;
                double next = Math.Max(0, Math.Ceiling((nextPictureTime - DateTime.Now).TotalSeconds));
                modeLabel.Text = string.Format("{0}:{1:00}:{2:00}, {3}", (int)elapsed.TotalHours, elapsed.Minutes, elapsed.Seconds, next);
            }
            else
            {
                modeLabel.Text = "";
            }
            // the counters keep their final values after the time-lapse ends
            remainingLabel.Text = timelapseCount.ToString();
            framesLabel.Text = timelapseLimit > 0 ? (timelapseLimit - timelapseCount).ToString() : "";
            if (timelapseCount > 0)
                elapsedLabel.Text = frameEndTime.ToLongTimeString();
        }

        // copy thread: put the new stored picture into the movie-preview ring
        private void ProcessCapturedFrame()
        {
            if (!autoStartPending || isPreviewPicture)
                return;
            Bitmap frame;
            frameMutex.WaitOne();
            try
            {
                using (FileStream stream = new FileStream(lastPicturePath, FileMode.Open, FileAccess.Read))
                using (Image image = Image.FromStream(stream))
                    frame = new Bitmap(image, baseWidth, baseHeight);
            }
            catch (Exception exception)
            {
                LogDebug(exception.Message);
                return;
            }
            finally
            {
                frameMutex.ReleaseMutex();
            }
            BeginInvoke(new MethodInvoker(delegate
            {
                int index;
                if (capturedCount < frameCount)
                {
                    index = capturedCount++;
                }
                else
                {
                    index = firstIndex;
                    firstIndex = (firstIndex + 1) % frameCount;
                    historyWrapped = true;
                }
                if (frameHistory[index] != null)
                    frameHistory[index].Dispose();
                frameHistory[index] = frame;
                if (followLatestRadio.Checked || currentIndex < 0)
                    currentIndex = index;
                SetScrollMaximum(capturedCount - 1);
                SetScrollValue(historyWrapped ? (currentIndex - firstIndex + capturedCount) % capturedCount : currentIndex);
                emptyLabel.Visible = false;
                UpdateCountLabel("");
                graphFlickerPanel.Invalidate();
            }));
        }

        // copy thread: show the new picture on the last-picture page and read its exposure
        private void LoadSelectedImage()
        {
            frameMutex.WaitOne();
            try
            {
                using (FileStream stream = new FileStream(lastPicturePath, FileMode.Open, FileAccess.Read))
                using (Image image = Image.FromStream(stream))
                {
                    if (currentFrame != null)
                        currentFrame.Dispose();
                    currentFrame = new Bitmap(image);
                    ghostReady = false;
                    imageLoadFailed = false;
                    bitmapDirty = true;
                    foreach (PropertyItem item in image.PropertyItems)
                    {
                        if (item.Id == (int)ExifTags.ExifExposureTime || item.Id == (int)ExifTags.Fnumber)
                        {
                            double num = BitConverter.ToUInt32(item.Value, 0);
                            double den = BitConverter.ToUInt32(item.Value, 4);
                            if (item.Id == (int)ExifTags.Fnumber)
                                apertureText = (num / den).ToString("0.0");
                            else
                                exposureText = num < den ? "1/" + Math.Round(den / num) : (num / den).ToString();
                        }
                        else if (item.Id == (int)ExifTags.ISORating)
                        {
                            canonModeText = BitConverter.ToUInt16(item.Value, 0).ToString();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LogDebug(exception.Message);
            }
            finally
            {
                frameMutex.ReleaseMutex();
            }
            BeginInvoke(new MethodInvoker(delegate
            {
                backgroundPanel.Invalidate();
                flashPanel.Invalidate();
                histogramPanel.Invalidate();
            }));
        }
    }
}
