/*
 * Jobs of the main window shell (issue 5 jobs 1, 5, 6, 7), through NormeLinMain as Main builds it,
 * on the camera stand-in, with menu items clicked and dialogs answered as a user would.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NormeLin;
using Olvio.Windows.Forms.Docking;
using Xunit;

/// <summary>
/// Main window tests, each on a fresh ProgramFixture in its own temporary folder. Restart disposes
/// the window and builds a new one in the same folder, so whatever the first window saved is read
/// back.
/// </summary>
public class MainWindowTests
{
    [Fact]
    public void WindowOpensAndTheNextStartRestoresBoundsAndSettings()
    {
        using (ProgramFixture p = new ProgramFixture())
        {
            Assert.Equal(6, p.Form.Menu.MenuItems.Count);
            Assert.True(p.Get<DockPanelToolWindowPage>("historyTabPage").Visible);
            p.Form.Bounds = new Rectangle(40, 30, 900, 640);
            // The bounds are read back after setting them, because the form may adjust them; the
            // restored window must match what was read.
            Rectangle bounds = p.Form.Bounds;
            bool guides = p.Get<bool>("isGraphVisible");
            p.Click("websiteMenuItem");
            p.Restart();
            Assert.Equal(bounds, p.Form.Bounds);
            p.Popup("checkUpdateMenuItem");
            // The click flips the value read into guides. After the restart, raising Popup sets
            // the check mark, which must show the flipped value.
            Assert.Equal(!guides, p.Get<MenuItem>("websiteMenuItem").Checked);
        }
    }

    [Fact]
    public void PreferencesOpenWithTheCurrentValuesOkSavesThemCancelChangesNothing()
    {
        using (ProgramFixture p = new ProgramFixture())
        {
            int shown = 0;
            p.OnDialog(f =>
            {
                NormeLinPrefs prefs = (NormeLinPrefs)f;
                shown = prefs.BeepSeconds;
                prefs.BeepSeconds = 7;
                prefs.ColorMask = prefs.ColorGrid = prefs.ColorCrop = prefs.FlashColor = Color.Teal;
                f.DialogResult = DialogResult.OK;
            });
            p.Click("editPreferencesMenuItem");
            // A fresh folder gives the dialog a beep setting of 2.
            Assert.Equal(2, shown);
            // Cancel must discard the 9, so the 7 saved by OK stays in place.
            p.OnDialog(f => { ((NormeLinPrefs)f).BeepSeconds = 9; f.DialogResult = DialogResult.Cancel; });
            p.Click("editPreferencesMenuItem");
            Assert.Equal(7, p.Get<int>("beepSeconds"));
            p.Restart();
            Assert.Equal(7, p.Get<int>("beepSeconds"));
            foreach (string colour in new[] { "maskColor", "gridColor", "cropColor", "alertColor" })
                Assert.Equal(Color.Teal.ToArgb(), p.Get<Color>(colour).ToArgb());
        }
    }

    [Fact]
    public void LayoutMenuHidesShowsSavesRestoresAndResetsPages()
    {
        using (ProgramFixture p = new ProgramFixture())
        {
            DockPanelToolWindowPage page = p.Get<DockPanelToolWindowPage>("historyTabPage");
            MenuItem item = p.Get<MenuItem>("showLiveViewMenuItem");
            // Check marks are set when the menu pops up, so Popup is raised before each Checked
            // read.
            p.Popup("toolsMenuItem");
            Assert.True(item.Checked);
            p.Click("showLiveViewMenuItem");
            p.Popup("toolsMenuItem");
            Assert.False(page.Visible);
            Assert.False(item.Checked);
            p.Click("exitMenuItem");
            // The file path is relative, so it is resolved against the fixture's folder.
            Assert.True(File.Exists(Path.Combine(p.Folder, p.Get<string>("defaultLayoutPath"))));
            p.Click("exportHistoryMenuItem");
            Assert.True(page.Visible);
            p.Click("settingsMenuItem");
            // This item reloads the layout saved while the page was hidden; with no saved file,
            // the next test shows it gives a message box instead.
            Assert.False(page.Visible);
            p.Restart();
            Assert.False(p.Get<DockPanelToolWindowPage>("historyTabPage").Visible);
        }
    }

    [Fact]
    public void AMissingLayoutFileAndOffScreenBoundsLeaveTheWindowAsItIs()
    {
        using (ProgramFixture p = new ProgramFixture())
        {
            p.Click("settingsMenuItem");
            Assert.Equal(p.Get<string>("productName") + "|MessageBoxForm", p.Dialogs[0]);
            Assert.True(p.Get<DockPanelToolWindowPage>("historyTabPage").Visible);
            p.Form.Bounds = new Rectangle(-5000, -5000, 800, 600);
            p.Restart();
            // Bounds far off-screen are not restored.
            Assert.NotEqual(-5000, p.Form.Left);
        }
    }

    [Fact]
    public void HelpWebAboutAndDiagnosticsItemsDoWhatTheirCodeSays()
    {
        using (ProgramFixture p = new ProgramFixture())
        {
            string product = p.Get<string>("productName");
            p.Click("importHistoryMenuItem");
            p.Click("lightThemeMenuItem");
            p.Click("aboutMenuItem");
            // Nothing is queued, so each box is dismissed; they are recorded in the order shown:
            // two message boxes, then the AboutBox.
            Assert.Equal(new[] { product + "|MessageBoxForm", product + "|MessageBoxForm" }, p.Dialogs.GetRange(0, 2).ToArray());
            Assert.EndsWith("|AboutBox", p.Dialogs[2]);
            p.Click("lockLayoutMenuItem");
            p.Popup("smallIconsMenuItem");
            Assert.True(p.Get<MenuItem>("lockLayoutMenuItem").Checked);
            p.Click("largeIconsMenuItem");
            // Clicking this item writes its own menu text to the log.
            Assert.Contains(p.Get<MenuItem>("largeIconsMenuItem").Text, p.Get<TextBox>("logTextBox").Text);
        }
    }

    [Fact]
    public void ExitWhileATimeLapseRunsAsksAndNoKeepsTheWindowOpen()
    {
        using (ProgramFixture p = new ProgramFixture())
        {
            p.Click("captureMenuItem");
            p.Get<Button>("browseButton").PerformClick();
            Assert.True(p.Get<bool>("isTimelapseRunning"));
            p.Answer(DialogResult.No);
            // No to the exit question keeps the window, and the question is the only box shown.
            Assert.False(p.Close());
            Assert.Single(p.Dialogs);
            p.Answer(DialogResult.Yes);
            Assert.True(p.Close());
        }
    }
}
