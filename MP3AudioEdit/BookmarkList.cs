/*
 * Loads every line of bookmark.dat from the temp folder into a list. On Go or a double-click, it
 * moves playback of the current file to the chosen line's time and closes.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace MP3AudioEdit
{
    /// <summary>
    /// Lists bookmark.dat, whose lines LogInfo.AppendBookMark writes as path + "/" +
    /// TimeSpan.ToString(). The time holds no "/", so the path ends at the last one.
    /// </summary>
    public partial class BookmarkList : Form
    {
        public BookmarkList()
        {
            InitializeComponent();

            // GetTempPath ends with a directory separator, so concatenation gives a full path. A
            // missing file leaves the list empty.
            string strFile = Path.GetTempPath() + "bookmark.dat";
            if (File.Exists(strFile))
                this.listBoxBookmarks.Items.AddRange(File.ReadAllLines(strFile));
        }

        private void GoToBookmark()
        {
            string line = (string)this.listBoxBookmarks.SelectedItem;
            if (line == null)
                return;

            int n = line.LastIndexOf('/');
            TimeSpan position;
            // Lines with no '/' or an unparsable time are ignored. For example,
            // "C:\m\a.mp3/00:01:30" splits into path "C:\m\a.mp3" and 90 seconds.
            if (n < 0 || !TimeSpan.TryParse(line.Substring(n + 1), CultureInfo.InvariantCulture, out position))
                return;

            string path = line.Substring(0, n);
            // The comparison is ordinal and case-sensitive, so a differently cased path counts as
            // another file and the position is left unchanged.
            if (path != PlayEngine.Instance.CurrentFile)
            {
                MessageBox.Show("This bookmark belongs to another file:\n" + path, this.Text);
                return;
            }

            PlayEngine.Instance.ChannelPosition = position.TotalSeconds;
            this.Close();
        }

        private void listBoxBookmarks_DoubleClick(object sender, EventArgs e)
        {
            GoToBookmark();
        }

        private void buttonGo_Click(object sender, EventArgs e)
        {
            GoToBookmark();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
