/*
 * Loads the tree of folders and block texts from the data folder's configuration and shows the
 * selected block text's RTF in the rich text box. Every text that has been shown is kept in texte,
 * keyed by its BlocktextInfo, until Speichern writes each one to a file and then saves the tree.
 * Each selection first stores the text being left, so edits survive switching. Editing is locked
 * for users whom the settings in use do not except, and the demo limits the number of block texts.
 * Window size and state are read from the local settings and written back on closing.
 */
#region using

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace BlocktextSupporter
{
    /// <summary> Der Editor der Blocktexte: Ordner und Blocktexte im Baum, der RTF-Text des gewählten Blocktexts. </summary>
    public partial class FormBlocktexte : Form
    {
        #region Variablen

        /// <summary>
        /// Set by each Speichern click and never reset here, so after closing it tells whether
        /// anything was written.
        /// </summary>
        public bool dataSaved = false;

        private const int maxBlocktexteDemo = 5;
        private bool demo;
        /// <summary>
        /// Replaced by the network path when the local settings ask for one; the tree and the text
        /// files are then read and written there.
        /// </summary>
        private string dir_appdata = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BlocktextSupporter");
        private string dir_rtftexte;
        /// <summary>
        /// Always the local settings: window size and state stay here even when the tree comes from
        /// the network path.
        /// </summary>
        private ConfigurationMain configMain;
        private Configuration configNodes;

        /// <summary> Der Blocktext, dessen Text die RichTextBox zeigt, und die bearbeiteten, noch nicht gespeicherten Texte. </summary>
        private BlocktextTreeNode aktuellerBlocktext;
        /// <summary>
        /// Holds the RTF of every block text shown since the last save, changed or not, so each of
        /// them is rewritten on saving.
        /// </summary>
        private Dictionary<BlocktextInfo, string> texte = new Dictionary<BlocktextInfo, string>();

        #endregion

        #region Initialisations

        public FormBlocktexte(bool demo)
        {
            InitializeComponent();
            this.demo = demo;

            // Dieselben Daten wie im Ribbon: der Standard-Ordner oder der Netzwerkpfad mit seiner SettingsMain.xml.
            configMain = new ConfigurationMain(dir_appdata);
            ConfigurationMain configInUse = configMain;
            if (configMain.data.useNetworkPath)
            {
                dir_appdata = configMain.data.NetworkPath;
                configInUse = new ConfigurationMain(dir_appdata);
            }
            dir_rtftexte = Path.Combine(dir_appdata, "rtfTexte");
            configNodes = new Configuration(dir_appdata);

            // Das Menü im Ribbon zeigt die Kinder des ersten Knotens: ein leerer Baum beginnt mit diesem Ordner.
            configNodes.data.LadeBlocktextTreeViewNodes(treeViewBlocktexte.Nodes);
            if (treeViewBlocktexte.Nodes.Count == 0)
                treeViewBlocktexte.Nodes.Add(NeuerKnoten("Blocktexte", true, false));
            treeViewBlocktexte.ExpandAll();

            // Names are split at ';', trimmed and compared without case: "chefin; MAX" lets the
            // user "max" edit, while an empty list matches no one.
            if (configInUse.data.blockEditing && !configInUse.data.blockEditingExceptFor.Split(';')
                    .Any(name => name.Trim().Equals(Environment.UserName, StringComparison.OrdinalIgnoreCase)))
            {
                Text += " (schreibgeschützt)";
                // This disables all five editing buttons; the close button lies outside the panel
                // and still works.
                panelButtons.Enabled = false;
                treeViewBlocktexte.LabelEdit = false;
                treeViewBlocktexte.AllowDrop = false;
                richTextBoxBlocktext.ReadOnly = true;
            }
            if (demo)
                Text += " - Demo-Version";

            Width = configMain.data.windowWidth;
            Height = configMain.data.windowHeight;
            FormWindowState state;
            if (Enum.TryParse(configMain.data.windowState, out state))
                WindowState = state;
        }

        #endregion

        #region Methoden

        private BlocktextTreeNode NeuerKnoten(string titel, bool istOrdner, bool istLoeschbar)
        {
            BlocktextTreeNode node = new BlocktextTreeNode();
            node.BlocktextInfo.titel = titel;
            node.BlocktextInfo.istOrdner = istOrdner;
            node.BlocktextInfo.istLoeschbar = istLoeschbar;
            node.Text = titel;
            node.ImageKey = istOrdner ? "Ordner" : "Blocktext";
            return node;
        }

        /// <summary>
        /// A folder counts 0 but its children count: a folder holding two texts, plus two more
        /// texts, gives 4.
        /// </summary>
        private int AnzahlBlocktexte(TreeNodeCollection nodes)
        {
            return nodes.Cast<BlocktextTreeNode>().Sum(n => (n.BlocktextInfo.istOrdner ? 0 : 1) + AnzahlBlocktexte(n.Nodes));
        }

        /// <summary> Fügt einen Ordner oder Blocktext in den gewählten Ordner ein, oder neben den gewählten Blocktext. </summary>
        private void Hinzufuegen(bool istOrdner)
        {
            // Only block texts are limited: with 4, the next one is allowed and makes 5, and any
            // further one is refused.
            if (!istOrdner && demo && AnzahlBlocktexte(treeViewBlocktexte.Nodes) >= maxBlocktexteDemo)
            {
                MessageBox.Show("In der Demo-Version sind höchstens " + maxBlocktexteDemo + " Blocktexte möglich.", Text);
                return;
            }
            // Without a selection the root is the target; a selected block text redirects to its
            // parent folder, or to the root when it sits at top level.
            TreeNode ziel = treeViewBlocktexte.SelectedNode ?? treeViewBlocktexte.Nodes[0];
            if (!((BlocktextTreeNode)ziel).BlocktextInfo.istOrdner)
                ziel = ziel.Parent ?? treeViewBlocktexte.Nodes[0];

            BlocktextTreeNode node = NeuerKnoten(istOrdner ? "Neuer Ordner" : "Neuer Blocktext", istOrdner, true);
            ziel.Nodes.Add(node);
            ziel.Expand();
            treeViewBlocktexte.SelectedNode = node;
            node.BeginEdit();
        }

        /// <summary> Verschiebt den Knoten als Kopie mit derselben BlocktextInfo in den Ordner, nie in sich selbst. </summary>
        internal void Verschieben(BlocktextTreeNode node, BlocktextTreeNode ordner)
        {
            if (node == null || ordner == null || !ordner.BlocktextInfo.istOrdner)
                return;
            // Walks from the target up to the root; meeting the moved node means the target is
            // that node or lies inside it.
            for (TreeNode n = ordner; n != null; n = n.Parent)
                if (n == node)
                    return;

            // Removing the original after adding the copy moves the whole subtree; unsaved text is
            // still found because its key, the BlocktextInfo, is kept.
            BlocktextTreeNode kopie = (BlocktextTreeNode)node.Clone();
            node.Remove();
            ordner.Nodes.Add(kopie);
            ordner.Expand();
            treeViewBlocktexte.SelectedNode = kopie;
        }

        private void TextMerken()
        {
            if (aktuellerBlocktext != null)
                texte[aktuellerBlocktext.BlocktextInfo] = richTextBoxBlocktext.Rtf;
        }

        #endregion

        #region Events

        private void buttonNeuerOrdner_Click(object sender, EventArgs e)
        {
            Hinzufuegen(true);
        }

        private void buttonNeuerBlocktext_Click(object sender, EventArgs e)
        {
            Hinzufuegen(false);
        }

        private void buttonUmbenennen_Click(object sender, EventArgs e)
        {
            if (treeViewBlocktexte.SelectedNode != null)
                treeViewBlocktexte.SelectedNode.BeginEdit();
        }

        private void treeViewBlocktexte_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label == null)
                return;
            // A blank name is rejected and the node keeps its old text; other names are stored
            // untrimmed.
            if (e.Label.Trim().Length == 0)
                e.CancelEdit = true;
            else
                ((BlocktextTreeNode)e.Node).BlocktextInfo.titel = e.Label;
        }

        private void buttonLoeschen_Click(object sender, EventArgs e)
        {
            BlocktextTreeNode node = treeViewBlocktexte.SelectedNode as BlocktextTreeNode;
            if (node == null)
                return;
            // Nodes not marked deletable, such as the root the constructor creates, are refused;
            // removing a folder removes everything inside it.
            if (!node.BlocktextInfo.istLoeschbar)
            {
                MessageBox.Show("\"" + node.Text + "\" kann nicht gelöscht werden.", Text);
                return;
            }
            // Otherwise the next selection would store the shown RTF for the removed node.
            if (node == aktuellerBlocktext)
                aktuellerBlocktext = null;
            node.Remove();
        }

        private void treeViewBlocktexte_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Storing must come before the current node changes, or the shown RTF would be filed
            // under the new node.
            TextMerken();
            aktuellerBlocktext = ((BlocktextTreeNode)e.Node).BlocktextInfo.istOrdner ? null : (BlocktextTreeNode)e.Node;
            richTextBoxBlocktext.Clear();
            richTextBoxBlocktext.Enabled = aktuellerBlocktext != null;
            if (aktuellerBlocktext == null)
                return;

            string rtf;
            string file = Path.Combine(dir_rtftexte, aktuellerBlocktext.BlocktextInfo.textDatei);
            // Unsaved text wins over the file; with no file name or no file, the box stays empty.
            if (texte.TryGetValue(aktuellerBlocktext.BlocktextInfo, out rtf))
                richTextBoxBlocktext.Rtf = rtf;
            else if (aktuellerBlocktext.BlocktextInfo.textDatei.Length > 0 && File.Exists(file))
                richTextBoxBlocktext.LoadFile(file);
        }

        private void treeViewBlocktexte_ItemDrag(object sender, ItemDragEventArgs e)
        {
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void treeViewBlocktexte_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void treeViewBlocktexte_DragDrop(object sender, DragEventArgs e)
        {
            // The drop point comes in screen coordinates; empty space gives a null node, which
            // Verschieben ignores, as it ignores a block text as target.
            TreeNode ordner = treeViewBlocktexte.GetNodeAt(treeViewBlocktexte.PointToClient(new System.Drawing.Point(e.X, e.Y)));
            Verschieben((BlocktextTreeNode)e.Data.GetData(typeof(BlocktextTreeNode)), ordner as BlocktextTreeNode);
        }

        /// <summary> Speichert die Texte als &lt;GUID&gt;.rtf in rtfTexte, dann den Baum in Settings.xml. </summary>
        private void buttonSpeichern_Click(object sender, EventArgs e)
        {
            TextMerken();
            Directory.CreateDirectory(dir_rtftexte);
            foreach (KeyValuePair<BlocktextInfo, string> text in texte)
            {
                // Names come from the GUID, so renaming keeps the file; textDatei must be set
                // before the tree is serialized below, because the tree stores it.
                text.Key.textDatei = text.Key.GUID + ".rtf";
                File.WriteAllText(Path.Combine(dir_rtftexte, text.Key.textDatei), text.Value);
            }
            // Later selections read the texts from the written files.
            texte.Clear();

            configNodes.data.ErstelleBlocktextTreeViewNodes(treeViewBlocktexte.Nodes);
            configNodes.Save();
            dataSaved = true;
        }

        private void FormBlocktexte_FormClosing(object sender, FormClosingEventArgs e)
        {
            configMain.data.windowState = WindowState.ToString();
            // Size is stored only in the normal state, so a maximized window does not overwrite
            // the normal size; closing saves no tree or texts.
            if (WindowState == FormWindowState.Normal)
            {
                configMain.data.windowWidth = Width;
                configMain.data.windowHeight = Height;
            }
            configMain.Save();
        }

        #endregion
    }
}
