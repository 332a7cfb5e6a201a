/*
 * Dialog that sets side bearings for the current font from five values and applies each change to
 * the font at once. The constructor keeps a copy of the font as it was on entry. Load fills the
 * boxes from the sample letters T, o, n, O and H before it sets UIState to EditingFont, so the
 * ValueChanged handler ignores those first assignments. After that, every change rebuilds the
 * bearings from all five boxes, rewrites the font's bearings and redraws. OK stores a copy of the
 * result as baseFont, Cancel puts the entry copy back as the current font, and closing resets
 * UIState.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FontFactory
{
    /// <summary>
    /// A dialog to allow setting of the side bearings of the font's characters.
    /// </summary>
    public class SideBearingDialog : System.Windows.Forms.Form
    {

    #region Class-wide variable declarations

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDownSmall;
        private System.Windows.Forms.NumericUpDown numericUpDownUpperMedium;
        private System.Windows.Forms.NumericUpDown numericUpDownUpperLarge;

        private System.Windows.Forms.Button        OKButton;
        private System.Windows.Forms.Button        applyButton;
        private System.Windows.Forms.Button        cancelButton;

        private System.Windows.Forms.NumericUpDown numericUpDownLowerMedium;
        private System.Windows.Forms.Label         label4;
        private System.Windows.Forms.NumericUpDown numericUpDownLowerLarge;
        private System.Windows.Forms.Label         label5;

        /// <summary>A reference to the main FontFactory application.</summary>
        private FontFactory       mff;

        /// <summary>
        /// Snapshot of the font taken in the constructor; Cancel makes this object the current
        /// font.
        /// </summary>
        private NXFont enterFont;

    #endregion Class-wide variable declarations

    #region Private Instance Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only when disposing is true, that is, when Dispose
            // is called directly rather than from the finalizer.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownSmall = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownUpperMedium = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownUpperLarge = new System.Windows.Forms.NumericUpDown();
            this.OKButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.numericUpDownLowerMedium = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownLowerLarge = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUpperMedium)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUpperLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowerMedium)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowerLarge)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Small value (A, T, Y, etc.)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 118);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(159, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Upper medium value (O, Q, etc.)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 151);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(155, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Upper large value (H, I, N, etc.)";
            // 
            // numericUpDownSmall
            // 
            this.numericUpDownSmall.Increment = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownSmall.Location = new System.Drawing.Point(191, 17);
            this.numericUpDownSmall.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericUpDownSmall.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.numericUpDownSmall.Name = "numericUpDownSmall";
            this.numericUpDownSmall.Size = new System.Drawing.Size(75, 20);
            this.numericUpDownSmall.TabIndex = 3;
            this.numericUpDownSmall.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownSmall.ValueChanged += new System.EventHandler(this.sideBearing_ValueChanged);
            // 
            // numericUpDownUpperMedium
            // 
            this.numericUpDownUpperMedium.Increment = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownUpperMedium.Location = new System.Drawing.Point(191, 116);
            this.numericUpDownUpperMedium.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericUpDownUpperMedium.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.numericUpDownUpperMedium.Name = "numericUpDownUpperMedium";
            this.numericUpDownUpperMedium.Size = new System.Drawing.Size(75, 20);
            this.numericUpDownUpperMedium.TabIndex = 4;
            this.numericUpDownUpperMedium.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numericUpDownUpperMedium.ValueChanged += new System.EventHandler(this.sideBearing_ValueChanged);
            // 
            // numericUpDownUpperLarge
            // 
            this.numericUpDownUpperLarge.Increment = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownUpperLarge.Location = new System.Drawing.Point(191, 149);
            this.numericUpDownUpperLarge.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericUpDownUpperLarge.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.numericUpDownUpperLarge.Name = "numericUpDownUpperLarge";
            this.numericUpDownUpperLarge.Size = new System.Drawing.Size(75, 20);
            this.numericUpDownUpperLarge.TabIndex = 5;
            this.numericUpDownUpperLarge.Value = new decimal(new int[] {
            700,
            0,
            0,
            0});
            this.numericUpDownUpperLarge.ValueChanged += new System.EventHandler(this.sideBearing_ValueChanged);
            // 
            // OKButton
            //
            this.OKButton.Location = new System.Drawing.Point(190, 188);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(76, 27);
            this.OKButton.TabIndex = 17;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(104, 188);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(76, 27);
            this.applyButton.TabIndex = 16;
            this.applyButton.Text = "Apply";
            this.applyButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(18, 188);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(76, 27);
            this.cancelButton.TabIndex = 15;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // numericUpDownLowerMedium
            // 
            this.numericUpDownLowerMedium.Increment = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownLowerMedium.Location = new System.Drawing.Point(191, 50);
            this.numericUpDownLowerMedium.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericUpDownLowerMedium.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.numericUpDownLowerMedium.Name = "numericUpDownLowerMedium";
            this.numericUpDownLowerMedium.Size = new System.Drawing.Size(75, 20);
            this.numericUpDownLowerMedium.TabIndex = 19;
            this.numericUpDownLowerMedium.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDownLowerMedium.ValueChanged += new System.EventHandler(this.sideBearing_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(155, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "Lower medium value (o, e, etc.)";
            // 
            // numericUpDownLowerLarge
            // 
            this.numericUpDownLowerLarge.Increment = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownLowerLarge.Location = new System.Drawing.Point(191, 83);
            this.numericUpDownLowerLarge.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericUpDownLowerLarge.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.numericUpDownLowerLarge.Name = "numericUpDownLowerLarge";
            this.numericUpDownLowerLarge.Size = new System.Drawing.Size(75, 20);
            this.numericUpDownLowerLarge.TabIndex = 21;
            this.numericUpDownLowerLarge.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDownLowerLarge.ValueChanged += new System.EventHandler(this.sideBearing_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 85);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(144, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "Lower large value (m, n, etc.)";
            // 
            // SideBearingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(276, 227);
            this.Controls.Add(this.numericUpDownLowerLarge);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDownLowerMedium);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.numericUpDownUpperLarge);
            this.Controls.Add(this.numericUpDownUpperMedium);
            this.Controls.Add(this.numericUpDownSmall);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "SideBearingDialog";
            this.Text = "Set Side Bearings";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SideBearingDialog_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SideBearingDialog_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUpperMedium)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUpperLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowerMedium)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowerLarge)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }




    #endregion Private Instance Methods

    #region Constructors and Destructors

        public SideBearingDialog()
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            // Keep a copy of the font held at entry so that Cancel can put it back as the current
            // font; the boxes change the current font's characters in place.
            mff = MainProgram.myFontFactory;
            enterFont = NXFont.Copy(mff.theFont);
        }


    #endregion Constructors and Destructors

    #region Private Event-handling Methods

        /// <summary>
        /// Start each box at a fixed default, then replace it with the sample letter's mean bearing
        /// if the font has that letter. The editing state is set only after the boxes are filled,
        /// so these assignments leave the font as it is. A mean outside the box's range of -1000
        /// to 3000 makes the Value setter throw.
        /// </summary>
        private void SideBearingDialog_Load(object sender, System.EventArgs e)
        {
            // Initialize to defaults, then to the mean side bearings of sample characters

            numericUpDownSmall.Value = 150;
            // A null result means the font lacks the letter, so the default set just above stays
            // in the box.
            NXCharacter T = NXFont.UnicodeToNXChar(mff.theFont, 'T');
            if (T != null)
            {
                numericUpDownSmall.Value = GetMeanSideBearing(T);
            }

            numericUpDownLowerMedium.Value = 600;
            NXCharacter o = NXFont.UnicodeToNXChar(mff.theFont, 'o');
            if (o != null)
            {
                numericUpDownLowerMedium.Value = GetMeanSideBearing(o);
            }

            numericUpDownLowerLarge.Value = 600;
            NXCharacter n = NXFont.UnicodeToNXChar(mff.theFont, 'n');
            if (n != null)
            {
                numericUpDownLowerLarge.Value = GetMeanSideBearing(n);
            }

            numericUpDownUpperMedium.Value = 400;
            NXCharacter O = NXFont.UnicodeToNXChar(mff.theFont, 'O');
            if (O != null)
            {
                numericUpDownUpperMedium.Value = GetMeanSideBearing(O);
            }

            numericUpDownUpperLarge.Value = 700;
            NXCharacter H = NXFont.UnicodeToNXChar(mff.theFont, 'H');
            if (H != null)
            {
                numericUpDownUpperLarge.Value = GetMeanSideBearing(H);
            }

            UIControl.UIState = UIState.EditingFont;
        }


        /// <summary>
        /// Averages the two bearings with integer division, which truncates toward zero: bearings 5
        /// and 10 give 7, and -3 and 0 give -1.
        /// </summary>
        private int GetMeanSideBearing(NXCharacter c)
        {
            int mean = (c.LeftSideBearing + c.RightSideBearing)/2;
            return mean;
        }

        /// <summary>
        /// The guard stops updates while Load is filling the boxes and after FormClosed has reset
        /// the state.
        /// </summary>
        private void sideBearing_ValueChanged(object sender, System.EventArgs e)
        {
            if (UIControl.UIState != UIState.EditingFont)
                return;
            int small =       (Int32)numericUpDownSmall.Value;
            int lowerMedium = (Int32)numericUpDownLowerMedium.Value;
            int lowerLarge =  (Int32)numericUpDownLowerLarge.Value;
            int upperMedium = (Int32)numericUpDownUpperMedium.Value;
            int upperLarge =  (Int32)numericUpDownUpperLarge.Value;

            // All five boxes are read on every change, so the bearings always reflect the full
            // current set and not only the box that changed.
            SideBearings sb = new SideBearings(small, lowerMedium, lowerLarge, upperMedium, upperLarge);

            // This changes theFont in place, which leaves enterFont as the only unchanged version
            // of the font.
            Transform.SetSideBearings(mff.theFont, sb.left, sb.right);
            mff.RedrawAll();
        }

        private void OKButton_Click(object sender, System.EventArgs e)
        {
            // The edited font stays current, and baseFont receives a separate copy of it.
            mff.baseFont = NXFont.Copy(mff.theFont);
            mff.RedrawAll();
            Close();
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            // Restore the copy taken in the constructor.
            mff.theFont = enterFont;
            // Redraw so the main window shows the restored font rather than the edited one.
            mff.RedrawAll();
            Close();
        }

        private void SideBearingDialog_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Each button handler calls Close, so this runs after OK and after Cancel. Setting
            // OpenButNotEditing here stops any later ValueChanged event from changing the font.
            UIControl.UIState = UIState.OpenButNotEditing;
        }


    #endregion Private Event-handling Methods
    }
}
