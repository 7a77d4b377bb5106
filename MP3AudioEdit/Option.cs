/*
 * Options dialog with only an OK button, whose handler closes the form with DialogResult.OK for
 * the caller.
 */
using System;
using System.Windows.Forms;

namespace MP3AudioEdit
{
    public partial class Option : Form
    {
        public Option()
        {
            InitializeComponent();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
    }
}
