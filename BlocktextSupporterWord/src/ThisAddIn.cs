namespace BlocktextSupporterWord
{
    using Word = Microsoft.Office.Interop.Word;

    /// <summary>
    /// The add-in as Word starts it: Word hands in its factory and its application.
    /// </summary>
    public sealed partial class ThisAddIn
    {
        internal Word.Application Application;

        public ThisAddIn(global::Microsoft.Office.Tools.Word.ApplicationFactory factory, Word.Application application)
        {
            Globals.Factory = factory;
            Globals.ThisAddIn = this;
            this.Application = application;
        }
    }
}
