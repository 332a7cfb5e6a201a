/*
 * Drives the Edit Font, Edit Character and Edit Fnt dialogs on the sample font. Values from their
 * boxes reach the open font at once. Cancel puts back the very object held on entry, while OK
 * keeps the result and makes a separate copy the new base. One test calls Transform directly to
 * pin down how scale and width factor combine.
 */
using System.Windows.Forms;
using Xunit;
using FontFactory;

public class EditDialogTests
{
    [Fact]
    public void EditFontSlantsEveryCharacterAndCancelPutsItBack()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        NXFont entry = ff.theFont;
        EditFontDialog dialog = new EditFontDialog();
        dialog.Show();
        Assert.Equal(UIState.EditingFont, UIControl.UIState);

        // Height above the baseline counts from the descent: A's stroke 1 ends at y 7000 and the
        // descent is 1500, giving 5500; the assert's range allows one unit lost to rounding.
        TestFont.Find<NumericUpDown>(dialog, "slantUpDown").Value = 45;
        TestFont.Find<NumericUpDown>(dialog, "xHeightUpDown").Value = 4000;
        // The top of A, 5500 above the baseline, leans 5500 to the right.
        Assert.InRange(ff.theFont.Characters[0].Strokes[1].endX, 1000 + 5499, 1000 + 5500);
        Assert.Equal(4000, ff.theFont.XHeight);
        Assert.Equal(2000, ff.theFont.Characters[0].Width);

        TestFont.Find<Button>(dialog, "cancelButton").PerformClick();
        Assert.Same(entry, ff.theFont);
        Assert.Equal(UIState.OpenButNotEditing, UIControl.UIState);
    }

    [Fact]
    public void EditFontOkKeepsTheShrunkFontAsBase()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        EditFontDialog dialog = new EditFontDialog();
        dialog.Show();
        // Each scale value applies to the font as it was when the dialog opened, not to the last
        // result: 50 after 80 gives 2000 × 0.5 = 1000, not 800.
        TestFont.Find<NumericUpDown>(dialog, "scaleXUpDown").Value = 80;
        TestFont.Find<NumericUpDown>(dialog, "scaleXUpDown").Value = 50;
        TestFont.Find<Button>(dialog, "OKButton").PerformClick();
        Assert.Equal(1000, ff.theFont.Characters[0].Width);
        Assert.Equal(1000, ff.baseFont.Characters[0].Width);
        Assert.NotSame(ff.theFont, ff.baseFont);
    }

    [Fact]
    public void EditCharacterMovesAndRenamesTheCurrentCharacter()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        ff.CharacterIndex = 1;
        EditCharacterDialog dialog = new EditCharacterDialog();
        dialog.Show();
        Assert.Equal(UIState.EditingCharacter, UIControl.UIState);
        // The code typed last wins: after Zqx, Z gives the CHAR code Z and Unicode 90.
        TestFont.Find<TextBox>(dialog, "charTextBox").Text = "Zqx";
        TestFont.Find<TextBox>(dialog, "charTextBox").Text = "Z";
        // Moves also start from the character on entry, so only the last value of 50 shows, in
        // stroke 0's end X of 250.
        TestFont.Find<NumericUpDown>(dialog, "moveXUpDown").Value = 100;
        TestFont.Find<NumericUpDown>(dialog, "moveXUpDown").Value = 50;
        TestFont.Find<NumericUpDown>(dialog, "widthUpDown").Value = 2400;
        TestFont.Find<Button>(dialog, "OKButton").PerformClick();

        NXCharacter c = ff.theFont.Characters[1];
        Assert.Equal("Z", c.fntCharString);
        Assert.Equal(90, c.Unicode);
        Assert.Equal(250, c.Strokes[0].endX);
        Assert.Equal(2400, c.Width);
        Assert.Equal(1, NXFont.UnicodeToIndex(ff.theFont, 90));
    }

    [Fact]
    public void EditCharacterCancelPutsTheCharacterBack()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        NXCharacter entry = ff.theFont.Characters[0];
        EditCharacterDialog dialog = new EditCharacterDialog();
        dialog.Show();
        TestFont.Find<NumericUpDown>(dialog, "scaleYUpDown").Value = 200;
        // A scale change swaps in a new character object at once; cancel returns the original
        // object to its slot.
        Assert.NotSame(entry, ff.theFont.Characters[0]);
        TestFont.Find<Button>(dialog, "cancelButton").PerformClick();
        Assert.Same(entry, ff.theFont.Characters[0]);
    }

    [Fact]
    public void TransformWidthsFollowScaleAndWidthFactor()
    {
        NXFont f = TestFont.Open().theFont;
        Transform t = new Transform(f);
        t.ScaleX = 0.8;
        // A's width of 2000 times ScaleX 0.8 gives 1600; WidthFactor 1.5 then gives 2000 × 0.8 ×
        // 1.5 = 2400, and the font's header width of 2000 scales the same way.
        Assert.Equal(1600, Transform.TransformCharacter(f.Characters[0], t).Width);
        t.WidthFactor = 1.5;
        Assert.Equal(2400, Transform.TransformCharacter(f.Characters[0], t).Width);
        Assert.Equal(2400, Transform.TransformFont(f, t).Width);
        Assert.Equal(1, new Transform(0, 0).WidthFactor);
    }

    [Fact]
    public void EditFntTextReplacesTheCurrentCharacter()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        EditFntDialog dialog = new EditFntDialog();
        dialog.Show();
        Assert.Equal(UIState.EditingCharacter, UIControl.UIState);
        TextBox text = TestFont.Find<TextBox>(dialog, "fntTextBox");
        Assert.Contains("LD, 1000,7000,", text.Text);
        // Three edits to the text: stroke 1's end moves to y 6000, the width 2000 becomes 2100,
        // and the LM 500,3500 line is dropped, which takes A from five strokes to four.
        text.Text = text.Text.Replace("LD, 1000,7000,", "LD, 1000,6000,").Replace(" 2000,", " 2100,")
            .Replace("  LM, 500,3500,\r\n", "");
        TestFont.Find<Button>(dialog, "OKButton").PerformClick();

        NXCharacter c = ff.theFont.Characters[0];
        Assert.Equal(6000, c.Strokes[1].endY);
        Assert.Equal(2100, c.Width);
        Assert.Equal(4, c.Strokes.Length);
        Assert.Equal(UIState.OpenButNotEditing, UIControl.UIState);
    }
}
