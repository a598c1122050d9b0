/*
 * Holds the settings store. CaptureSession keeps one profile file through AMS.Profile's XML
 * profile: every SetValue writes the file at once, so nothing has to be saved later, and every
 * typed GetValue returns its default when the file, section or entry is missing or the text does
 * not parse. A file name may name a folder with the program's path separator; that separator is
 * turned into the platform's, and the folder is made with the first write.
 */
namespace NormeLin
{
    using System.IO;
    using AMS.Profile;

    /// <summary>
    /// Reads and writes settings as section/entry pairs.
    /// </summary>
    public interface ISettingsWriter
    {
        void SetValue(string section, string entry, object value);
        string GetValue(string section, string entry, string defaultValue);
        /// <summary>
        /// Also reads a value that was written as a double, rounded.
        /// </summary>
        int GetValue(string section, string entry, int defaultValue);
        double GetValue(string section, string entry, double defaultValue);
        bool GetValue(string section, string entry, bool defaultValue);
    }

    public class CaptureSession : ISettingsWriter
    {
        /// <summary>
        /// The capture mode the main window sets on the camera once it is connected.
        /// </summary>
        public enum CaptureMode
        {
            Auto
        }

        private Xml profile;

        public CaptureSession(string fileName)
        {
            this.profile = new Xml(fileName.Replace(StringDecoder.Decode("ᓅ"), Path.DirectorySeparatorChar.ToString()));
        }

        public void SetValue(string section, string entry, object value)
        {
            this.profile.SetValue(section, entry, value);
        }

        public string GetValue(string section, string entry, string defaultValue)
        {
            return this.profile.GetValue(section, entry, defaultValue);
        }

        public int GetValue(string section, string entry, int defaultValue)
        {
            return this.profile.GetValue(section, entry, defaultValue);
        }

        public double GetValue(string section, string entry, double defaultValue)
        {
            return this.profile.GetValue(section, entry, defaultValue);
        }

        public bool GetValue(string section, string entry, bool defaultValue)
        {
            return this.profile.GetValue(section, entry, defaultValue);
        }
    }
}
