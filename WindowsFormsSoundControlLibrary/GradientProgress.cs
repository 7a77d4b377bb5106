/*
 * Draws a progress bar whose filled part is a yellow-to-red gradient sized by (Value - Min) / (Max
 * - Min), with an optional percent label. The bar grows left to right when DirectionStyle is 1 and
 * upward otherwise. Each redraw calls CreateGraphicsContent, which resets the colours, recomputes
 * the rectangles and reallocates the back buffer, then UpdateProgress paints into that buffer and
 * renders it. Paint, Load and a change of Value redraw; the other properties take effect only on
 * the next redraw.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WindowsFormsSoundControlLibrary
{
    public partial class GradientProgress : UserControl
    {
        #region Member
        private Graphics grpThis;
        private BufferedGraphicsContext currentContext;
        private BufferedGraphics bgrpThis;
        private Rectangle rtThis;
        private Rectangle rtClient;
        private Color clrStart;
        private Color clrEnd;
        private SolidBrush brBack;
        /// <summary>
        /// 1 draws horizontally; any other value draws vertically from the bottom.
        /// </summary>
        private int nDirectionStyle;
        private int nMax;
        private int nMin;
        private int nValue;
        private String strNotice;
        private Font drawFont;
        private SolidBrush drawBrush;
        private bool bDispPercent;
        #endregion

        public GradientProgress()
        {
            InitializeComponent();

            // default propertise
            nDirectionStyle = 1;
            nMin = 0;
            nMax = 100;
            clrStart = Color.Yellow;
            clrEnd = Color.Red;
            brBack = new SolidBrush(Color.Black);
            drawFont = new Font("Arial", 9);
            drawBrush = new SolidBrush(Color.White);
            nValue = 10;
            bDispPercent = true;
        }

        #region Property
        public int DirectionStyle
        {
            set { nDirectionStyle = value; }
            get { return nDirectionStyle; }
        }

        public bool DispPercent
        {
            set { bDispPercent = value; }
            get { return bDispPercent; }
        }

        public int Max
        {
            set { nMax = value; }
            get { return nMax; }
        }

        public int Min
        {
            set { nMin = value; }
            get { return nMin; }
        }

        public int Value
        {
            set
            {
                // Redraws only when the value actually changes; the value is not clamped to
                // Min..Max.
                int nLastValue = nValue;
                nValue = value;
                if (nLastValue != nValue)
                {
                    UpdateAllRegion();
                }
            }
            get { return nValue; }
        }
        #endregion

        #region Function
        private void CreateGraphicsContent()
        {
            if (grpThis == null)
            {
                grpThis = CreateGraphics();
            }
            // The colours are reset here on each redraw, so the gradient is always yellow to red
            // and the background black.
            clrStart = Color.Yellow;
            clrEnd = Color.Red;
            if (brBack != null)
                brBack.Dispose();
            brBack = new SolidBrush(Color.Black);
            GetThisRect();
            currentContext = BufferedGraphicsManager.Current;
            currentContext.MaximumBuffer = new Size(rtThis.Height + 1, rtThis.Width + 1);

            // The old buffer is released first; if the new allocation throws, bgrpThis stays null
            // and UpdateProgress draws nothing.
            if (bgrpThis != null)
                bgrpThis.Dispose();
            // out of memory
            try
            {
                bgrpThis = currentContext.Allocate(grpThis, rtThis);
            }
            catch (Exception)
            {
                bgrpThis = null;
            }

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
            // rtClient is the control inset by one pixel on every side, e.g. a 310 x 43 control
            // gives (1, 1, 308, 41), leaving a one-pixel black border.
            rtClient = rtThis;
            rtClient.X = rtClient.X + 1;
            rtClient.Y = rtClient.Y + 1;
            rtClient.Width = rtClient.Width - 2;
            rtClient.Height = rtClient.Height - 2;
        }

        private void UpdateProgress()
        {
            // Nothing to draw into when the buffer could not be allocated.
            if (bgrpThis == null)
            {
                return;
            }
            Rectangle rtFill = rtClient;
            bgrpThis.Graphics.FillRectangle(brBack, rtThis);

            LinearGradientBrush br;
            RectangleF rtString;
            // The fill fraction; e.g. 10 of 0..100 on a 308-pixel client gives 1 + 30 = 31 pixels.
            // When Max equals Min the double division yields infinity or NaN before the int casts.
            double dblFill = (double)(nValue - nMin) / (nMax - nMin);

            if (nDirectionStyle == 1)
            {
                int nValueLength = rtClient.X + (int)(dblFill * rtClient.Width);
                rtFill.Width = nValueLength + 1;
                br = new LinearGradientBrush(rtFill, clrStart, clrEnd, LinearGradientMode.Horizontal);

                rtString = new RectangleF(rtThis.Width / 2 - 8, rtThis.Y + 3, rtThis.Width / 2 + 5, rtThis.Bottom - 1);
            }
            else
            {
                // The vertical fill is anchored at the bottom: at 50% of a 41-pixel client the
                // length is 20, so it starts at Y 1 + 41 - 20 = 22 and is 21 high.
                int nValueLength = (int)(dblFill * rtClient.Height);
                rtFill.Y = rtClient.Y + rtClient.Height - nValueLength;
                rtFill.Height = nValueLength + 1;
                // Red is passed first, so the top of the vertical fill is red and its base yellow,
                // matching the horizontal bar, where yellow is at the start.
                br = new LinearGradientBrush(rtFill, clrEnd, clrStart, LinearGradientMode.Vertical);

                rtString = new RectangleF(rtThis.X + 1, rtThis.Height / 2 - 3, rtThis.Width - 1, rtThis.Height / 2 + 3);
            }

            bgrpThis.Graphics.FillRectangle(br, rtFill);
            br.Dispose();

            // draw percent
            strNotice = Convert.ToString((int)(dblFill * 100)) + "%";
            // strNotice truncates the percent, so 0.999 shows 99%, and it is built even when the
            // label is hidden.
            if (bDispPercent)
            {            
                bgrpThis.Graphics.DrawString(strNotice, drawFont, drawBrush, rtString);
            }
            bgrpThis.Render();
        }

        private void GradientProgress_Paint(object sender, PaintEventArgs e)
        {
            UpdateAllRegion();
        }

        private void UpdateAllRegion()
        {
            CreateGraphicsContent();
            UpdateProgress();
        }

        private void GradientProgress_Load(object sender, EventArgs e)
        {
            UpdateAllRegion();
        }
        #endregion
    }
}
