/*
 * Camera-session jobs of the main window (issue 5 jobs 2, 3, 4): connect and disconnect, the
 * camera's settings from the window's controls, live view with its histograms and the AE/AF button,
 * through NormeLinMain as Main builds it, on the camera stand-in.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

public class CameraSessionTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// The order matters: entry i is paired with entry i of CameraValues, so a list added here
    /// needs its camera value at the same index there; formatBox, the last entry, is paired with
    /// the histogram name.
    /// </summary>
    static readonly string[] Lists = { "isoComboBox", "apertureComboBox", "meteringModeComboBox", "driveModeComboBox", "afModeComboBox",
        "meterModeComboBox", "imageQualityComboBox", "whiteBalanceComboBox", "pictureStyleComboBox", "aeModeComboBox", "compensationComboBox", "formatBox" };

    /// <summary>
    /// Turns each current camera setting into its display text (GetName, or GetHistogramName for
    /// the last one) so it can be compared with a combo box's items or Text.
    /// </summary>
    static string[] CameraValues(CameraController c)
    {
        return new string[] { c.GetName(c.GetIsoValue()), c.GetName(c.GetAvValue()), c.GetName(c.GetMeteringMode()), c.GetName(c.GetDriveMode()),
            c.GetName(c.GetAfMode()), c.GetName(c.GetMeterMode()), c.GetName(c.GetImageQuality()), c.GetName(c.GetWbValue()),
            c.GetName(c.GetPictureStyle()), c.GetName(c.GetAeMode()), c.GetName(c.GetExposureCompensation()), c.GetHistogramName(c.GetHistogramPosition()) };
    }

    /// <summary>
    /// Calls a protected event method of Control by reflection to imitate user input, then pumps
    /// the message queue so that any work the handler posts has run before the caller asserts.
    /// </summary>
    static void Raise(Control control, string method, EventArgs e)
    {
        typeof(Control).GetMethod(method, Any).Invoke(control, new object[] { e });
        Application.DoEvents();
    }

    /// <summary>
    /// Polls at most 200 times, pumping messages and sleeping 10 ms between checks, which is
    /// roughly two seconds or more; the final done() call means a condition first met on the 200th
    /// pass still counts as success.
    /// </summary>
    static bool WaitFor(Func<bool> done)
    {
        for (int i = 0; i < 200 && !done(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return done();
    }

    [Fact]
    public void ConnectFillsTheListsMenusFollowAndDisconnectEndsTheSession()
    {
        // The fixture's argument is used as the number of attached cameras, as the zero- and
        // two-camera tests below show.
        using (ProgramFixture p = new ProgramFixture(1))
        {
            p.Click("captureMenuItem");
            CameraController camera = p.Get<CameraController>("camera");
            Assert.True(camera.IsConnected());
            Assert.Equal(camera.GetAvCount(), p.Get<ComboBox>("apertureComboBox").Items.Count);
            string[] values = CameraValues(camera);
            for (int i = 0; i < Lists.Length; i++)
                Assert.Equal(p.Get<ComboBox>(Lists[i]).Items.IndexOf(values[i]), p.Get<ComboBox>(Lists[i]).SelectedIndex);
            Assert.True(p.Get<GroupBox>("outputGroupBox").Enabled);
            // The menu items' Enabled states are read only after the File menu's popup, so these
            // checks are on the states as they stand after that popup.
            p.Popup("fileMenuItem");
            Assert.False(p.Get<MenuItem>("captureMenuItem").Enabled);
            Assert.True(p.Get<MenuItem>("exportMenuItem").Enabled);
            // exportMenuItem ends the session; the test keeps its own reference to the old
            // controller so it can check that the camera was disconnected while the window's field
            // went back to null.
            p.Click("exportMenuItem");
            Assert.False(camera.IsConnected());
            Assert.Null(p.Get<CameraController>("camera"));
            Assert.False(p.Get<GroupBox>("outputGroupBox").Enabled);
            p.Popup("fileMenuItem");
            Assert.True(p.Get<MenuItem>("captureMenuItem").Enabled);
            Assert.False(p.Get<MenuItem>("exportMenuItem").Enabled);
            // A plain one-camera connect and disconnect must show no dialog at all.
            Assert.Empty(p.Dialogs);
        }
    }

    [Fact]
    public void WithTwoCamerasTheChoiceComesFirstAndCancelConnectsNothing()
    {
        using (ProgramFixture p = new ProgramFixture(2))
        {
            // With two cameras, the choice dialog comes first; cancelling it must leave no camera.
            p.Answer(DialogResult.Cancel);
            p.Click("captureMenuItem");
            Assert.Null(p.Get<CameraController>("camera"));
            // This relies on the choice dialog's first control being the list box; it picks the
            // second camera and accepts.
            p.OnDialog(f => { ((ListBox)f.Controls[0]).SelectedIndex = 1; ((Button)f.AcceptButton).PerformClick(); });
            p.Click("captureMenuItem");
            Assert.Equal(2, p.Dialogs.Count);
            // Dialog records end in "|SetupForm" for the choice dialog, so both the cancelled and
            // the accepted click showed only that dialog.
            Assert.All(p.Dialogs, d => Assert.EndsWith("|SetupForm", d));
            CameraController camera = p.Get<CameraController>("camera");
            Assert.True(camera.IsConnected());
            // The pending index matches the row that was picked, 1.
            Assert.Equal(1, camera.GetPendingIndex());
        }
    }

    [Fact]
    public void WithoutACameraConnectShowsTheErrorBoxAndACameraAttachedThenIsFound()
    {
        using (ProgramFixture p = new ProgramFixture(0))
        {
            // With no camera, the single dialog is an error box rather than the choice dialog, and
            // the session stays closed.
            p.Click("captureMenuItem");
            Assert.Single(p.Dialogs);
            Assert.DoesNotContain("SetupForm", p.Dialogs[0]);
            p.Popup("fileMenuItem");
            Assert.True(p.Get<MenuItem>("captureMenuItem").Enabled);
            Assert.False(p.Get<GroupBox>("outputGroupBox").Enabled);
            Environment.SetEnvironmentVariable(ProgramFixture.CameraCountVariable, "1");
            // Once one camera is reported, connecting shows no new dialog, because a single camera
            // needs no choice; the count stays at one.
            p.Click("captureMenuItem");
            Assert.Single(p.Dialogs);
            Assert.True(p.Get<CameraController>("camera").IsConnected());
        }
    }

    [Fact]
    public void ReconnectingTheSameCameraRestoresItsSavedValues()
    {
        using (ProgramFixture p = new ProgramFixture(1))
        {
            p.Set("initialSettingsRestoreOnConnect", true);
            p.Set("initialSettingsSaveOnDisconnect", true);
            p.Click("captureMenuItem");
            ComboBox av = p.Get<ComboBox>("apertureComboBox");
            // Picks an index other than the current one, 1 if 0 is selected and 0 otherwise, so a
            // restored value can be told apart from the camera's own.
            int chosen = av.SelectedIndex == 0 ? 1 : 0;
            av.SelectedIndex = chosen;
            p.Get<CheckBox>("autoRestartCheck").Checked = true;
            p.Click("exportMenuItem");
            // Disconnecting clears the check box, so its being checked again after reconnecting
            // shows that the saved value was restored.
            Assert.False(p.Get<CheckBox>("autoRestartCheck").Checked);
            p.Click("captureMenuItem");
            CameraController camera = p.Get<CameraController>("camera");
            Assert.Equal(chosen, av.SelectedIndex);
            Assert.Equal(av.Text, camera.GetName(camera.GetAvValue()));
            Assert.True(p.Get<CheckBox>("autoRestartCheck").Checked);
        }
    }

    [Fact]
    public void DisconnectWithNoFormatChosenSavesAnEmptyFormatName()
    {
        using (ProgramFixture p = new ProgramFixture(1))
        {
            p.Set("initialSettingsSaveOnDisconnect", true);
            p.Click("captureMenuItem");
            Assert.Equal(-1, p.Get<ComboBox>("formatBox").SelectedIndex);
            p.Click("exportMenuItem");
            // Single throws unless p.Folder holds exactly one subfolder containing exactly one
            // file, the saved profile.
            string profile = Directory.GetFiles(Directory.GetDirectories(p.Folder).Single()).Single();
            // With no format chosen (index -1), the saved entry for the format name is an empty
            // string.
            Assert.Contains(XDocument.Load(profile).Descendants("entry"), e => e.Value == "");
        }
    }

    [Fact]
    public void EachSettingListSendsItsValueToTheCamera()
    {
        using (ProgramFixture p = new ProgramFixture(1))
        {
            p.Click("captureMenuItem");
            CameraController camera = p.Get<CameraController>("camera");
            for (int i = 0; i < Lists.Length; i++)
            {
                ComboBox box = p.Get<ComboBox>(Lists[i]);
                // Chooses the last item when the first is selected and the first otherwise, so the
                // value always changes; for formatBox, indexes flagged by IsHistogramAlert are
                // refused, so the index steps forward and wraps (with 4 items, a flagged 3 becomes
                // (3+1)%4 = 0).
                int index = box.SelectedIndex == 0 ? box.Items.Count - 1 : 0;
                while (box.Name == "formatBox" && camera.IsHistogramAlert(index))
                    index = (index + 1) % box.Items.Count;
                box.SelectedIndex = index;
                // Refreshes the properties so that CameraValues reads what the camera holds after
                // the change.
                camera.RefreshAllProperties();
                Assert.Equal(box.Text, CameraValues(camera)[i]);
            }
        }
    }

    [Fact]
    public void RestrictedModeRefusesTheFlaggedFormatAndTheCameraDestinations()
    {
        using (ProgramFixture p = new ProgramFixture(1))
        {
            Assert.True(p.Get<bool>("isLicensed"));
            p.Click("captureMenuItem");
            CameraController camera = p.Get<CameraController>("camera");
            ComboBox format = p.Get<ComboBox>("formatBox");
            int before = format.SelectedIndex;
            int flagged = 0;
            // Finds the first flagged format index; the loop relies on at least one being flagged.
            while (!camera.IsHistogramAlert(flagged))
                flagged++;
            format.SelectedIndex = flagged;
            // The flagged choice is refused: both the camera's position and the box keep their
            // earlier index.
            Assert.Equal(before, camera.GetHistogramPosition());
            Assert.Equal(before, format.SelectedIndex);
            // updateMenuItem and logMenuItem each show one dialog and leave themeMenuItem checked
            // and pictures not sent to the camera.
            p.Click("updateMenuItem");
            Assert.Single(p.Dialogs);
            Assert.True(p.Get<MenuItem>("themeMenuItem").Checked);
            Assert.False(camera.IsPictureToCamera());
            p.Click("logMenuItem");
            Assert.Equal(2, p.Dialogs.Count);
            Assert.True(p.Get<MenuItem>("themeMenuItem").Checked);
            Assert.False(camera.IsPictureToCamera());
        }
    }

    [Fact]
    public void ZoomSliderOptionBoxAndCameraMenuOptionsSetTheCamera()
    {
        using (ProgramFixture p = new ProgramFixture(1))
        {
            p.Click("captureMenuItem");
            CameraController camera = p.Get<CameraController>("camera");
            TrackBar zoom = p.Get<TrackBar>("brightnessTrackBar");
            // brightnessTrackBar acts as the zoom slider here: its Maximum is the camera's maximum
            // zoom.
            Assert.Equal(camera.GetMaxZoom(), zoom.Maximum);
            zoom.Value = zoom.Maximum - 1;
            // The camera's zoom is checked after a raised mouse-up, the event the test uses to
            // commit the slider's value.
            Raise(zoom, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(zoom.Maximum - 1, camera.GetZoomPosition());
            p.Get<CheckBox>("autoRestartCheck").Checked = true;
            Assert.True((bool)typeof(CameraController).GetField("afLocked", Any).GetValue(camera));
            p.Click("startCaptureMenuItem");
            Assert.Equal(1, (int)camera.GetViewfinderState());
            Assert.True(p.Get<MenuItem>("startCaptureMenuItem").Checked);
            Assert.False(p.Get<MenuItem>("zoomResetMenuItem").Checked);
            p.Popup("fileMenuItem");
            // The flash state is read first so that the toggle's effect can be checked whichever
            // state the camera started in.
            bool flash = camera.IsAutoFlashOn();
            Assert.True(p.Get<MenuItem>("darkThemeMenuItem").Enabled);
            p.Click("darkThemeMenuItem");
            Assert.Equal(!flash, camera.IsAutoFlashOn());
            Assert.Equal(!flash, p.Get<MenuItem>("darkThemeMenuItem").Checked);
        }
    }

    [Fact]
    public void LiveViewShowsFramesTheCameraHistogramAndTheAeAfButtonWorks()
    {
        using (ProgramFixture p = new ProgramFixture(1))
        {
            p.Click("captureMenuItem");
            CameraController camera = p.Get<CameraController>("camera");
            p.Click("pauseCaptureMenuItem");
            Assert.True(camera.IsLiveViewRunning());
            Assert.True(p.Get<CheckBox>("autoSaveCheckBox").Checked);
            Bitmap shot = new Bitmap(64, 48);
            // DrawLiveImage is polled until it reports that a frame was drawn, with messages
            // pumped so that frames can arrive.
            Assert.True(WaitFor(() => camera.DrawLiveImage(Graphics.FromImage(shot), 0, 0, 64, 48)));
            // the camera histogram follows the movie-preview box, not the histogram source
            p.Get<CheckBox>("autoScaleCheckBox").Checked = true;
            p.Get<RadioButton>("manualRadioButton").PerformClick();
            Assert.True(camera.IsHistogramEnabled());
            p.Get<RadioButton>("motionRadioButton").PerformClick();
            Control footer = p.Get<Control>("flashPanel");
            // Drawing flashPanel into a bitmap forces its paint, which hides startTimeLabel once
            // the histogram is shown; this is repeated until that happens.
            Assert.True(WaitFor(() => { footer.DrawToBitmap(new Bitmap(footer.Width, footer.Height), footer.ClientRectangle); return !p.Get<Label>("startTimeLabel").Visible; }));
            Button aeaf = p.Get<Button>("liveButton");
            Assert.True(aeaf.Enabled);
            aeaf.PerformClick();
            p.Click("pauseCaptureMenuItem");
            Assert.False(camera.IsLiveViewRunning());
            // When live view stops, the AE/AF button is disabled.
            Assert.False(aeaf.Enabled);
        }
    }

    [Fact]
    public void OwnHistogramHighlightsPixelsAtOrAboveTheThreshold()
    {
        using (ProgramFixture p = new ProgramFixture(1))
        {
            p.Click("captureMenuItem");
            // 20x10 picture: the left half (x 0 to 9) is black, and the right half is grey at
            // level 230.
            Bitmap picture = new Bitmap(20, 10);
            using (Graphics g = Graphics.FromImage(picture))
            {
                g.Clear(Color.FromArgb(230, 230, 230));
                g.FillRectangle(Brushes.Black, 0, 0, 10, 10);
            }
            // The frame and flashWhite are set directly, so the window's own histogram is built
            // from this picture rather than from the camera.
            p.Set("currentFrame", picture);
            p.Set("flashWhite", true);
            p.Get<RadioButton>("manualRadioButton").PerformClick();
            CheckBox highlight = p.Get<CheckBox>("loopCheckBox");
            Assert.True(highlight.Enabled);
            highlight.Checked = true;
            NumericUpDown threshold = p.Get<NumericUpDown>("loopCountNumericUpDown");
            Assert.True(threshold.Enabled);
            Control footer = p.Get<Control>("flashPanel");
            footer.DrawToBitmap(new Bitmap(footer.Width, footer.Height), footer.ClientRectangle);
            Assert.True(p.Get<bool>("ownHistogramReady"));
            Assert.False(p.Get<Label>("startTimeLabel").Visible);
            Bitmap alert = p.Get<Bitmap>("alertBitmap");
            // Pixel (15,5) is in the grey half at 230, at or above the threshold, so it takes
            // alertColor; (5,5) is black and stays fully transparent.
            Assert.Equal(p.Get<Color>("alertColor").ToArgb(), alert.GetPixel(15, 5).ToArgb());
            Assert.Equal(0, alert.GetPixel(5, 5).A);
            // At 255 the threshold is above 230, so after repainting the grey pixel is no longer
            // highlighted and its alpha is 0.
            threshold.Value = 255;
            footer.DrawToBitmap(new Bitmap(footer.Width, footer.Height), footer.ClientRectangle);
            Assert.Equal(0, p.Get<Bitmap>("alertBitmap").GetPixel(15, 5).A);
        }
    }
}
