/*
 * Tests that the ribbon menu mirrors the saved tree, that a first start writes default settings,
 * and that a click inserts the snippet's text at the Word cursor. It also checks that a network
 * path switches both the tree and the texts to that folder, and that the editor button opens the
 * editor in demo mode and rebuilds the menu.
 */
using System.IO;
using System.Linq;
using BlocktextSupporter;
using Microsoft.Office.Tools.Ribbon;
using Xunit;

public class RibbonTests : Testbasis
{
    [Fact]
    public void Laden_baut_das_Menue_aus_dem_gespeicherten_Baum()
    {
        BlocktextNode gruss = Knoten("Gruß", false), anrede = Knoten("Anrede", false);
        // Builds root → Briefe (Gruß, and the empty folder Intern), then Anrede.
        Speichern(Daten, Knoten("Briefe", true, gruss, Knoten("Intern", true)), anrede);

        RibbonMenu menue = Menue(RibbonLaden());

        Assert.NotNull(menue.Image);
        // The root folder is not shown as an item itself; its children form the top level.
        Assert.Equal(new[] { "Briefe", "Anrede" }, menue.Items.Select(c => c.Label));
        var briefe = (RibbonMenu)menue.Items[0];
        Assert.Equal(new[] { "Gruß", "Intern" }, briefe.Items.Select(c => c.Label));
        // An empty folder still becomes a submenu.
        Assert.IsType<RibbonMenu>(briefe.Items[1]);
        // Buttons are named "btn_" plus the node's GUID.
        Assert.Equal("btn_" + gruss.BlocktextInfo.GUID, briefe.Items[0].Name);
        Assert.Equal("btn_" + anrede.BlocktextInfo.GUID, menue.Items[1].Name);
        Assert.All(new[] { briefe, menue.Items[1], briefe.Items[0] }, c => Assert.NotNull(c.Image));
    }

    [Fact]
    public void Der_erste_Start_schreibt_die_Vorgaben_und_das_Menue_bleibt_leer()
    {
        // With nothing saved yet, the menu is empty and loading writes both settings files.
        Assert.Empty(Menue(RibbonLaden()).Items);
        Assert.True(File.Exists(Path.Combine(Daten, "Settings.xml")));
        Assert.True(File.Exists(Path.Combine(Daten, "SettingsMain.xml")));
    }

    [Fact]
    public void Ein_Klick_fuegt_den_Text_am_Cursor_ein()
    {
        BlocktextNode ohneText = Knoten("Leer", false);
        Speichern(Daten, Knoten("Briefe", true, Knoten("Gruß", false)), Knoten("Anrede", false));
        var config = new Configuration(Daten);
        // Leer is added after Speichern, so it has no text file, and clicking it leaves the
        // document unchanged.
        config.data.BlocktextTreeViewNodes[0].node.Add(ohneText);
        config.Save();
        var ribbon = RibbonLaden();
        Assert.Same(Word.ActiveDocument, ribbon.GetCurrentDoc());
        // A new, unsaved document gives an empty path.
        Assert.Equal("", ribbon.GetCurrentDocPath());

        Button(Menue(ribbon).Items, "Anrede").PerformClick();
        Word.ActiveDocument.Cursor = 0;
        Button(Menue(ribbon).Items, "Gruß").PerformClick();
        Button(Menue(ribbon).Items, "Leer").PerformClick();
        // Anrede inserts "Anrede-Text". The cursor is then moved back to 0, so Gruß goes in front,
        // giving "Gruß-TextAnrede-Text".
        Assert.Equal("Gruß-TextAnrede-Text", Word.ActiveDocument.Text);

        // With no document open, a click changes nothing.
        Word.Documents.Clear();
        Assert.Null(ribbon.GetCurrentDoc());
        Assert.Equal("", ribbon.GetCurrentDocPath());
        Button(Menue(ribbon).Items, "Anrede").PerformClick();
    }

    [Fact]
    public void Mit_Netzwerkpfad_kommen_Menue_und_Texte_aus_dessen_Ordner()
    {
        string netz = Path.Combine(Konfig, "Netz");
        Speichern(netz, Knoten("Gemeinsam", false));
        // The network switch is stored in the local data folder, while the tree itself lives in
        // netz.
        var main = new ConfigurationMain(Daten);
        main.data.useNetworkPath = true;
        main.data.NetworkPath = netz;
        main.Save();

        Button(Menue(RibbonLaden()).Items, "Gemeinsam").PerformClick();
        Assert.Equal("Gemeinsam-Text", Word.ActiveDocument.Text);
        Assert.True(File.Exists(Path.Combine(netz, "SettingsMain.xml")));
    }

    [Fact]
    public void Blocktexte_Editieren_oeffnet_den_Editor_als_Demo_und_baut_das_Menue_neu()
    {
        var ribbon = RibbonLaden();
        // The callback drives the editor: it adds a new snippet, types a text and saves it, and
        // Fenster then closes the window.
        var titel = Fenster(() => Button(ribbon.Tabs[0].Groups[0].Items, "Blocktexte Editieren").PerformClick(), f =>
        {
            var editor = (FormBlocktexte)f;
            editor.buttonNeuerBlocktext.PerformClick();
            editor.richTextBoxBlocktext.Text = "Getippt";
            editor.buttonSpeichern.PerformClick();
        });

        // Without a license, the editor's title shows the demo version.
        Assert.Equal(new[] { "Blocktexte - Demo-Version" }, titel);
        Button(Menue(ribbon).Items, "Neuer Blocktext").PerformClick();
        // The comparison ignores trailing whitespace.
        Assert.Equal("Getippt", Word.ActiveDocument.Text.TrimEnd());
    }
}
