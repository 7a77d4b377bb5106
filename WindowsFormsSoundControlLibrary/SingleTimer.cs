/*
 * Shows a TimeSpan as hours, minutes, seconds and milliseconds, in white Arial on a blue
 * background by default, drawn through a back buffer. Each paint recreates the Graphics, the
 * brushes from the current colours and the buffer, then draws the time. Setting CurrentTime
 * redraws into the existing buffer only when the value changes, so FontColor and BkgndColor show
 * only after the next paint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WindowsFormsSoundControlLibrary
{
    public partial class SingleTimer : UserControl
    {
        #region Member
        private Rectangle rtThis;
        private Rectangle rtClient;
        private Color clrFont;
        private Color clrBack;
        private SolidBrush brBack;
        private SolidBrush brFont;
        private Graphics grpThis;
        private BufferedGraphicsContext currentContext;
        private BufferedGraphics bgrpThis;
        private TimeSpan currentTime;
        #endregion

        public SingleTimer()
        {
            InitializeComponent();
            currentTime = TimeSpan.Zero;
            clrBack = Color.Blue;
            clrFont = Color.White;
        }

        private void CreateGraphicsContent()
        {
            // Made anew each time: under Mono a Graphics keeps the clip of the size it was made at.
            if (grpThis != null)
                grpThis.Dispose();
            grpThis = CreateGraphics();
            if (brBack != null)
                brBack.Dispose();
            if (brFont != null)
                brFont.Dispose();
            brBack = new SolidBrush(clrBack);
            brFont = new SolidBrush(clrFont);
            GetThisRect();
            currentContext = BufferedGraphicsManager.Current;
            currentContext.MaximumBuffer = new Size(rtThis.Height + 1, rtThis.Width + 1);
            if (bgrpThis != null)
                bgrpThis.Dispose();
            bgrpThis = currentContext.Allocate(grpThis, rtThis);
        }

        private void GetThisRect()
        {
            if (grpThis == null)
            {
                return;
            }
            rtThis.Location = new Point(0, 0);
            rtThis.Height = Size.Height;
            rtThis.Width = Size.Width;
            rtClient = rtThis;
            rtClient.X = rtClient.X + 1;
            rtClient.Y = rtClient.Y + 1;
            rtClient.Width = rtClient.Width - 2;
            rtClient.Height = rtClient.Height - 2;
        }

        #region Property
        public TimeSpan CurrentTime
        {
            set
            {
                TimeSpan lastTime = currentTime;
                currentTime = value;
                if (lastTime != currentTime)
                {
                    UpdateTime();
                }
            }
            get { return currentTime; }
        }

        public Color FontColor
        {
            set { clrFont = value; }
            get { return clrFont; }
        }

        public Color BkgndColor
        {
            set { clrBack = value; }
            get { return clrBack; }
        }
        #endregion

        #region Function
        private void UpdateTime()
        {
            Font timefont;
            // The text size follows the control: a 91-pixel control has an 89-pixel client, so 89
            // * 2 / 3 = 59 in integer arithmetic, used as a point size.
            int fontSize = rtClient.Height * 2 / 3;
            // hh is the hours component, so whole days are not shown; e.g. 1 day 2 hours 3.5
            // seconds reads 02:00:03.500.
            string timeText = string.Format("{0:hh\\:mm\\:ss\\.fff}", CurrentTime);
            // Failures are swallowed: before the first paint bgrpThis is null, and a control too
            // short gives a font size of 0, which the Font constructor rejects; either way nothing
            // is drawn.
            try
            {
                timefont = new Font("Arial", fontSize);
                bgrpThis.Graphics.FillRectangle(brBack, rtThis);
                bgrpThis.Graphics.DrawString(timeText, timefont, brFont, rtThis);
                bgrpThis.Render();
                timefont.Dispose();
            }
            catch (Exception)
            {
            }
        }

        private void UpdateAllRegion()
        {
            CreateGraphicsContent();
            UpdateTime();
        }
        #endregion

        private void SingleTimer_Paint(object sender, PaintEventArgs e)
        {
            UpdateAllRegion();
        }
    }
}
