using System.Drawing;

namespace MP3AudioEdit.Properties
{
    /// <summary>
    /// Placeholder for the program's art, which is missing: each image is a blank bitmap.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap DMR_481 { get { return new Bitmap(32, 32); } }
        internal static Bitmap IsRepeat { get { return new Bitmap(16, 16); } }
        internal static Bitmap Play { get { return new Bitmap(16, 16); } }
        internal static Bitmap RepeatPlaying { get { return new Bitmap(16, 16); } }
        internal static Bitmap Play_Image { get { return new Bitmap(16, 16); } }
    }
}
