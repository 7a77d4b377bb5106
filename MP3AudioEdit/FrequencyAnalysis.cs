/*
 * Hosts a spectrum analyzer control that is hooked to the shared playback engine on construction;
 * callers set SampleRate and start or stop the animation, and closing the form stops the animation
 * itself.
 */
using System.Windows.Forms;

namespace MP3AudioEdit
{
    public partial class FrequencyAnalysis : Form
    {
        public FrequencyAnalysis()
        {
            InitializeComponent();

            this.spectrumAnalyzer.RegisterSoundPlayer(PlayEngine.Instance);
            // Overrides the designer's ruler setting, so the ruler is shown at run time.
            this.spectrumAnalyzer.DispRuler = true;
            this.spectrumAnalyzer.HorizontalGap = 0;
        }

        public int SampleRate
        {
            get { return this.spectrumAnalyzer.SampleRate; }
            set { this.spectrumAnalyzer.SampleRate = value; }
        }

        public void StartAnimation(bool bStart)
        {
            this.spectrumAnalyzer.StartAnimation(bStart);
        }

        private void FrequencyAnalysis_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }

        private void FrequencyAnalysis_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.spectrumAnalyzer.StartAnimation(false);
        }
    }
}
