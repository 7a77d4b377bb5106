/*
 * Dialog that collects two mix volumes and an overflow choice for a paste-mix operation. Each
 * volume text box clamps its own text to 0–100 as it changes, and the read-only properties parse
 * the current text once the dialog is closed with Ok.
 */
using System;
using System.Windows.Forms;

namespace MP3AudioEdit
{
    public partial class PasteMix : Form
    {
        public PasteMix()
        {
            InitializeComponent();
        }

        public double SelectionVolume
        {
            get { return System.Convert.ToDouble(this.textBoxSelectPart.Text); }
        }

        public double Audio2Volume
        {
            get { return System.Convert.ToDouble(this.textBoxAudio2.Text); }
        }

        /// <summary>
        /// True when the increase-selection option is chosen, false for insert silence, which the
        /// designer hides and disables.
        /// </summary>
        public bool IncreaseOrInsertSilence
        {
            get { return this.radioButtonIncrease.Checked; }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Callers can test the result for OK; Cancel only closes the form.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void radioButtonIncrease_Click(object sender, EventArgs e)
        {
            this.radioButtonIncrease.Checked = true;
            this.radioButtonInsertSilence.Checked = false;
        }

        private void radiobuttonInsertSilence_Click(object sender, EventArgs e)
        {
            this.radioButtonIncrease.Checked = false;
            this.radioButtonInsertSilence.Checked = true;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Assigning Text here raises TextChanged again, but the replacement is already in range,
        /// so the second pass changes nothing. Examples: 150 becomes 100, -5 becomes 0, and text
        /// that does not parse, including an emptied box, becomes 0.
        /// </summary>
        private void textBoxSelectPart_TextChanged(object sender, EventArgs e)
        {
            double _vol;
            try
            {
                _vol = Convert.ToDouble(this.textBoxSelectPart.Text);
                if (_vol < 0.0)
                {
                    this.textBoxSelectPart.Text = "0";
                    _vol = Convert.ToDouble(this.textBoxSelectPart.Text);
                }
                else if (_vol > 100.0)
                {
                    this.textBoxSelectPart.Text = "100";
                    _vol = Convert.ToDouble(this.textBoxSelectPart.Text);
                }
            }
            catch (Exception)
            {
                this.textBoxSelectPart.Text = "0";
                _vol = Convert.ToDouble(this.textBoxSelectPart.Text);
            }
        }

        /// <summary>
        /// Same clamping as textBoxSelectPart_TextChanged, applied to the volume of the audio in
        /// the buffer.
        /// </summary>
        private void textBoxAudio2_TextChanged(object sender, EventArgs e)
        {
            double _vol;
            try
            {
                _vol = Convert.ToDouble(this.textBoxAudio2.Text);
                if (_vol < 0.0)
                {
                    this.textBoxAudio2.Text = "0";
                    _vol = Convert.ToDouble(this.textBoxAudio2.Text);
                }
                else if (_vol > 100.0)
                {
                    this.textBoxAudio2.Text = "100";
                    _vol = Convert.ToDouble(this.textBoxAudio2.Text);
                }
            }
            catch (Exception)
            {
                this.textBoxAudio2.Text = "0";
                _vol = Convert.ToDouble(this.textBoxAudio2.Text);
            }
        }
    }
}
