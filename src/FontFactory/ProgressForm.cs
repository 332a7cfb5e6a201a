/*
 * Shows a fixed-size progress window with no control box. Its paint handler rebuilds the label
 * from the public fontName and characterNumber fields and the bar's Maximum, then moves the bar to
 * characterNumber, so new progress appears only when the form repaints.
 */
using System.Drawing;
using System.Windows.Forms;
 
namespace FontFactory {
   	public class ProgressForm : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;
		
		public System.Windows.Forms.Label reporter;
		public System.Windows.Forms.ProgressBar conversionProgressBar;
		public int characterNumber;
		public string fontName;
		
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent() {
			this.reporter = new System.Windows.Forms.Label();
			this.conversionProgressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			//
			// reporter
			//
			this.reporter.AutoSize = true;
			this.reporter.Location = new System.Drawing.Point(12, 9);
			this.reporter.Name = "reporter";
			this.reporter.Size = new System.Drawing.Size(193, 13);
			this.reporter.TabIndex = 0;
			this.reporter.Text = "Converting TrueType font -- please wait";
			//
			// conversionProgressBar
			//
			this.conversionProgressBar.Location = new System.Drawing.Point(12, 29);
			this.conversionProgressBar.Name = "conversionProgressBar";
			this.conversionProgressBar.Size = new System.Drawing.Size (327, 23);
			this.conversionProgressBar.TabIndex = 1;
			//
			// ProgressForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(351, 64);
			this.ControlBox = false;
			this.Controls.Add(this.conversionProgressBar);
			this.Controls.Add(this.reporter);
			this.Name = "ProgressForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Converting TrueType Font";
			this.Paint += new System.Windows.Forms.PaintEventHandler (this.ProgressForm_Paint);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		public ProgressForm() {
			InitializeComponent();
		}
		
		private void ProgressForm_Paint (object sender, PaintEventArgs e) {
			string maxString;
			
			// The total in the label is read from the bar's Maximum, so setting Maximum also sets
			// the count that the text reports.
			maxString = conversionProgressBar.Maximum.ToString();
			
			// The label text is rebuilt on every repaint, so characterNumber and fontName must be set
			// before the form is invalidated.
			reporter.Text = "Converting " + fontName + ".  Character number " + characterNumber + " of " + maxString 
				+ ".";
			
			// Setting Value outside Minimum..Maximum throws ArgumentOutOfRangeException, so characterNumber
			// must stay within the bar's range.
			conversionProgressBar.Value = characterNumber;
		}
		
	}

}
