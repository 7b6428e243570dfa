// Stand-in for Word and the Office/VSTO runtime, which can't be had here. It holds only the members
// the add-in calls, plus PerformLoad and PerformClick so that a host can raise the ribbon's Load and a
// button's Click. Its Word document keeps plain text; inserting an RTF file adds that file's text.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize { RibbonControlSizeRegular, RibbonControlSizeLarge }
}

namespace Microsoft.Office.Tools.Word
{
    public class ApplicationFactory
    {
        private readonly Ribbon.RibbonFactory ribbonFactory = new Ribbon.RibbonFactory();
        public Ribbon.RibbonFactory GetRibbonFactory() { return ribbonFactory; }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    using Microsoft.Office.Core;

    public enum RibbonControlIdType { Custom, Office }
    public class RibbonControlId { public RibbonControlIdType ControlIdType; public string OfficeId; }
    public class RibbonUIEventArgs : EventArgs { }
    public class RibbonControlEventArgs : EventArgs { }
    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public class RibbonPosition
    {
        public string OfficeId;
        public RibbonPosition AfterOfficeId(string officeId) { return new RibbonPosition { OfficeId = officeId }; }
    }

    public class RibbonFactory
    {
        internal readonly List<RibbonBase> Ribbons = new List<RibbonBase>();
        public RibbonPosition RibbonPosition = new RibbonPosition();
        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }
        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }
        public RibbonMenu CreateRibbonMenu() { return new RibbonMenu(); }
        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }
    }

    public class RibbonControl
    {
        public string Name, Label, ScreenTip;
        public Image Image;
        public bool ShowImage;
        public RibbonControlSize ControlSize;
        public RibbonPosition Position;
        public RibbonControlId ControlId = new RibbonControlId();
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class RibbonTab : RibbonControl { public List<RibbonGroup> Groups = new List<RibbonGroup>(); }
    public class RibbonGroup : RibbonControl { public List<RibbonControl> Items = new List<RibbonControl>(); }

    public class RibbonMenu : RibbonControl
    {
        public bool Dynamic;
        public RibbonControlSize ItemSize;
        public List<RibbonControl> Items = new List<RibbonControl>();
        public event RibbonControlEventHandler ItemsLoading;
    }

    public class RibbonButton : RibbonControl
    {
        public event RibbonControlEventHandler Click;
        public void PerformClick() { Click?.Invoke(this, new RibbonControlEventArgs()); }
    }

    public class RibbonBase : Component
    {
        public RibbonFactory Factory;
        public string Name, RibbonType;
        public List<RibbonTab> Tabs = new List<RibbonTab>();
        public event RibbonUIEventHandler Load;
        public RibbonBase(RibbonFactory factory) { Factory = factory; factory.Ribbons.Add(this); }
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLoad() { Load?.Invoke(this, new RibbonUIEventArgs()); }
    }

    public class RibbonCollectionBase
    {
        private readonly RibbonFactory factory;
        public RibbonCollectionBase(RibbonFactory factory) { this.factory = factory; }
        protected T GetRibbon<T>() where T : RibbonBase { return factory.Ribbons.OfType<T>().FirstOrDefault(); }
    }
}

namespace Microsoft.Office.Interop.Word
{
    public class AddIn { }
    public class Documents : List<Document> { }

    public class Document
    {
        public string Path = "";
        public string Text = "";
        public int Cursor;
    }

    public class Application
    {
        public Documents Documents = new Documents();
        /// <summary>
        /// Gives the last document added, or null when none is open; Word itself raises an error on
        /// ActiveDocument when no document is open.
        /// </summary>
        public Document ActiveDocument { get { return Documents.LastOrDefault(); } }
        public Selection Selection { get { return new Selection(ActiveDocument); } }
    }

    public class Selection
    {
        private readonly Document document;
        public Selection(Document document) { this.document = document; }

        /// <summary> Adds the RTF file's text at the cursor and puts the cursor after it. </summary>
        public void InsertFile(string FileName)
        {
            string text;
            using (var rtf = new System.Windows.Forms.RichTextBox())
            {
                rtf.LoadFile(FileName);
                text = rtf.Text;
            }
            // Only the RTF file's plain text goes in at the cursor, without formatting, unlike
            // Word, which inserts the formatted content.
            document.Text = document.Text.Insert(document.Cursor, text);
            document.Cursor += text.Length;
        }
    }
}
