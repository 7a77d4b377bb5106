using System;
using System.Windows.Forms;

namespace MP3AudioEdit
{
    public partial class Welcome : Form
    {
        /// <summary>
        /// Set by the editor before Show. The editor may not be initialized yet at that point, so
        /// it is used only from the button handlers.
        /// </summary>
        public MP3AudioEditor MainForm;

        public Welcome()
        {
            InitializeComponent();

            // rf.dat keeps the newest file on its last line, so the list is filled from the end.
            string[] logs = LogInfo.ReadAllLogs();
            if (logs != null)
            {
                for (int i = logs.Length - 1; i >= 0; --i)
                    this.listBoxRecent.Items.Add(logs[i]);
            }

            // Hooked after setting the stored value, so opening the window writes nothing.
            this.checkBoxShowStartUp.Checked = LogInfo.CheckShowStartUp();
            this.checkBoxShowStartUp.CheckedChanged += new EventHandler(this.checkBoxShowStartUp_CheckedChanged);

            Application.Idle += new EventHandler(this.Application_Idle);
        }

        /// <summary>
        /// At start-up the editor's window is shown after this one and would cover it, so this
        /// window comes to the front once the message loop first goes idle.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            Application.Idle -= new EventHandler(this.Application_Idle);
            this.BringToFront();
        }

        /// <summary>
        /// The window closes before the editor's call, so it does not stay above the dialogs that
        /// call opens.
        /// </summary>
        private void OpenRecent()
        {
            if (this.listBoxRecent.SelectedItem == null)
                return;

            string path = (string)this.listBoxRecent.SelectedItem;
            this.Close();
            MainForm.OpenFile(path);
        }

        private void listBoxRecent_DoubleClick(object sender, EventArgs e)
        {
            OpenRecent();
        }

        private void buttonOpenRecent_Click(object sender, EventArgs e)
        {
            OpenRecent();
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            this.Close();
            MainForm.NewFile();
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            this.Close();
            MainForm.OpenFile();
        }

        private void buttonRecord_Click(object sender, EventArgs e)
        {
            this.Close();
            MainForm.NewRecord();
        }

        private void checkBoxShowStartUp_CheckedChanged(object sender, EventArgs e)
        {
            LogInfo.WriteOfCheckShowStartUp(this.checkBoxShowStartUp.Checked);
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            LogInfo.DeleteAllLogs();
            this.listBoxRecent.Items.Clear();
        }
    }
}
