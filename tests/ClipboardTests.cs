/*
 * Copies the current character's graphics and then the sample line's, and expects each to paste
 * back from the clipboard as a metafile.
 */
using System.Drawing.Imaging;
using Xunit;

public class ClipboardTests
{
    [Fact]
    public void CopiedCharacterGraphicsPasteBackAsAMetafile()
    {
        TestFont.Open();
        FontFactory.Clipboard.CopyCharacterGraphics();
        Metafile pasted = FontFactory.Clipboard.PasteGraphics();
        Assert.NotNull(pasted);
        FontFactory.Clipboard.CopySampleGraphics();
        Assert.NotNull(FontFactory.Clipboard.PasteGraphics());
    }
}
