/*
 * A progress dialog that starts a background worker as soon as it is constructed. The worker polls
 * ADSPExAPI.GetProgress every 50 ms and posts each reading to the UI thread, where SetProgress
 * caps it at 100 and shows it on the gradient bar. The form closes itself only when the worker
 * ends cancelled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace MP3AudioEdit
{
    public partial class Progress : System.Windows.Forms.Form
    {
        private readonly BackgroundWorker progressWorker = new BackgroundWorker();


        public Progress()
        {
            InitializeComponent();

            progressWorker.DoWork += new DoWorkEventHandler(progressWorker_DoWork);
            progressWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(progressWorker_RunWorkerCompleted);
            progressWorker.WorkerSupportsCancellation = true;

            progressWorker.RunWorkerAsync(); 
        }

        public void SetProgress(double dblPercent)
        {
            if (dblPercent > 100)
                dblPercent = 100;
                
            gradientProgress.Value = (int)dblPercent;
        }

        private void progressWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
                this.Close();
        }

        private void progressWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int nPercent = 0;
            // The loop ends only after a reading above 100; because the value is cast to int
            // first, a reading of 100.9 becomes 100 and keeps it running.
            while (nPercent <= 100)
            {
                // A failing read or post is ignored, and polling continues after the pause.
                try
                {
                    nPercent = (int)ADSPExAPI.GetProgress();
                    // The bar belongs to the UI thread, so the value is handed to it there.
                    BeginInvoke(new Action<double>(SetProgress), (double)nPercent);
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
