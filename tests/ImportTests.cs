/*
 * Imports characters from an installed TrueType font through the import dialog. It checks the
 * strokes, widths, codes and font settings built from the outlines, the reading of a custom list
 * of character codes, and the reflattening of imported outlines.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using FontFactory;

public class ImportTests
{
    /// <summary>
    /// Imports DejaVu Sans in the style and the hex range given, through the dialog's OK.
    /// </summary>
    static ImportFontForm Import(int style, string from, string to)
    {
        FileOperations.FileClose();
        ImportFontForm dialog = new ImportFontForm();
        dialog.Show();
        dialog.FontList.SelectedItem = "DejaVu Sans";
        // Style index 1 is expected to give a bold font.
        dialog.fontTypeBox.SelectedIndex = style;
        TestFont.Find<TextBox>(dialog, "fromBox").Text = from;
        TestFont.Find<TextBox>(dialog, "toBox").Text = to;
        TestFont.Find<Button>(dialog, "OKButton").PerformClick();
        return dialog;
    }

    [Fact]
    public void ImportFromTheDialogBuildsStrokesWidthsAndCodes()
    {
        FontFactory.FontFactory ff = TestFont.Main;
        // The dialog hides itself once OK has run the import.
        Assert.False(Import(1, "0041", "0043").Visible);
        NXFont f = ff.theFont;
        Assert.Equal(3, f.Characters.Length);
        Assert.Equal(new[] { 65, 66, 67 }, new[] { f.Characters[0].Unicode, f.Characters[1].Unicode, f.Characters[2].Unicode });
        Assert.Equal("C", f.Characters[2].fntCharString);
        Assert.True(f.Characters[0].Strokes.Length > 10);
        // The advance of A holds its ink, in the same units as the strokes.
        Assert.InRange(f.Characters[0].Width, f.Characters[0].InkWidth, 2 * f.Characters[0].InkWidth);
        Assert.Equal((int)WidthType.Variable, f.WidthType);
        Assert.Equal(FontFactory.FontFactory.FontFileType.TTF, ff.theFontFileType);
        Assert.True(ff.specialFlatten.Enabled);
        Assert.True(ff.theTrueTypeFont.Bold);
    }

    [Fact]
    public void CustomFileTakesTheHexCodeOfEachLine()
    {
        // Only lines that begin with four hex digits count: zz42 is not hex, 12 is too short and "
        // 043" starts with a space. Any text after the code is ignored.
        string path = TestFont.Write("0041 capital A\r\nzz42 not hex\r\n00e9\r\n12\r\n 043\r\n3042 hiragana a\r\n", ".txt");
        Assert.Equal(new[] { 0x41, 0xE9, 0x3042 }, ImportFontForm.ReadCustomCharacters(path));
    }

    [Fact]
    public void ChordHeightReflattensImportedOutlines()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        ff.CharacterIndex = 3;
        // Importing replaces the font with a single character, so position 3 must fall back to 0.
        Import(0, "0075", "0075");
        Assert.Equal(0, ff.CharacterIndex);
        int before = ff.theFont.Characters[0].Strokes.Length;

        FlattenDialog flatten = new FlattenDialog();
        flatten.Show();
        // Setting the chord height to 5 reflattens the imported outlines at once, and the test
        // expects fewer strokes than before.
        TestFont.Find<NumericUpDown>(flatten, "flatnessUpDown").Value = 5;
        Assert.True(ff.theFont.Characters[0].Strokes.Length < before);
        flatten.Close();
    }
}
