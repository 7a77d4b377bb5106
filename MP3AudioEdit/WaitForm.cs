/*
 * Topmost "Please wait" window with no control box; callers close it in code.
 */
using System.Windows.Forms;

namespace MP3AudioEdit
{
    public partial class WaitForm : Form
    {
        public WaitForm()
        {
            InitializeComponent();
        }
    }
}
