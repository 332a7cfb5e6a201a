using Xunit;
using FontFactory;

public class StartTests
{
    [Fact]
    public void MainFormStartsWithNoFontAndKnowsUnicodeNames()
    {
        FontFactory.FontFactory ff = TestFont.Main;
        FileOperations.FileClose();
        Assert.Equal("LATIN CAPITAL LETTER A", Unicode.GetName(65));
        Assert.Equal(UIState.NoFileOpen, UIControl.UIState);
        Assert.True(ff.fileMenu.Enabled);
        Assert.True(ff.helpMenu.Enabled);
        Assert.False(ff.editMenu.Enabled);
    }
}
