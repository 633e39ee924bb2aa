using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Utility
{
    /// <summary>
    /// Reads and writes a settings file of key and value pairs in the usual .NET configuration
    /// layout:
    /// <code>
    /// &lt;configuration&gt;
    ///   &lt;appSettings&gt;
    ///     &lt;add key="Name" value="Text" /&gt;
    ///   &lt;/appSettings&gt;
    /// &lt;/configuration&gt;
    /// </code>
    /// </summary>
    public static class ConfigurationSettings
    {
        private const string ROOT = "configuration";
        private const string SECTION = "appSettings";
        private const string ENTRY = "add";
        private const string KEY = "key";
        private const string VALUE = "value";

        /// <summary>
        /// All pairs of the file. A file that does not exist gives an empty dictionary, so every
        /// setting takes its default. A file that is not well-formed XML throws XmlException.
        /// Entries without a key are skipped, an entry without a value reads as empty text, and
        /// of two entries with the same key the later one counts.
        /// </summary>
        public static Dictionary<string, string> Read(string fileSpec)
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();
            if (!File.Exists(fileSpec))
            {
                return settings;
            }

            XmlDocument document = new XmlDocument();
            document.Load(fileSpec);
            XmlNodeList entries = document.SelectNodes("/" + ROOT + "/" + SECTION + "/" + ENTRY);
            foreach (XmlElement entry in entries)
            {
                XmlAttribute key = entry.Attributes[KEY];
                if (key == null)
                {
                    continue;
                }
                XmlAttribute value = entry.Attributes[VALUE];
                settings[key.Value] = (value == null) ? string.Empty : value.Value;
            }
            return settings;
        }

        /// <summary>
        /// Replaces the file with the given pairs, creating its folder when missing. A null value
        /// is written as empty text.
        /// </summary>
        public static void Write(string fileSpec, Dictionary<string, string> settings)
        {
            string folder = Path.GetDirectoryName(fileSpec);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }

            XmlWriterSettings writerSettings = new XmlWriterSettings();
            writerSettings.Indent = true;
            writerSettings.Encoding = new UTF8Encoding(false);
            using (XmlWriter writer = XmlWriter.Create(fileSpec, writerSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement(ROOT);
                writer.WriteStartElement(SECTION);
                foreach (KeyValuePair<string, string> pair in settings)
                {
                    writer.WriteStartElement(ENTRY);
                    writer.WriteAttributeString(KEY, pair.Key);
                    writer.WriteAttributeString(VALUE, pair.Value ?? string.Empty);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }
    }
}
