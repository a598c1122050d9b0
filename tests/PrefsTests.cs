/*
 * Tests of the program's own classes the preferences and settings rest on: the settings store,
 * places and their sun times, the next sleep boundary, the preferences dialog's location list and
 * the main form's icon resource.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GBLocation;
using NormeLin;
using Xunit;

public class PrefsTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic;

    static T Field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, Any).GetValue(o);
    }

    [Fact]
    public void SettingsAreWrittenAtOnceAndReadBackTyped()
    {
        string folder = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N"));
        // The program's separator glyph makes the profile one folder deep; the folder is made.
        string file = Path.Combine(folder, "cameras" + StringDecoder.Decode("ᓅ") + "profile.xml");
        ISettingsWriter writer = new CaptureSession(file);
        writer.SetValue("S", "delay", 2500.0);
        writer.SetValue("S", "flag", true);
        Assert.True(File.Exists(Path.Combine(folder, "cameras", "profile.xml")));
        ISettingsWriter reader = new CaptureSession(file);
        Assert.Equal(2500, reader.GetValue("S", "delay", 3000));
        Assert.True(reader.GetValue("S", "flag", false));
        Assert.Equal("none", reader.GetValue("S", "missing", "none"));
        Directory.Delete(folder, true);
    }

    [Fact]
    public void PlaceRoundTripsThroughItsStoredForm()
    {
        Place place = Place.Parse(new Place("Adelaide", -34.93, 138.6, 9.5).ToString());
        Assert.Equal("Adelaide", place.Name);
        Assert.Equal(-34.93, place.Latitude);
        Assert.Equal(138.6, place.Longitude);
        Assert.Equal(9.5, place.TimeZone);
        Assert.Throws<FormatException>(() => Place.Parse("Adelaide"));
        Assert.Equal(-3.5, Place.ParseTimeZone(Place.TimeZoneText(-3.5)));
    }

    [Fact]
    public void SunTimesMatchKnownValuesAndPolarNightThrows()
    {
        // London on 21 June 2024: sunrise 03:43, sunset 20:21 UTC; New York on 21 December 2024:
        // sunrise 07:17, sunset 16:32 EST.
        Place london = new Place("London", 51.5074, -0.1278, 0);
        Place newYork = new Place("New York", 40.7128, -74.006, -5);
        AssertNear(new DateTime(2024, 6, 21, 3, 43, 0), london.Sunrise(new DateTime(2024, 6, 21)));
        AssertNear(new DateTime(2024, 6, 21, 20, 21, 0), london.Sunset(new DateTime(2024, 6, 21)));
        AssertNear(new DateTime(2024, 12, 21, 7, 17, 0), newYork.Sunrise(new DateTime(2024, 12, 21)));
        AssertNear(new DateTime(2024, 12, 21, 16, 32, 0), newYork.Sunset(new DateTime(2024, 12, 21)));
        Assert.Throws<InvalidOperationException>(() => new Place("Tromso", 69.65, 18.96, 1).Sunrise(new DateTime(2024, 12, 21)));
    }

    static void AssertNear(DateTime expected, DateTime actual)
    {
        Assert.InRange((actual - expected).TotalMinutes, -3, 3);
    }

    [Fact]
    public void NextSleepBoundaryIsTheFirstAfterNow()
    {
        DateTime now = new DateTime(2024, 12, 21, 12, 0, 0);
        Place newYork = new Place("New York", 40.7128, -74.006, -5);
        // A fixed time later today stays today; one already past moves to tomorrow.
        Assert.Equal(new DateTime(2024, 12, 21, 22, 0, 0), SleepSchedule.Next(now, true, new TimeSpan(22, 0, 0), 0, null, true));
        Assert.Equal(new DateTime(2024, 12, 22, 6, 0, 0), SleepSchedule.Next(now, true, new TimeSpan(6, 0, 0), 0, null, false));
        // Relative: today's sunset plus the offset, tomorrow's sunrise plus the offset.
        Assert.Equal(newYork.Sunset(now.Date).AddMinutes(30), SleepSchedule.Next(now, false, TimeSpan.Zero, 30, newYork, true));
        Assert.Equal(newYork.Sunrise(now.Date.AddDays(1)).AddMinutes(-20), SleepSchedule.Next(now, false, TimeSpan.Zero, -20, newYork, false));
    }

    [Fact]
    public void PreferencesKeepAndEditTheLocationList()
    {
        using (NormeLinPrefs prefs = new NormeLinPrefs()) {
            // The setters rest on the lists the constructor fills: F1..F12 and one entry per crop size.
            prefs.HotKeyRelease = 123;
            Assert.Equal(123, prefs.HotKeyRelease);
            prefs.SizeCrop = new Size(1280, 720);
            Assert.Equal(new Size(1280, 720), prefs.SizeCrop);
            ArrayList list = new ArrayList();
            list.Add(new Place("Paris", 48.85, 2.35, 1).ToString());
            prefs.InitList(list);
            prefs.SelectedLocation = 0;
            prefs.Show();
            Field<TabControl>(prefs, "tabCtrlPrefs").SelectedTab = Field<TabPage>(prefs, "tabPageSleep");
            Assert.Equal("Paris", Field<TextBox>(prefs, "textPlaceName").Text);
            Assert.Equal(48.85m, Field<NumericUpDown>(prefs, "numLatitude").Value);

            Field<Button>(prefs, "buttonNewLocation").PerformClick();
            Field<TextBox>(prefs, "textPlaceName").Text = "Lima";
            Field<NumericUpDown>(prefs, "numLatitude").Value = -12.05m;
            Field<NumericUpDown>(prefs, "numLongitude").Value = -77.04m;
            Field<ComboBox>(prefs, "comboTimeZone").Text = Place.TimeZoneText(-5);
            Field<Button>(prefs, "buttonSaveNewLocation").PerformClick();
            ArrayList saved = prefs.GetList();
            Assert.Equal(2, saved.Count);
            // Sorted by name, and SelectedLocation indexes the same entry in GetList.
            Place lima = (Place)saved[prefs.SelectedLocation];
            Assert.Equal("Lima", lima.Name);
            Assert.Equal(-5, lima.TimeZone);
            Assert.Equal(0, prefs.SelectedLocation);

            // Relative sleep start is sunset at the fields' place plus the offset.
            prefs.sleepStartAbsolute = false;
            prefs.sleepStartOffset = 10;
            DateTime start = (DateTime)prefs.GetType().GetMethod("GetSleepStartTime", Any).Invoke(prefs, null);
            Assert.Equal(SleepSchedule.Next(DateTime.Now, false, TimeSpan.Zero, 10, lima, true), start);

            Field<Button>(prefs, "buttonRemoveLocation").PerformClick();
            // Save with a time zone that does not parse keeps the selected place.
            Field<ComboBox>(prefs, "comboTimeZone").Text = "XYZ";
            Field<Button>(prefs, "buttonSaveLocation").PerformClick();
            Assert.Equal("Paris", ((Place)prefs.GetList()[0]).Name);
            Assert.Single(prefs.GetList());
        }
    }

    [Fact]
    public void MainFormIconResourceLoads()
    {
        var resources = new System.Resources.ResourceManager(typeof(NormeLinMain));
        Assert.IsType<Icon>(resources.GetObject(StringDecoder.Decode("ᒍᓝᓑᓒᓜᒗᒲᓌᓘᓗ")));
    }
}
