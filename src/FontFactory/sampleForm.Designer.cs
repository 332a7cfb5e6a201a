namespace FontFactory
{
    partial class sampleForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.sampleTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // sampleTextBox
            // 
            this.sampleTextBox.AcceptsReturn = true;
            this.sampleTextBox.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sampleTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.sampleTextBox.Location = new System.Drawing.Point(8, 9);
            this.sampleTextBox.MaxLength = 1000;
            this.sampleTextBox.Multiline = true;
            this.sampleTextBox.Name = "sampleTextBox";
            this.sampleTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.sampleTextBox.Size = new System.Drawing.Size(654, 156);
            this.sampleTextBox.TabIndex = 0;
            this.sampleTextBox.Text = "Quick brown fox, and so on. Use Edit Sample Text to modify.";
            this.sampleTextBox.WordWrap = false;
            this.sampleTextBox.TextChanged += new System.EventHandler(this.sampleTextBox_TextChanged);
            // 
            // sampleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(668, 173);
            this.Controls.Add(this.sampleTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "sampleForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Enter Sample Text";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.sampleForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.sampleForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TextBox sampleTextBox;
    }
}
