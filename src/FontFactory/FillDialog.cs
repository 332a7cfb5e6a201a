/*
 * Lets the user turn fill strokes on or off for the font being edited and set their line pitch,
 * showing each change at once. Each control event rewrites both theFont and baseFont of the shared
 * MainProgram.myFontFactory through Fill.FillFont or Fill.UnFillFont, copies the state onto that
 * window's own fill check box and redraws. The factory's IsFilled and Pitch hold the committed
 * settings. OK stores the dialog's values there, while Cancel, or closing with no result,
 * reapplies them to undo the preview. Load and close switch the global UIState.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FontFactory
{
    public class FillDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
		
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.NumericUpDown fillPitchUpDown;
        private System.Windows.Forms.Label pitchLabel;
        private System.Windows.Forms.CheckBox fillCheckBox;

        public FillDialog()
        {
            // Assigning Checked and then Value can fire their change handlers, so opening the
            // dialog may already refill the fonts. Checked is set first and can fill at the
            // designer default of 200; setting Value to the stored pitch then refills if it
            // differs.
            InitializeComponent();
            fillCheckBox.Checked = MainProgram.myFontFactory.IsFilled;
            fillPitchUpDown.Value = MainProgram.myFontFactory.Pitch;
        }

    	private void fillCheckBox_CheckedChanged (object sender, System.EventArgs e)
		{
			FontFactory ff = MainProgram.myFontFactory;
			
			bool Checked = fillCheckBox.Checked;
			
			// The main window's check box is enabled only while fill is on, so turning fill off
			// greys it out.
			if (Checked)
			{	
				int p = (int)fillPitchUpDown.Value;
	 			ff.theFont = Fill.FillFont(ff.theFont,  p);
				ff.baseFont = Fill.FillFont(ff.baseFont,  p);
				ff.fillCheckBox.Enabled = true;
				ff.fillCheckBox.Checked = true;
 			}
			else  	
			{
				ff.theFont = Fill.UnFillFont(ff.theFont);
				ff.baseFont = Fill.UnFillFont(ff.baseFont);
				ff.fillCheckBox.Checked = false;
				ff.fillCheckBox.Enabled = false;
			}
			ff.RedrawAll();

		}

		private void fillPitchUpDown_ValueChanged (object sender, System.EventArgs e)
		{
			FontFactory ff = MainProgram.myFontFactory;
			// With fill off, a pitch change is only kept in the box until fill is turned on or OK
			// stores it.
			if (fillCheckBox.Checked)
			{		
				int p = (int)fillPitchUpDown.Value;
				ff.theFont = Fill.FillFont(ff.theFont, p);
				ff.baseFont = Fill.FillFont(ff.baseFont, p);
				ff.RedrawAll();
			}

		}

		/// <summary>
		/// The fonts already show the dialog's values, so OK only records them as the settings that
		/// Cancel later restores.
		/// </summary>
		private void OKButton_Click (object sender, System.EventArgs e)
		{
			// save settings!
			MainProgram.myFontFactory.IsFilled = fillCheckBox.Checked;
			MainProgram.myFontFactory.Pitch = fillPitchUpDown.Value;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void cancelButton_Click (object sender, System.EventArgs e)
		{
			FontFactory ff =  MainProgram.myFontFactory;

			// Rebuilds the fonts from the saved IsFilled and Pitch, undoing any preview made while
			// the dialog was open.
			if (ff.IsFilled)
			{		
				int p = (int)ff.Pitch;
				ff.theFont = Fill.FillFont(ff.theFont, p);
				ff.baseFont = Fill.FillFont(ff.baseFont, p);
				ff.fillCheckBox.Enabled = true;
				ff.fillCheckBox.Checked = true;
			}
			else
			{
				ff.theFont = Fill.UnFillFont(ff.theFont);
				ff.baseFont = Fill.UnFillFont(ff.baseFont);
				ff.fillCheckBox.Checked = false;
				ff.fillCheckBox.Enabled = false;
			}
			ff.RedrawAll();
			
			this.Close();
 			}

		private void applyButton_Click (object sender, System.EventArgs e)
		{
			// Every control change is already applied to the fonts, so Apply only repaints.
			MainProgram.myFontFactory.RedrawAll();
		}

		private void FillDialog_Load (object sender, System.EventArgs e)
		{
			UIControl.UIState = UIState.EditingFont;
		}

		private void FillDialog_FormClosed (object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// The window box cancels, as the Cancel button does.
			if (this.DialogResult == DialogResult.None)
			{
				this.DialogResult = DialogResult.Cancel;
				cancelButton_Click(sender, e);
			}
			UIControl.UIState = UIState.OpenButNotEditing;		
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// The pitch box runs from 30 to 900 in steps of 5, starting at 200. Cancel is both the
		/// form's CancelButton and a DialogResult.Cancel button.
		/// </summary>
		private void InitializeComponent()
		{
			this.OKButton = new System.Windows.Forms.Button();
			this.applyButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.fillPitchUpDown = new System.Windows.Forms.NumericUpDown();
			this.pitchLabel = new System.Windows.Forms.Label();
			this.fillCheckBox = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.fillPitchUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// OKButton
			// 
			this.OKButton.Location = new System.Drawing.Point(173, 77);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(69, 27);
			this.OKButton.TabIndex = 9;
			this.OKButton.Text = "OK";
			this.OKButton.UseVisualStyleBackColor = true;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// applyButton
			// 
			this.applyButton.Location = new System.Drawing.Point(93, 77);
			this.applyButton.Name = "applyButton";
			this.applyButton.Size = new System.Drawing.Size(69, 27);
			this.applyButton.TabIndex = 8;
			this.applyButton.Text = "Apply";
			this.applyButton.UseVisualStyleBackColor = true;
			this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(12, 76);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(69, 27);
			this.cancelButton.TabIndex = 7;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// fillPitchUpDown
			// 
			this.fillPitchUpDown.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.fillPitchUpDown.Location = new System.Drawing.Point(190, 43);
			this.fillPitchUpDown.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
			this.fillPitchUpDown.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
			this.fillPitchUpDown.Name = "fillPitchUpDown";
			this.fillPitchUpDown.Size = new System.Drawing.Size(52, 20);
			this.fillPitchUpDown.TabIndex = 6;
			this.fillPitchUpDown.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.fillPitchUpDown.ValueChanged += new System.EventHandler(this.fillPitchUpDown_ValueChanged);
			// 
			// pitchLabel
			// 
			this.pitchLabel.AutoSize = true;
			this.pitchLabel.Location = new System.Drawing.Point(9, 45);
			this.pitchLabel.Name = "pitchLabel";
			this.pitchLabel.Size = new System.Drawing.Size(161, 13);
			this.pitchLabel.TabIndex = 5;
			this.pitchLabel.Text = "Line Pitch (between 30 and 900)";
			// 
			// fillCheckBox
			// 
			this.fillCheckBox.AutoSize = true;
			this.fillCheckBox.Location = new System.Drawing.Point(14, 11);
			this.fillCheckBox.Name = "fillCheckBox";
			this.fillCheckBox.Size = new System.Drawing.Size(154, 17);
			this.fillCheckBox.TabIndex = 10;
			this.fillCheckBox.Text = "Insert fill strokes (pink lines)";
			this.fillCheckBox.UseVisualStyleBackColor = true;
			this.fillCheckBox.CheckedChanged += new System.EventHandler(this.fillCheckBox_CheckedChanged);
			// 
			// FillDialog
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(254, 116);
			this.Controls.Add(this.fillCheckBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.applyButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.fillPitchUpDown);
			this.Controls.Add(this.pitchLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FillDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Fill Characters";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.FillDialog_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FillDialog_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.fillPitchUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        #endregion
    }
}
