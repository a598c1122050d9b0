/*
 * Tests of the time-lapse (issue 6) through the main window on the camera stand-in: start/stop with
 * the naming pattern, single and preview shots, start/stop conditions and the sleep schedule, the
 * last-picture page with ghost and watermark, the movie-preview ring, and new/resumed sessions.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Drives the main window through a ProgramFixture, the same way a user would: clicking buttons and
/// menu items, setting private fields and calling handlers by name, then reading fields, labels,
/// the log box and the picture folder. Every test builds a connected window with Connected() and
/// then waits on the window's own timers through Pump, which runs the message loop because the
/// capture work reports back on the UI thread. Failures and camera shutdown are triggered by the
/// EDSDK_STUB_* environment variables. Each test clears them in a finally block, because they apply
/// to the whole process. Picture names follow the preferences set in Connected, so Picture(f, n)
/// predicts each stored file.
/// </summary>
public class TimeLapseTests
{
    // connects the stand-in camera and sets the naming preferences
    static ProgramFixture Connected()
    {
        // The capture menu item connects the camera. The preferences below fix the folder pattern
        // to pictures/<today as yyyyMMdd->test/img####, which Picture relies on.
        ProgramFixture f = new ProgramFixture();
        f.Click("captureMenuItem");
        f.Set("captureFolder", Path.Combine(f.Folder, "pictures"));
        f.Set("baseFolderName", "temp");
        f.Set("sessionPrefix", "yyyyMMdd-");
        f.Set("sessionName", "test");
        f.Set("filePrefix", "img");
        f.Set("numberDigits", 4);
        // A 0.3 s interval keeps the time-lapse tests short. Tests that need other timing override
        // it.
        f.Get<NumericUpDown>("intervalBox").Value = 0.3m;
        return f;
    }

    /// <summary>
    /// Polls until done() holds or 20 seconds pass, running Application.DoEvents each round so that
    /// timers and BeginInvoke callbacks fire. It then asserts the condition, so a timeout fails the
    /// test instead of hanging it.
    /// </summary>
    static void Pump(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(20);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Assert.True(done());
    }

    // the picture file name the preferences' sample shows for counter n
    static string Picture(ProgramFixture f, int n)
    {
        // Counter n is padded to four digits, so n = 3 gives img0003. The date is read at call
        // time, so a run that crosses midnight would look in a different folder.
        return Path.Combine(f.Folder, "pictures", DateTime.Now.ToString("yyyyMMdd-") + "test",
            "img" + n.ToString("D4") + StringDecoder.Decode("ᒗᓓᓙᓐ"));
    }

    // switches on an absolute sleep window from a minute ago until wake
    static void SleepUntil(ProgramFixture f, DateTime wake)
    {
        f.Set("sleepStartAbsolute", true);
        f.Set("sleepEndAbsolute", true);
        f.Set("sleepStartTimeOfDay", DateTime.Now.AddMinutes(-1).TimeOfDay);
        f.Set("sleepEndTimeOfDay", wake.TimeOfDay);
        // The toggle handler flips sleepEnabled. Setting it false first means the call below
        // always switches the sleep schedule on.
        f.Set("sleepEnabled", false);
        f.Call("OnToggleSleepClicked", null, EventArgs.Empty);
    }

    /// <summary>
    /// Idle needs both conditions: the time-lapse flag cleared and the single-shot button enabled
    /// again. The flag alone can clear while a capture is still finishing.
    /// </summary>
    static bool Idle(ProgramFixture f)
    {
        return !f.Get<bool>("isTimelapseRunning") && f.Get<Button>("clearButton").Enabled;
    }

    [Fact]
    public void StartAndStopTakesAPictureEveryIntervalNamedByThePreferences()
    {
        using (ProgramFixture f = Connected())
        {
            Button button = f.Get<Button>("browseButton");
            button.PerformClick();
            Assert.True(f.Get<bool>("isTimelapseRunning"));
            Assert.False(f.Get<Button>("clearButton").Enabled);
            // At 0.3 s per picture, waiting for the third file shows that the timer keeps firing.
            Pump(() => File.Exists(Picture(f, 3)));
            f.Call("ShowTickMessage", "");
            Assert.True(int.Parse(f.Get<Label>("remainingLabel").Text) >= 2);
            button.PerformClick();
            // the last picture is complete after the stop, and no picture follows
            Pump(() => Idle(f) && !f.Get<CameraController>("camera").IsTakingPicture());
            // 600 ms is two intervals, long enough for a stray picture to land before the files
            // are counted.
            Thread.Sleep(600);
            Application.DoEvents();
            int count = Directory.GetFiles(Path.GetDirectoryName(Picture(f, 1))).Length;
            for (int n = 1; n <= count; n++)
                using (System.Drawing.Image image = System.Drawing.Image.FromFile(Picture(f, n)))
                    Assert.Equal(640, image.Width);
            Thread.Sleep(600);
            // The count must not change over another 600 ms, so no picture is taken after the
            // stop.
            Assert.Equal(count, Directory.GetFiles(Path.GetDirectoryName(Picture(f, 1))).Length);
            Assert.Contains(Picture(f, 1), f.Get<TextBox>("logTextBox").Text);
        }
    }

    [Fact]
    public void SingleShotIsStoredAndPreviewShotIsNot()
    {
        using (ProgramFixture f = Connected())
        {
            // The clear button takes one stored shot, which uses counter 1.
            f.Get<Button>("clearButton").PerformClick();
            Pump(() => File.Exists(Picture(f, 1)) && Idle(f));
            f.Get<Button>("nextButton").PerformClick();
            // The preview shot goes to the base folder "temp" without a number. Picture 2 must not
            // appear, which shows the preview leaves the counter alone.
            string preview = Path.Combine(f.Folder, "pictures", "temp", "img" + StringDecoder.Decode("ᒗᓓᓙᓐ"));
            Pump(() => File.Exists(preview) && Idle(f));
            Assert.False(File.Exists(Picture(f, 2)));
            // the hot key of the single shot
            f.Set("hotKeyLabelsVisible", true);
            f.Call("HandleShortcut", null, new KeyEventArgs(f.Get<Keys>("releaseHotKey")));
            // The hot key stores the next numbered picture, 2, because the preview did not advance
            // the counter.
            Pump(() => File.Exists(Picture(f, 2)) && Idle(f));
        }
    }

    [Fact]
    public void TimeLapseStartsAtTheStartTimeAndStopsAfterNPictures()
    {
        using (ProgramFixture f = Connected())
        {
            DateTime start = DateTime.Now.AddSeconds(2);
            f.Get<RadioButton>("nightModeRadioButton").Checked = true;
            f.Get<DateTimePicker>("startTimePicker").Value = start;
            // In night mode the start and end times are both set to the start time. The interval
            // radio button with a delay of 2 then limits the run to two pictures.
            f.Get<DateTimePicker>("endTimePicker").Value = start;
            f.Get<RadioButton>("intervalRadioButton").Checked = true;
            f.Get<NumericUpDown>("delayBox").Value = 2;
            f.Get<Button>("browseButton").PerformClick();
            // Waits until one second before the start. Picture 1 must not exist yet, so nothing is
            // taken before the start time.
            Pump(() => DateTime.Now > start.AddSeconds(-1));
            Assert.False(File.Exists(Picture(f, 1)));
            Pump(() => Idle(f));
            Assert.True(DateTime.Now >= start.AddSeconds(-1));
            Assert.True(File.Exists(Picture(f, 2)));
            // Exactly two pictures: picture 2 exists and picture 3 does not.
            Assert.False(File.Exists(Picture(f, 3)));
            // the counters show the final count after the end
            f.Call("ShowTickMessage", "");
            // After the end the labels read 2 and 0 for this two-picture run.
            Assert.Equal("2", f.Get<Label>("remainingLabel").Text);
            Assert.Equal("0", f.Get<Label>("framesLabel").Text);
            // The window records each dialog in f.Dialogs as title|form type.
            Assert.Contains(StringDecoder.Decode("ᒽᓒᓖᓎᒖᒵᓊᓙᓜᓎᒉᒼᓝᓘᓙᓙᓎᓍ") + "|MessageBoxForm", f.Dialogs);
        }
    }

    [Fact]
    public void TimeLapseStopsAtTheStopTime()
    {
        using (ProgramFixture f = Connected())
        {
            DateTime stop = DateTime.Now.AddSeconds(1.5);
            f.Get<RadioButton>("dayModeRadioButton").Checked = true;
            // In day mode the start and end dates are both 1.5 s ahead. The run must end on its
            // own no earlier than that stop time, with at least two pictures taken at 0.3 s.
            f.Get<DateTimePicker>("startDatePicker").Value = stop;
            f.Get<DateTimePicker>("endDatePicker").Value = stop;
            f.Get<Button>("browseButton").PerformClick();
            Pump(() => Idle(f));
            Assert.True(DateTime.Now >= stop);
            Assert.True(File.Exists(Picture(f, 2)));
        }
    }

    [Fact]
    public void SleepSchedulePausesAndGoesOnAfterIt()
    {
        using (ProgramFixture f = Connected())
        {
            // asleep until three seconds from now
            DateTime wake = DateTime.Now.AddSeconds(3);
            SleepUntil(f, wake);
            Assert.True(f.Get<DateTime>("sleepStartTime") <= DateTime.Now);
            f.Get<Button>("browseButton").PerformClick();
            Pump(() => File.Exists(Picture(f, 1)));
            // The first picture may come up to one second early, but not while the sleep window is
            // still open.
            Assert.True(DateTime.Now >= wake.AddSeconds(-1));
            // A second picture shows the time-lapse goes on normally after waking.
            Pump(() => File.Exists(Picture(f, 2)));
            f.Get<Button>("browseButton").PerformClick();
            Pump(() => Idle(f));
        }
    }

    [Fact]
    public void SleepSwitchedOffTakesTheNextPictureAfterAnInterval()
    {
        using (ProgramFixture f = Connected())
        {
            SleepUntil(f, DateTime.Now.AddHours(1));
            f.Get<Button>("browseButton").PerformClick();
            // Sleeping for an hour pushes the next picture time more than 30 minutes ahead, which
            // proves the schedule was applied.
            Pump(() => f.Get<DateTime>("nextPictureTime") > DateTime.Now.AddMinutes(30));
            // Switching sleep off must bring the next picture within Pump's 20 s, one interval
            // later, instead of waiting out the hour.
            f.Call("OnToggleSleepClicked", null, EventArgs.Empty);
            Pump(() => File.Exists(Picture(f, 1)));
            f.Get<Button>("browseButton").PerformClick();
            Pump(() => Idle(f));
        }
    }

    [Fact]
    public void RecoveryReconnectsAndResumesOnlyARunningTimeLapse()
    {
        using (ProgramFixture f = Connected())
        {
            // The last menu item on an idle window reconnects the camera without starting a
            // time-lapse.
            f.Click("lastMenuItem");
            Assert.True(f.Get<CameraController>("camera").IsConnected());
            Assert.False(f.Get<bool>("isTimelapseRunning"));
            f.Get<Button>("browseButton").PerformClick();
            // The same item during a run keeps the time-lapse running.
            f.Click("lastMenuItem");
            Assert.True(f.Get<bool>("isTimelapseRunning"));
            f.Get<Button>("browseButton").PerformClick();
            Pump(() => Idle(f));
        }
    }

    [Fact]
    public void ResumedTimeLapseKeepsItsCountAndLimit()
    {
        using (ProgramFixture f = Connected())
        {
            f.Get<NumericUpDown>("intervalBox").Value = 1;
            f.Get<RadioButton>("intervalRadioButton").Checked = true;
            // One-second interval with a limit of four pictures. Recovery comes after the first
            // picture.
            f.Get<NumericUpDown>("delayBox").Value = 4;
            f.Get<Button>("browseButton").PerformClick();
            Pump(() => File.Exists(Picture(f, 1)));
            f.Click("lastMenuItem");
            Pump(() => Idle(f));
            Thread.Sleep(1500);
            Application.DoEvents();
            // After recovery the run still ends at four files, so both the count and the limit
            // survive.
            Assert.Equal(4, Directory.GetFiles(Path.GetDirectoryName(Picture(f, 1))).Length);
            f.Call("ShowTickMessage", "");
            Assert.Equal("4", f.Get<Label>("remainingLabel").Text);
        }
    }

    [Fact]
    public void FailedPictureReconnectsAndACancelledOneDoesNot()
    {
        using (ProgramFixture f = Connected())
        {
            CameraController camera = f.Get<CameraController>("camera");
            // The failure variable is set only around the first shot. It is cleared in finally so
            // that later shots and tests run normally.
            Environment.SetEnvironmentVariable("EDSDK_STUB_FAIL", "1");
            try
            {
                f.Get<Button>("clearButton").PerformClick();
                // Waits for a log line ending in " 128" and for the window to be idle again. The
                // camera must then be connected again and no time-lapse started.
                Pump(() => f.Get<TextBox>("logTextBox").Text.Contains(" 128" + Environment.NewLine) && Idle(f));
                Assert.True(camera.IsConnected());
                Assert.False(f.Get<bool>("isTimelapseRunning"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("EDSDK_STUB_FAIL", null);
            }
            f.Get<Button>("clearButton").PerformClick();
            Pump(() => camera.IsTakingPicture());
            // Cancels the capture while it is in progress. The log must then have no " 243" line
            // and no picture 2 may be stored.
            camera.StopCapture(-1);
            Pump(() => Idle(f) && !camera.IsTakingPicture());
            Thread.Sleep(1500);
            Application.DoEvents();
            Assert.DoesNotContain(" 243", f.Get<TextBox>("logTextBox").Text);
            Assert.False(File.Exists(Picture(f, 2)));
        }
    }

    static int Lines(ProgramFixture f, string text)
    {
        // Counts log lines that end in " " + text. For example, the log "a x\nb x\n" with text "x"
        // splits into three parts, giving 2.
        return f.Get<TextBox>("logTextBox").Text.Split(new[] { " " + text + Environment.NewLine }, StringSplitOptions.None).Length - 1;
    }

    [Fact]
    public void FailedLastPictureEndsTheTimeLapseOnceAndIsNotResumed()
    {
        using (ProgramFixture f = Connected())
        {
            Environment.SetEnvironmentVariable("EDSDK_STUB_FAIL", "3");
            try
            {
                f.Get<RadioButton>("intervalRadioButton").Checked = true;
                // With value 3 in the failure variable and a three-picture limit, the failing
                // capture ends the run.
                f.Get<NumericUpDown>("delayBox").Value = 3;
                f.Get<Button>("browseButton").PerformClick();
                Pump(() => f.Get<TextBox>("logTextBox").Text.Contains(" 128" + Environment.NewLine) && Idle(f));
            }
            finally
            {
                Environment.SetEnvironmentVariable("EDSDK_STUB_FAIL", null);
            }
            Thread.Sleep(1500);
            Application.DoEvents();
            Assert.True(f.Get<CameraController>("camera").IsConnected());
            Assert.False(f.Get<bool>("isTimelapseRunning"));
            // Each of these log lines must appear exactly once, and only one message box may be
            // shown. The run must end once, without being resumed.
            Assert.Equal(1, Lines(f, StringDecoder.Decode("ᒽᓒᓖᓎᒖᓕᓊᓙᓜᓎᒉᓜᓝᓊᓛᓝᓎᓍ")));
            Assert.Equal(1, Lines(f, StringDecoder.Decode("ᒽᓒᓖᓎᒖᓕᓊᓙᓜᓎᒉᓜᓝᓘᓙᓙᓎᓍ")));
            Assert.Single(f.Dialogs, StringDecoder.Decode("ᒽᓒᓖᓎᒖᒵᓊᓙᓜᓎᒉᒼᓝᓘᓙᓙᓎᓍ") + "|MessageBoxForm");
        }
    }

    [Fact]
    public void CameraTurnedOffDuringAPictureGetsTheShutdownHandlingAlone()
    {
        // Set before Connected so it is already in place while the window connects and captures.
        Environment.SetEnvironmentVariable("EDSDK_STUB_SHUTDOWN", "2");
        try
        {
            using (ProgramFixture f = Connected())
            {
                // pictures back to back, so the camera turns off during one
                f.Get<NumericUpDown>("intervalBox").Value = 0;
                f.Get<Button>("browseButton").PerformClick();
                // Shutdown handling clears the camera field and stops the time-lapse. No line
                // ending in 97 may appear, and only one message box may be shown.
                Pump(() => f.Get<CameraController>("camera") == null && !f.Get<bool>("isTimelapseRunning"));
                Thread.Sleep(1500);
                Application.DoEvents();
                Assert.Null(f.Get<CameraController>("camera"));
                Assert.Equal(0, Lines(f, "97"));
                Assert.Single(f.Dialogs, StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊᒉᒮᓟᓎᓗᓝ") + "|MessageBoxForm");
            }
        }
        finally
        {
            Environment.SetEnvironmentVariable("EDSDK_STUB_SHUTDOWN", null);
        }
    }

    [Fact]
    public void LastPictureShowsTheNewestWithGhostAndTrialWatermark()
    {
        using (ProgramFixture f = Connected())
        {
            // The fixture runs licensed, and ghosting is switched on for the painted frame.
            Assert.True(f.Get<bool>("isLicensed"));
            f.Set("enableGhosting", true);
            f.Get<Button>("clearButton").PerformClick();
            Pump(() => Idle(f) && f.Get<System.Drawing.Bitmap>("currentFrame") != null);
            Assert.Equal(640, f.Get<System.Drawing.Bitmap>("currentFrame").Width);
            // the watermark thread rewrites the stored picture as a JPEG
            Pump(() => { try { return File.ReadAllBytes(Picture(f, 1))[0] == 0xFF; } catch (IOException) { return false; } });
            Panel panel = f.Get<Panel>("backgroundPanel");
            using (System.Drawing.Bitmap canvas = new System.Drawing.Bitmap(panel.Width, panel.Height))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(canvas))
                f.Call("OnFramePaint", panel, new PaintEventArgs(g, panel.ClientRectangle));
            Assert.NotNull(f.Get<System.Drawing.Bitmap>("histogramBitmap"));
            Assert.True(f.Get<bool>("imageLoadFailed"));
        }
    }

    [Fact]
    public void MoviePreviewRingCollectsFramesAndPlaysScrollsHoldsAndClears()
    {
        using (ProgramFixture f = Connected())
        {
            // A three-frame ring. ResetFrames rebuilds it at that size before any frame is
            // captured.
            f.Set("frameLimit", 3);
            f.Call("ResetFrames");
            f.Get<CheckBox>("autoScaleCheckBox").Checked = true;
            f.Get<RadioButton>("followLatestRadio").Checked = true;
            for (int n = 1; n <= 4; n++)
            {
                f.Get<Button>("clearButton").PerformClick();
                // The count stops at three. The fourth shot must set historyWrapped instead of
                // raising the count.
                Pump(() => Idle(f) && f.Get<int>("capturedCount") == Math.Min(n, 3) && (n < 4 || f.Get<bool>("historyWrapped")));
            }
            // After the wrap the fields read firstIndex 1 and currentIndex 0.
            Assert.Equal(1, f.Get<int>("firstIndex"));
            Assert.Equal(0, f.Get<int>("currentIndex"));
            f.Get<RadioButton>("ascendingRadioButton").Checked = true;
            f.Get<HScrollBar>("frameScrollBar").Value = 0;
            // With ascending order, scroll position 0 selects index 1, the value firstIndex holds
            // here.
            Assert.Equal(1, f.Get<int>("currentIndex"));
            f.Get<RadioButton>("autoRadio").Checked = true;
            // Choosing the auto radio button starts the animation timer.
            Assert.True(f.Get<System.Windows.Forms.Timer>("animationTimer").Enabled);
            // Clearing empties the ring, so capturedCount goes back to 0.
            f.Call("OnClearClick", null, EventArgs.Empty);
            Assert.Equal(0, f.Get<int>("capturedCount"));
            // a new ring frees the frames of the old one
            f.Get<Button>("clearButton").PerformClick();
            Pump(() => Idle(f) && f.Get<int>("capturedCount") == 1);
            System.Drawing.Bitmap held = f.Get<System.Drawing.Bitmap[]>("frameHistory")[0];
            f.Call("ResetFrames");
            // A disposed Bitmap throws ArgumentException on Width, which shows ResetFrames
            // disposed the frame it held.
            Assert.Throws<ArgumentException>(() => held.Width);
        }
    }

    [Fact]
    public void NewSessionStartsAFolderAndResumeGoesOnWithThePreviousNumbering()
    {
        using (ProgramFixture f = Connected())
        {
            f.Get<Button>("clearButton").PerformClick();
            Pump(() => File.Exists(Picture(f, 1)) && Idle(f));
            // The new session switches to the folder for session "second", where numbering starts
            // again at img0001.
            f.Click("newSessionMenuItem");
            f.Set("sessionName", "second");
            f.Get<Button>("clearButton").PerformClick();
            string second = Path.Combine(f.Folder, "pictures", DateTime.Now.ToString("yyyyMMdd-") + "second", "img0001" + StringDecoder.Decode("ᒗᓓᓙᓐ"));
            Pump(() => File.Exists(second) && Idle(f));
            f.Get<Button>("clearButton").PerformClick();
            // One more shot in the second session, then wait until fileCounter is 3.
            Pump(() => Idle(f) && f.Get<int>("fileCounter") == 3);
            // a second start of the program goes on with the "second" session after resume
            f.Restart();
            f.Click("captureMenuItem");
            // Queues OK for the dialog that the capture menu item opens after the restart.
            f.Answer(DialogResult.OK);
            f.Click("resumeSessionMenuItem");
            f.Get<Button>("clearButton").PerformClick();
            // After resume the next shot in session "second" is img0003, so the numbering goes on
            // where it left off.
            Pump(() => File.Exists(second.Replace("img0001", "img0003")) && Idle(f));
        }
    }
}
