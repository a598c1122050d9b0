/*
 * Holds the places the sleep schedule works from. A place is a name, a latitude and longitude in
 * degrees (north and east positive) and a time-zone offset in hours from UTC. It is stored as one
 * string, the four values joined by the separator that the place-name field refuses, and parsed
 * back from it. Sunrise and sunset follow the almanac method (sun centre 90.833 degrees from the
 * zenith, which allows for refraction and the sun's radius) and are given in the place's local
 * standard time; daylight saving is not applied. SleepSchedule gives the next sleep boundary,
 * either a fixed time of day or a sun event plus an offset in minutes.
 */
namespace GBLocation
{
    using System;
    using System.Globalization;

    public class Place
    {
        /// <summary>
        /// The separator between the stored values. It is the character that the preferences'
        /// place-name field refuses, so a name never contains it.
        /// </summary>
        public static readonly string Separator = StringDecoder.Decode("ᒘ");
        /// <summary>
        /// Offsets, in hours, that the time-zone list offers.
        /// </summary>
        private static double[] zoneOffsets = { -12, -11, -10, -9.5, -9, -8, -7, -6, -5, -4, -3.5, -3, -2, -1, 0,
            1, 2, 3, 3.5, 4, 4.5, 5, 5.5, 5.75, 6, 6.5, 7, 8, 8.75, 9, 9.5, 10, 10.5, 11, 12, 12.75, 13, 14 };

        public string Name;
        public double Latitude;
        public double Longitude;
        public double TimeZone;

        public Place(string name, double latitude, double longitude, double timeZone)
        {
            this.Name = name;
            this.Latitude = latitude;
            this.Longitude = longitude;
            this.TimeZone = timeZone;
        }

        /// <summary>
        /// The stored form: name, latitude, longitude and offset, numbers in the invariant culture.
        /// </summary>
        public override string ToString()
        {
            return this.Name + Separator + this.Latitude.ToString(CultureInfo.InvariantCulture) + Separator +
                this.Longitude.ToString(CultureInfo.InvariantCulture) + Separator + this.TimeZone.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads the stored form back. Anything but four parts with three numbers throws
        /// FormatException.
        /// </summary>
        public static Place Parse(string s)
        {
            string[] parts = s.Split(new string[] { Separator }, StringSplitOptions.None);
            if (parts.Length != 4)
                throw new FormatException(s);
            return new Place(parts[0], double.Parse(parts[1], CultureInfo.InvariantCulture),
                double.Parse(parts[2], CultureInfo.InvariantCulture), double.Parse(parts[3], CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The entries of the time-zone list, one per offset, in the form TimeZoneText gives.
        /// </summary>
        public static string[] GetTimeZones()
        {
            string[] zones = new string[zoneOffsets.Length];
            for (int i = 0; i < zoneOffsets.Length; i++)
                zones[i] = TimeZoneText(zoneOffsets[i]);
            return zones;
        }

        /// <summary>
        /// An offset as UTC with a sign, hours and minutes: 5.75 gives UTC+05:45.
        /// </summary>
        public static string TimeZoneText(double offset)
        {
            int minutes = (int)Math.Round(Math.Abs(offset) * 60);
            return String.Format(CultureInfo.InvariantCulture, "UTC{0}{1:00}:{2:00}", offset < 0 ? '-' : '+', minutes / 60, minutes % 60);
        }

        /// <summary>
        /// The offset in hours of a text in the TimeZoneText form, or of a plain number of hours.
        /// Anything else throws FormatException.
        /// </summary>
        public static double ParseTimeZone(string text)
        {
            string s = text.Trim();
            if (s.StartsWith("UTC", StringComparison.OrdinalIgnoreCase))
                s = s.Substring(3);
            if (s.Length == 0)
                return 0;
            int colon = s.IndexOf(':');
            if (colon < 0)
                return double.Parse(s, CultureInfo.InvariantCulture);
            double hours = double.Parse(s.Substring(0, colon), CultureInfo.InvariantCulture);
            double minutes = double.Parse(s.Substring(colon + 1), CultureInfo.InvariantCulture) / 60;
            return s[0] == '-' ? hours - minutes : hours + minutes;
        }

        public DateTime Sunrise(DateTime date)
        {
            return this.SunEvent(date, true);
        }

        public DateTime Sunset(DateTime date)
        {
            return this.SunEvent(date, false);
        }

        /// <summary>
        /// The local time of sunrise or sunset on the given date. Where the sun stays above or
        /// below the horizon all day it throws InvalidOperationException.
        /// </summary>
        private DateTime SunEvent(DateTime date, bool rising)
        {
            double rad = Math.PI / 180;
            double lngHour = this.Longitude / 15;
            // Approximate time of the event in days of the year.
            double t = date.DayOfYear + ((rising ? 6 : 18) - lngHour) / 24;
            // The sun's mean anomaly, then its true longitude.
            double m = 0.9856 * t - 3.289;
            double l = Normalize(m + 1.916 * Math.Sin(m * rad) + 0.020 * Math.Sin(2 * m * rad) + 282.634, 360);
            // Right ascension in hours, in the same quadrant as the longitude.
            double ra = Normalize(Math.Atan(0.91764 * Math.Tan(l * rad)) / rad, 360);
            ra = (ra + Math.Floor(l / 90) * 90 - Math.Floor(ra / 90) * 90) / 15;
            double sinDec = 0.39782 * Math.Sin(l * rad);
            double cosDec = Math.Cos(Math.Asin(sinDec));
            double cosH = (Math.Cos(90.833 * rad) - sinDec * Math.Sin(this.Latitude * rad)) / (cosDec * Math.Cos(this.Latitude * rad));
            if (cosH > 1 || cosH < -1)
                throw new InvalidOperationException();
            double h = Math.Acos(cosH) / rad;
            if (rising)
                h = 360 - h;
            double localMean = h / 15 + ra - 0.06571 * t - 6.622;
            double local = Normalize(localMean - lngHour + this.TimeZone, 24);
            return date.Date.AddHours(local);
        }

        private static double Normalize(double value, double range)
        {
            value %= range;
            return value < 0 ? value + range : value;
        }
    }

    public static class SleepSchedule
    {
        /// <summary>
        /// The first sleep boundary after now: today's or a later day's time of day when absolute,
        /// otherwise that day's sunset (or sunrise) at the place plus offsetMinutes.
        /// </summary>
        public static DateTime Next(DateTime now, bool absolute, TimeSpan timeOfDay, int offsetMinutes, Place place, bool sunset)
        {
            DateTime next = now;
            for (int day = 0; day < 3 && next <= now; day++) {
                DateTime date = now.Date.AddDays(day);
                if (absolute)
                    next = date + timeOfDay;
                else
                    next = (sunset ? place.Sunset(date) : place.Sunrise(date)).AddMinutes(offsetMinutes);
            }
            return next;
        }
    }
}
