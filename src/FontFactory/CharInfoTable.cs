using System;
using System.Drawing;
using System.Windows.Forms;

namespace FontFactory
{
	/// <summary>
	/// Window with a table of every character in the font, one GetInfoTableRow a row. Clicking a
	/// heading sorts by that column; right-clicking gives Select All and Copy.
	/// </summary>
	class CharInfoTable
	{
		public static void ShowCharInfoTable()
		{
			NXFont font = MainProgram.myFontFactory.theFont;
			DataGridView grid = CreateTable(new string[] { "Number", "Decimal", "Hex", "Char", "CHAR field",
				"Width", "Left SB", "Right SB", "Strokes", "Unicode name" });
			grid.ReadOnly = true;
			for (int i = 0; i < font.Characters.Length; i++)
				grid.Rows.Add(NXCharacter.GetInfoTableRow(i, font));

			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Items.Add("Select All", null, delegate { grid.SelectAll(); });
			menu.Items.Add("Copy", null, delegate
			{
				DataObject data = grid.GetClipboardContent();
				if (data != null)
					System.Windows.Forms.Clipboard.SetText(data.GetText());
			});
			grid.ContextMenuStrip = menu;

			ShowTable(grid, "Character Table", 720);
		}

		/// <summary>
		/// A table with the given column headings, filling the window it is shown in.
		/// </summary>
		internal static DataGridView CreateTable(string[] headings)
		{
			DataGridView grid = new DataGridView();
			grid.Dock = DockStyle.Fill;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.RowHeadersVisible = false;
			grid.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
			foreach (string heading in headings)
				grid.Columns.Add(heading.Replace(" ", ""), heading);
			return grid;
		}

		internal static void ShowTable(DataGridView grid, string title, int width)
		{
			Form form = new Form();
			form.Text = title;
			form.ClientSize = new Size(width, 500);
			form.Controls.Add(grid);
			form.Left = MainProgram.myFontFactory.Left + 40;
			form.Top = MainProgram.myFontFactory.Top + 40;
			form.StartPosition = FormStartPosition.Manual;
			form.Show();
		}
	}
}
