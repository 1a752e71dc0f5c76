using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace OBLAVIK.Common.Ultility.ConfigSettings
{
    /// <summary>
    /// The settings of the modules, kept between runs: an option is a key within a module's
    /// section of Settings.xml in the user's application data folder (OBLAVIK/Settings.xml).
    /// SetOption writes the file at once; GetOption gives the default when the option is not
    /// set or its text is not of the default's type.
    /// </summary>
    public static class Settings
    {
        public static string FilePath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "OBLAVIK", "Settings.xml"); }
        }

        private static XDocument Load()
        {
            return File.Exists(FilePath) ? XDocument.Load(FilePath) : new XDocument(new XElement("Settings"));
        }

        private static XElement Find(XDocument doc, string module, string key)
        {
            return doc.Root.Elements("Option").FirstOrDefault(o => (string)o.Attribute("Module") == module && (string)o.Attribute("Key") == key);
        }

        public static string GetOption(string module, string key, string defaultValue)
        {
            XElement option = Find(Load(), module, key);
            return option == null ? defaultValue : (string)option.Attribute("Value");
        }

        public static int GetOption(string module, string key, int defaultValue)
        {
            int value;
            return int.TryParse(GetOption(module, key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static double GetOption(string module, string key, double defaultValue)
        {
            double value;
            return double.TryParse(GetOption(module, key, null), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static void SetOption(string module, string key, string value)
        {
            XDocument doc = Load();
            XElement option = Find(doc, module, key);
            if (option == null)
            {
                doc.Root.Add(new XElement("Option", new XAttribute("Module", module), new XAttribute("Key", key), new XAttribute("Value", value)));
            }
            else
            {
                option.SetAttributeValue("Value", value);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            doc.Save(FilePath);
        }

        public static void SetOption(string module, string key, double value)
        {
            SetOption(module, key, value.ToString("R", CultureInfo.InvariantCulture));
        }
    }
}
