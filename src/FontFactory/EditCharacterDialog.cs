/*
 * Edits the character at the main window's current index while the dialog is open, writing every
 * change straight into the font and redrawing. The constructor fixes the index and keeps the
 * character found there. Each control's change event builds a fresh copy of that kept character,
 * applies the CHAR field, the width and a move-and-scale Transform, and stores the result at the
 * same index. OK leaves the last result in the font, Cancel puts the kept character back, and Load
 * and FormClosed switch the shared UI state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FontFactory
{
	/// <summary>
	/// Dialog to edit the current character's CHAR field and width, and to move or stretch it.
	/// Changes show at once; Cancel restores the character held on entry.
	/// </summary>
	public class EditCharacterDialog : System.Windows.Forms.Form
	{
		NXCharacter enterChar;
		/// <summary>
		/// Read once on opening, so a later change to the main window's CharacterIndex does not
		/// move where edits land.
		/// </summary>
		int index;

		public EditCharacterDialog()
		{
			InitializeComponent();

			// The fields are filled before enterChar is set, so their events change nothing yet.
			FontFactory ff = MainProgram.myFontFactory;
			index = ff.CharacterIndex;
			NXCharacter c = ff.theFont.Characters[index];
			charTextBox.Text = c.fntCharString;
			widthUpDown.Value = c.Width;
			enterChar = c;
		}

		/// <summary>
		/// Rebuilds the character from the one held on entry, so changes do not pile up. A CHAR
		/// field that gives no Unicode value leaves the character as it is.
		/// </summary>
		private void value_Changed(object sender, System.EventArgs e)
		{
			// Null only while the constructor is still filling the controls.
			if (enterChar == null)
				return;
			FontFactory ff = MainProgram.myFontFactory;
			NXCharacter c = NXCharacter.Copy(enterChar);
			try
			{
				c.Unicode = NXCharacter.GetUnicodeFromCharString(charTextBox.Text);
			}
			catch (Exception ex) when (ex is FormatException || ex is OverflowException)
			{
				// On a parse failure the font keeps whatever the last valid change stored at the
				// index, which is not necessarily the character held on entry.
				return;
			}
			c.fntCharString = charTextBox.Text;
			c.Width = (int)widthUpDown.Value;

			Transform transform = new Transform(ff.theFont);
			// The up-downs hold percentages, so 150 becomes a factor of 1.5; their minimum of 1
			// keeps the factor at 0.01 or more.
			transform.ScaleX = (double)scaleXUpDown.Value / 100;
			transform.ScaleY = (double)scaleYUpDown.Value / 100;
			transform.MoveX = (double)moveXUpDown.Value;
			transform.MoveY = (double)moveYUpDown.Value;

			// The CHAR field and width are set before the transform, so the transform works on the
			// edited copy.
			ff.theFont.Characters[index] = Transform.TransformCharacter(c, transform);
			ff.RedrawAll();
		}

		private void OKButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			FontFactory ff = MainProgram.myFontFactory;
			// The same object held on entry goes back, which undoes every live change at once.
			ff.theFont.Characters[index] = enterChar;
			ff.RedrawAll();
			Close();
		}

		private void EditCharacterDialog_Load(object sender, System.EventArgs e)
		{
			UIControl.UIState = UIState.EditingCharacter;
		}

		private void EditCharacterDialog_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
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
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.charLabel = new System.Windows.Forms.Label();
			this.charTextBox = new System.Windows.Forms.TextBox();
			// 
			// charLabel
			// 
			this.charLabel.AutoSize = true;
			this.charLabel.Location = new System.Drawing.Point(12, 14);
			this.charLabel.Name = "charLabel";
			this.charLabel.Text = "CHAR field";
			// 
			// charTextBox
			// 
			this.charTextBox.Location = new System.Drawing.Point(140, 12);
			this.charTextBox.Name = "charTextBox";
			this.charTextBox.Size = new System.Drawing.Size(80, 20);
			this.charTextBox.TextChanged += new System.EventHandler(this.value_Changed);
			this.Controls.Add(this.charLabel);
			this.Controls.Add(this.charTextBox);
			this.widthUpDown = EditFontDialog.AddRow(this, this.value_Changed, "widthUpDown", "Width", 0, 1, 0, 100000, 0, 0);
			this.scaleXUpDown = EditFontDialog.AddRow(this, this.value_Changed, "scaleXUpDown", "Scale X (%)", 0, 2, 1, 1000, 0, 100);
			this.scaleYUpDown = EditFontDialog.AddRow(this, this.value_Changed, "scaleYUpDown", "Scale Y (%)", 0, 3, 1, 1000, 0, 100);
			this.moveXUpDown = EditFontDialog.AddRow(this, this.value_Changed, "moveXUpDown", "Move X", 0, 4, -100000, 100000, 0, 0);
			this.moveYUpDown = EditFontDialog.AddRow(this, this.value_Changed, "moveYUpDown", "Move Y", 0, 5, -100000, 100000, 0, 0);
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(72, 180);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(69, 27);
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// OKButton
			// 
			this.OKButton.Location = new System.Drawing.Point(151, 180);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(69, 27);
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// EditCharacterDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(232, 219);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditCharacterDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Edit Character";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.EditCharacterDialog_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditCharacterDialog_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label charLabel;
		private System.Windows.Forms.TextBox charTextBox;
		private System.Windows.Forms.NumericUpDown widthUpDown;
		private System.Windows.Forms.NumericUpDown scaleXUpDown;
		private System.Windows.Forms.NumericUpDown scaleYUpDown;
		private System.Windows.Forms.NumericUpDown moveXUpDown;
		private System.Windows.Forms.NumericUpDown moveYUpDown;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;
	}
}
