/*
 * Stand-in for the outside library AMS.Profile (a settings-profile library), which no registry serves
 * here. Only the one class the program's settings store uses: Xml, a profile file of sections with
 * named entries, shaped <profile><section name="S"><entry name="E">text</entry></section></profile>.
 * Values are kept as invariant-culture text, read back with typed defaults, and every SetValue writes
 * the file at once.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;

namespace AMS.Profile
{
    public class Xml
    {
        private readonly string name;

        public Xml(string fileName)
        {
            name = fileName;
        }

        public string GetValue(string section, string entry, string defaultValue)
        {
            string text = ReadText(section, entry);
            return text != null ? text : defaultValue;
        }

        public int GetValue(string section, string entry, int defaultValue)
        {
            string text = ReadText(section, entry);
            int i;
            double d;
            if (text != null && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
                return i;
            // a whole number written through the double overload of a caller
            if (text != null && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d)
                && d >= int.MinValue && d <= int.MaxValue)
                return (int)Math.Round(d);
            return defaultValue;
        }

        public double GetValue(string section, string entry, double defaultValue)
        {
            string text = ReadText(section, entry);
            double d;
            if (text != null && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return d;
            return defaultValue;
        }

        public bool GetValue(string section, string entry, bool defaultValue)
        {
            string text = ReadText(section, entry);
            bool b;
            if (text != null && bool.TryParse(text, out b))
                return b;
            return defaultValue;
        }

        /// <summary>Stores the value as invariant-culture text and writes the file; null removes the entry.</summary>
        public void SetValue(string section, string entry, object value)
        {
            // The library's Xml raises its Changing event before a write and its Changed event
            // after it; this stub has no such events and only writes the file.
            XmlDocument doc = Load();
            if (doc == null)
            {
                doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
                doc.AppendChild(doc.CreateElement("profile"));
            }
            XmlElement sectionNode = Find(doc.DocumentElement, "section", section);
            XmlElement entryNode = sectionNode == null ? null : Find(sectionNode, "entry", entry);
            if (value == null)
            {
                if (entryNode == null)
                    return;
                sectionNode.RemoveChild(entryNode);
            }
            else
            {
                if (sectionNode == null)
                {
                    sectionNode = doc.CreateElement("section");
                    sectionNode.SetAttribute("name", section);
                    doc.DocumentElement.AppendChild(sectionNode);
                }
                if (entryNode == null)
                {
                    entryNode = doc.CreateElement("entry");
                    entryNode.SetAttribute("name", entry);
                    sectionNode.AppendChild(entryNode);
                }
                entryNode.InnerText = Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            string folder = Path.GetDirectoryName(Path.GetFullPath(name));
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            doc.Save(name);
        }

        private string ReadText(string section, string entry)
        {
            XmlDocument doc = Load();
            XmlElement sectionNode = doc == null ? null : Find(doc.DocumentElement, "section", section);
            XmlElement entryNode = sectionNode == null ? null : Find(sectionNode, "entry", entry);
            return entryNode == null ? null : entryNode.InnerText;
        }

        private XmlDocument Load()
        {
            if (!File.Exists(name))
                return null;
            XmlDocument doc = new XmlDocument();
            doc.Load(name);
            return doc;
        }

        private static XmlElement Find(XmlElement parent, string tag, string nameValue)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element != null && element.Name == tag && element.GetAttribute("name") == nameValue)
                    return element;
            }
            return null;
        }
    }
}
