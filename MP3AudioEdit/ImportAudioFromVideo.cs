/*
 * Collects a source video path and a target audio path, then has ADSPExAPI.ConvertVideoToAudio
 * write the audio while a wait window is on screen. Both browse buttons only fill the text boxes,
 * so a path can also be typed in by hand.
 */
using System;
using System.Windows.Forms;

namespace MP3AudioEdit
{
    public partial class ImportAudioFromVideo : Form
    {
        public ImportAudioFromVideo()
        {
            InitializeComponent();
        }

        private void buttonBrowseVideo_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "Video files|*.mp4;*.avi;*.mkv;*.mov;*.wmv;*.flv;*.mpg;*.mpeg|All files|*.*";
            if (openDialog.ShowDialog() == DialogResult.OK)
                this.textBoxVideo.Text = openDialog.FileName;
        }

        private void buttonBrowseAudio_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            // If a typed name has no extension, the dialog appends the DefaultExt, mp3.
            saveDialog.Filter = "(*.mp3, *.m4a, *.wav, *.wma)|*.mp3;*.m4a;*.wav;*.wma";
            saveDialog.DefaultExt = "mp3";
            if (saveDialog.ShowDialog() == DialogResult.OK)
                this.textBoxAudio.Text = saveDialog.FileName;
        }

        /// <summary>
        /// The audio format follows the extension of the audio file name.
        /// </summary>
        private void buttonConvert_Click(object sender, EventArgs e)
        {
            string video = this.textBoxVideo.Text;
            string audio = this.textBoxAudio.Text;
            // Only empty boxes are rejected here; whether the files exist is not checked before
            // the conversion call.
            if (video.Length == 0 || audio.Length == 0)
            {
                MessageBox.Show("Choose a video file and an audio file to write.", this.Text);
                return;
            }

            WaitForm waitFrm = new WaitForm();
            waitFrm.Show();
            // Refresh paints the wait window now, because the conversion below runs on this UI
            // thread and blocks painting until it returns.
            waitFrm.Refresh();
            // Each path is passed as a NUL-terminated char array, so "a.mp4" becomes 6 chars with
            // a trailing '\0'.
            bool bRes = ADSPExAPI.ConvertVideoToAudio((video + "\0").ToCharArray(), (audio + "\0").ToCharArray());
            waitFrm.Close();

            // The result message is shown only after the wait window has closed.
            if (bRes)
                MessageBox.Show("The audio was written to " + audio + ".", this.Text);
            else
                MessageBox.Show("The audio could not be extracted from " + video + ".", this.Text);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
