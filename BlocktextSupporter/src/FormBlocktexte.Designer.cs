namespace BlocktextSupporter
{
    partial class FormBlocktexte
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonNeuerOrdner = new System.Windows.Forms.Button();
            this.buttonNeuerBlocktext = new System.Windows.Forms.Button();
            this.buttonUmbenennen = new System.Windows.Forms.Button();
            this.buttonLoeschen = new System.Windows.Forms.Button();
            this.buttonSpeichern = new System.Windows.Forms.Button();
            this.buttonSchliessen = new System.Windows.Forms.Button();
            this.treeViewBlocktexte = new System.Windows.Forms.TreeView();
            this.imageListBlocktexte = new System.Windows.Forms.ImageList(this.components);
            this.richTextBoxBlocktext = new System.Windows.Forms.RichTextBox();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.AutoSize = true;
            this.panelButtons.Controls.Add(this.buttonNeuerOrdner);
            this.panelButtons.Controls.Add(this.buttonNeuerBlocktext);
            this.panelButtons.Controls.Add(this.buttonUmbenennen);
            this.panelButtons.Controls.Add(this.buttonLoeschen);
            this.panelButtons.Controls.Add(this.buttonSpeichern);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtons.Name = "panelButtons";
            // 
            // buttonNeuerOrdner
            // 
            this.buttonNeuerOrdner.AutoSize = true;
            this.buttonNeuerOrdner.Name = "buttonNeuerOrdner";
            this.buttonNeuerOrdner.Text = "Neuer Ordner";
            this.buttonNeuerOrdner.Click += new System.EventHandler(this.buttonNeuerOrdner_Click);
            // 
            // buttonNeuerBlocktext
            // 
            this.buttonNeuerBlocktext.AutoSize = true;
            this.buttonNeuerBlocktext.Name = "buttonNeuerBlocktext";
            this.buttonNeuerBlocktext.Text = "Neuer Blocktext";
            this.buttonNeuerBlocktext.Click += new System.EventHandler(this.buttonNeuerBlocktext_Click);
            // 
            // buttonUmbenennen
            // 
            this.buttonUmbenennen.AutoSize = true;
            this.buttonUmbenennen.Name = "buttonUmbenennen";
            this.buttonUmbenennen.Text = "Umbenennen";
            this.buttonUmbenennen.Click += new System.EventHandler(this.buttonUmbenennen_Click);
            // 
            // buttonLoeschen
            // 
            this.buttonLoeschen.AutoSize = true;
            this.buttonLoeschen.Name = "buttonLoeschen";
            this.buttonLoeschen.Text = "Löschen";
            this.buttonLoeschen.Click += new System.EventHandler(this.buttonLoeschen_Click);
            // 
            // buttonSpeichern
            // 
            this.buttonSpeichern.AutoSize = true;
            this.buttonSpeichern.Name = "buttonSpeichern";
            this.buttonSpeichern.Text = "Speichern";
            this.buttonSpeichern.Click += new System.EventHandler(this.buttonSpeichern_Click);
            // 
            // buttonSchliessen
            // 
            this.buttonSchliessen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonSchliessen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonSchliessen.Name = "buttonSchliessen";
            this.buttonSchliessen.Text = "Schließen";
            // 
            // treeViewBlocktexte
            // 
            this.treeViewBlocktexte.AllowDrop = true;
            this.treeViewBlocktexte.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeViewBlocktexte.HideSelection = false;
            this.treeViewBlocktexte.ImageList = this.imageListBlocktexte;
            this.treeViewBlocktexte.LabelEdit = true;
            this.treeViewBlocktexte.Name = "treeViewBlocktexte";
            this.treeViewBlocktexte.Width = 300;
            this.treeViewBlocktexte.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewBlocktexte_AfterLabelEdit);
            this.treeViewBlocktexte.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewBlocktexte_AfterSelect);
            this.treeViewBlocktexte.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewBlocktexte_ItemDrag);
            this.treeViewBlocktexte.DragOver += new System.Windows.Forms.DragEventHandler(this.treeViewBlocktexte_DragOver);
            this.treeViewBlocktexte.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewBlocktexte_DragDrop);
            // 
            // imageListBlocktexte
            // 
            this.imageListBlocktexte.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListBlocktexte.Images.Add("Ordner", new System.Drawing.Bitmap(16, 16));
            this.imageListBlocktexte.Images.Add("Blocktext", new System.Drawing.Bitmap(16, 16));
            // 
            // richTextBoxBlocktext
            // 
            this.richTextBoxBlocktext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxBlocktext.Enabled = false;
            this.richTextBoxBlocktext.Name = "richTextBoxBlocktext";
            // 
            // FormBlocktexte
            // 
            this.CancelButton = this.buttonSchliessen;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.richTextBoxBlocktext);
            this.Controls.Add(this.treeViewBlocktexte);
            this.Controls.Add(this.buttonSchliessen);
            this.Controls.Add(this.panelButtons);
            this.Name = "FormBlocktexte";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Blocktexte";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBlocktexte_FormClosing);
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.FlowLayoutPanel panelButtons;
        internal System.Windows.Forms.Button buttonNeuerOrdner;
        internal System.Windows.Forms.Button buttonNeuerBlocktext;
        internal System.Windows.Forms.Button buttonUmbenennen;
        internal System.Windows.Forms.Button buttonLoeschen;
        internal System.Windows.Forms.Button buttonSpeichern;
        internal System.Windows.Forms.Button buttonSchliessen;
        internal System.Windows.Forms.TreeView treeViewBlocktexte;
        internal System.Windows.Forms.ImageList imageListBlocktexte;
        internal System.Windows.Forms.RichTextBox richTextBoxBlocktext;
    }
}
