/*
 * Drive the editor form as a user would, through clicks and selections on a shown form, then read
 * back what it saved with Configuration and ConfigurationMain. Trees and settings are prepared in
 * the folder Daten with the Testbasis helpers Speichern and Knoten. Fenster of a click is expected
 * to hold one entry where the editor shows a message box and none where it does not.
 */
using System;
using System.IO;
using System.Linq;
using BlocktextSupporter;
using Xunit;

public class EditorTests : Testbasis
{
    private FormBlocktexte Oeffnen(bool demo)
    {
        var editor = new FormBlocktexte(demo);
        editor.Show();
        return editor;
    }

    private static BlocktextTreeNode Wurzel(FormBlocktexte editor) { return (BlocktextTreeNode)editor.treeViewBlocktexte.Nodes[0]; }

    [Fact]
    public void Hinzufuegen_und_Speichern_schreibt_Baum_und_Texte()
    {
        var editor = Oeffnen(false);
        // With no selection the folder goes into the root and becomes selected, so the first block
        // text lands inside it.
        editor.buttonNeuerOrdner.PerformClick();
        editor.buttonNeuerBlocktext.PerformClick();
        editor.richTextBoxBlocktext.Text = "Erster";
        // The selected node is a block text, so the new one joins its parent folder; selecting it
        // stores "Erster", and saving stores "Zweiter".
        editor.buttonNeuerBlocktext.PerformClick();
        editor.richTextBoxBlocktext.Text = "Zweiter";
        editor.buttonSpeichern.PerformClick();
        editor.Close();

        Assert.True(editor.dataSaved);
        BlocktextNode wurzel = new Configuration(Daten).data.BlocktextTreeViewNodes.Single();
        Assert.False(wurzel.BlocktextInfo.istLoeschbar);
        BlocktextNode ordner = wurzel.node.Single();
        Assert.True(ordner.BlocktextInfo.istOrdner);
        Assert.Equal(2, ordner.node.Count);
        var texte = ordner.node.Select(n => RtfText(Path.Combine(Daten, "rtfTexte", n.BlocktextInfo.textDatei)));
        Assert.Equal(new[] { "Erster", "Zweiter" }, texte);
        Assert.Equal(ordner.node[0].BlocktextInfo.GUID + ".rtf", ordner.node[0].BlocktextInfo.textDatei);
    }

    private static string RtfText(string rtfDatei)
    {
        using (var rtf = new System.Windows.Forms.RichTextBox())
        {
            rtf.LoadFile(rtfDatei);
            // Trailing line ends from loading the RTF are dropped before comparing.
            return rtf.Text.TrimEnd();
        }
    }

    [Fact]
    public void Die_Wurzel_ist_nicht_loeschbar_andere_Knoten_schon()
    {
        Speichern(Daten, Knoten("Gruß", false));
        var editor = Oeffnen(false);
        editor.treeViewBlocktexte.SelectedNode = Wurzel(editor);
        // Deleting the root is refused with a message, and the tree keeps its one top node.
        Assert.Single(Fenster(editor.buttonLoeschen.PerformClick));
        Assert.Single(editor.treeViewBlocktexte.Nodes);

        editor.treeViewBlocktexte.SelectedNode = Wurzel(editor).Nodes[0];
        Assert.Empty(Fenster(editor.buttonLoeschen.PerformClick));
        Assert.Empty(Wurzel(editor).Nodes);
        editor.Close();
    }

    [Fact]
    public void Die_Demo_Version_haelt_hoechstens_fuenf_Blocktexte()
    {
        // Four block texts, two of them in a folder: the first new text makes five, a folder is
        // still allowed, and the next text is refused.
        Speichern(Daten, Knoten("Ordner", true, Knoten("1", false), Knoten("2", false)), Knoten("3", false), Knoten("4", false));
        var editor = Oeffnen(true);
        Assert.Empty(Fenster(editor.buttonNeuerBlocktext.PerformClick));
        Assert.Empty(Fenster(editor.buttonNeuerOrdner.PerformClick));
        Assert.Single(Fenster(editor.buttonNeuerBlocktext.PerformClick));
        // Five block texts, plus the root, "Ordner" and the new folder, make 8 nodes.
        Assert.Equal(5 + 3, editor.treeViewBlocktexte.Nodes.Cast<System.Windows.Forms.TreeNode>().Sum(Anzahl));
        editor.Close();
    }

