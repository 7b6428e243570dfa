/*
 * Holds the main window and network settings as public fields and converts them to and from XML
 * with XmlSerializer.
 */
#region using

using System;
using System.IO;
using System.Xml.Serialization;

#endregion

namespace BlocktextSupporter
{
    [Serializable]
    public class ConfigurationMainSerialize
    {
        /// <summary>
        /// The field initializers are the defaults. They fill a first-time file and stay in place
        /// for any element missing from the XML.
        /// </summary>
        public int windowWidth = 1000;
        public int windowHeight = 600;
        public string windowState = "";
        public bool useNetworkPath = false;
        public string NetworkPath = "";
        public bool blockEditing = false;
        public string blockEditingExceptFor = "";

        public ConfigurationMainSerialize()
        {
        }

        public static void Serialize(string file, ConfigurationMainSerialize c)
        {
            XmlSerializer sw = new XmlSerializer(c.GetType());
            // File.CreateText overwrites an existing file, so each Save replaces the whole
            // settings file.
            using (StreamWriter writer = File.CreateText(file))
            {
                sw.Serialize(writer, c);
                writer.Flush();
                writer.Close();
            }
        }

        public static ConfigurationMainSerialize Deserialize(string file)
        {
            XmlSerializer sw = new XmlSerializer(typeof(ConfigurationMainSerialize));

            // A missing file throws here. ConfigurationMain.Load checks for the file first and catches
            // errors.
            using (StreamReader reader = File.OpenText(file))
            {
                // Malformed XML throws InvalidOperationException from Deserialize, and
                // ConfigurationMain.Load catches it.
                ConfigurationMainSerialize cfg = (ConfigurationMainSerialize)sw.Deserialize(reader);
                reader.Close();

                return cfg;
            }
        }
    }
}
