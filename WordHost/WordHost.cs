// Host example: plays Word's part and no more. It opens a document in the stand-in Word, starts the
// add-in, creates its ribbon, raises Load, prints the ribbon's menu and takes typed commands.
using System;
using System.Collections.Generic;
using BlocktextSupporterWord;
using Microsoft.Office.Tools.Ribbon;
using Word = Microsoft.Office.Interop.Word;

static class WordHost
{
    [STAThread]
    static void Main()
    {
        var word = new Word.Application();
        word.Documents.Add(new Word.Document());
        // Creating the add-in sets its Globals before the ribbon is built.
        new ThisAddIn(new Microsoft.Office.Tools.Word.ApplicationFactory(), word);
        var ribbon = new RibbonWordMain();
        ribbon.PerformLoad();

        while (true)
        {
            // Rebuilt on each pass, so the numbers always match the menu as it is now.
            var buttons = new List<RibbonButton>();
            // Only the first group of the first tab is listed.
            foreach (RibbonControl control in ribbon.Tabs[0].Groups[0].Items)
                Print(control, "", buttons);
            Console.Write("Nummer = klicken, s = Dokument schließen, q = Ende: ");
            string input = Console.ReadLine();
            int nummer;
            // ReadLine gives null at the end of input, so the loop stops there too.
            if (input == null || input == "q")
                return;
            if (input == "s")
                word.Documents.Clear();
            else if (int.TryParse(input, out nummer) && nummer >= 1 && nummer <= buttons.Count)
                buttons[nummer - 1].PerformClick();
            Console.WriteLine(word.ActiveDocument == null ? "(kein Dokument offen)" : "Dokument: \"" + word.ActiveDocument.Text + "\"");
        }
    }

    /// <summary>
    /// Menus print as [Label] with two more spaces of indent per level; each button gets the next
    /// number, so number n is buttons[n - 1]. Other controls are skipped.
    /// </summary>
    static void Print(RibbonControl control, string indent, List<RibbonButton> buttons)
    {
        var menu = control as RibbonMenu;
        if (menu != null)
        {
            Console.WriteLine(indent + "[" + menu.Label + "]");
            foreach (RibbonControl item in menu.Items)
                Print(item, indent + "  ", buttons);
        }
        else if (control is RibbonButton)
        {
            buttons.Add((RibbonButton)control);
            Console.WriteLine(indent + buttons.Count + ": " + control.Label);
        }
    }
}
