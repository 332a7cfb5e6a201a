/*
 * Lets the user pick an installed font family, a style and a set of character codes, then hands
 * the form itself to Import.FileImport. The code list comes either from a hex From/To range, with
 * control characters dropped, or from CustomCharacters.txt beside the program's assembly. It is
 * stored in the public characterList before the import call, alongside the public font list and
 * style box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace FontFactory
{
	/// <summary>
	/// Dialog to choose a TrueType font, its style and the characters to import.
	/// </summary>
	public class ImportFontForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The codes to import, built when OK is pressed.
		/// </summary>
		public int[] characterList;

		public ImportFontForm()
		{
			InitializeComponent();

			foreach (FontFamily family in new InstalledFontCollection().Families)
				FontList.Items.Add(family.Name);
			if (FontList.Items.Count > 0)
				FontList.SelectedIndex = 0;
			// Changing rangeBox's index from none to 0 raises SelectedIndexChanged, which fills
			// the From and To boxes with the first range.
			fontTypeBox.SelectedIndex = 0;
			rangeBox.SelectedIndex = 0;
		}

		/// <summary>
		/// A common range fills in the From and To codes; the custom file needs none.
		/// </summary>
		private void rangeBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Entries match rangeBox's items in order; the fourth, the custom file, gets empty
			// boxes and disables them.
			string[] from = { "0020", "0020", "3000", "" };
			string[] to = { "007E", "00FF", "30FF", "" };
			int i = rangeBox.SelectedIndex;
			fromBox.Text = from[i];
			toBox.Text = to[i];
			fromBox.Enabled = toBox.Enabled = (i < 3);
		}

		/// <summary>
		/// Codes from CustomCharacters.txt: the first four characters of each line in hex. A line
		/// whose first four characters are not hex is skipped, and text after them is ignored.
		/// </summary>
		public static int[] ReadCustomCharacters(string path)
		{
			List<int> codes = new List<int>();
			int code;
			foreach (string line in File.ReadAllLines(path))
			{
				// AllowHexSpecifier takes hex digits only, with no sign or spaces, so "0041 A"
				// gives 65, while "41" (too short) or " 041" is skipped.
				if (line.Length >= 4 &&
					int.TryParse(line.Substring(0, 4), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out code))
					codes.Add(code);
			}
			return codes.ToArray();
		}

		private void OKButton_Click(object sender, System.EventArgs e)
		{
			if (rangeBox.SelectedIndex == 3)
			{
				string folder = Path.GetDirectoryName(typeof(ImportFontForm).Assembly.Location);
				characterList = ReadCustomCharacters(Path.Combine(folder, "CustomCharacters.txt"));
			}
			else
			{
				// Control characters in the range have nothing to draw and are left out.
				List<int> codes = new List<int>();
				// Empty or non-hex text makes int.Parse throw here.
				int first = int.Parse(fromBox.Text, NumberStyles.HexNumber);
				int last = int.Parse(toBox.Text, NumberStyles.HexNumber);
				// If From is above To, the list stays empty. The range 0020 to 007E gives 95
				// codes, and 0020 to 00FF gives 224 less the 33 control codes 007F to 009F, so
				// 191.
				for (int code = first; code <= last; code++)
				{
					if (!Char.IsControl((char)code))
						codes.Add(code);
				}
				characterList = codes.ToArray();
			}
			Import.FileImport(this);
			Close();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.FontList = new System.Windows.Forms.ListBox();
			this.fontTypeBox = new System.Windows.Forms.ComboBox();
			this.rangeBox = new System.Windows.Forms.ComboBox();
			this.fromBox = new System.Windows.Forms.TextBox();
			this.toBox = new System.Windows.Forms.TextBox();
			this.fromLabel = new System.Windows.Forms.Label();
			this.toLabel = new System.Windows.Forms.Label();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// FontList
			// 
			this.FontList.Location = new System.Drawing.Point(12, 12);
			this.FontList.Name = "FontList";
			this.FontList.Size = new System.Drawing.Size(200, 173);
			this.FontList.TabIndex = 0;
			// 
			// fontTypeBox
			// 
			this.fontTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fontTypeBox.Items.AddRange(new object[] { "Regular", "Bold", "Italic", "Bold Italic" });
			this.fontTypeBox.Location = new System.Drawing.Point(224, 12);
			this.fontTypeBox.Name = "fontTypeBox";
			this.fontTypeBox.Size = new System.Drawing.Size(140, 21);
			this.fontTypeBox.TabIndex = 1;
			// 
			// rangeBox
			// 
			this.rangeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.rangeBox.Items.AddRange(new object[] { "English", "European", "Japanese", "Custom (from file)" });
			this.rangeBox.Location = new System.Drawing.Point(224, 44);
			this.rangeBox.Name = "rangeBox";
			this.rangeBox.Size = new System.Drawing.Size(140, 21);
			this.rangeBox.TabIndex = 2;
			this.rangeBox.SelectedIndexChanged += new System.EventHandler(this.rangeBox_SelectedIndexChanged);
			// 
			// fromLabel
			// 
			this.fromLabel.AutoSize = true;
			this.fromLabel.Location = new System.Drawing.Point(224, 79);
			this.fromLabel.Name = "fromLabel";
			this.fromLabel.Text = "From (hex)";
			// 
			// fromBox
			// 
			this.fromBox.Location = new System.Drawing.Point(304, 76);
			this.fromBox.Name = "fromBox";
			this.fromBox.Size = new System.Drawing.Size(60, 20);
			this.fromBox.TabIndex = 3;
			// 
			// toLabel
			// 
			this.toLabel.AutoSize = true;
			this.toLabel.Location = new System.Drawing.Point(224, 109);
			this.toLabel.Name = "toLabel";
			this.toLabel.Text = "To (hex)";
			// 
			// toBox
			// 
			this.toBox.Location = new System.Drawing.Point(304, 106);
			this.toBox.Name = "toBox";
			this.toBox.Size = new System.Drawing.Size(60, 20);
			this.toBox.TabIndex = 4;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(224, 158);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(69, 27);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// OKButton
			// 
			this.OKButton.Location = new System.Drawing.Point(295, 158);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(69, 27);
			this.OKButton.TabIndex = 5;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// ImportFontForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(376, 197);
			this.Controls.Add(this.FontList);
			this.Controls.Add(this.fontTypeBox);
			this.Controls.Add(this.rangeBox);
			this.Controls.Add(this.fromLabel);
			this.Controls.Add(this.fromBox);
			this.Controls.Add(this.toLabel);
			this.Controls.Add(this.toBox);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportFontForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Import TrueType Font";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		public System.Windows.Forms.ListBox FontList;
		public System.Windows.Forms.ComboBox fontTypeBox;
		private System.Windows.Forms.ComboBox rangeBox;
		private System.Windows.Forms.TextBox fromBox;
		private System.Windows.Forms.TextBox toBox;
		private System.Windows.Forms.Label fromLabel;
		private System.Windows.Forms.Label toLabel;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;
	}
}
