using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FontFactory
{
    public partial class sampleForm : Form
    {
        public int SelectedItemIndex;

        public sampleForm()
        {
            InitializeComponent();
        }

        private void sampleForm_Load(object sender, EventArgs e)
        {
            // mke a copy of the items in the MainForm's combobox
            // and add them to textbox
            FontFactory f = MainProgram.myFontFactory;
            // The selection is remembered so it can be restored after the combobox is refilled on
            // close.
            SelectedItemIndex = f.sampleComboBox.SelectedIndex;
            int count = f.sampleComboBox.Items.Count;
            string[] lines = new string[count];
            for (int i = 0; i < count; i++)
            {
                lines[i] = f.sampleComboBox.Items[i].ToString();
            }
            sampleTextBox.Lines = lines;
        }

        private void sampleTextBox_TextChanged(object sender, EventArgs e)
        {
            FontFactory f = MainProgram.myFontFactory;
            int i = f.sampleComboBox.SelectedIndex;

            // whole point of the exercise: get the current textbox line and
            // put it into the main form's sample TB contents
            string[] lines = sampleTextBox.Lines;
            // Only the line at the combobox's selected position drives the preview. No selection,
            // or too few lines, leaves SampleText unchanged. Setting Lines in Load also raises
            // this event.
            if (i >= 0 && i < lines.Length)
            {
                f.SampleText = lines[i];
            }
            f.samplePane.Invalidate();
            
        }

        private void sampleForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // make a copy of the textbox lines back into the combobox
            FontFactory f = MainProgram.myFontFactory;
            // Clearing the items drops the selection, so it is restored only while the remembered
            // index still exists.
            f.sampleComboBox.Items.Clear();
            f.sampleComboBox.Items.AddRange(sampleTextBox.Lines);
            if (SelectedItemIndex < f.sampleComboBox.Items.Count)
            {
                f.sampleComboBox.SelectedIndex = SelectedItemIndex;
            }



        }
    }
}
