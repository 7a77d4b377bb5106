/*
 * Shows a selection's begin time, end time and length as labelled fields, drawn into an off-screen
 * buffer and copied to the control in one render. Paint and resize recreate the graphics and
 * buffer and lay out the rectangles, then UpdateTime draws. Property setters call UpdateTime
 * directly to redraw with the new values or colours. Until the first layout has run, the label
 * rectangles are empty, so UpdateTime returns without drawing and never reaches the buffer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WindowsFormsSoundControlLibrary {
    public partial class TimeInfo : UserControl {
        /// <summary>
        /// Times shown in the fields; the length shown is End minus Begin.
        /// </summary>
        private TimeSpan selectionBegin, selectionEnd;
        private Rectangle rtThis;
        private Color clrFont, clrBack, clrTimeBack, clrTimeFont;
        /// <summary>
        /// Brushes for the background, the time fields' background, the label text and the time
        /// text; each setter replaces its brush when its colour changes.
        /// </summary>
        private SolidBrush brBack, brTimeBack, brFont, brTimeFont;

        private Graphics grpThis;
        private BufferedGraphicsContext currentContext;
        private BufferedGraphics bgrpThis;

        /// <summary>
        /// Layout rectangles set by GetThisRect: the time values (Sel), the labels above them (Str)
        /// and the title.
        /// </summary>
        private RectangleF rtSelBegin, rtSelEnd, rtSelLen, rtBeginStr, rtEndStr,
                           rtLenStr, rtTitle;
        private string title;

        public TimeInfo() {
            selectionBegin = TimeSpan.Zero;
            selectionEnd = TimeSpan.Zero;
            clrBack = Color.Blue;
            clrTimeBack = Color.Blue;
            clrFont = Color.White;
            clrTimeFont = Color.White;
            title = "Select";
            brBack = new SolidBrush(clrBack);
            brFont = new SolidBrush(clrFont);
            brTimeBack = new SolidBrush(clrTimeBack);
            brTimeFont = new SolidBrush(clrTimeFont);
            // Last, so that a size change while it scales (Mono's fonts differ) finds the
            // fields set.
            InitializeComponent();
        }

        //
        // property
        //
        public TimeSpan SelectionBegin {
            set {
                TimeSpan org = selectionBegin;
                selectionBegin = value;
                // Redraws only when the time actually changes.
                if (selectionBegin != org) {
                    UpdateTime();
                }
            }
            get {
                return (selectionBegin);
            }
        }

        public TimeSpan SelectionEnd {
            set {
                TimeSpan org = selectionEnd;
                selectionEnd = value;
                if (selectionEnd != org) {
                    UpdateTime();
                }
            }
            get {
                return (selectionEnd);
            }
        }
        
        public Color BkgndColor{
            set {
                Color org = clrBack;
                clrBack = value;
                if (clrBack != org) {
                    brBack = new SolidBrush(clrBack);
                    UpdateTime();
                }
            }
            get {
                return (clrBack);
            }
        }

        public Color TimeBack{
            set {
                Color org = clrTimeBack;
                clrTimeBack = value;
                if (clrTimeBack != org) {
                    brTimeBack = new SolidBrush(clrTimeBack);
                    UpdateTime();
                }
            }
            get {
                return (clrTimeBack);
            }
        }

        public Color ForeColor1{
            set {
                Color org = clrFont;
                clrFont = value;
                if (clrFont != org) {
                    brFont = new SolidBrush(clrFont);
                    UpdateTime();
                }

            }
            get {
                return (clrFont);
            }
        }

        public Color TimeForeColor{
            set {
                Color org = clrTimeFont;
                clrTimeFont = value;
                if (clrTimeFont != org) {
                    brTimeFont = new SolidBrush(clrTimeFont);
                    UpdateTime();
                }
            }
            get {
                return (clrTimeFont);
            }
        }

        public string MyTitle {
            get { return title; }
            set {
                title = value;
                // Redraws even if the title is unchanged.
                UpdateTime();
            }
        }
       //
        // function
        //
        private void CreateGraphicsContent() {
            // Made anew each time: under Mono a Graphics keeps the clip of the size it was made at.
            if (this.grpThis != null)
                this.grpThis.Dispose();
            this.grpThis = this.CreateGraphics();
            // The background and label-text brushes are rebuilt from their colours on every
            // layout, while the two time-field brushes are kept.
            if (brBack != null)
                brBack.Dispose();
            if (brFont != null)
                brFont.Dispose();
            brBack = new SolidBrush(clrBack);
            brFont = new SolidBrush(clrFont);
            // Must follow CreateGraphics, since GetThisRect returns early without a Graphics.
            GetThisRect();
            currentContext = BufferedGraphicsManager.Current;
            currentContext.MaximumBuffer = new Size(rtThis.Height + 1, rtThis.Width + 1);
            if (bgrpThis != null)
                bgrpThis.Dispose();
            bgrpThis = currentContext.Allocate(grpThis, rtThis);
        }

        private void GetThisRect() {
            if (grpThis == null) {
                return;
            }
            rtThis.Location = new System.Drawing.Point(0, 0);
            // Two pixels are left off the bottom of the drawn area.
            rtThis.Height = this.Size.Height - 2;
            rtThis.Width = this.Size.Width;
            //
            // Region Time
            //
            float flHGap = rtThis.Width / 7;
            // The width is split into seven columns and the height into two rows, with integer
            // division, so at 285 x 90 a column is 40 and a row 44. Column 0 holds the title in
            // the lower row; columns 1-2, 3-4 and 5-6 hold Begin, End and Length, each with its
            // label above its time.
            float flVGap = rtThis.Height / 2;
            //
            // title
            //
            rtTitle = rtThis;
            rtTitle.Y = flVGap;
            rtTitle.Width = flHGap;
            rtTitle.Height = flVGap;
            //
            // begin string
            //
            rtBeginStr = rtThis;
            // In the 285 x 90 example the labels sit at X 40, 121 and 202, each 80 wide and 42
            // high.
            rtBeginStr.X = flHGap;
            rtBeginStr.Width = flHGap * 2;
            rtBeginStr.Height = flVGap - 2;
            //
            // end string
            //
            rtEndStr = rtBeginStr;
            rtEndStr.X = rtBeginStr.Right + 1;
            //
            // len str
            //
            rtLenStr = rtBeginStr;
            rtLenStr.X = rtEndStr.Right + 1;
            //
            // begin time
            //
            rtSelBegin.X = flHGap;
            rtSelBegin.Y = flVGap;
            rtSelBegin.Width = flHGap * 2- 2;
            rtSelBegin.Height = flVGap - 2;

            rtSelEnd = rtSelBegin;
            rtSelEnd.X = rtSelBegin.Right + 2;

            rtSelLen = rtSelBegin;
            rtSelLen.X = rtSelEnd.Right + 2;
        }

        private void UpdateTime() {
            // The font size is two thirds of the label height: a height of 42 gives 28.
            int nFontSize = (int)((rtBeginStr.Height * 2) / 3.0f);
            // The size is zero before the first layout or when the control is very short, and then
            // nothing is drawn.
            if (nFontSize <= 0) {
                return;
            }
            Font drawFont = new Font("Arial", nFontSize);
            bgrpThis.Graphics.FillRectangle(brBack, rtThis);
            bgrpThis.Graphics.FillRectangle(brTimeBack, rtSelBegin);
            bgrpThis.Graphics.FillRectangle(brTimeBack, rtSelEnd);
            bgrpThis.Graphics.FillRectangle(brTimeBack, rtSelLen);
            bgrpThis.Graphics.DrawString(title, drawFont, brFont, rtTitle);
            bgrpThis.Graphics.DrawString("Begin", drawFont, brFont, rtBeginStr);
            bgrpThis.Graphics.DrawString("End", drawFont, brFont, rtEndStr);
            bgrpThis.Graphics.DrawString("Length", drawFont, brFont, rtLenStr);

            // Shows hours, minutes, seconds and hundredths, for example 00:01:05.25; days are not
            // shown.
            string strDisp = string.Format("{0:hh\\:mm\\:ss\\.ff}", selectionBegin);
            bgrpThis.Graphics.DrawString(strDisp, drawFont, brTimeFont, rtSelBegin);

            strDisp = string.Format("{0:hh\\:mm\\:ss\\.ff}", selectionEnd);
            bgrpThis.Graphics.DrawString(strDisp, drawFont, brTimeFont, rtSelEnd);

            strDisp = string.Format("{0:hh\\:mm\\:ss\\.ff}", selectionEnd - selectionBegin);
            bgrpThis.Graphics.DrawString(strDisp, drawFont, brTimeFont, rtSelLen);

            bgrpThis.Render();
            // The font is created on each call and disposed after rendering.
            drawFont.Dispose();
        }

        private void TimeInfo_Paint(object sender, PaintEventArgs e) {
            // Rebuilds the graphics and layout on each paint before drawing.
            CreateGraphicsContent();
            UpdateTime();
        }

        private void TimeInfo_SizeChanged(object sender, EventArgs e) {
            // A resize needs a new buffer and new rectangles sized to the control.
            CreateGraphicsContent();
            UpdateTime();
        }
    }
}
