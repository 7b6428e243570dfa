/*
 * Checks the StaticTools round trips (encryption, Base64, bytes, font strings, file save and read,
 * deep copy) together with their results on bad input and the string and XML formatting rules. No
 * Word instance is needed because the class does not derive from Testbasis.
 */
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml;
using BlocktextSupporter;
using BlocktextSupporterWord;
using Xunit;

public class StaticToolsTests
{
    [Fact]
    public void Die_Hin_und_Rueckwege_geben_das_Original_zurueck()
    {
        string verschluesselt = "Grüße, Blocktext!".Encrypt();
        Assert.NotEqual("Grüße, Blocktext!", verschluesselt);
        Assert.Equal("Grüße, Blocktext!", verschluesselt.Decrypt());
        Assert.Equal("Grüße €", StaticTools.Base64Decode(StaticTools.Base64Encode("Grüße €")));
        Assert.Equal("Grüße €", StaticTools.ByteToString(StaticTools.StringToByte("Grüße €")));

        Font font = StaticTools.StringToFont(StaticTools.FontToString(new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold)));
        Assert.Equal(FontFamily.GenericSansSerif.Name, font.Name);
        Assert.Equal(12, font.Size);
        Assert.Equal(FontStyle.Bold, font.Style);

        // The "neu" folder does not exist yet; SaveFile has to create it for the save to succeed.
        string ordner = Path.Combine(Path.GetTempPath(), "bts-" + System.Guid.NewGuid(), "neu");
        Assert.True(StaticTools.SaveFile(ordner, "text.txt", "Grüße", Encoding.Default));
        Assert.Equal("Grüße", StaticTools.ReadFile(Path.Combine(ordner, "text.txt")));

        var info = new BlocktextInfo { titel = "Gruß", textDatei = "a.rtf" };
        BlocktextInfo kopie = StaticTools.DeepObjectCopy(info);
        // The copy is a separate object that keeps the same GUID and fields.
        Assert.NotSame(info, kopie);
        Assert.Equal(new object[] { info.GUID, "Gruß", "a.rtf" }, new object[] { kopie.GUID, kopie.titel, kopie.textDatei });
    }

    [Fact]
    public void Fehler_und_Regeln_der_Hilfen()
    {
        // Bad input gives an empty string instead of an exception, whether it is text that was
        // never encrypted, invalid Base64 or a missing file.
        Assert.Equal("", "kein Geheimtext".Decrypt());
        Assert.Equal("", StaticTools.Base64Decode("%%%"));
        Assert.Equal("", StaticTools.ReadFile(Path.Combine(Path.GetTempPath(), "bts-fehlt.txt")));
        string datei = Path.GetTempFileName();
        // The target folder path is an existing file, so saving fails and returns false.
        Assert.False(StaticTools.SaveFile(datei, "text.txt", "x", Encoding.UTF8));

        // Spaces, ':', 'ß' and '&' are dropped, while '-' and the digits are kept.
        Assert.Equal("BriefGruDank-2", StaticTools.RemoveAllNonAlphanumericCharacters(" Brief: Gruß & Dank-2 "));
        Assert.Equal("Block", StaticTools.StringMaxChars("Blocktext", 5));
        Assert.Equal("Blo", StaticTools.StringMaxChars("Blo", 5));

        var xml = new XmlDocument();
        xml.LoadXml("<a x=\"1\" y=\"2\"><b /></a>");
        // Each attribute goes on its own line, indented by two spaces, and child elements are
        // indented by two spaces as well.
        Assert.Equal(string.Join(System.Environment.NewLine, "<a", "  x=\"1\"", "  y=\"2\">", "  <b />", "</a>"), StaticTools.FormatXMLString(xml.DocumentElement));
    }
}
