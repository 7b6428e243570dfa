/*
 * Tests Lizenzmanagement against the per-test data folder. The cases cover a missing key file, a
 * server that rejects the serial number and then disappears, and how each kind of server answer is
 * parsed. Any messages shown are captured through Fenster and compared with resource strings.
 */
using System.Configuration;
using System.IO;
using EvroMex;
using Xunit;

public class LizenzTests : Testbasis
{
    /// <summary>
    /// The last constructor argument is always false here. Fenster collects the text of any message
    /// box that LizenzPruefen raises.
    /// </summary>
    private Lizenzmanagement Pruefen(bool demoErlaubt, out System.Collections.Generic.List<string> meldungen)
    {
        var lizenz = new Lizenzmanagement("Blocktext Supporter", Daten, "BlocktextSupporter.key", demoErlaubt, false);
        meldungen = Fenster(lizenz.LizenzPruefen);
        return lizenz;
    }

    [Fact]
    public void Ohne_Lizenzdatei_ist_die_Lizenz_nicht_gueltig()
    {
        Directory.CreateDirectory(Daten);
        System.Collections.Generic.List<string> meldungen;
        // With demo allowed, a missing key file makes the license invalid without showing any
        // message. When demo is not allowed, the same case shows one message.
        Assert.False(Pruefen(true, out meldungen).Lizenzinformationen.LizenzIstGueltig);
        Assert.Empty(meldungen);

        Assert.False(Pruefen(false, out meldungen).Lizenzinformationen.LizenzIstGueltig);
        Assert.Equal(new[] { EvroMex.Properties.Resources.Es_existiert_keine_Lizenzdatei_die_ausgelesen_werden_kann }, meldungen);
    }

    [Fact]
    public void Der_Server_lehnt_ab_und_seine_Antwort_bleibt()
    {
        Directory.CreateDirectory(Daten);
        // The trailing newline must not end up in Seriennummer, as the assertion below shows.
        File.WriteAllText(Path.Combine(Daten, "BlocktextSupporter.key"), "SN-4711\n");
        // The server address comes from app settings. The listener is closed in finally, so the
        // second check finds no server.
        System.Net.HttpListener server = LizenzServer.Starten(ConfigurationManager.AppSettings["LizenzServer"]);
        System.Collections.Generic.List<string> meldungen;
        LizenzCheck info;
        try { info = Pruefen(true, out meldungen).Lizenzinformationen; }
        finally { server.Close(); }

        Assert.False(info.LizenzIstGueltig);
        Assert.Equal("SN-4711", info.Seriennummer);
        // The answer consists of semicolon-separated fields: status, product and data. ServerDaten
        // holds the third field.
        Assert.Equal("ungueltig;Blocktext Supporter;Seriennummer SN-4711 ist nicht bekannt.", info.ServerAntwort);
        Assert.Equal("Seriennummer SN-4711 ist nicht bekannt.", info.ServerDaten);
        Assert.Equal(new[] { EvroMex.Properties.Resources.Die_eingegebene_Lizenz_ist_nicht_gueltig }, meldungen);

        // With the server gone, the check ends in "no connection".
        Assert.False(Pruefen(true, out meldungen).Lizenzinformationen.LizenzIstGueltig);
        Assert.Equal(new[] { EvroMex.Properties.Resources.Problem_mit_Internetleitung }, meldungen);
    }

    /// <summary>
    /// Each row gives a raw answer and the resource name of the message it must show. That name is
    /// looked up on the last line of the test.
    /// </summary>
    [Theory]
    [InlineData("gueltig;Anderes Produkt;", "Lizenz_nicht_fuer_diese_Software_gueltig")]
    [InlineData("abgelaufen;Blocktext Supporter;2025-12-31", "Gueltigkeit_der_Lizenz_ist_abgelaufen")]
    [InlineData("aktivierungen;Blocktext Supporter;3", "Maximale_Anzahl_an_Aktivierungen_erreicht")]
    [InlineData("<html>Fehler</html>", "Die_Antwort_vom_Lizenz_Server_kann_nicht_gelesen_werden")]
    [InlineData("unbekannt;Blocktext Supporter;", "Die_Antwort_vom_Lizenz_Server_kann_nicht_gelesen_werden")]
    public void Jede_andere_Antwort_ist_nicht_gueltig(string antwort, string meldung)
    {
        var lizenz = new Lizenzmanagement("Blocktext Supporter", Daten, "BlocktextSupporter.key", true, false);
        // Calling AntwortAuswerten directly skips the key file and the server.
        var meldungen = Fenster(() => lizenz.AntwortAuswerten(antwort));
        Assert.False(lizenz.Lizenzinformationen.LizenzIstGueltig);
        Assert.Equal(new[] { EvroMex.Properties.Resources.ResourceManager.GetString(meldung) }, meldungen);
    }
}
