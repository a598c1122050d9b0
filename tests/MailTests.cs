/*
 * E-mail: the preferences' test e-mail and the notifications of the main window (program start,
 * camera shutdown, every N pictures, sleep start, time-lapse stopped), each sent through the
 * program's own code to the loopback SMTP listener (server setting "localhost").
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Mail tests that run the program's own sending code through ProgramFixture and read what arrives
/// at a loopback SmtpListener. The form's fields are set by reflection instead of through the
/// preferences dialog.
/// </summary>
public class MailTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic;

    // e-mail on, to the local listener, with every event option off
    static void MailOn(ProgramFixture fx)
    {
        // Every event option is off, so each test turns on exactly the event it checks and no
        // other event adds a mail.
        fx.Set("emailEnabled", true);
        fx.Set("emailNotifyEnabled", true);
        fx.Set("emailServer", "localhost");
        fx.Set("emailFrom", "camera@localhost");
        fx.Set("emailTo", "me@localhost");
        fx.Set("emailCc", "cc@localhost");
        fx.Set("emailBcc", "bcc@localhost");
        foreach (string option in new[] { "emailOnProgramStartup", "emailOnCameraShutdown", "emailAtIntervals", "emailWhenSleepStarts", "emailWhenTimelapseStops" })
            fx.Set(option, false);
    }

    // keeps the window's thread running until count mails arrived or the time is up
    static List<SmtpListener.Mail> Wait(SmtpListener smtp, int count, int ms = 10000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (smtp.Mails.Count < count && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        // With a timeout of 0 the deadline is already past, so WaitFor does not block and only
        // returns a snapshot. When too few mails arrived, indexing [0] on the result throws.
        return smtp.WaitFor(count, 0);
    }

    // connect the camera as the user does, then turn on e-mail
    static void ConnectAndMailOn(ProgramFixture fx)
    {
        fx.Click("captureMenuItem");
        MailOn(fx);
    }

    static void ClickStartStop(ProgramFixture fx)
    {
        // A first click starts a time-lapse (MainWindowTests checks isTimelapseRunning after it);
        // the test helpers use a second click to stop it.
        fx.Get<Button>("browseButton").PerformClick();
        Application.DoEvents();
    }

    [Fact]
    public void TestMailArrivesAndAnEmptyFromOrAMissingServerGivesTheErrorBox()
    {
        using (ProgramFixture fx = new ProgramFixture())
        {
            ConnectAndMailOn(fx);
            // BeginInvoke posts the work onto the dialog's own message loop, so the test button is
            // clicked while the dialog is up. The finally sets Cancel, so the dialog closes even
            // if the click throws, and its values are not saved.
            Action<Form> sendTest = f => f.BeginInvoke((MethodInvoker)delegate
            {
                try
                {
                    TabControl tabs = (TabControl)f.GetType().GetField("tabCtrlPrefs", Any).GetValue(f);
                    tabs.SelectedTab = (TabPage)f.GetType().GetField("tabPageEMail", Any).GetValue(f);
                    ((Button)f.GetType().GetField("buttonEmailTest", Any).GetValue(f)).PerformClick();
                }
                finally
                {
                    f.DialogResult = DialogResult.Cancel;
                }
            });
            using (SmtpListener smtp = new SmtpListener())
            {
                // Answers are taken in the order boxes appear: the action for the preferences
                // dialog first, then Yes for the next box shown.
                fx.OnDialog(sendTest);
                fx.Answer(DialogResult.Yes);
                fx.Click("editPreferencesMenuItem");
                SmtpListener.Mail mail = Wait(smtp, 1)[0];
                Assert.Equal("<camera@localhost>", mail.From);
                // The envelope recipients list To, Cc and Bcc in that order, while only Cc is
                // checked among the headers.
                Assert.Equal(new[] { "<me@localhost>", "<cc@localhost>", "<bcc@localhost>" }, mail.To);
                Assert.Equal("<cc@localhost>", mail.Header("Cc"));
                Assert.Contains(Environment.MachineName, mail.Header("Subject"));
                Assert.Contains(Environment.MachineName, mail.Data);
                // an empty from address (Mono: NullReferenceException): the dialog's own error box
                fx.Set("emailFrom", "");
                fx.OnDialog(sendTest);
                // No mail is expected here; the box this brings up is counted at the end.
                fx.Answer(DialogResult.Yes);
                fx.Click("editPreferencesMenuItem");
                fx.Set("emailFrom", "camera@localhost");
            }
            // nothing listens now, and an empty server keeps "localhost": the error box again
            fx.Set("emailServer", "");
            fx.OnDialog(sendTest);
            fx.Answer(DialogResult.Yes);
            fx.Click("editPreferencesMenuItem");
            // Counts recorded boxes whose "caption|type" entry starts with the given caption: one
            // from the empty sender and one from the failed connection.
            Assert.Equal(2, fx.Dialogs.FindAll(d => d.StartsWith(StringDecoder.Decode("ᒽᓎᓜᓝᒉᒮᓖᓊᓒᓕᒉᒮᓛᓛᓘᓛ") + "|", StringComparison.Ordinal)).Count);
        }
    }

    [Fact]
    public void ProgramStartMailsOnlyWithEmailOn()
    {
        using (SmtpListener smtp = new SmtpListener())
        using (ProgramFixture fx = new ProgramFixture())
        {
            MailOn(fx);
            fx.Set("emailOnProgramStartup", true);
            // Restart is needed because the startup mail is sent when the window starts. With
            // e-mail off, a 1.5 s wait must find nothing.
            fx.Set("emailEnabled", false);
            fx.Restart();
            Assert.Empty(Wait(smtp, 1, 1500));
            fx.Set("emailEnabled", true);
            fx.Restart();
            SmtpListener.Mail mail = Wait(smtp, 1)[0];
            Assert.Equal(fx.Get<string>("productName"), mail.Header("Subject"));
        }
    }

    [Fact]
    public void CameraShutdownMailsTheEventWithTheTime()
    {
        using (SmtpListener smtp = new SmtpListener())
        using (ProgramFixture fx = new ProgramFixture())
        {
            // the stand-in camera turns itself off a second after it opens
            Environment.SetEnvironmentVariable("EDSDK_STUB_SHUTDOWN", "1");
            try
            {
                ConnectAndMailOn(fx);
            }
            finally
            {
                // Cleared at once after the connect, so later fixtures open an ordinary camera.
                Environment.SetEnvironmentVariable("EDSDK_STUB_SHUTDOWN", null);
            }
            fx.Set("emailOnCameraShutdown", true);
            SmtpListener.Mail mail = Wait(smtp, 1)[0];
            // The subject starts with fixed text followed by today's date in yyyy-MM-dd form.
            Assert.StartsWith(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊᒉᓜᓑᓞᓝᓍᓘᓠᓗ") + " " + DateTime.Now.ToString("yyyy-MM-dd"), mail.Header("Subject"), StringComparison.Ordinal);
            Assert.Contains("0x00030000", mail.Data);
            // Afterwards the camera field is either null or disconnected.
            Assert.False(fx.Get<CameraController>("camera") != null && fx.Get<CameraController>("camera").IsConnected());
        }
    }

    [Fact]
    public void EveryNPicturesMailsTheCountAndNothingElse()
    {
        using (SmtpListener smtp = new SmtpListener())
        using (ProgramFixture fx = new ProgramFixture())
        {
            ConnectAndMailOn(fx);
            fx.Set("emailAtIntervals", true);
            fx.Set("emailAtIntervalsCount", 2);
            // The interval is set to the control's Minimum so pictures come as fast as it allows;
            // the wait below is therefore 20 s.
            fx.Get<NumericUpDown>("intervalBox").Value = fx.Get<NumericUpDown>("intervalBox").Minimum;
            ClickStartStop(fx);
            SmtpListener.Mail mail = Wait(smtp, 1, 20000)[0];
            ClickStartStop(fx);
            Assert.Equal("2", mail.Header("Subject"));
            // After stopping, a further 1.5 s wait still finds one mail, so the count of 2
            // produced a single mail.
            Assert.Single(Wait(smtp, 2, 1500));
        }
    }

    [Fact]
    public void SleepStartMails()
    {
        using (SmtpListener smtp = new SmtpListener())
        using (ProgramFixture fx = new ProgramFixture())
        {
            ConnectAndMailOn(fx);
            fx.Set("emailWhenSleepStarts", true);
            // sleep from a minute ago to ten minutes ahead, at fixed times of day
            fx.Set("sleepEnabled", true);
            fx.Set("sleepStartAbsolute", true);
            fx.Set("sleepEndAbsolute", true);
            // The sleep window starts a minute ago and ends ten minutes ahead, so the time-lapse
            // begins inside it. The subject is the end time formatted with the current culture.
            fx.Set("sleepStartTimeOfDay", DateTime.Now.AddMinutes(-1).TimeOfDay);
            fx.Set("sleepEndTimeOfDay", DateTime.Now.AddMinutes(10).TimeOfDay);
            ClickStartStop(fx);
            SmtpListener.Mail mail = Wait(smtp, 1)[0];
            ClickStartStop(fx);
            Assert.Equal(fx.Get<DateTime>("sleepEndTime").ToString(), mail.Header("Subject"));
        }
    }

    [Fact]
    public void TimeLapseStopMails()
    {
        using (SmtpListener smtp = new SmtpListener())
        using (ProgramFixture fx = new ProgramFixture())
        {
            ConnectAndMailOn(fx);
            fx.Set("emailWhenTimelapseStops", true);
            ClickStartStop(fx);
            // Stopped straight after starting, with no pictures needed for the stop mail.
            ClickStartStop(fx);
            SmtpListener.Mail mail = Wait(smtp, 1)[0];
            Assert.StartsWith(StringDecoder.Decode("ᒽᓒᓖᓎᒖᓕᓊᓙᓜᓎᒉᓠᓊᓜᒉᓜᓝᓘᓙᓙᓎᓍᒉᓊᓝᒉ"), mail.Header("Subject"), StringComparison.Ordinal);
        }
    }
}
