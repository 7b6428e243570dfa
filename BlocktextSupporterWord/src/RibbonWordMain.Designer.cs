namespace BlocktextSupporterWord
{
    using BlocktextSupporter;
    using EvroMex;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;

    public partial class RibbonWordMain : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        private System.ComponentModel.IContainer components = null;

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("Visual Studio 2010 Tools for Office Code Generator", "10.0.0.0")]
        public RibbonWordMain()
            : base(Globals.Factory.GetRibbonFactory())
        {
            this.InitializeComponent();
        }

        private Microsoft.Office.Interop.Word.Application _application = null;
        private Microsoft.Office.Interop.Word.AddIn currentExplorer = null;
        private string dir_appdataLizenz = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BlocktextSupporter");
        private string dir_appdata = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BlocktextSupporter");
        private string dir_rtftexte = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BlocktextSupporter", "rtfTexte");
        private string file_key = "BlocktextSupporter.key";
        private bool isPortable = false;
        private bool isDemoAllowed = true;

        private ConfigurationMain configMain;
        private Configuration configNodes;

        #region Lizenzcheck
        private EvroMex.Lizenzmanagement lizenz;

        private void Lizenzpruefung()
        {
            lizenz = new Lizenzmanagement("Blocktext Supporter", dir_appdataLizenz, file_key, isDemoAllowed, isPortable);
            lizenz.BewertungAufAmazon = false;
            lizenz.BewertungSoftware = false;
            lizenz.LizenzPruefen();
        }
        #endregion Lizenzcheck
        
        private void RibbonWordMain_Load(object sender, Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs e)
        {
            KonfigurationLaden();
            BlocktextMenuErstellen();
            this._application = Globals.ThisAddIn.Application;
        }

        private void KonfigurationLaden()
        {
            dir_appdata = dir_appdataLizenz;
            configMain = new ConfigurationMain(dir_appdata);
            CheckNetworkPath();
        }

        private void CheckNetworkPath()
        {
            if (configMain.data.useNetworkPath)
            {                
                dir_appdata = configMain.data.NetworkPath;
                dir_rtftexte = Path.Combine(dir_appdata, "rtfTexte");                

                var oldNetworkPath = configMain.data.NetworkPath;
                configMain = new ConfigurationMain(dir_appdata);
                configMain.data.useNetworkPath = true;
                configMain.data.NetworkPath = oldNetworkPath;
            }
        }

        private void BlocktextMenuErstellen()
        {
            configNodes = new Configuration(configMain.data.useNetworkPath ? configMain.data.NetworkPath : dir_appdata);
            this.menuBlocktext.Items.Clear();
            if (configNodes.data.BlocktextTreeViewNodes.Count > 0)
                BlocktextMenuRekursivErstellen(configNodes.data.BlocktextTreeViewNodes[0].node, this.menuBlocktext.Items);
        }

        private void BlocktextMenuRekursivErstellen(List<BlocktextNode> nodes, IList<Microsoft.Office.Tools.Ribbon.RibbonControl> ribbonMenuitems)
        {
            foreach (BlocktextNode node in nodes)
            {
                if (node.BlocktextInfo.istOrdner)
                {
                    var ribbonMenu = this.Factory.CreateRibbonMenu();
                    ribbonMenu.Dynamic = true;
                    ribbonMenu.Label = node.BlocktextInfo.titel;
                    ribbonMenu.Image = global::BlocktextSupporterWord.Properties.Resources.Ordner;
                    ribbonMenu.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
                    this.BlocktextMenuRekursivErstellen(node.node, ribbonMenu.Items);
                    ribbonMenuitems.Add(ribbonMenu);
                }
                else
                {
                    var ribbonButton = this.Factory.CreateRibbonButton();
                    ribbonButton.Label = node.BlocktextInfo.titel;
                    ribbonButton.Name = "btn_" + node.BlocktextInfo.GUID.ToString();
                    ribbonButton.Image = global::BlocktextSupporterWord.Properties.Resources.Blocktext;
                    ribbonButton.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
                    ribbonButton.Click += Blocktext_Click;
                    ribbonMenuitems.Add(ribbonButton);
                }
            }
        }

        public string GetCurrentDocPath()
        {
            if (Globals.ThisAddIn.Application.Documents.Count < 1)
                return string.Empty;

            return Globals.ThisAddIn.Application.ActiveDocument.Path;
        }

        public Microsoft.Office.Interop.Word.Document GetCurrentDoc()
        {
            if (Globals.ThisAddIn.Application.Documents.Count < 1)
                return null;

            return Globals.ThisAddIn.Application.ActiveDocument;
        }

        /// <summary>
        /// Inserts the clicked snippet's RTF text into the active document at the cursor.
        /// </summary>
        private void Blocktext_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Word.Document doc = GetCurrentDoc();
            BlocktextInfo info = BlocktextSuchen(configNodes.data.BlocktextTreeViewNodes, ((Microsoft.Office.Tools.Ribbon.RibbonButton)sender).Name);
            if (doc == null || info == null || info.textDatei.Length == 0)
                return;

            string file = Path.Combine(dir_rtftexte, info.textDatei);
            if (File.Exists(file))
                this._application.Selection.InsertFile(file);
        }

        private BlocktextInfo BlocktextSuchen(List<BlocktextNode> nodes, string buttonName)
        {
            foreach (BlocktextNode node in nodes)
            {
                if ("btn_" + node.BlocktextInfo.GUID.ToString() == buttonName)
                    return node.BlocktextInfo;
                BlocktextInfo info = BlocktextSuchen(node.node, buttonName);
                if (info != null)
                    return info;
            }
            return null;
        }

        private void menuBlocktext_ItemsLoading(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
        }

        private void buttonBlocktextEdit_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            BlocktexteZeigen();
        }

        /// <summary>
        /// Display the mainform
        /// </summary>
        private void BlocktexteZeigen()
        {
            if (lizenz == null) Lizenzpruefung();
            FormBlocktexte formMain = new FormBlocktexte(!lizenz.Lizenzinformationen.LizenzIstGueltig);
            formMain.ShowDialog();
            if (formMain.dataSaved)
            {
                KonfigurationLaden();
                BlocktextMenuErstellen();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Initialisierungsmethode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("Visual Studio 2010 Tools for Office Code Generator", "10.0.0.0")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RibbonWordMain));
            this.TabHome = this.Factory.CreateRibbonTab();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.menuBlocktext = this.Factory.CreateRibbonMenu();
            this.buttonBlocktextEdit = this.Factory.CreateRibbonButton();
            this.TabHome.SuspendLayout();
            this.group1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabHome
            // 
            this.TabHome.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.TabHome.ControlId.OfficeId = "TabHome";
            this.TabHome.Groups.Add(this.group1);
            this.TabHome.Label = "TabHome";
            this.TabHome.Name = "TabHome";
            this.TabHome.Position = this.Factory.RibbonPosition.AfterOfficeId("GroupParagraph");
            // 
            // group1
            // 
            this.group1.Items.Add(this.menuBlocktext);
            this.group1.Items.Add(this.buttonBlocktextEdit);
            this.group1.Label = "EVROMEX";
            this.group1.Name = "group1";
            this.group1.Position = this.Factory.RibbonPosition.AfterOfficeId("GroupParagraph");
            // 
            // menuBlocktext
            // 
            this.menuBlocktext.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.menuBlocktext.Dynamic = true;
            this.menuBlocktext.Image = ((System.Drawing.Image)(resources.GetObject("menuBlocktext.Image")));
            this.menuBlocktext.ItemSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.menuBlocktext.Label = "Blocktexte";
            this.menuBlocktext.Name = "menuBlocktext";
            this.menuBlocktext.ScreenTip = "Blocktexte";
            this.menuBlocktext.ShowImage = true;
            this.menuBlocktext.ItemsLoading += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.menuBlocktext_ItemsLoading);
            // 
            // buttonBlocktextEdit
            // 
            this.buttonBlocktextEdit.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.buttonBlocktextEdit.Image = ((System.Drawing.Image)(resources.GetObject("buttonBlocktextEdit.Image")));
            this.buttonBlocktextEdit.Label = "Blocktexte Editieren";
            this.buttonBlocktextEdit.Name = "buttonBlocktextEdit";
            this.buttonBlocktextEdit.ShowImage = true;
            this.buttonBlocktextEdit.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonBlocktextEdit_Click);
            // 
            // RibbonWordMain
            // 
            this.Name = "RibbonWordMain";
            this.RibbonType = "Microsoft.Word.Document";
            this.Tabs.Add(this.TabHome);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.RibbonWordMain_Load);
            this.TabHome.ResumeLayout(false);
            this.TabHome.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion        

        internal Microsoft.Office.Tools.Ribbon.RibbonTab TabHome;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menuBlocktext;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonBlocktextEdit;
    }
}
