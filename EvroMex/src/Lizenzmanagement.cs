/*
 * Reads a serial number from the key file in the data folder, sends it with the product name as a
 * query to the licence server, and evaluates the answer into Lizenzinformationen. A message
 * appears whenever the licence is not valid. LizenzPruefen must run first, since it creates the
 * LizenzCheck that AntwortAuswerten fills.
 */
#region using

using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Windows.Forms;
using EvroMex.Properties;

#endregion

namespace EvroMex
{
    /// <summary>
    /// Prüft die Lizenz einer Software: die Seriennummer aus der Lizenzdatei geht an den Lizenz-Server,
    /// dessen Adresse die Einstellung "LizenzServer" (appSettings) nennt.
    /// </summary>
    public class Lizenzmanagement
    {
        #region Variablen

        public bool BewertungAufAmazon = false;
        public bool BewertungSoftware = false;
        /// <summary>
        /// Replaced by a new LizenzCheck on each LizenzPruefen call, and null before the first one.
        /// </summary>
        public LizenzCheck Lizenzinformationen;

        private string produkt;
        private string file_key;
        private bool isDemoAllowed;

        #endregion

        #region Initialisations

        public Lizenzmanagement(string produkt, string dir_appdata, string file_key, bool isDemoAllowed, bool isPortable)
        {
            this.produkt = produkt;
            this.file_key = Path.Combine(dir_appdata, file_key);
            this.isDemoAllowed = isDemoAllowed;
        }

        #endregion

        #region Methoden

        public void LizenzPruefen()
        {
            Lizenzinformationen = new LizenzCheck();
            // Trimmed so that a trailing line break in the file does not reach the query; a
            // missing file gives an empty number.
            Lizenzinformationen.Seriennummer = File.Exists(file_key) ? File.ReadAllText(file_key).Trim() : string.Empty;

            // Ohne Lizenzdatei gibt es keine gültige Lizenz; die Demo-Version läuft dann ohne Meldung, wo sie erlaubt ist.
            if (Lizenzinformationen.Seriennummer.Length == 0)
            {
                // Without a serial number the server is not asked; a message appears only where no
                // demo is allowed.
                if (!isDemoAllowed)
                    MessageBox.Show(Resources.Es_existiert_keine_Lizenzdatei_die_ausgelesen_werden_kann, produkt);
                return;
            }

            string antwort;
            try
            {
                // Both values are URL-escaped, so a space becomes %20 and an '&' in the serial
                // cannot start a new parameter.
                HttpWebRequest request = WebRequest.CreateHttp(ConfigurationManager.AppSettings["LizenzServer"]
                    + "?produkt=" + Uri.EscapeDataString(produkt) + "&seriennummer=" + Uri.EscapeDataString(Lizenzinformationen.Seriennummer));
                request.Timeout = 10000;
                // Any failure here ends in one message and no evaluation, including the 10-second
                // timeout or an error status, which GetResponse raises as a WebException.
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    antwort = reader.ReadToEnd();
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.Problem_mit_Internetleitung, produkt);
                return;
            }
            AntwortAuswerten(antwort);
        }

        /// <summary>
        /// Die Antwort des Servers lautet "Status;Produkt;Daten". Gültig ist die Lizenz nur mit dem Status
        /// "gueltig" für dieses Produkt.
        /// </summary>
        internal void AntwortAuswerten(string antwort)
        {
            Lizenzinformationen.ServerAntwort = antwort;
            // The count 3 keeps any further ';' inside the data part: "gueltig;P;a;b" gives the
            // data "a;b".
            string[] teile = antwort.Trim().Split(new[] { ';' }, 3);
            // Stays the message for answers with fewer than three parts or an unknown status.
            string meldung = Resources.Die_Antwort_vom_Lizenz_Server_kann_nicht_gelesen_werden;
            if (teile.Length == 3)
            {
                Lizenzinformationen.ServerDaten = teile[2];
                switch (teile[0])
                {
                    case "gueltig":
                        // Valid only when the answer names this product; the mismatch message is
                        // shown only when it does not.
                        Lizenzinformationen.LizenzIstGueltig = teile[1] == produkt;
                        meldung = Resources.Lizenz_nicht_fuer_diese_Software_gueltig;
                        break;
                    case "ungueltig":
                        meldung = Resources.Die_eingegebene_Lizenz_ist_nicht_gueltig;
                        break;
                    case "abgelaufen":
                        meldung = Resources.Gueltigkeit_der_Lizenz_ist_abgelaufen;
                        break;
                    case "aktivierungen":
                        meldung = Resources.Maximale_Anzahl_an_Aktivierungen_erreicht;
                        break;
                }
            }
            if (!Lizenzinformationen.LizenzIstGueltig)
                MessageBox.Show(meldung, produkt);
        }

        #endregion
    }
}
