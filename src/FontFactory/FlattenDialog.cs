/*
 * Adjusts the chord height used to turn each character's stored outline path into strokes, showing
 * each change at once. A new value rebuilds strokes in the shared factory's theFont and, when fill
 * is on, redoes the fill at the saved pitch. The factory's Flatness holds the committed value: OK
 * stores it, and Cancel restores it by resetting the up-down. Load and close switch the global
 * UIState.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace FontFactory
{
	public class FlattenDialog : System.Windows.Forms.Form
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
		
        private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button applyButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.NumericUpDown flatnessUpDown;
		private System.Windows.Forms.Label chordHeightLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The flatness box allows 0.5 to 5 with one decimal place, in steps of 0.2, starting at
        /// 0.5.
        /// </summary>
        private void InitializeComponent()
        {
            this.OKButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.flatnessUpDown = new System.Windows.Forms.NumericUpDown();
            this.chordHeightLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.flatnessUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(174, 46);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(69, 27);
            this.OKButton.TabIndex = 14;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(94, 46);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(69, 27);
            this.applyButton.TabIndex = 13;
            this.applyButton.Text = "Apply";
            this.applyButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(13, 45);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(69, 27);
            this.cancelButton.TabIndex = 12;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // flatnessUpDown
            // 
            this.flatnessUpDown.DecimalPlaces = 1;
            this.flatnessUpDown.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.flatnessUpDown.Location = new System.Drawing.Point(191, 12);
            this.flatnessUpDown.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.flatnessUpDown.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.flatnessUpDown.Name = "flatnessUpDown";
            this.flatnessUpDown.Size = new System.Drawing.Size(52, 20);
            this.flatnessUpDown.TabIndex = 11;
            this.flatnessUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.flatnessUpDown.ValueChanged += new System.EventHandler(this.flatnessUpDown_ValueChanged);
            // 
            // chordHeightLabel
            // 
            this.chordHeightLabel.AutoSize = true;
            this.chordHeightLabel.Location = new System.Drawing.Point(11, 14);
            this.chordHeightLabel.Name = "chordHeightLabel";
            this.chordHeightLabel.Size = new System.Drawing.Size(165, 13);
            this.chordHeightLabel.TabIndex = 10;
            this.chordHeightLabel.Text = "Chord height (between 0.5 and 5)";
            // 
            // FlattenDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(254, 85);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.flatnessUpDown);
            this.Controls.Add(this.chordHeightLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FlattenDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Change Chord Height (TrueType font)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FlattenDialog_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FlattenDialog_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.flatnessUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		public FlattenDialog()
		{
			InitializeComponent();
            // If the stored flatness differs from 0.5, this assignment fires ValueChanged and
            // rebuilds the strokes straight away.
            flatnessUpDown.Value = MainProgram.myFontFactory.Flatness;
 		}

		private void OKButton_Click (object sender, System.EventArgs e)
		{
			this.Close();
            MainProgram.myFontFactory.Flatness = flatnessUpDown.Value;
 		}

		private void flatnessUpDown_ValueChanged (object sender, System.EventArgs e)
		{
            FontFactory ff = MainProgram.myFontFactory;
            NXFont theFont = ff.theFont;
            float newFlatness = (float)flatnessUpDown.Value;

            // build new strokes from flatness
            foreach (NXCharacter thisChar in theFont.Characters)
            {
                System.Drawing.Drawing2D.GraphicsPath thePath = thisChar.Path;
                // Characters with no outline path keep their current strokes.
                if (thePath != null)
                {
                    thisChar.Strokes = Import.StrokesFromPath(thePath, newFlatness);
                }
            }

            // rebuild underlay
            if (ff.IsFilled)
            {
                // The old fill is removed before filling again, so the fill lines follow the new
                // strokes at the saved pitch.
                NXFont unFilledFont = Fill.UnFillFont(theFont);
                int Pitch = (int)ff.Pitch;
                ff.theFont = Fill.FillFont(unFilledFont, Pitch);
            }

            ff.RedrawAll();
		}

		private void cancelButton_Click (object sender, System.EventArgs e)
		{
			// When the saved value differs, this fires ValueChanged, which rebuilds the strokes at
			// the saved flatness and so undoes the preview.
			flatnessUpDown.Value = MainProgram.myFontFactory.Flatness;
			this.Close();
		}

		private void FlattenDialog_Load (object sender, System.EventArgs e)
		{
			UIControl.UIState = UIState.EditingFont;
		}

		private void FlattenDialog_FormClosed (object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			UIControl.UIState = UIState.OpenButNotEditing;		
		}
	}
}
