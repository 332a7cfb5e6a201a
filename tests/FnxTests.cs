/*
 * Saves the sample font as a binary .fnx file and opens it again through the open command. It
 * expects no message on either step, and the same characters, stroke data and save path
 * afterwards. A character past the stroke limit must stop the save.
 */
using System.IO;
using Xunit;
using FontFactory;

public class FnxTests
{
    [Fact]
    public void SaveAsFnxAndReopenThroughUgfontc()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        string fnx = Path.ChangeExtension(ff.theSavePath, ".fnx");
        Assert.Null(TestFont.Caption(() => FileOperations.SaveAsFnx(fnx, ff.theFont)));
        Assert.True(File.Exists(fnx));

        FileOperations.FileClose();
        Assert.Null(TestFont.Caption(() => FileOperations.FileOpen(fnx)));
        Assert.Equal(FontFactory.FontFactory.FontFileType.FNX, ff.theFontFileType);
        Assert.Equal(4, ff.theFont.Characters.Length);
        Assert.Equal(7000, ff.theFont.Characters[0].Strokes[1].endY);
        Assert.Equal(fnx, ff.theSavePath);
    }

    [Fact]
    public void CharacterOfMoreThan511StrokesIsRefused()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        // 512 strokes is one more than the 511 the save accepts, so the save shows its error
        // caption and writes no file.
        ff.theFont.Characters[0].Strokes = new Stroke[512];
        for (int i = 0; i < 512; i++)
            ff.theFont.Characters[0].Strokes[i] = new Stroke(Stroke.StrokeType.Draw, Stroke.StrokeRole.Outline, i, i);
        string fnx = Path.ChangeExtension(ff.theSavePath, ".fnx");
        Assert.Equal("Unable To Save File", TestFont.Caption(() => FileOperations.SaveAsFnx(fnx, ff.theFont)));
        Assert.False(File.Exists(fnx));
    }
}
