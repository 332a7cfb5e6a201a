/*
 * Reopens the sample font for each test, shows the character table or the edit table, and checks
 * the grid against the font. Cell edits are checked against the font's characters. TestFont.Open
 * closes and reopens the file, so edits do not carry into later tests.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using FontFactory;

public class TableTests
{
    /// <summary>
    /// Takes the last open form with this title and expects the grid as its first control.
    /// </summary>
    static DataGridView ShownTable(string title)
    {
        Form form = Application.OpenForms.Cast<Form>().Last(f => f.Text == title);
        return (DataGridView)form.Controls[0];
    }

    [Fact]
    public void CharacterTableShowsARowForEachCharacter()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        CharInfoTable.ShowCharInfoTable();
        DataGridView grid = ShownTable("Character Table");
        // One row per character in TestFont.Sample: A, B, space and U+0233.
        Assert.Equal(4, grid.Rows.Count);
        Assert.Equal("0042", grid.Rows[1].Cells[2].Value);
        Assert.Equal("LATIN CAPITAL LETTER B", grid.Rows[1].Cells[9].Value);

        grid.Sort(grid.Columns[8], System.ComponentModel.ListSortDirection.Descending);
        Assert.Equal(5, grid.Rows[0].Cells[8].Value);
        grid.SelectAll();
        grid.ContextMenuStrip.Items[1].PerformClick();
        Assert.Contains("LATIN CAPITAL LETTER A", System.Windows.Forms.Clipboard.GetText());
        grid.FindForm().Close();
    }

    [Fact]
    public void EditTableWritesEditsIntoTheCharacter()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        CharEditTable.ShowCharEditTable();
        DataGridView grid = ShownTable("Edit Character Table");
        Assert.Equal(4, grid.Rows.Count);
        Assert.True(grid.Columns[1].ReadOnly);

        grid.Rows[0].Cells[3].Value = 2500;
        // The cell value reaches the NXCharacter at once, with no separate commit step.
        Assert.Equal(2500, ff.theFont.Characters[0].Width);
        grid.Rows[0].Cells[4].Value = 300;
        NXCharacter a = ff.theFont.Characters[0];
        Assert.Equal(300, a.LeftSideBearing);
        Assert.Equal(600, a.RightSideBearing);
        // After the bearing edit, the width cell must still match the character's Width.
        Assert.Equal(a.Width, grid.Rows[0].Cells[3].Value);
        grid.Rows[1].Cells[2].Value = "U+0067";
        Assert.Equal(67, ff.theFont.Characters[1].Unicode);
        grid.FindForm().Close();
    }

    [Fact]
    public void EditTableRefusesANonNumberWidth()
    {
        FontFactory.FontFactory ff = TestFont.Open();
        CharEditTable.ShowCharEditTable();
        DataGridView grid = ShownTable("Edit Character Table");
        grid.CurrentCell = grid.Rows[0].Cells[3];
        grid.BeginEdit(true);
        grid.EditingControl.Text = "wide";
        grid.EndEdit();
        // The rejected text leaves the sample's width of 2000 for 'A' unchanged.
        Assert.Equal(2000, ff.theFont.Characters[0].Width);
        // Discards the text still in the editor before the form is closed.
        grid.CancelEdit();
        grid.FindForm().Close();
    }
}
