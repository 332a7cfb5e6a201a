using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using FontFactory;

public class JobTests
{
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
        Handle("FontFactory_KeyDown", new KeyEventArgs(Keys.A | Keys.Shift));
        Assert.Equal(0, ff.CharacterIndex);
        ff.PrevButton.PerformClick();
        Assert.Equal(0, ff.CharacterIndex);
    }

    [Fact]
    public void DroppedFntFileIsOpened()
    {
        FontFactory.FontFactory ff = TestFont.Main;
        FileOperations.FileClose();
        string path = TestFont.Write(TestFont.Sample);
        DataObject data = new DataObject("FileNameW", new[] { path });
        Handle("FontFactory_DragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        Assert.Equal(4, ff.theFont.Characters.Length);
        Assert.Equal("FontFactory -- " + path, ff.Text);
    }

    [Fact]
    public void CharacterCopiedAndPastedIsInsertedAndClearRemovesIt()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        TestFont.Item(ff.editMenu, "Copy").PerformClick();
        TestFont.Item(ff.editMenu, "Paste").PerformClick();
        Assert.Equal(5, ff.theFont.Characters.Length);
        Assert.Equal(4, ff.characterScroll.Maximum);
        Assert.Equal(65, ff.theFont.Characters[1].Unicode);
        Assert.NotSame(ff.theFont.Characters[0], ff.theFont.Characters[1]);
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
        ff.MouseDownPoint = new Point(0, 6000);
        ff.MouseUpPoint = new Point(1200, 8000);
        ff.SetSelectionList();
        Assert.Equal(new[] { 1 }, ff.Selection.StrokeIndices);
        TestFont.Item(ff.editMenu, "Cut").PerformClick();
        Assert.Equal(4, ff.theFont.Characters[0].Strokes.Length);
        Assert.Equal(4, ff.theFont.Characters.Length);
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
        Stroke[] strokes = ff.theFont.Characters[0].Strokes;
        TestFont.Find<Button>(dialog, "RightButton").PerformClick();
        Assert.Equal(1020, strokes[1].endX);
        TestFont.Find<NumericUpDown>(dialog, "strokeYUpDown").Value = 6500;
        Assert.Equal(6500, strokes[1].endY);
        TestFont.Find<Button>(dialog, "insertButton").PerformClick();
        Assert.Equal(6, ff.theFont.Characters[0].Strokes.Length);
        TestFont.Find<Button>(dialog, "deleteButton").PerformClick();
        Assert.Equal(5, ff.theFont.Characters[0].Strokes.Length);
        TestFont.Find<Button>(dialog, "cancelButton").PerformClick();
        Assert.Equal(7000, ff.theFont.Characters[0].Strokes[1].endY);
        Assert.Equal(UIState.OpenButNotEditing, UIControl.UIState);
    }

    [Fact]
    public void FillThickenUpgradeAndReduceChangeTheStrokes()
    {
        string square = "1000, 500, 100, 600, 2, 0, 0, 0, 0.5, 0.1,\r\nCHAR, 'O', 500,0,0,\r\n" +
            "LM, 100, 100, LD, 400, 100, LD, 400, 500, LD, 400, 900, LD, 100, 900, LD, 100, 100,\r\n$,";
        FontFactory.FontFactory ff = TestFont.Open(square);
        Assert.Equal(8191, ff.theFont.TotalHeight);
        Assert.Equal(3276, ff.theFont.Characters[0].Strokes[1].endX);

        FillDialog fill = new FillDialog();
        fill.Show();
        TestFont.Find<CheckBox>(fill, "fillCheckBox").Checked = true;
        Assert.Contains(ff.theFont.Characters[0].Strokes, s => s.Role == Stroke.StrokeRole.Fill);
        TestFont.Find<Button>(fill, "cancelButton").PerformClick();
        Assert.DoesNotContain(ff.theFont.Characters[0].Strokes, s => s.Role == Stroke.StrokeRole.Fill);

        ThickenDialog thicken = new ThickenDialog();
        thicken.Show();
        TestFont.Find<NumericUpDown>(thicken, "thickenUpDown").Value = 50;
        Assert.NotEqual(3276, ff.theFont.Characters[0].Strokes[1].endX);
        Assert.True(ff.thickenCheckBox.Checked);
        TestFont.Find<Button>(thicken, "cancelButton").PerformClick();

        TestFont.Item(ff.specialMenu, "Reduce Strokes").PerformClick();
        Assert.Equal(5, ff.theFont.Characters[0].Strokes.Length);
    }

    [Fact]
    public void SetSideBearingsGivesEachGroupItsValue()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        SideBearingDialog dialog = new SideBearingDialog();
        dialog.Show();
        TestFont.Find<NumericUpDown>(dialog, "numericUpDownUpperLarge").Value = 300;
        NXCharacter b = ff.theFont.Characters[1];
        Assert.Equal(300, b.LeftSideBearing);
        TestFont.Find<Button>(dialog, "OKButton").PerformClick();
        Assert.Equal(300, ff.baseFont.Characters[1].LeftSideBearing);
    }

    [Fact]
    public void SortCommandsOrderTheCharacters()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        TestFont.Item(ff.sortMenu, "By Stroke Count").PerformClick();
        Assert.Equal(new[] { 1, 2, 4, 5 }, ff.theFont.Characters.Select(c => c.Strokes.Length));
        TestFont.Item(ff.sortMenu, "By Unicode").PerformClick();
        Assert.Equal(new[] { 32, 65, 66, 233 }, ff.theFont.Characters.Select(c => c.Unicode));
        TestFont.Item(ff.sortMenu, "By Width").PerformClick();
        Assert.Equal(new[] { 1000, 1000, 1900, 2000 }, ff.theFont.Characters.Select(c => c.Width));
    }

    [Fact]
    public void InfoCommandsReportInTheirOwnBoxes()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        Assert.Equal("Characters with many strokes", TestFont.Caption(() => TestFont.Item(ff.infoMenu, "Large Characters").PerformClick()));
        Assert.Equal("Characters with no strokes", TestFont.Caption(() => TestFont.Item(ff.infoMenu, "Empty Characters").PerformClick()));
        Assert.Equal("Duplicated Characters", TestFont.Caption(() => TestFont.Item(ff.infoMenu, "Duplicate Characters").PerformClick()));
        Assert.Equal("Missing ASCII Characters", TestFont.Caption(() => TestFont.Item(ff.infoMenu, "Missing Characters").PerformClick()));
    }

    [Fact]
    public void PanesDrawTheCharacterAndTheSampleLine()
    {
        FontFactory.FontFactory ff = TestFont.Open();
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
