using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace MP3AudioEdit
{
    public partial class Progress : System.Windows.Forms.Form
    {
        private readonly BackgroundWorker waveformGenerateWorker = new BackgroundWorker();


        public Progress()
        {
            InitializeComponent();

            waveformGenerateWorker.DoWork += new DoWorkEventHandler(waveformGenerateWorker_DoWork);
            waveformGenerateWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(waveformGenerateWorker_RunWorkerCompleted);
            waveformGenerateWorker.WorkerSupportsCancellation = true;

            // Polling starts as soon as the form is built, before it is shown.
            waveformGenerateWorker.RunWorkerAsync(); 
        }

        public void SetProgress(double dblPercent)
        {
            // Values above 100 are capped to the bar's Max.
            if (dblPercent > 100)
                dblPercent = 100;
                
            gradientProgress.Value = (int)dblPercent;
        }

        private void waveformGenerateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The form closes itself only on cancellation.
            if (e.Cancelled)
                this.Close();
        }

        private void waveformGenerateWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int i = 0;
            // The loop ends only after GetProgress reports a value above 100. Failed reads are
            // ignored and polling continues every 50 ms.
            while (i <= 100)
            {
                try
                {
                    i = (int)ADSPExAPI.GetProgress();
                    // The bar belongs to the UI thread, so the value is handed to it there.
                    BeginInvoke(new Action<double>(SetProgress), (double)i);
                }
                catch (Exception) 
                {

                }
                Thread.Sleep(50);
            }
        }

        private void Progress_Load(object sender, EventArgs e)
        {

            
        }
    }
}