    private static int Anzahl(System.Windows.Forms.TreeNode n) { return 1 + n.Nodes.Cast<System.Windows.Forms.TreeNode>().Sum(Anzahl); }

    [Fact]
    public void Gesperrt_ist_der_Editor_nur_fuer_nicht_genannte_Benutzer()
    {
        string netz = Path.Combine(Konfig, "Netz");
        var main = new ConfigurationMain(Daten);
        main.data.useNetworkPath = true;
        main.data.NetworkPath = netz;
        main.Save();
        var gesperrt = new ConfigurationMain(netz);
        gesperrt.data.blockEditing = true;
        // A space after ';' and upper case still match the user, since names are trimmed and
        // compared without case.
        gesperrt.data.blockEditingExceptFor = "chefin; " + Environment.UserName.ToUpper();
        gesperrt.Save();

        var editor = Oeffnen(false);
        Assert.True(editor.buttonSpeichern.Enabled);
        editor.Close();

        // The user name with an extra letter matches no one, so the editor opens locked.
        gesperrt.data.blockEditingExceptFor = "chefin;" + Environment.UserName + "x";
        gesperrt.Save();
        editor = Oeffnen(false);
        // The buttons report disabled because their panel is disabled.
        Assert.False(editor.buttonSpeichern.Enabled);
        Assert.False(editor.buttonNeuerBlocktext.Enabled);
        Assert.True(editor.richTextBoxBlocktext.ReadOnly);
        Assert.Contains("schreibgeschützt", editor.Text);
        editor.Close();
    }

    [Fact]
    public void Verschieben_behaelt_die_Info_und_nie_in_sich_selbst()
    {
        BlocktextNode gruss = Knoten("Gruß", false);
        Speichern(Daten, Knoten("Briefe", true, Knoten("Intern", true)), gruss);
        var editor = Oeffnen(false);
        var briefe = (BlocktextTreeNode)Wurzel(editor).Nodes[0];
        var knoten = (BlocktextTreeNode)Wurzel(editor).Nodes[1];

        // Moving Gruß into Intern succeeds; moving Briefe into its own child Intern is refused, so
        // the saved tree holds the single path root, Briefe, Intern, Gruß.
        editor.Verschieben(knoten, (BlocktextTreeNode)briefe.Nodes[0]);
        editor.Verschieben(briefe, (BlocktextTreeNode)briefe.Nodes[0]);
        editor.buttonSpeichern.PerformClick();
        editor.Close();

        BlocktextNode verschoben = new Configuration(Daten).data.BlocktextTreeViewNodes[0].node.Single().node.Single().node.Single();
        // GUID and file name survive the move because the copy keeps the BlocktextInfo.
        Assert.Equal(gruss.BlocktextInfo.GUID, verschoben.BlocktextInfo.GUID);
        Assert.Equal(gruss.BlocktextInfo.textDatei, verschoben.BlocktextInfo.textDatei);
    }

    [Fact]
    public void Die_Fenstergroesse_kommt_aus_SettingsMain_und_geht_dorthin_zurueck()
    {
        var main = new ConfigurationMain(Daten);
        main.data.windowWidth = 700;
        main.Save();
        var editor = Oeffnen(false);
        Assert.Equal(700, editor.Width);
        // In the normal window state, closing writes this width back to the local settings.
        editor.Width = 800;
        editor.Close();
        Assert.Equal(800, new ConfigurationMain(Daten).data.windowWidth);
    }
}
