using System;
using System.Windows.Forms;

namespace FontFactory
{
	/// <summary>
	/// Editable table of the characters, one GetEditTableRow a row. The number and character
	/// can't be edited; the CHAR field, width and side-bearings can, and go into the character.
	/// </summary>
	class CharEditTable
	{
		public static void ShowCharEditTable()
		{
			NXFont font = MainProgram.myFontFactory.theFont;
			DataGridView grid = CharInfoTable.CreateTable(new string[] { "Number", "Char", "CHAR field",
				"Width", "Left SB", "Right SB" });
			grid.Columns[0].ReadOnly = true;
			grid.Columns[1].ReadOnly = true;
			// Numbers only in the three numeric columns; the table refuses anything else.
			for (int column = 3; column < 6; column++)
				grid.Columns[column].ValueType = typeof(int);
			for (int i = 0; i < font.Characters.Length; i++)
				grid.Rows.Add(NXCharacter.GetEditTableRow(i, font));

			grid.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { e.Cancel = true; };
			grid.CellValueChanged += CellValueChanged;

			CharInfoTable.ShowTable(grid, "Edit Character Table", 420);
		}

		/// <summary>
		/// Writes an edited cell into its character, then shows the character's row anew.
		/// </summary>
		static void CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView grid = (DataGridView)sender;
			if (e.RowIndex < 0 || e.ColumnIndex < 2)
				return;
			FontFactory ff = MainProgram.myFontFactory;
			DataGridViewRow row = grid.Rows[e.RowIndex];
			int index = (int)row.Cells[0].Value - 1;
			NXCharacter character = ff.theFont.Characters[index];
			object value = row.Cells[e.ColumnIndex].Value;

			if (e.ColumnIndex == 2)
			{
				string text = Convert.ToString(value);
				character.Unicode = NXCharacter.GetUnicodeFromCharString(text);
				character.fntCharString = text;
			}
			if (e.ColumnIndex == 3)
				character.Width = (int)value;
			if (e.ColumnIndex > 3)
			{
				int left = (int)row.Cells[4].Value;
				int right = (int)row.Cells[5].Value;
				ff.theFont.Characters[index] = NXCharacter.SetSideBearings(character, left, right);
			}

			grid.CellValueChanged -= CellValueChanged;
			row.SetValues(NXCharacter.GetEditTableRow(index, ff.theFont));
			grid.CellValueChanged += CellValueChanged;
			ff.RedrawAll();
		}
	}
}
