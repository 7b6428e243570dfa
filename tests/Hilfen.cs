/*
 * Provides the shared base for the Word add-in tests. A single Word application is created for the
 * whole process, and the add-in is attached to it once in the static constructor. Each test
 * instance then points XDG_CONFIG_HOME at its own fresh temp folder and starts with exactly one
 * new document. Helpers build BlocktextNode trees, save them with their RTF files, load the ribbon
 * and find its buttons, and run actions while a timer closes any modal window. Test
 * parallelization is disabled because Word and the environment variable are shared across the
 * whole process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BlocktextSupporter;
using BlocktextSupporterWord;
using Microsoft.Office.Tools.Ribbon;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary> Each test gets its own data folder (XDG_CONFIG_HOME) and one Word with the add-in started once. </summary>
public abstract class Testbasis
{
    /// <summary>
    /// Shared by every test in every derived class, so each test must reset its documents.
    /// </summary>
    protected static readonly Word.Application Word = new Word.Application();
    /// <summary>
    /// Runs once, before the first use of Word. The ThisAddIn object is not kept, so only what its
    /// constructor does matters here.
    /// </summary>
    static Testbasis() { new ThisAddIn(new Microsoft.Office.Tools.Word.ApplicationFactory(), Word); }

    /// <summary>
    /// xUnit creates a new instance for each test, so the Guid gives each test its own empty
    /// folder.
    /// </summary>
    protected readonly string Konfig = Path.Combine(Path.GetTempPath(), "bts-" + Guid.NewGuid());
    protected string Daten { get { return Path.Combine(Konfig, "BlocktextSupporter"); } }

    protected Testbasis()
    {
        // This variable is process-wide, which is one reason the tests must not run in parallel.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Konfig);
        Word.Documents.Clear();
        Word.Documents.Add(new Word.Document());
    }

    protected static BlocktextNode Knoten(string titel, bool istOrdner, params BlocktextNode[] kinder)
    {
        var n = new BlocktextNode();
        n.BlocktextInfo.titel = titel;
        n.BlocktextInfo.istOrdner = istOrdner;
        n.node.AddRange(kinder);
        return n;
    }

    /// <summary> Stores the tree under one root folder and each snippet's text as an RTF file. </summary>
    protected static void Speichern(string ordner, params BlocktextNode[] kinder)
    {
        var config = new Configuration(ordner);
        config.data.BlocktextTreeViewNodes.Add(Knoten("Blocktexte", true, kinder));
        config.data.BlocktextTreeViewNodes[0].BlocktextInfo.istLoeschbar = false;
        // Alle flattens the whole tree, root included, and folders are skipped. For root → Briefe
        // → Gruß plus Anrede, files are written only for Gruß and Anrede.
        foreach (var n in Alle(config.data.BlocktextTreeViewNodes).Where(n => !n.BlocktextInfo.istOrdner))
        {
            n.BlocktextInfo.textDatei = n.BlocktextInfo.GUID + ".rtf";
            Directory.CreateDirectory(Path.Combine(ordner, "rtfTexte"));
            // The text is the title plus "-Text", for example "Gruß-Text", which is what the tests
            // compare against.
            File.WriteAllText(Path.Combine(ordner, "rtfTexte", n.BlocktextInfo.textDatei), @"{\rtf1\ansi " + n.BlocktextInfo.titel + "-Text}");
        }
        // Saving comes after textDatei is set, so the stored tree refers to the files just
        // written.
        config.Save();
    }

    protected static IEnumerable<BlocktextNode> Alle(List<BlocktextNode> nodes)
    {
        // Depth-first, with each node listed before its children.
        return nodes.SelectMany(n => new[] { n }.Concat(Alle(n.node)));
    }

    protected static RibbonWordMain RibbonLaden()
    {
        var ribbon = new RibbonWordMain();
        ribbon.PerformLoad();
        return ribbon;
    }

    /// <summary>
    /// Takes the first item of the first group of the first tab. The cast throws if that item is
    /// not a menu.
    /// </summary>
    protected static RibbonMenu Menue(RibbonWordMain ribbon) { return (RibbonMenu)ribbon.Tabs[0].Groups[0].Items[0]; }

    protected static RibbonButton Button(IEnumerable<RibbonControl> items, string label)
    {
        // Looks one level into submenus only. First throws if no button has the label.
        return items.SelectMany(c => c is RibbonMenu ? ((RibbonMenu)c).Items : new List<RibbonControl> { c })
            .OfType<RibbonButton>().First(b => b.Label == label);
    }

    /// <summary>
    /// Runs the action; each window that opens meanwhile (a message box, the editor) goes to beiOffen and
    /// is closed. Returns the windows' texts, so that no test hangs on a modal window.
    /// </summary>
    protected static List<string> Fenster(Action action, Action<Form> beiOffen = null)
    {
        var texte = new List<string>();
        // A Windows Forms timer ticks through the message loop, and a modal dialog runs its own
        // loop, so the ticks still fire while the action is blocked.
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            // ToList takes a copy because closing a form changes OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                // Uses the non-public msgbox_text field when the form has one; otherwise it takes
                // the window title.
                FieldInfo meldung = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                texte.Add(meldung != null ? (string)meldung.GetValue(f) : f.Text);
                if (beiOffen != null) beiOffen(f);
                f.Close();
            }
        };
        timer.Start();
        try { action(); }
        finally { timer.Dispose(); }
        return texte;
    }
}
