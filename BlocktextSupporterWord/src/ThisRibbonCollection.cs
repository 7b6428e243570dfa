namespace BlocktextSupporterWord
{
    using Microsoft.Office.Tools.Ribbon;
    /// <summary>
    ///   Contains all of the Ribbon Customizations for each open Document.
    /// 
    ///   THIS CLASS WILL BE DESTROYED AND RE-CREATED WHENEVER A DOCUMENT IS OPENED OR CLOSED. YOUR RIBBONS MUST ACT ACCORDINGLY.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
    internal sealed class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {
        internal RibbonWordMain RibbonWordMain
        {
            get
            {
                // The ribbon is looked up through the base class on every read, not cached here.
                return this.GetRibbon<RibbonWordMain>();
            }
        }

        /// <summary>
        /// Globals.Ribbons passes in the ribbon factory obtained from Factory.
        /// </summary>
        internal ThisRibbonCollection(Microsoft.Office.Tools.Ribbon.RibbonFactory factory)
            : base(factory)
        {
        }
    }
}
