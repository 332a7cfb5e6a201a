using System;
using System.Windows.Forms;

/// <summary>
/// Starts the program and holds its one main form, which every part reads.
/// </summary>
static class MainProgram
{
    internal static FontFactory.FontFactory myFontFactory;

    [STAThread]
    static void Main()
    {
        myFontFactory = new FontFactory.FontFactory();
        Application.Run(myFontFactory);
    }
}
