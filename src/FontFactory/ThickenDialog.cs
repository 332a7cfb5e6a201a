/*
 * Lets the user change the shared FontFactory font's stroke thickness with a live preview, and
 * puts back the entry state on cancel. The constructor saves theFont and Thickness before anything
 * changes. Each change of the spinner rebuilds theFont, syncs the thicken checkbox and repaints
 * both panes. OK keeps the current result, while Cancel or the window box restores the saved pair.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace FontFactory
{
	public class ThickenDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Font and thickness as they were when the dialog opened, restored by cancelButton_Click.
		/// </summary>
		NXFont enterFont;
		decimal enterThickness;

		public ThickenDialog ()
		{
			InitializeComponent();

			FontFactory myFontFactory = MainProgram.myFontFactory;
			enterFont = myFontFactory.theFont;
			enterThickness = (decimal)(myFontFactory.Thickness);
			// Setting Value can raise ValueChanged, which rebuilds theFont, so this runs after the
			// snapshot. The value must lie within the spinner's Minimum and Maximum (0 to 100 by
			// default), or the setter throws.
			thickenUpDown.Value = enterThickness;
			UIControl.UIState = UIState.EditingFont;
		} // end of constructor ThickenDialog

		private void thickenUpDown_ValueChanged(object sender, System.EventArgs e)
		{	FontFactory ff = MainProgram.myFontFactory;
		    double newThickness = (double)(thickenUpDown.Value);
			// Always built from baseFont rather than the current theFont, so moving from 3 to 5
			// gives baseFont thickened by 5, not by 8.
			ff.theFont = Transform.AdjustForThickness (ff.baseFont, newThickness);
			ff.Thickness = newThickness;
			// The checkbox is usable only for a positive thickness. At 0 it is unchecked first,
			// then disabled.
			if  (newThickness > 0)
			{	ff.thickenCheckBox.Enabled = true;
				ff.thickenCheckBox.Checked = true;
			} // end NewValue > 0
			else
			{	ff.thickenCheckBox.Checked = false;
				ff.thickenCheckBox.Enabled = false;
			} // end NewValue = 0
			// Repaints the previews so they show the rebuilt font.
			ff.bigPane.Invalidate ();
			ff.samplePane.Invalidate ();
		} // end thickenUpDown_ValueChanged

		private void OKButton_Click(object sender, System.EventArgs e)
		{	FontFactory ff = MainProgram.myFontFactory;
		    // theFont already matches this value from ValueChanged, so only Thickness is recorded
		    // here.
		    double newThickness = (double)(thickenUpDown.Value);
			ff.Thickness = newThickness;
			DialogResult = DialogResult.OK;
			Close ();
		} // end OKButton_Click


		private void cancelButton_Click(object sender, System.EventArgs e)
		{	FontFactory ff = MainProgram.myFontFactory;
			// Puts back the saved font and thickness, undoing every preview change.
			ff.theFont = enterFont;
			ff.Thickness = (double)enterThickness;
			if  (enterThickness > 0)
			{	ff.thickenCheckBox.Enabled = true;
				ff.thickenCheckBox.Checked = true;
			} // end NewValue > 0
			else
			{	ff.thickenCheckBox.Checked = false;
				ff.thickenCheckBox.Enabled = false;
			} // end NewValue = 0
			ff.bigPane.Invalidate ();
			ff.samplePane.Invalidate ();
			Close ();
		} // end cancelButton_Click

		private void ThickenDialog_Load(object sender, System.EventArgs e)
		{	UIControl.UIState = UIState.EditingFont;
		}

		/// <summary>
		/// Runs on every close path (OK, Cancel or the window box) and hands the UI back to the
		/// non-editing state. The window box cancels, as the Cancel button does.
		/// </summary>
		private void ThickenDialog_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{	if (DialogResult == DialogResult.None)
			{	DialogResult = DialogResult.Cancel;
				cancelButton_Click (sender, e);
			}
			UIControl.UIState = UIState.OpenButNotEditing;
		} // end ThickenDialog_FormClosed

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.OKButton = new System.Windows.Forms.Button();
			this.applyButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.thickenUpDown = new System.Windows.Forms.NumericUpDown();
			this.thicknessLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.thickenUpDown)).BeginInit();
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
			// thickenUpDown
			// 
			this.thickenUpDown.Location = new System.Drawing.Point(191, 11);
			this.thickenUpDown.Name = "thickenUpDown";
			this.thickenUpDown.Size = new System.Drawing.Size(52, 20);
			this.thickenUpDown.TabIndex = 11;
			this.thickenUpDown.ValueChanged += new System.EventHandler(this.thickenUpDown_ValueChanged);
			// 
			// thicknessLabel
			// 
			this.thicknessLabel.AutoSize = true;
			this.thicknessLabel.Location = new System.Drawing.Point(12, 13);
			this.thicknessLabel.Name = "thicknessLabel";
			this.thicknessLabel.Size = new System.Drawing.Size(161, 13);
			this.thicknessLabel.TabIndex = 10;
			this.thicknessLabel.Text = "Stroke Thickness (from 0 to 100)";
			// 
			// ThickenDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(256, 87);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.applyButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.thickenUpDown);
			this.Controls.Add(this.thicknessLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ThickenDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Thicken Character Strokes";
			this.TopMost = true;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ThickenDialog_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.thickenUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button applyButton;
		private System.Windows.Forms.Button cancelButton;
		/// <summary>
		/// Holds a decimal, which is cast to double for FontFactory.Thickness.
		/// </summary>
		private System.Windows.Forms.NumericUpDown thickenUpDown;
		private System.Windows.Forms.Label thicknessLabel;

	} // end of class ThickenDialog : System.Windows.Forms.Form

} // end of namespace FontFactory
