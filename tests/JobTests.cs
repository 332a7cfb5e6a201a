/*
 * Exercises the main window's commands on the sample font: navigation and typed letters, drag and
 * drop, the edit menu's character and stroke clipboard, the stroke, fill, thicken and side-bearing
 * dialogs, sorting, info reports and pane drawing. Private event handlers run by reflection, and
 * dialogs and menu items run through their controls. Each test then reads the resulting font,
 * selection and UI state from the one main form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using FontFactory;

public class JobTests
{
    /// <summary>
    /// Finds the private instance handler by name and calls it on the main form, with the form
    /// itself as sender, as a Windows Forms event would.
    /// </summary>
    static void Handle(string handler, EventArgs e)
    {
        typeof(FontFactory.FontFactory).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(TestFont.Main, new object[] { TestFont.Main, e });
    }

    [Fact]
    public void NavigationAndTypingALetterMoveToTheCharacter()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        ff.NextButton.PerformClick();
        Assert.Equal(1, ff.CharacterIndex);
        // Keys.A with Shift gives KeyCode 65 with Shift true, which Keystroke.GetUnicode maps to
        // upper-case A, 65; the window then moves to the first character with that Unicode, at
        // index 0.
        Handle("FontFactory_KeyDown", new KeyEventArgs(Keys.A | Keys.Shift));
        Assert.Equal(0, ff.CharacterIndex);
        // At the first character, Previous stays at 0 rather than wrapping round.
        ff.PrevButton.PerformClick();
        Assert.Equal(0, ff.CharacterIndex);
    }

    [Fact]
    public void OpeningAShorterFontBringsThePositionIntoIt()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        ff.CharacterIndex = 3;
        FileOperations.FileClose();
        // Cutting the sample just before the space character leaves A and B, and "$," is added
        // back so the file still ends with a dollar sign.
        FileOperations.FileOpen(TestFont.Write(TestFont.Sample.Substring(0, TestFont.Sample.IndexOf("CHAR, ' '")) + "$,"));
        Assert.Equal(2, ff.theFont.Characters.Length);
        // The old position 3 lies past the end of the two-character font and is pulled in to the
        // last index, 1.
        Assert.Equal(1, ff.CharacterIndex);
        // The big pane is painted afterwards, so drawing has to work at the adjusted position.
        ff.bigPane.DrawToBitmap(new Bitmap(ff.bigPane.Width, ff.bigPane.Height), ff.bigPane.ClientRectangle);
    }

    [Fact]
    public void DroppedFntFileIsOpened()
    {
        FontFactory.FontFactory ff = TestFont.Main;
        FileOperations.FileClose();
        string path = TestFont.Write(TestFont.Sample);
        // As Mono delivers a drop from a file manager: the paths under FileDrop, one under FileNameW.
        DataObject data = new DataObject(DataFormats.FileDrop, new[] { path });
        data.SetData("FileNameW", path);
        DragEventArgs enter = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
        Handle("FontFactory_DragEnter", enter);
        // Entering with a file list offers Copy as the drop effect.
        Assert.Equal(DragDropEffects.Copy, enter.Effect);
        Handle("FontFactory_DragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        Assert.Equal(4, ff.theFont.Characters.Length);
        // A dropped file is opened like File > Open, and its path goes into the window title.
        Assert.Equal("FontFactory -- " + path, ff.Text);
    }

    [Fact]
    public void CharacterCopiedAndPastedIsInsertedAndClearRemovesIt()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        TestFont.Item(ff.editMenu, "Copy").PerformClick();
        // With no strokes selected, Copy and Paste work on whole characters: the copy of A goes in
        // after it at index 1 as a separate object, and the scroll bar's maximum grows to 4.
        TestFont.Item(ff.editMenu, "Paste").PerformClick();
        Assert.Equal(5, ff.theFont.Characters.Length);
        Assert.Equal(4, ff.characterScroll.Maximum);
        Assert.Equal(65, ff.theFont.Characters[1].Unicode);
        Assert.NotSame(ff.theFont.Characters[0], ff.theFont.Characters[1]);
        // Clear takes out one character and Cut then removes the current one, A, so B comes first.
        TestFont.Item(ff.editMenu, "Clear").PerformClick();
        Assert.Equal(4, ff.theFont.Characters.Length);
        TestFont.Item(ff.editMenu, "Cut").PerformClick();
        Assert.Equal(3, ff.theFont.Characters.Length);
        Assert.Equal(66, ff.theFont.Characters[0].Unicode);
    }

    [Fact]
    public void StrokesInTheRubberBandAreCutAndPastedBack()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        // The rubber band runs from (0, 6000) to (1200, 8000) in font units and takes in only
        // stroke 1, whose end is (1000, 7000).
        ff.MouseDownPoint = new Point(0, 6000);
        ff.MouseUpPoint = new Point(1200, 8000);
        ff.SetSelectionList();
        Assert.Equal(new[] { 1 }, ff.Selection.StrokeIndices);
        TestFont.Item(ff.editMenu, "Cut").PerformClick();
        // With strokes selected, Cut removes the strokes and not the character: A drops to four
        // strokes and the font keeps four characters.
        Assert.Equal(4, ff.theFont.Characters[0].Strokes.Length);
        Assert.Equal(4, ff.theFont.Characters.Length);
        // Paste appends the cut stroke at the end, index 4, and selects it.
        TestFont.Item(ff.editMenu, "Paste").PerformClick();
        Assert.Equal(5, ff.theFont.Characters[0].Strokes.Length);
        Assert.Equal(7000, ff.theFont.Characters[0].Strokes[4].endY);
        Assert.Equal(new[] { 4 }, ff.Selection.StrokeIndices);
    }

    [Fact]
    public void EditStrokesMovesInsertsDeletesAndCancels()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        EditStrokesDialog dialog = new EditStrokesDialog();
        dialog.Show();
        Assert.Equal(UIState.EditingStrokes, UIControl.UIState);
        // The array is read once here, so the next two asserts show that nudging and the Y box
        // change the strokes in place.
        Stroke[] strokes = ff.theFont.Characters[0].Strokes;
        // The right arrow nudges stroke 1 by 20, from 1000 to 1020.
        TestFont.Find<Button>(dialog, "RightButton").PerformClick();
        Assert.Equal(1020, strokes[1].endX);
        TestFont.Find<NumericUpDown>(dialog, "strokeYUpDown").Value = 6500;
        Assert.Equal(6500, strokes[1].endY);
        TestFont.Find<Button>(dialog, "insertButton").PerformClick();
        Assert.Equal(6, ff.theFont.Characters[0].Strokes.Length);
        // The last stroke has no copy from entry to reset to; a nudge stops at the box's limit.
        TestFont.Find<NumericUpDown>(dialog, "strokeIndexUpDown").Value = 5;
        TestFont.Find<Button>(dialog, "ResetButton").PerformClick();
        TestFont.Find<NumericUpDown>(dialog, "strokeXUpDown").Value = 19990;
        // 19990 plus a nudge of 20 would be 20010, so the end X stops at 20000.
        TestFont.Find<Button>(dialog, "RightButton").PerformClick();
        Assert.Equal(20000, ff.theFont.Characters[0].Strokes[5].endX);
        TestFont.Find<Button>(dialog, "deleteButton").PerformClick();
        Assert.Equal(5, ff.theFont.Characters[0].Strokes.Length);
        // Cancel with a stroke selected that the character had not on entry.
        TestFont.Find<NumericUpDown>(dialog, "strokeIndexUpDown").Value = 4;
        TestFont.Find<Button>(dialog, "insertButton").PerformClick();
        TestFont.Find<NumericUpDown>(dialog, "strokeIndexUpDown").Value = 5;
        // Cancel must restore the entry strokes although index 5 is selected and the restored
        // character has only five strokes, 0 to 4; the pane is then painted with that selection.
        TestFont.Find<Button>(dialog, "cancelButton").PerformClick();
        ff.bigPane.DrawToBitmap(new Bitmap(ff.bigPane.Width, ff.bigPane.Height), ff.bigPane.ClientRectangle);
        Assert.Equal(7000, ff.theFont.Characters[0].Strokes[1].endY);
        Assert.Equal(UIState.OpenButNotEditing, UIControl.UIState);
    }

    [Fact]
    public void EditStrokesSelectsTheOnlyStrokeAndInsertsIntoAnEmptiedCharacter()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        ff.CharacterIndex = 2;
        EditStrokesDialog dialog = new EditStrokesDialog();
        dialog.Show();
        // The space character has one stroke, and the dialog selects it when shown.
        Assert.Equal(new[] { 0 }, ff.Selection.StrokeIndices);
        TestFont.Find<Button>(dialog, "RightButton").PerformClick();
        // One nudge takes its end X from 0 to 20.
        Assert.Equal(20, ff.theFont.Characters[2].Strokes[0].endX);
        TestFont.Find<Button>(dialog, "deleteButton").PerformClick();
        Assert.Empty(ff.theFont.Characters[2].Strokes);
        Button insert = TestFont.Find<Button>(dialog, "insertButton");
        // Insert stays available after the last stroke is deleted, so an emptied character can get
        // a stroke again.
        Assert.True(insert.Enabled);
        insert.PerformClick();
        TestFont.Find<Button>(dialog, "okButton").PerformClick();
        Assert.Single(ff.theFont.Characters[2].Strokes);
    }

    [Fact]
    public void EditStrokesOffersInsertForACharacterWithNoStrokes()
    {
        FontFactory.FontFactory ff = TestFont.Open(TestFont.Sample.Replace("$,", "CHAR, 'E', 1000,0,0,\r\n$,"));
        ff.CharacterIndex = 4;
        Assert.Empty(ff.theFont.Characters[4].Strokes);
        EditStrokesDialog dialog = new EditStrokesDialog();
        dialog.Show();
        Button insert = TestFont.Find<Button>(dialog, "insertButton");
        Assert.True(insert.Enabled);
        insert.PerformClick();
        TestFont.Find<Button>(dialog, "okButton").PerformClick();
        // The test expects the inserted stroke to end at x 1000, the same value as E's width.
        Assert.Equal(1000, ff.theFont.Characters[4].Strokes[0].endX);
    }

    [Fact]
    public void FillThickenUpgradeAndReduceChangeTheStrokes()
    {
        // An I of no ink width, an L with its corner repeated, and a bar drawn left and back right.
        string square = "3100, 500, 100, 600, 2, 0, 0, 0, 0.5, 0.1,\r\nCHAR, 'O', 500,0,0,\r\n" +
            "LM, 100, 100, LD, 400, 100, LD, 400, 500, LD, 400, 900, LD, 100, 900, LD, 100, 100,\r\n" +
            "CHAR, 'I', 500,0,0,\r\nLM, 200, 100, LD, 200, 900,\r\n" +
            "CHAR, 'L', 500,0,0,\r\nLM, 100, 900, LD, 100, 500, LD, 100, 100, LD, 100, 100, LD, 300, 100, LD, 400, 100,\r\n" +
            "CHAR, '-', 500,0,0,\r\nLM, 200, 300, LD, 300, 300, LD, 100, 300, LD, 400, 300, LD, 450, 300,\r\n$,";
        FontFactory.FontFactory ff = TestFont.Open(square);
        // Opening rescales coordinates so that the height becomes 8191: 400 × 8191 / 3100 =
        // 1056.9, kept as 1056.
        Assert.Equal(8191, ff.theFont.TotalHeight);
        Assert.Equal(1056, ff.theFont.Characters[0].Strokes[1].endX);

        FillDialog fill = new FillDialog();
        fill.Show();
        // Checking the box adds Fill strokes to the font at once; cancel takes them away again.
        TestFont.Find<CheckBox>(fill, "fillCheckBox").Checked = true;
        Assert.Contains(ff.theFont.Characters[0].Strokes, s => s.Role == Stroke.StrokeRole.Fill);
        TestFont.Find<Button>(fill, "cancelButton").PerformClick();
        Assert.DoesNotContain(ff.theFont.Characters[0].Strokes, s => s.Role == Stroke.StrokeRole.Fill);

        ThickenDialog thicken = new ThickenDialog();
        thicken.Show();
        TestFont.Find<NumericUpDown>(thicken, "thickenUpDown").Value = 50;
        // Thickening by 50 moves O's outline point off 1056 and ticks the main window's thicken
        // box.
        Assert.NotEqual(1056, ff.theFont.Characters[0].Strokes[1].endX);
        Assert.True(ff.thickenCheckBox.Checked);
        TestFont.Find<NumericUpDown>(thicken, "thickenUpDown").Value = 0;
        // A thickness of 0 returns I's stroke to 200 × 8191 / 3100 = 528.45, stored as 528.
        Assert.Equal(528, ff.theFont.Characters[1].Strokes[1].endX);
        TestFont.Find<Button>(thicken, "cancelButton").PerformClick();
        // The window's close box cancels too.
        thicken = new ThickenDialog();
        thicken.Show();
        TestFont.Find<NumericUpDown>(thicken, "thickenUpDown").Value = 50;
        thicken.Close();
        // Both the outline and the main window's box return to their state from before the dialog.
        Assert.Equal(1056, ff.theFont.Characters[0].Strokes[1].endX);
        Assert.False(ff.thickenCheckBox.Checked);

        TestFont.Item(ff.specialMenu, "Reduce Strokes").PerformClick();
        Assert.Equal(new[] { 5, 2, 5, 5 }, ff.theFont.Characters.Select(c => c.Strokes.Length));
        Assert.Contains(ff.theFont.Characters[2].Strokes, s => s.endX == 264 && s.endY == 264);
    }

    [Fact]
    public void SetSideBearingsStartsAtTheMeansGivesEachGroupItsValueAndCancels()
    {
        // H has mean side-bearing 500; the font has no T, o, n or O.
        FontFactory.FontFactory ff = TestFont.Open(TestFont.Sample.Replace("$,", "CHAR, 'H', 2400,0,0,\r\n LM, 600, 1500, LD, 600, 7000, LM, 2000, 1500, LD, 2000, 7000,\r\n$,"));
        SideBearingDialog dialog = new SideBearingDialog();
        dialog.Show();
        // H's left side-bearing is 600 and its right one is 2400 − 2000 = 400, a mean of 500; the
        // small group's box starts at 150.
        Assert.Equal(500, TestFont.Find<NumericUpDown>(dialog, "numericUpDownUpperLarge").Value);
        Assert.Equal(150, TestFont.Find<NumericUpDown>(dialog, "numericUpDownSmall").Value);
        Assert.Equal(200, ff.theFont.Characters[1].LeftSideBearing);
        TestFont.Find<NumericUpDown>(dialog, "numericUpDownUpperLarge").Value = 300;
        // The group value reaches B at once; cancel restores its 200.
        Assert.Equal(300, ff.theFont.Characters[1].LeftSideBearing);
        TestFont.Find<Button>(dialog, "cancelButton").PerformClick();
        Assert.Equal(200, ff.theFont.Characters[1].LeftSideBearing);

        dialog = new SideBearingDialog();
        dialog.Show();
        TestFont.Find<NumericUpDown>(dialog, "numericUpDownUpperLarge").Value = 300;
        TestFont.Find<Button>(dialog, "OKButton").PerformClick();
        // OK writes the new value into the base font as well.
        Assert.Equal(300, ff.baseFont.Characters[1].LeftSideBearing);
    }

    [Fact]
    public void FileCloseForgetsFillThickeningAndTheSelection()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        FillDialog fill = new FillDialog();
        fill.Show();
        TestFont.Find<CheckBox>(fill, "fillCheckBox").Checked = true;
        TestFont.Find<Button>(fill, "OKButton").PerformClick();
        ThickenDialog thicken = new ThickenDialog();
        thicken.Show();
        TestFont.Find<NumericUpDown>(thicken, "thickenUpDown").Value = 30;
        TestFont.Find<Button>(thicken, "OKButton").PerformClick();
        ff.Selection.Add(4);

        // Reopening the sample must drop both check boxes and the stroke selection made earlier.
        TestFont.Open();
        Assert.False(ff.fillCheckBox.Checked || ff.thickenCheckBox.Checked);
        Assert.Equal(0, ff.Selection.Count);
        fill = new FillDialog();
        fill.Show();
        // Cancel in a new Fill dialog must not bring back the fill applied with OK to the previous
        // font.
        TestFont.Find<Button>(fill, "cancelButton").PerformClick();
        Assert.DoesNotContain(ff.theFont.Characters[0].Strokes, s => s.Role == Stroke.StrokeRole.Fill);
    }

    [Fact]
    public void SortCommandsOrderTheCharacters()
    {
        // A two-letter CHAR code gives no Unicode value (0).
        FontFactory.FontFactory ff = TestFont.Open(TestFont.Sample.Replace("$,", "CHAR, 'ab', 1200,0,0,\r\n LM, 0, 0, LD, 900, 900, LD, 0, 900,\r\n$,"));
        TestFont.Item(ff.sortMenu, "By Stroke Count").PerformClick();
        Assert.Equal(new[] { 1, 2, 3, 4, 5 }, ff.theFont.Characters.Select(c => c.Strokes.Length));
        TestFont.Item(ff.sortMenu, "By Unicode").PerformClick();
        // Unicode 0, the ab entry, sorts after every other code rather than first.
        Assert.Equal(new[] { 32, 65, 66, 233, 0 }, ff.theFont.Characters.Select(c => c.Unicode));
        TestFont.Item(ff.sortMenu, "By Width").PerformClick();
        Assert.Equal(new[] { 1000, 1000, 1200, 1900, 2000 }, ff.theFont.Characters.Select(c => c.Width));
    }

    [Fact]
    public void InfoCommandsReportInTheirOwnBoxes()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        // Each info command shows its report in a message box with its own caption, and the
        // duplicate report leaves the order of the characters unchanged.
        Assert.Equal("Characters with many strokes", TestFont.Caption(() => TestFont.Item(ff.infoMenu, "Large Characters").PerformClick()));
        Assert.Equal("Characters with no strokes", TestFont.Caption(() => TestFont.Item(ff.infoMenu, "Empty Characters").PerformClick()));
        Assert.Equal("Duplicated Characters", TestFont.Caption(() => TestFont.Item(ff.infoMenu, "Duplicate Characters").PerformClick()));
        Assert.Equal(65, ff.theFont.Characters[0].Unicode);
        Assert.Equal("Missing ASCII Characters", TestFont.Caption(() => TestFont.Item(ff.infoMenu, "Missing Characters").PerformClick()));
    }

    [Fact]
    public void PanesDrawTheCharacterAndTheSampleLine()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        // Choosing the second sample entry sets SampleText to that item's text, and the moves box
        // is turned on before drawing.
        ff.sampleComboBox.SelectedIndex = 1;
        Assert.Equal(ff.sampleComboBox.Items[1].ToString(), ff.SampleText);
        ff.movesCheckBox.Checked = true;
        foreach (Panel pane in new[] { ff.bigPane, ff.samplePane })
        {
            Bitmap bitmap = new Bitmap(pane.Width, pane.Height);
            pane.DrawToBitmap(bitmap, new Rectangle(0, 0, pane.Width, pane.Height));
            bool blue = false;
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    blue |= bitmap.GetPixel(x, y).B > 200 && bitmap.GetPixel(x, y).R < 80;
            Assert.True(blue);
        }
    }
}
