/*
 * Loads and saves SettingsMain.xml, which holds window size and state, the network path choice and
 * the block-editing options. The constructor calls Load. Load creates the folder, writes defaults
 * through Save when the file is missing, and then deserializes the file into data. EncodeFields
 * runs before each write, and DecodeFields runs after each write and each read, so data is in its
 * decoded form whenever Load or Save returns normally.
 */
#region using

using System;
using System.Resources;
using System.Windows.Forms;

#endregion

namespace BlocktextSupporter
{
    public class ConfigurationMain
    {
        #region Variablen

        public ConfigurationMainSerialize data = new ConfigurationMainSerialize();
        private string dir_appdata = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BlocktextSupporter");
        private string file_config = "SettingsMain.xml";

        #endregion

        #region Initialisations

        /// <summary> Wenn noch nicht vorhanden, erstellt neue SettingsMain.xml, copiert sie in den <paramref name="dir_appdata"/> abd ließt sie ein. </summary>
        /// <param name="dir_appdata"> Das Programm-Verzeichnis innerhalb von %APPDATA% </param>
        public ConfigurationMain(string dir_appdata)
        {
            // Only a non-blank path replaces the default folder. Passing null throws a
            // NullReferenceException before Load runs.
            if (dir_appdata.Trim().Length > 0)
                this.dir_appdata = dir_appdata;

            Load();
        }

        public void Load()
        {
            if (!System.IO.Directory.Exists(dir_appdata))
                System.IO.Directory.CreateDirectory(dir_appdata);

            string path = System.IO.Path.Combine(dir_appdata, file_config);

            if (!System.IO.File.Exists(path))
                Save();

            if (System.IO.File.Exists(path))
            {
                try
                {
                    data = ConfigurationMainSerialize.Deserialize(path);
                    DecodeFields();
                }
                catch (Exception ex)
                {
                    // On a read or parse error, data keeps its previous value. On first load that
                    // is the set of defaults from ConfigurationMainSerialize.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        #endregion

        #region Methoden

        public void EncodeFields()
        {
            if (data == null) { return; }
        }

        public void DecodeFields()
        {
            if (data == null) { return; }
		}
		
		public void Save()
        {
            try
            {
                string path = System.IO.Path.Combine(dir_appdata, file_config);

                EncodeFields();
                ConfigurationMainSerialize.Serialize(path, data);
                DecodeFields();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion
    }
}
