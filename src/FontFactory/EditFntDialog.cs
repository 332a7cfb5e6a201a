/*
 * Shows the current character as .fnt text in an editable box. On OK, the text is parsed back into
 * a character that replaces the one at the index read on opening. Cancel closes without touching
 * the font, and Load and FormClosed switch the shared UI state as the character dialog does.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FontFactory
{
	/// <summary>
	/// Dialog to edit the current character as text, as it would appear in a .fnt file.
	/// </summary>
	public class EditFntDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Read once in the constructor, so OK replaces the character that was current when the
		/// dialog opened.
		/// </summary>
		int index;

		public EditFntDialog()
		{
			InitializeComponent();

			FontFactory ff = MainProgram.myFontFactory;
			index = ff.CharacterIndex;
			fntTextBox.Text = NXCharacter.GetFntString(ff.theFont.Characters[index], ff.theFont);
		}

		/// <summary>
		/// The text is read back as Edit > Paste reads it, and replaces the current character.
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			FontFactory ff = MainProgram.myFontFactory;
			string[] tokens = NXFont.GetTokens(fntTextBox.Text);
			// The text is split by NXFont.GetTokens, and the parsed character object takes the
			// slot outright, so nothing of the old one is kept.
			ff.theFont.Characters[index] = NXCharacter.ParseCharacter(0, tokens);
			ff.RedrawAll();
			Close();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void EditFntDialog_Load(object sender, System.EventArgs e)
		{
			UIControl.UIState = UIState.EditingCharacter;
		}

		private void EditFntDialog_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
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
			this.fntTextBox = new System.Windows.Forms.TextBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// fntTextBox
			// 
			this.fntTextBox.Font = new System.Drawing.Font("Courier New", 9F);
			this.fntTextBox.Location = new System.Drawing.Point(12, 12);
			this.fntTextBox.Multiline = true;
			this.fntTextBox.Name = "fntTextBox";
			this.fntTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.fntTextBox.Size = new System.Drawing.Size(300, 300);
			this.fntTextBox.TabIndex = 0;
			this.fntTextBox.WordWrap = false;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(164, 322);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(69, 27);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// OKButton
			// 
			this.OKButton.Location = new System.Drawing.Point(243, 322);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(69, 27);
			this.OKButton.TabIndex = 1;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// EditFntDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(324, 361);
			this.Controls.Add(this.fntTextBox);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditFntDialog";
			this.ShowInTaskbar = false;
			this.Text = "Edit FNT Text";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.EditFntDialog_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditFntDialog_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.TextBox fntTextBox;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;
	}
}
