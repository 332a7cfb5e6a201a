/*
 * Checks that .fnt text survives a round trip through the parser and the writer. It also checks
 * that the open and save commands choose a format by extension and refuse corrupted files, and
 * that CHAR codes convert both ways. It confirms that each export contains every character, and
 * that copies, lookups and measures of the sample font give the expected values.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using FontFactory;

public class FntFormatTests
{
    [Fact]
    public void FileOpenReadsHeaderAndCharacters()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        NXFont f = ff.theFont;
        Assert.Equal(new[] { 8191, 2000, 1500, 4900, 2, 0, 0, 0 },
            new[] { f.TotalHeight, f.Width, f.Descent, f.XHeight, f.WidthType, f.Shift1, f.Shift2, f.Shift3 });
        Assert.Equal(0.25, f.CharSpacing);
        Assert.Equal(1.0 / 8191, f.GridSize);
        Assert.Equal(4, f.Characters.Length);
        Assert.Equal(5, f.Characters[0].Strokes.Length);
        Assert.Equal(Stroke.StrokeType.Draw, f.Characters[0].Strokes[1].Type);
        Assert.Equal(7000, f.Characters[0].Strokes[1].endY);
        Assert.Equal(32, f.Characters[2].Unicode);
        Assert.Equal(233, f.Characters[3].Unicode);
        Assert.Equal(UIState.OpenButNotEditing, UIControl.UIState);
        Assert.Equal(3, ff.characterScroll.Maximum);
    }

    [Fact]
    public void TokensKeepQuotedCodesWholeAndDropComments()
    {
        // The comment after '*' swallows the rest of its line, including 'x'. A quoted comma or
        // asterisk stays one token with its quotes instead of separating tokens or starting a
        // comment, and tabs and commas only separate.
        string[] tokens = NXFont.GetTokens("CHAR, ' ', * a comment, 'x'\r\nCHAR,',', CHAR '*',\t12,-3,");
        Assert.Equal(new[] { "CHAR", "' '", "CHAR", "','", "CHAR", "'*'", "12", "-3" }, tokens);
    }

    [Fact]
    public void SavedFntReadsBackTheSameFont()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        FileOperations.FileSave();
        string text = File.ReadAllText(ff.theSavePath);
        NXFont again = NXFont.BuildNXFont(ff.theSavePath);
        // Writing the re-read font must reproduce the saved text exactly, so GetFntString and
        // BuildNXFont stay inverses on the sample.
        Assert.Equal(text, NXFont.GetFntString(again));
        Assert.Equal(0.25, again.CharSpacing);
        // Unicode 233 lies outside 32 to 126, so its CHAR code takes the U+ form.
        Assert.Equal("U+0233", again.Characters[3].fntCharString);
    }

    [Fact]
    public void FixedWidthFontIsWrittenWithoutWidthLines()
    {
        // Width type 1 marks a fixed-width font, so each CHAR entry goes straight to its strokes
        // with no width triple. '$$' stands for the dollar sign because a lone $ closes the file.
        string fixedFont = "2000, 1000, 500, 1200, 1, 0, 0, 0, 0.5, 0.1,\r\n" +
            "CHAR, 'A', LM, 0, 500, LD, 500, 2000,\r\nCHAR, '$$', LM, 100, 500,\r\n$,";
        FontFactory.FontFactory ff = TestFont.Open(fixedFont);
        string text = NXFont.GetFntString(ff.theFont);
        Assert.DoesNotContain(",0,0,", text);
        NXFont again = NXFont.BuildNXFont(TestFont.Write(text));
        Assert.Equal(2, again.Characters.Length);
        // With no width in the file, the character's width reads back as 0.
        Assert.Equal(0, again.Characters[0].Width);
        Assert.Equal(36, again.Characters[1].Unicode);
        Assert.Equal(2, again.Characters[0].Strokes.Length);
    }

    /// <summary>
    /// Flattens a control tree depth first, each control followed by all its descendants, so
    /// controls nested inside the file dialog's panels are found.
    /// </summary>
    static IEnumerable<Control> All(Control parent) =>
        parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

    /// <summary>
    /// Runs File > Save As, choosing the filter and typing the path in its dialog.
    /// </summary>
    static void SaveAs(string path, string filter)
    {
        // FileSaveAs blocks in a modal dialog. The timer's ticks, raised by the message loop that
        // dialog runs, are what fill it in, checking every 200 ms for a modal form.
        Timer timer = new Timer();
        timer.Interval = 200;
        timer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Modal)
                {
                    // Stopping first makes the handler act only once, even if clicking Save brings
                    // up another modal form.
                    timer.Stop();
                    List<Control> controls = All(form).ToList();
                    // The filter box is the one combo box listing the filter, and the file name
                    // box is the only editable drop-down.
                    controls.OfType<ComboBox>().Single(c => c.Items.Contains(filter)).SelectedItem = filter;
                    controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                    return;
                }
            }
        };
        timer.Start();
        FileOperations.FileSaveAs();
        // Also stops the timer if the dialog closed before any tick found it.
        timer.Stop();
    }

    [Fact]
    public void UpperCaseExtensionsOpenAndSaveAndAnyOtherNameTakesTheChosenFilter()
    {
        FontFactory.FontFactory ff = TestFont.Main;
        FileOperations.FileClose();
        string upper = TestFont.Write(TestFont.Sample, ".FNT");
        FileOperations.FileOpen(upper);
        Assert.Equal(4, ff.theFont.Characters.Length);

        string sfd = Path.ChangeExtension(upper, ".SFD");
        // A known extension, even in upper case, decides the format over the chosen filter: the
        // .SFD name is written as SFD although the .fnx filter is selected.
        SaveAs(sfd, "NX font binary file (*.fnx)");
        Assert.StartsWith("SplineFontDB", File.ReadAllText(sfd));
        string other = Path.ChangeExtension(upper, ".abc");
        // A name with an unknown extension keeps it and gets the chosen filter's .fnt appended,
        // and that name becomes the save path.
        SaveAs(other, "NX font source file (*.fnt)");
        Assert.Equal(other + ".fnt", ff.theSavePath);
        Assert.Equal(4, NXFont.BuildNXFont(ff.theSavePath).Characters.Length);
    }

    [Fact]
    public void CorruptedFilesAreRefusedAndLeaveNoFontOpen()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        // This header has only nine values, so CHAR lands at token 9 and token 10 is 'A', and
        // BuildNXFont refuses the file.
        string noChar = "8191, 2000, 1500, 4900, 2, 0, 0, 0, 0.5,\r\nCHAR, 'A', 10,0,0, LM, 0, 0,\r\n$,";
        Assert.Equal("Unable to Open File", TestFont.Caption(() => FileOperations.FileOpen(TestFont.Write(noChar))));
        // A refused open leaves no font behind, not even the one opened before it.
        Assert.Null(ff.theFont);
        Assert.Equal(UIState.NoFileOpen, UIControl.UIState);

        string noDollar = TestFont.Sample.Replace("$,", "");
        Assert.Equal("Unable to Open File", TestFont.Caption(() => FileOperations.FileOpen(TestFont.Write(noDollar))));
        Assert.Null(ff.theFont);
    }

    [Fact]
    public void CharCodesAreTheInverseOfTheirUnicode()
    {
        // Space, dollar, apostrophe, comma, both ends of the printable range, an accented letter
        // and a code above 0xFF each go to a CHAR code and back unchanged.
        foreach (int code in new[] { 32, 36, 39, 44, 65, 126, 0xE9, 0x3042 })
            Assert.Equal(code, NXCharacter.GetUnicodeFromCharString(NXFont.GetFntCharString(code)));
        Assert.Equal("A", NXFont.GetFntCharString(65));
        // The apostrophe would end a quoted code early in GetTokens, so it is written in the U+
        // form rather than bare.
        Assert.Equal("U+0039", NXFont.GetFntCharString(39));
        // Glyph names use four hex digits: H is 72, written 0048.
        Assert.Equal("uni0048", NXFont.GetPostScriptName("H"));
        Assert.Null(NXFont.GetPostScriptName("U+0000"));
    }

    [Fact]
    public void SaveAsTableType3AndSfdWriteEveryCharacter()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        string table = TestFont.Write("", ".txt");
        FileOperations.SaveAsTable(table, ff.theFont);
        string[] lines = File.ReadAllLines(table);
        Assert.Equal(5, lines.Length);
        Assert.Contains("LATIN CAPITAL LETTER A", lines[1]);

        string pt3 = TestFont.Write("", ".pt3");
        FileOperations.SaveAsType3(pt3, ff.theFont);
        string type3 = File.ReadAllText(pt3);
        Assert.Contains("/uni0041 {", type3);
        // Text shown in the font reaches each glyph through the Encoding.
        foreach (NXCharacter c in ff.theFont.Characters)
            Assert.Contains("dup " + c.Unicode + " /" + NXFont.GetPostScriptName(c.fntCharString) + " put", type3);

        string sfd = TestFont.Write("", ".sfd");
        FileOperations.SaveAsSfd(sfd, ff.theFont);
        string[] sfdLines = File.ReadAllLines(sfd);
        Assert.Equal(4, sfdLines.Count(l => l.StartsWith("StartChar: uni")));
        Assert.Equal(4, sfdLines.Count(l => l == "SplineSet"));
        // An empty slot gives no glyph.
        Assert.Equal("", NXCharacter.GetSfdString(null, ff.theFont) + NXCharacter.GetType3String(null, ff.theFont));
        // AdobeStandard has 256 slots, and each character's encoding index needs its slot.
        Assert.Contains("Encoding: AdobeStandard", sfdLines);
        int slots = int.Parse(sfdLines.Single(l => l.StartsWith("BeginChars: ")).Split(' ')[1]);
        Assert.InRange(slots, 256, int.MaxValue);
        // "Encoding: " is ten characters long, so a digit at index 10 picks out the per-glyph
        // encoding lines and skips the AdobeStandard line.
        Assert.All(sfdLines.Where(l => l.StartsWith("Encoding: ") && char.IsDigit(l[10])),
            l => Assert.InRange(int.Parse(l.Split(' ')[1]), 0, slots - 1));
    }

    [Fact]
    public void CopyIsSeparateFromTheOriginal()
    {
        NXFont f = TestFont.Open().theFont;
        NXFont copy = NXFont.Copy(f);
        // Changing a stroke and a header value of the copy must leave the original's 100 and 4900
        // as they were.
        copy.Characters[0].Strokes[0].endX = 9999;
        copy.XHeight = 1;
        Assert.Equal(100, f.Characters[0].Strokes[0].endX);
        Assert.Equal(4900, f.XHeight);
    }

    [Fact]
    public void LookupsAndMeasuresOfTheFont()
    {
        NXFont f = TestFont.Open().theFont;
        Assert.Equal(1, NXFont.UnicodeToIndex(f, 66));
        Assert.Equal(-1, NXFont.UnicodeToIndex(f, 67));
        Assert.Null(NXFont.UnicodeToNXChar(f, 67));
        // The ink widths of the four characters average by integer division: 3600 / 4 = 900.
        Assert.Equal((1800 + 1000 + 0 + 800) / 4, NXFont.AverageInkWidth(f));
        Assert.Equal(0, NXFont.GetFixedWidth(f));
        var missing = NXFont.MissingAscii(f);
        Assert.DoesNotContain(65, missing);
        Assert.Contains(67, missing);
        // 127 lies in the gap from 127 to 159, which MissingAscii never checks.
        Assert.DoesNotContain(127, missing);
        Assert.Contains(160, missing);
        // The 95 codes from 32 to 126 plus the 96 from 160 to 255, less the four the font has (32,
        // 65, 66, 233), leave 187.
        Assert.Equal(95 + 96 - 4, missing.Count);
    }
}
