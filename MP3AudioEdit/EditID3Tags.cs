using System;
using System.Windows.Forms;

namespace MP3AudioEdit
{
    /// <summary>
    /// Reads and writes the tags of FileName with TagLibSharp. A file TagLib cannot open, such as
    /// "Untitled" or a missing file, gets a message and leaves Save disabled.
    /// </summary>
    public partial class EditID3Tags : Form
    {
        public string FileName;

        public EditID3Tags()
        {
            InitializeComponent();
        }

        private void EditID3Tags_Load(object sender, EventArgs e)
        {
            try
            {
                using (TagLib.File file = TagLib.File.Create(FileName))
                {
                    TagLib.Tag tag = file.Tag;
                    this.textBoxTitle.Text = tag.Title;
                    this.textBoxArtist.Text = tag.FirstPerformer;
                    this.textBoxAlbum.Text = tag.Album;
                    this.textBoxYear.Text = tag.Year == 0 ? "" : tag.Year.ToString();
                    this.textBoxGenre.Text = tag.FirstGenre;
                    this.textBoxComment.Text = tag.Comment;
                    this.textBoxTrack.Text = tag.Track == 0 ? "" : tag.Track.ToString();
                }
                this.buttonSave.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Cannot read the tags of " + FileName + ".\n" + ex.Message, this.Text);
            }
        }

        /// <summary>
        /// An empty box clears its tag; a year or track that is not a number is stored as none.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            uint year, track;
            uint.TryParse(this.textBoxYear.Text, out year);
            uint.TryParse(this.textBoxTrack.Text, out track);

            try
            {
                using (TagLib.File file = TagLib.File.Create(FileName))
                {
                    TagLib.Tag tag = file.Tag;
                    tag.Title = this.textBoxTitle.Text;
                    tag.Performers = this.textBoxArtist.Text.Length > 0 ? new string[] { this.textBoxArtist.Text } : new string[0];
                    tag.Album = this.textBoxAlbum.Text;
                    tag.Year = year;
                    tag.Genres = this.textBoxGenre.Text.Length > 0 ? new string[] { this.textBoxGenre.Text } : new string[0];
                    tag.Comment = this.textBoxComment.Text;
                    tag.Track = track;
                    file.Save();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Cannot write the tags of " + FileName + ".\n" + ex.Message, this.Text);
                return;
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Under Mono a closed MessageBox stays in OwnedForms; disposing it here keeps this
        /// dialog's finalizer from laying it out again after the fonts are gone at exit.
        /// </summary>
        private void EditID3Tags_FormClosed(object sender, FormClosedEventArgs e)
        {
            foreach (Form f in this.OwnedForms)
                f.Dispose();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
