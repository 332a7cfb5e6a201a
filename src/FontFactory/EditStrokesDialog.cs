/*
 * Edits, in place, the strokes of the font's current character. Load takes that character from the
 * shared FontFactory, keeps a copy for Reset and Cancel, sets the editing UI state and registers
 * the dialog; FormClosed reverses both. SetUpDialogState and the SetUp*State methods choose which
 * controls show from the stroke count and the shared selection. The X/Y and type controls, the
 * nudge buttons and the arrow keys all write straight into the character's strokes and repaint.
 * Cancel puts the entry copy back into the font; OK and Apply keep the edits already made.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text; // Encodiing

namespace FontFactory
{
    public class EditStrokesDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Indexed by stepSizeComboBox.SelectedIndex in Nudge, so it must stay parallel to that
        /// combo's six items; Load's default index 3 picks 20.
        /// </summary>
        private int[] stepSizes = new int[] { 2, 5, 10, 20, 50, 100 };

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label yLabel;
        private System.Windows.Forms.Label xLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button insertButton;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.ComboBox strokeTypeComboBox;
        private System.Windows.Forms.NumericUpDown strokeIndexUpDown;
        private System.Windows.Forms.NumericUpDown strokeYUpDown;
        private System.Windows.Forms.NumericUpDown strokeXUpDown;
        private System.Windows.Forms.ComboBox stepSizeComboBox;
        private System.Windows.Forms.Button LeftButton;
        private System.Windows.Forms.Button ResetButton;
        private System.Windows.Forms.Button DownButton;
        private System.Windows.Forms.Button UpButton;
        private System.Windows.Forms.Button RightButton;

        /// <summary>
        /// The shared FontFactory, assigned in Load; the handlers that use it rely on Load having
        /// run first.
        /// </summary>
        FontFactory mff;
        // The character being edited, or null if no character is current.
        NXCharacter currentChar = null;
        // The value of the current character stored when the dialog is entered.
        NXCharacter enterChar = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The decimal int[] constructor sets the sign in its fourth element, so -2147483648 (the
        /// sign bit) makes X range -2000..20000 and Y range -1000..15000; Nudge clamps to exactly
        /// these bounds.
        /// </summary>
        private void InitializeComponent()
        {
            this.strokeTypeComboBox = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.strokeYUpDown = new System.Windows.Forms.NumericUpDown();
            this.strokeIndexUpDown = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.strokeXUpDown = new System.Windows.Forms.NumericUpDown();
            this.yLabel = new System.Windows.Forms.Label();
            this.xLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.insertButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.stepSizeComboBox = new System.Windows.Forms.ComboBox();
            this.LeftButton = new System.Windows.Forms.Button();
            this.ResetButton = new System.Windows.Forms.Button();
            this.DownButton = new System.Windows.Forms.Button();
            this.UpButton = new System.Windows.Forms.Button();
            this.RightButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.strokeYUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.strokeIndexUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.strokeXUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // strokeTypeComboBox
            // 
            this.strokeTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.strokeTypeComboBox.Enabled = false;
            this.strokeTypeComboBox.FormattingEnabled = true;
            this.strokeTypeComboBox.Items.AddRange(new object[] {
            "Draw",
            "Move"});
            this.strokeTypeComboBox.Location = new System.Drawing.Point(49, 47);
            this.strokeTypeComboBox.Name = "strokeTypeComboBox";
            this.strokeTypeComboBox.Size = new System.Drawing.Size(60, 21);
            this.strokeTypeComboBox.TabIndex = 5;
            this.strokeTypeComboBox.TabStop = false;
            this.strokeTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.strokeTypeComboBox_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Index";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // strokeYUpDown
            // 
            this.strokeYUpDown.Increment = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.strokeYUpDown.Location = new System.Drawing.Point(49, 162);
            this.strokeYUpDown.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.strokeYUpDown.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.strokeYUpDown.Name = "strokeYUpDown";
            this.strokeYUpDown.Size = new System.Drawing.Size(60, 20);
            this.strokeYUpDown.TabIndex = 1;
            this.strokeYUpDown.ValueChanged += new System.EventHandler(this.strokeYUpDown_ValueChanged);
            // 
            // strokeIndexUpDown
            // 
            this.strokeIndexUpDown.Enabled = false;
            this.strokeIndexUpDown.Location = new System.Drawing.Point(49, 13);
            this.strokeIndexUpDown.Maximum = new decimal(new int[] {
            9000,
            0,
            0,
            0});
            this.strokeIndexUpDown.Name = "strokeIndexUpDown";
            this.strokeIndexUpDown.Size = new System.Drawing.Size(60, 20);
            this.strokeIndexUpDown.TabIndex = 1;
            this.strokeIndexUpDown.TabStop = false;
            this.strokeIndexUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.strokeIndexUpDown.ValueChanged += new System.EventHandler(this.strokeIndexUpDown_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 51);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Type";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // strokeXUpDown
            // 
            this.strokeXUpDown.Increment = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.strokeXUpDown.Location = new System.Drawing.Point(49, 124);
            this.strokeXUpDown.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.strokeXUpDown.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            -2147483648});
            this.strokeXUpDown.Name = "strokeXUpDown";
            this.strokeXUpDown.Size = new System.Drawing.Size(60, 20);
            this.strokeXUpDown.TabIndex = 1;
            this.strokeXUpDown.ValueChanged += new System.EventHandler(this.strokeXUpDown_ValueChanged);
            // 
            // yLabel
            // 
            this.yLabel.AutoSize = true;
            this.yLabel.Location = new System.Drawing.Point(30, 164);
            this.yLabel.Name = "yLabel";
            this.yLabel.Size = new System.Drawing.Size(14, 13);
            this.yLabel.TabIndex = 0;
            this.yLabel.Text = "Y";
            this.yLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xLabel
            // 
            this.xLabel.AutoSize = true;
            this.xLabel.Location = new System.Drawing.Point(30, 126);
            this.xLabel.Name = "xLabel";
            this.xLabel.Size = new System.Drawing.Size(14, 13);
            this.xLabel.TabIndex = 0;
            this.xLabel.Text = "X";
            this.xLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(14, 200);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(77, 25);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.TabStop = false;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(102, 200);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(77, 25);
            this.applyButton.TabIndex = 0;
            this.applyButton.TabStop = false;
            this.applyButton.Text = "Apply";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(190, 200);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(77, 25);
            this.okButton.TabIndex = 0;
            this.okButton.TabStop = false;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Step";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // insertButton
            // 
            this.insertButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.insertButton.Location = new System.Drawing.Point(126, 13);
            this.insertButton.Name = "insertButton";
            this.insertButton.Size = new System.Drawing.Size(65, 22);
            this.insertButton.TabIndex = 0;
            this.insertButton.TabStop = false;
            this.insertButton.Text = "Insert";
            this.insertButton.UseVisualStyleBackColor = true;
            this.insertButton.Click += new System.EventHandler(this.insertButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.deleteButton.Location = new System.Drawing.Point(201, 13);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(65, 22);
            this.deleteButton.TabIndex = 0;
            this.deleteButton.TabStop = false;
            this.deleteButton.Text = "Delete";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // stepSizeComboBox
            // 
            this.stepSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stepSizeComboBox.Enabled = false;
            this.stepSizeComboBox.FormattingEnabled = true;
            this.stepSizeComboBox.Items.AddRange(new object[] {
            "2",
            "5",
            "10",
            "20",
            "50",
            "100"});
            this.stepSizeComboBox.Location = new System.Drawing.Point(49, 85);
            this.stepSizeComboBox.Name = "stepSizeComboBox";
            this.stepSizeComboBox.Size = new System.Drawing.Size(60, 21);
            this.stepSizeComboBox.TabIndex = 0;
            this.stepSizeComboBox.TabStop = false;
            // 
            // LeftButton
            // 
            this.LeftButton.BackColor = System.Drawing.Color.White;
            this.LeftButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LeftButton.Image = global::FontFactory.Properties.Resources.LeftArrow;
            this.LeftButton.Location = new System.Drawing.Point(131, 96);
            this.LeftButton.Name = "LeftButton";
            this.LeftButton.Size = new System.Drawing.Size(43, 43);
            this.LeftButton.TabIndex = 0;
            this.LeftButton.TabStop = false;
            this.LeftButton.UseVisualStyleBackColor = false;
            this.LeftButton.Click += new System.EventHandler(this.LeftButton_Click);
            // 
            // ResetButton
            // 
            this.ResetButton.BackColor = System.Drawing.Color.White;
            this.ResetButton.Image = global::FontFactory.Properties.Resources.Reset;
            this.ResetButton.Location = new System.Drawing.Point(176, 96);
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.Size = new System.Drawing.Size(43, 43);
            this.ResetButton.TabIndex = 0;
            this.ResetButton.TabStop = false;
            this.ResetButton.UseVisualStyleBackColor = false;
            this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // DownButton
            // 
            this.DownButton.BackColor = System.Drawing.Color.White;
            this.DownButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DownButton.Image = global::FontFactory.Properties.Resources.DownArrow;
            this.DownButton.Location = new System.Drawing.Point(176, 141);
            this.DownButton.Name = "DownButton";
            this.DownButton.Size = new System.Drawing.Size(43, 43);
            this.DownButton.TabIndex = 0;
            this.DownButton.TabStop = false;
            this.DownButton.UseVisualStyleBackColor = false;
            this.DownButton.Click += new System.EventHandler(this.DownButton_Click);
            // 
            // UpButton
            // 
            this.UpButton.BackColor = System.Drawing.Color.White;
            this.UpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpButton.Image = global::FontFactory.Properties.Resources.UpArrow;
            this.UpButton.Location = new System.Drawing.Point(176, 51);
            this.UpButton.Name = "UpButton";
            this.UpButton.Size = new System.Drawing.Size(43, 43);
            this.UpButton.TabIndex = 0;
            this.UpButton.TabStop = false;
            this.UpButton.UseVisualStyleBackColor = false;
            this.UpButton.Click += new System.EventHandler(this.UpButton_Click);
            // 
            // RightButton
            // 
            this.RightButton.BackColor = System.Drawing.Color.White;
            this.RightButton.FlatAppearance.BorderSize = 0;
            this.RightButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RightButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.RightButton.Image = global::FontFactory.Properties.Resources.RightArrow;
            this.RightButton.Location = new System.Drawing.Point(221, 96);
            this.RightButton.Name = "RightButton";
            this.RightButton.Size = new System.Drawing.Size(43, 43);
            this.RightButton.TabIndex = 0;
            this.RightButton.TabStop = false;
            this.RightButton.UseVisualStyleBackColor = false;
            this.RightButton.Click += new System.EventHandler(this.RightButton_Click);
            // 
            // EditStrokesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(281, 238);
            this.Controls.Add(this.RightButton);
            this.Controls.Add(this.stepSizeComboBox);
            this.Controls.Add(this.UpButton);
            this.Controls.Add(this.DownButton);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.ResetButton);
            this.Controls.Add(this.LeftButton);
            this.Controls.Add(this.insertButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.strokeYUpDown);
            this.Controls.Add(this.strokeTypeComboBox);
            this.Controls.Add(this.yLabel);
            this.Controls.Add(this.strokeXUpDown);
            this.Controls.Add(this.xLabel);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.strokeIndexUpDown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "EditStrokesDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Edit Character Strokes";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.EditStrokesDialog_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditStrokesDialog_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.strokeYUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.strokeIndexUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.strokeXUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public EditStrokesDialog()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// The copy must be taken before anything below can raise a ValueChanged handler that
        /// writes into currentChar.
        /// </summary>
        private void EditStrokesDialog_Load(object sender, EventArgs e)
        {
            mff = MainProgram.myFontFactory;

            currentChar = mff.theFont.Characters[mff.CharacterIndex];
            enterChar = NXCharacter.Copy(currentChar);

            // Set the scale selection to its default.
            this.stepSizeComboBox.SelectedIndex = 3;
            // Setting this before invoking SetUpDialogState() causes the function to ignore this control.
            this.stepSizeComboBox.Enabled = true;

            this.strokeXUpDown.Value = 0;
            this.strokeYUpDown.Value = 0;

            this.SetUpDialogState();

            // Other code can reach the dialog through mff while it is open; FormClosed clears both
            // settings.
            UIControl.UIState = UIState.EditingStrokes;
            mff.MyEditStrokesDialog = this;
            this.Invalidate();
        }

        /// <summary>
        /// Arrow keys are caught here before the form uses them to move focus; returning true marks
        /// them handled. Up adds a positive y step, Down a negative one, matching UpButton and
        /// DownButton.
        /// </summary>
        protected override bool ProcessDialogKey(
                    Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left:
                    Nudge(-1, 0);
                    mff.RedrawAll();
                    return true;
                case Keys.Right:
                    Nudge(1, 0);
                    mff.RedrawAll();
                    return true;
                case Keys.Up:
                    Nudge(0, 1);
                    mff.RedrawAll();
                    return true;
                case Keys.Down:
                    Nudge(0, -1);
                    mff.RedrawAll();
                    return true;
                default:
                    return base.ProcessDialogKey(
                        keyData);
            }
        }

        /// <summary>
        /// No strokes gives the empty state. No selection picks stroke Math.Min(1, n-1): 0 for a
        /// one-stroke character, 1 for five strokes. One selected stroke shows that stroke, and
        /// more shows the multi state.
        /// </summary>
        public void SetUpDialogState()
        {
            int selCount = MainProgram.myFontFactory.Selection.Count;
            int numStrokes = currentChar.Strokes.Length;

            if(numStrokes == 0)
            {
                SetUpEmptyCharState();
                return;
            }
            switch (selCount)
            {
                case 0:
                    // Edit Strokes always has a selection: stroke 1, or stroke 0 of a one-stroke
                    // character.
                    SetUpSingleSelectionState(Math.Min(1, numStrokes - 1));
                    return;
                case 1:
                    SetUpSingleSelectionState(mff.Selection.StrokeIndices[0]);
                    return;
                default:
                    SetUpMultiSelectionState();
                    return;
            }
        }

        // The specified stroke is the currently selected stroke.
        private void SetUpSingleSelectionState(int strokeIndex)
        {
            // The selection must hold only this stroke before the X/Y values are set below.
            // Setting them raises ValueChanged, which writes to every selected stroke, so a stale
            // selection would receive this stroke's coordinates.
            mff.Selection.Clear();
            mff.Selection.Add(strokeIndex);
            mff.Selection.CharIndex = mff.CharacterIndex;

            Stroke currentStroke = currentChar.Strokes[strokeIndex];
            this.strokeXUpDown.Visible = true;
            this.strokeYUpDown.Visible = true;
            this.xLabel.Visible = true;
            this.yLabel.Visible = true;
            this.strokeXUpDown.Enabled = true;
            this.strokeYUpDown.Enabled = true;
            // Assigning a value outside the control's Minimum..Maximum throws
            // ArgumentOutOfRangeException, as NumericUpDown does.
            this.strokeXUpDown.Value = currentStroke.endX;
            this.strokeYUpDown.Value = currentStroke.endY;

            this.deleteButton.Enabled = true;
            this.insertButton.Enabled = true;
            this.strokeTypeComboBox.Enabled = true;
            this.strokeIndexUpDown.Enabled = true;
            // When the index changes, this raises strokeIndexUpDown_ValueChanged, which calls this
            // method again with the same index; the second pass sets an equal value, so no further
            // event fires.
            this.strokeIndexUpDown.Value = strokeIndex;
            this.strokeIndexUpDown.Maximum = currentChar.Strokes.Length - 1;
            Stroke.StrokeType strokeType = currentStroke.Type;
            // Any type other than Move shows as Draw. The index is already set above, so the
            // SelectedIndexChanged raised here writes the type back to the same stroke.
            switch (strokeType)
            {
                default:
                    this.strokeTypeComboBox.SelectedIndex = 0;
                    break;
                case Stroke.StrokeType.Move:
                    this.strokeTypeComboBox.SelectedIndex = 1;
                    break;
            }
        }

        /// <summary>
        /// X/Y are hidden because one pair of fields can't show several strokes' points. Delete
        /// acts on the whole selection, while Insert needs a single index.
        /// </summary>
        private void SetUpMultiSelectionState()
        {
            this.strokeXUpDown.Visible = false;
            this.strokeYUpDown.Visible = false;
            this.xLabel.Visible = false;
            this.yLabel.Visible = false;

            this.deleteButton.Enabled = true;
            this.insertButton.Enabled = false;
            this.strokeTypeComboBox.Enabled = false;
            this.strokeIndexUpDown.Enabled = false;
            this.strokeIndexUpDown.Maximum = currentChar.Strokes.Length - 1;
        }

        /// <summary>
        /// Used after Delete clears the selection while strokes remain; with nothing selected,
        /// neither Delete nor Insert has a target.
        /// </summary>
        private void SetUpZeroSelectionState()
        {
            this.strokeXUpDown.Visible = false;
            this.strokeYUpDown.Visible = false;
            this.xLabel.Visible = false;
            this.yLabel.Visible = false;

            this.deleteButton.Enabled = false;
            this.insertButton.Enabled = false;
            this.strokeTypeComboBox.Enabled = false;
            this.strokeIndexUpDown.Enabled = false;
            this.strokeIndexUpDown.Maximum = currentChar.Strokes.Length - 1;
        }

        /// <summary>
        /// Only Insert stays enabled. The index is pinned to 0, so insertButton_Click takes its
        /// empty-character branch.
        /// </summary>
        private void SetUpEmptyCharState()
        {
            this.strokeXUpDown.Visible = false;
            this.strokeYUpDown.Visible = false;
            this.xLabel.Visible = false;
            this.yLabel.Visible = false;

            this.deleteButton.Enabled = false;
            this.insertButton.Enabled = true;
            this.strokeTypeComboBox.Enabled = false;
            this.strokeIndexUpDown.Enabled = false;
            this.strokeIndexUpDown.Value = 0;
            this.strokeIndexUpDown.Maximum = 0;
        }

        /// <summary>
        /// Stepping the index makes that stroke the sole selection, replacing a multi-selection.
        /// </summary>
        private void strokeIndexUpDown_ValueChanged(object sender, EventArgs e)
        {
            int index = (int)strokeIndexUpDown.Value;
            int numStrokes = currentChar.Strokes.Length;
            if (numStrokes == 0)
            {
                SetUpEmptyCharState();
            }
            else
            {
                SetUpSingleSelectionState(index);
            }

            mff.bigPane.Invalidate();
        }

        /// <summary>
        /// Writes the same X to every selected stroke; from SetUpSingleSelectionState and Nudge,
        /// that is one stroke.
        /// </summary>
        private void strokeXUpDown_ValueChanged(object sender, EventArgs e)
        {
            foreach (int strokeIndex in mff.Selection.StrokeIndices)
            {
                currentChar.Strokes[strokeIndex].endX = (int)strokeXUpDown.Value;
            }
            mff.bigPane.Invalidate();
            mff.samplePane.Invalidate();
        }

        private void strokeYUpDown_ValueChanged(object sender, EventArgs e)
        {
            foreach (int strokeIndex in mff.Selection.StrokeIndices)
            {
                currentChar.Strokes[strokeIndex].endY = (int)strokeYUpDown.Value;
            }
            mff.bigPane.Invalidate();
            mff.samplePane.Invalidate();
        }

        /// <summary>
        /// Unlike X/Y, the type is written to the stroke named by the index control, not to the
        /// selection.
        /// </summary>
        private void strokeTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int type = strokeTypeComboBox.SelectedIndex;
            Stroke.StrokeType st;
            switch (type)
            {
                case 0: // Draw
                    st = Stroke.StrokeType.Draw;
                    break;
                default: // Move
                    st = Stroke.StrokeType.Move;
                    break;
            }

            int strokeIndex = (int)strokeIndexUpDown.Value;
            currentChar.Strokes[strokeIndex].Type = st;
            mff.bigPane.Invalidate();
        }



        private void LeftButton_Click(object sender, EventArgs e)
        {
            Nudge(-1, 0);
            mff.RedrawAll();
        }

        private void RightButton_Click(object sender, EventArgs e)
        {
            Nudge(1, 0);
            mff.RedrawAll();
        }

        private void UpButton_Click(object sender, EventArgs e)
        {
            Nudge(0, 1);
            mff.RedrawAll();
        }

        private void DownButton_Click(object sender, EventArgs e)
        {
            Nudge(0, -1);
            mff.RedrawAll();
        }

        private void ResetButton_Click(object sender, EventArgs e)
        {
            // Only the end points are restored, not the type. Strokes are matched by position with
            // the copy taken on entry; a position past its end, from an inserted stroke, is skipped.
            foreach (int strokeIndex in mff.Selection.StrokeIndices)
            {
                if (strokeIndex >= enterChar.Strokes.Length)
                    continue;
                currentChar.Strokes[strokeIndex].endX = enterChar.Strokes[strokeIndex].endX;
                currentChar.Strokes[strokeIndex].endY = enterChar.Strokes[strokeIndex].endY;
            }
            mff.RedrawAll();
        }

        /// <summary>
        /// Runs however the form closes. Only cancelButton_Click restores the entry copy, so
        /// closing by the title bar keeps the edits.
        /// </summary>
        private void EditStrokesDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            UIControl.UIState = UIState.OpenButNotEditing;
            mff.MyEditStrokesDialog = null;

            mff.bigPane.Invalidate();
            mff.samplePane.Invalidate();
        }

        /// <summary>
        /// Also reached by Escape, because the form's CancelButton is this button. currentChar
        /// still refers to the edited object, but the dialog closes straight after.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            int charIndex = mff.CharacterIndex;

            // Restore the character, and drop the selection, which may name strokes it lacks.
            mff.theFont.Characters[charIndex] = enterChar;
            mff.Selection.Clear();
            Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            // Edits are already in the character, so Apply only repaints both panes.
            mff.bigPane.Invalidate();
            mff.samplePane.Invalidate();
        }

        /// <summary>
        /// Clearing the selection leaves no stroke for X/Y, so the zero- or empty-character state
        /// is shown, and the index Maximum follows the new length.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            currentChar.Strokes = Stroke.DeleteStrokes(
                    currentChar.Strokes, mff.Selection.StrokeIndices);
            mff.Selection.Clear();
            if (currentChar.Strokes.Length == 0)
                SetUpEmptyCharState();
            else
                SetUpZeroSelectionState();

            mff.RedrawAll();
        }

        /// <summary>
        /// The new stroke's position depends on the index. With no strokes it is a Draw stroke
        /// ending at the character width and the font's total height. At index 0 it takes half of
        /// stroke 0's end: (400,600) gives (200,300). Elsewhere it takes the midpoint of strokes
        /// index-1 and index: (100,50) and (300,151) give (200,100), since 100.5 truncates.
        /// </summary>
        private void insertButton_Click(object sender, EventArgs e)
        {
            Stroke newStroke;

            Stroke[] strokes = currentChar.Strokes;
            int index = (int)strokeIndexUpDown.Value;

            if (strokes.Length == 0)
            {
                // In this case, enter makes a line all the way from zero to
                // the upper right corner.
                int x = currentChar.Width;
                int y = mff.theFont.TotalHeight;
                newStroke = new Stroke(Stroke.StrokeType.Draw, Stroke.StrokeRole.Outline, x, y);
            }
            else
            {
                if (strokes.Length > 0 && index == 0)     // insert point
                {
                    int x = strokes[index].endX / 2;
                    int y = strokes[index].endY / 2;
                    // The copy keeps the type and role of the stroke at index; only the end point
                    // is changed.
                    newStroke = Stroke.Copy(strokes[index]);
                    newStroke.endX = x;
                    newStroke.endY = y;
                }
                else                         // insert midpoint
                {
                    int x1 = strokes[index - 1].endX;
                    int y1 = strokes[index - 1].endY;
                    int x2 = strokes[index].endX;
                    int y2 = strokes[index].endY;
                    int x = (int)((x1 + x2) / 2.0);
                    int y = (int)((y1 + y2) / 2.0);
                    newStroke = Stroke.Copy(strokes[index]);
                    newStroke.endX = x;
                    newStroke.endY = y;
                }
            }

            currentChar.Strokes = Stroke.InsertStroke(
                currentChar.Strokes, index, newStroke);

            // The length grew by one, so the highest selectable index grows too. The controls are
            // not re-synced here, so X/Y keep showing their previous values.
            strokeIndexUpDown.Maximum++;

            // Set selection to the new stroke.
            mff.Selection.Clear();
            mff.Selection.Add(index);

            mff.RedrawAll();
        }

        /// <summary>
        /// Each step moves by the chosen step size, e.g. size 20 with xSteps -1 gives -20. Results
        /// are clamped to the X/Y control ranges, so endX 19990 nudged right by 20 stops at 20000.
        /// </summary>
        private void Nudge(int xSteps, int ySteps)
        {
            int stepSizeIndex = this.stepSizeComboBox.SelectedIndex;
            int size = stepSizes[stepSizeIndex];
            int xDistance = xSteps * size;
            int yDistance = ySteps * size;
            int xValue;
            int yValue;
            int xMin, yMin, xMax, yMax;
            xMin = (int)strokeXUpDown.Minimum;
            yMin = (int)strokeYUpDown.Minimum;
            xMax = (int) strokeXUpDown.Maximum;
            yMax = (int)strokeYUpDown.Maximum;

            // These tests avoid bounds errors in the UpDown controls.
            if (this.mff.Selection.Count == 1)
            {
                // With one stroke selected, the move goes through the controls so that their
                // displayed values stay in sync. Their ValueChanged handlers write the stroke and
                // repaint. The values are clamped to the control ranges, as below.
                int n = this.mff.Selection.StrokeIndices[0];
                this.strokeXUpDown.Value = Math.Min(Math.Max(this.currentChar.Strokes[n].endX + xDistance, xMin), xMax);
                this.strokeYUpDown.Value = Math.Min(Math.Max(this.currentChar.Strokes[n].endY + yDistance, yMin), yMax);
                return;
            }
            // With several strokes selected, each end point is shifted and clamped directly,
            // because the hidden X/Y controls hold no per-stroke value.
            foreach (int selectedIndex in this.mff.Selection.StrokeIndices)
            {
                xValue = this.currentChar.Strokes[selectedIndex].endX + xDistance;
                xValue = Math.Max(xValue, xMin);
                xValue = Math.Min(xValue, xMax);
                currentChar.Strokes[selectedIndex].endX = xValue;

                yValue = this.currentChar.Strokes[selectedIndex].endY + yDistance;
                yValue = Math.Max(yValue, yMin);
                yValue = Math.Min(yValue, yMax);
                this.currentChar.Strokes[selectedIndex].endY = yValue;
            }
        }
    }
}
