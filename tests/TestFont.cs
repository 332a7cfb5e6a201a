using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the main form as Main does, and opens fonts written to temporary .fnt files.
/// </summary>
static class TestFont
{
    public const string Sample =
        "* sample font\r\n 8191, 2000, 1500, 4900, 2,\r\n 0, 0, 0,\r\n 0.5, 0.25,\r\n" +
        "CHAR, 'A', 2000,0,0,\r\n LM, 100, 1500, LD, 1000, 7000, LD, 1900, 1500, LM, 500, 3500, LD, 1500, 3500,\r\n" +
        "CHAR, 'B', 1900,0,0,\r\n LM, 200, 1500, LD, 200, 7000, LD, 1200, 7000, LD, 200, 4300,\r\n" +
        "CHAR, ' ', 1000,0,0,\r\n LM, 0, 0,\r\n" +
        "CHAR, 'U+0233', 1000,0,0,\r\n LM, 100, 1500, LD, 900, 4900,\r\n" +
        "$,\r\n";

    public static FontFactory.FontFactory Main
    {
        get
        {
            if (MainProgram.myFontFactory == null)
            {
                MainProgram.myFontFactory = new FontFactory.FontFactory();
                MainProgram.myFontFactory.Show();
                Application.DoEvents();
            }
            return MainProgram.myFontFactory;
        }
    }

    public static string Write(string text, string extension = ".fnt")
    {
        string path = Path.Combine(Path.GetTempPath(), "fftest" + Guid.NewGuid().ToString("N") + extension);
        File.WriteAllText(path, text);
        return path;
    }

    /// <summary>
    /// Opens the text as a .fnt file through File > Open's own code, at the first character.
    /// </summary>
    public static FontFactory.FontFactory Open(string text = Sample)
    {
        FontFactory.FontFactory ff = Main;
        FontFactory.FileOperations.FileClose();
        FontFactory.FileOperations.FileOpen(Write(text));
        ff.CharacterIndex = 0;
        return ff;
    }

    /// <summary>
    /// Runs the action and returns the caption of the message box it shows, closing the box.
    /// </summary>
    public static string Caption(Action action)
    {
        string caption = null;
        Timer timer = new Timer();
        timer.Interval = 200;
        timer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Modal)
                {
                    caption = form.Text;
                    form.Close();
                    timer.Stop();
                    return;
                }
            }
        };
        timer.Start();
        action();
        timer.Stop();
        return caption;
    }

    public static ToolStripItem Item(ToolStripMenuItem menu, string text)
    {
        foreach (ToolStripItem item in menu.DropDownItems)
        {
            if (item.Text == text)
                return item;
        }
        return null;
    }

    public static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }
}
