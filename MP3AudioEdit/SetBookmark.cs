/*
 * Modal dialog that shows the bookmarked file and the engine's current play position; the caller
 * checks DialogResult, which is OK only after Ok or Enter is pressed.
 */
using System;
using System.Windows.Forms;

namespace MP3AudioEdit
{
    public partial class SetBookmark : Form
    {
        /// <summary>
        /// The file being bookmarked, set by PlayEngine.SetBookmark before ShowDialog.
        /// </summary>
        public string FileName;

        public SetBookmark()
        {
            InitializeComponent();
        }

        private void SetBookmark_Load(object sender, EventArgs e)
        {
            this.labelFile.Text = FileName;
            // ChannelPosition is read as seconds, so 75.5 shows as 00:01:15.5000000.
            this.labelPosition.Text = TimeSpan.FromSeconds(PlayEngine.Instance.ChannelPosition).ToString();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // A modal form closed with no result set reports Cancel.
            this.Close();
        }
    }
}
