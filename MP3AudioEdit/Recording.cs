using System;
using System.Windows.Forms;

namespace MP3AudioEdit
{
    /// <summary>
    /// Records one take at 44100 Hz stereo. OK keeps it (KeepRecord writes C:\record.wav, which
    /// NewRecord reads); any other close discards it.
    /// </summary>
    public partial class Recording : Form
    {
        private bool bRecording = false;
        private DateTime startTime;
        private float[] level = new float[2];

        public Recording()
        {
            InitializeComponent();
        }

        private void buttonRecord_Click(object sender, EventArgs e)
        {
            if (!ADSPExAPI.StartRecord(44100, true))
            {
                MessageBox.Show("Recording could not be started.", this.Text);
                return;
            }

            bRecording = true;
            startTime = DateTime.Now;
            this.timerLevel.Start();
            this.buttonRecord.Enabled = false;
            this.buttonStop.Enabled = true;
            this.buttonOk.Enabled = true;
        }

        private void StopRecording()
        {
            this.timerLevel.Stop();
            ADSPExAPI.StopRecord();
            bRecording = false;
            this.progressBarLevel.Value = 0;
            this.buttonStop.Enabled = false;
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            StopRecording();
        }

        /// <summary>
        /// The level is the louder channel, 0..1, shown in percent.
        /// </summary>
        private void timerLevel_Tick(object sender, EventArgs e)
        {
            this.labelTime.Text = (DateTime.Now - startTime).ToString(@"hh\:mm\:ss");
            if (ADSPExAPI.GetRecordLevel(level))
                this.progressBarLevel.Value = (int)Math.Min(100, Math.Max(level[0], level[1]) * 100);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (bRecording)
                StopRecording();
            ADSPExAPI.KeepRecord();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Cancel and the title bar's close button both end here without an OK result.
        /// </summary>
        private void Recording_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bRecording)
                StopRecording();
            if (this.DialogResult != System.Windows.Forms.DialogResult.OK)
                ADSPExAPI.DiscardRecord();
        }
    }
}
