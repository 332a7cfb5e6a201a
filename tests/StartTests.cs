/*
 * Checks the shared main form's start-up state with no font loaded, then opens Help and About from
 * the Help menu. The check covers the Unicode name lookup, the UI state, which menus are enabled
 * and the font info text.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using FontFactory;

public class StartTests
{
    [Fact]
    public void MainFormStartsWithNoFontAndKnowsUnicodeNames()
    {
        FontFactory.FontFactory ff = TestFont.Main;
        // Closing first clears any font an earlier test left open in the shared form.
        FileOperations.FileClose();
        Assert.Equal("LATIN CAPITAL LETTER A", Unicode.GetName(65));
        Assert.Equal(UIState.NoFileOpen, UIControl.UIState);
        Assert.True(ff.fileMenu.Enabled);
        Assert.True(ff.helpMenu.Enabled);
        Assert.False(ff.editMenu.Enabled);
        Assert.StartsWith("Height:", ff.fontInfo.Text);
    }

    [Fact]
    public void HelpAndAboutOpen()
    {
        FontFactory.FontFactory ff = TestFont.Main;
        TestFont.Item(ff.helpMenu, "Help").PerformClick();
        HelpForm help = Application.OpenForms.OfType<HelpForm>().Last();
        Assert.Contains("The File Menu", ((RichTextBox)help.Controls[0]).Text);
        help.Close();
        // Caption closes the modal About box and returns its title.
        Assert.Equal("About FontFactory", TestFont.Caption(() => TestFont.Item(ff.helpMenu, "About").PerformClick()));
    }
}
