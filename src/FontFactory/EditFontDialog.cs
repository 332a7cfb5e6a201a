/*
 * Edits the whole font live: its header values, and one transformation applied to every character.
 * Each box's ValueChanged runs value_Changed, which copies the font held on entry, writes every
 * header box into the copy, builds a Transform from the copy, puts the transformed font in place
 * of theFont and redraws. OK keeps that result and also stores a copy of it as baseFont, while
 * Cancel puts the entry font back. AddRow lays out the labelled up-downs here and in the character
 * dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FontFactory
{
	/// <summary>
	/// Dialog to edit the font's header values and to apply one transformation to every
	/// character. Changes show at once; Cancel restores the font held on entry.
	/// </summary>
	public class EditFontDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// The font as it was on opening; null until the constructor has filled the boxes.
		/// </summary>
		NXFont enterFont;

		public EditFontDialog()
		{
			InitializeComponent();

			// The boxes are filled before enterFont is set, so their ValueChanged events build
			// nothing yet.
			NXFont f = MainProgram.myFontFactory.theFont;
			// Each value must lie within the Minimum and Maximum set for its box in
			// InitializeComponent, or the NumericUpDown Value setter throws; a height of 0, for
			// example, is below that box's minimum of 1.
			heightUpDown.Value = f.TotalHeight;
			widthUpDown.Value = f.Width;
			descentUpDown.Value = f.Descent;
			xHeightUpDown.Value = f.XHeight;
			widthTypeUpDown.Value = f.WidthType;
			shift1UpDown.Value = f.Shift1;
			shift2UpDown.Value = f.Shift2;
			shift3UpDown.Value = f.Shift3;
			lineSpacingUpDown.Value = (decimal)f.LineSpacing;
			charSpacingUpDown.Value = (decimal)f.CharSpacing;
			enterFont = f;
		}

		/// <summary>
		/// Rebuilds the font from the one held on entry, so changes do not pile up.
		/// </summary>
		private void value_Changed(object sender, System.EventArgs e)
		{
			if (enterFont == null)
				return;
			FontFactory ff = MainProgram.myFontFactory;
			NXFont font = NXFont.Copy(enterFont);
			font.TotalHeight = (int)heightUpDown.Value;
			font.Width = (int)widthUpDown.Value;
			font.Descent = (int)descentUpDown.Value;
			font.XHeight = (int)xHeightUpDown.Value;
			font.WidthType = (int)widthTypeUpDown.Value;
			font.Shift1 = (int)shift1UpDown.Value;
			font.Shift2 = (int)shift2UpDown.Value;
			font.Shift3 = (int)shift3UpDown.Value;
			font.LineSpacing = (double)lineSpacingUpDown.Value;
			font.CharSpacing = (double)charSpacingUpDown.Value;

			// The Transform is given the edited copy, not enterFont, so it is built with the new
			// header values.
			Transform transform = new Transform(font);
			// Percent boxes become factors, so 100 gives 1.0 and 250 gives 2.5; the width factor
			// below works the same way.
			transform.ScaleX = (double)scaleXUpDown.Value / 100;
			transform.ScaleY = (double)scaleYUpDown.Value / 100;
			// Slant is passed as the box shows it, in degrees, from -60 to 60 in steps of 0.1.
			transform.SlantX = (double)slantUpDown.Value;
			transform.MoveX = (double)moveXUpDown.Value;
			transform.MoveY = (double)moveYUpDown.Value;
			transform.WidthFactor = (double)widthFactorUpDown.Value / 100;

			ff.theFont = Transform.TransformFont(font, transform);
			ff.RedrawAll();
		}

		private void OKButton_Click(object sender, System.EventArgs e)
		{
			FontFactory ff = MainProgram.myFontFactory;
			// theFont already holds the edited font, so OK only needs to record a copy of it in
			// baseFont.
			ff.baseFont = NXFont.Copy(ff.theFont);
			Close();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			FontFactory ff = MainProgram.myFontFactory;
			// The object held on entry goes back, so every live change made while the dialog was
			// open is dropped at once.
			ff.theFont = enterFont;
			ff.RedrawAll();
			Close();
		}

		private void EditFontDialog_Load(object sender, System.EventArgs e)
		{
			UIControl.UIState = UIState.EditingFont;
		}

		private void EditFontDialog_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			UIControl.UIState = UIState.OpenButNotEditing;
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
		/// <summary>
		/// Lays out one labelled up-down a row on a dialog, in one of two columns.
		/// </summary>
		internal static NumericUpDown AddRow(Form form, EventHandler changed, string name, string text, int column, int row, decimal min, decimal max, int decimals, decimal value)
		{
			Label label = new Label();
			label.AutoSize = true;
			// Columns are 230 pixels apart and rows 28 apart, so column 1, row 3 puts the label at
			// (242, 98) and the up-down at (370, 96).
			label.Location = new Point(12 + 230 * column, 14 + 28 * row);
			label.Text = text;
			NumericUpDown upDown = new NumericUpDown();
			upDown.Name = name;
			upDown.Location = new Point(140 + 230 * column, 12 + 28 * row);
			upDown.Size = new Size(80, 20);
			upDown.Minimum = min;
			upDown.Maximum = max;
			upDown.DecimalPlaces = decimals;
			// Boxes with decimal places step by 0.1, and whole-number boxes step by 1.
			upDown.Increment = (decimals > 0) ? 0.1M : 1M;
			// Minimum and Maximum are set first so the starting value is checked against the new
			// range. ValueChanged is hooked only afterwards, so this starting value fires no
			// change.
			upDown.Value = value;
			upDown.ValueChanged += changed;
			form.Controls.Add(label);
			form.Controls.Add(upDown);
			return upDown;
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.heightUpDown = AddRow(this, this.value_Changed, "heightUpDown", "Height", 0, 0, 1, 100000, 0, 1);
			this.widthUpDown = AddRow(this, this.value_Changed, "widthUpDown", "Width", 0, 1, 0, 100000, 0, 0);
			this.descentUpDown = AddRow(this, this.value_Changed, "descentUpDown", "Descent", 0, 2, -100000, 100000, 0, 0);
			this.xHeightUpDown = AddRow(this, this.value_Changed, "xHeightUpDown", "X-height", 0, 3, -100000, 100000, 0, 0);
			this.widthTypeUpDown = AddRow(this, this.value_Changed, "widthTypeUpDown", "Width type (1 to 3)", 0, 4, 1, 3, 0, 1);
			this.shift1UpDown = AddRow(this, this.value_Changed, "shift1UpDown", "Shift 1", 0, 5, -100000, 100000, 0, 0);
			this.shift2UpDown = AddRow(this, this.value_Changed, "shift2UpDown", "Shift 2", 0, 6, -100000, 100000, 0, 0);
			this.shift3UpDown = AddRow(this, this.value_Changed, "shift3UpDown", "Shift 3", 0, 7, -100000, 100000, 0, 0);
			this.lineSpacingUpDown = AddRow(this, this.value_Changed, "lineSpacingUpDown", "Line spacing", 0, 8, -100, 100, 4, 0);
			this.charSpacingUpDown = AddRow(this, this.value_Changed, "charSpacingUpDown", "Character spacing", 0, 9, -100, 100, 4, 0);
			this.scaleXUpDown = AddRow(this, this.value_Changed, "scaleXUpDown", "Scale X (%)", 1, 0, 1, 1000, 0, 100);
			this.scaleYUpDown = AddRow(this, this.value_Changed, "scaleYUpDown", "Scale Y (%)", 1, 1, 1, 1000, 0, 100);
			this.slantUpDown = AddRow(this, this.value_Changed, "slantUpDown", "Slant (degrees)", 1, 2, -60, 60, 1, 0);
			this.moveXUpDown = AddRow(this, this.value_Changed, "moveXUpDown", "Move X", 1, 3, -100000, 100000, 0, 0);
			this.moveYUpDown = AddRow(this, this.value_Changed, "moveYUpDown", "Move Y", 1, 4, -100000, 100000, 0, 0);
			this.widthFactorUpDown = AddRow(this, this.value_Changed, "widthFactorUpDown", "Width factor (%)", 1, 5, 1, 1000, 0, 100);
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(302, 250);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(69, 27);
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// OKButton
			// 
			this.OKButton.Location = new System.Drawing.Point(381, 250);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(69, 27);
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// EditFontDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(462, 292);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditFontDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Edit Font";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.EditFontDialog_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditFontDialog_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.NumericUpDown heightUpDown;
		private System.Windows.Forms.NumericUpDown widthUpDown;
		private System.Windows.Forms.NumericUpDown descentUpDown;
		private System.Windows.Forms.NumericUpDown xHeightUpDown;
		private System.Windows.Forms.NumericUpDown widthTypeUpDown;
		private System.Windows.Forms.NumericUpDown shift1UpDown;
		private System.Windows.Forms.NumericUpDown shift2UpDown;
		private System.Windows.Forms.NumericUpDown shift3UpDown;
		private System.Windows.Forms.NumericUpDown lineSpacingUpDown;
		private System.Windows.Forms.NumericUpDown charSpacingUpDown;
		private System.Windows.Forms.NumericUpDown scaleXUpDown;
		private System.Windows.Forms.NumericUpDown scaleYUpDown;
		private System.Windows.Forms.NumericUpDown slantUpDown;
		private System.Windows.Forms.NumericUpDown moveXUpDown;
		private System.Windows.Forms.NumericUpDown moveYUpDown;
		private System.Windows.Forms.NumericUpDown widthFactorUpDown;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;
	}
}
