/*
 * Draws a bar spectrum of a sound player's FFT data into an off-screen buffer, with an optional dB
 * and frequency grid, and then renders that buffer onto the control. A player given to
 * RegisterSoundPlayer raises property changes that start or stop a dispatcher timer. On each tick
 * the control polls 512 FFT bins, averages them into BarCount bars on a dB scale and redraws.
 * Every paint, every resize and each property change that alters layout goes through
 * UpdateAllRegion. That method recreates the graphics and buffer, recomputes the rectangles,
 * rebuilds the grid when the ruler is shown and redraws, and the drawing methods rely on what it
 * sets up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Threading;
using System.Windows.Forms;

namespace WindowsFormsSoundControlLibrary {
    public partial class SpectrumAnalyzer : UserControl {
        private const int scaleFactorLinear = 5;
        private const int scaleFactorSqr = 2;
        /// <summary>
        /// Bar heights map the range -90 dB to 0 dB onto the height of the spectrum area; dbScale
        /// is that span, 90.
        /// </summary>
        private const double minDBValue = -90;
        private const double maxDBValue = 0;
        private const double dbScale = (maxDBValue - minDBValue);
        /// <summary>
        /// Number of intervals the frequency axis is split into; the label step is the maximum
        /// frequency divided by this.
        /// </summary>
        private const int horizontalGaps = 10;

        private ISpectrumPlayer soundPlayer;
        readonly DispatcherTimer animationTimer = new DispatcherTimer(DispatcherPriority.ApplicationIdle);

        /// <summary>
        /// Filled by the player's GetFFTData and split evenly among the bars; the entries keep
        /// their last values while the player is not playing, so those values are drawn again.
        /// </summary>
        private float[] channelData = new float[512];

        private int barCount;

        private Graphics grpThis;
        private BufferedGraphicsContext currentContext;
        private BufferedGraphics bgrpThis;
        private GraphicsPath pathGrid;

        /// <summary>
        /// rtThis covers the whole control; rtSpectram is the bar area, shrunk by 20 at the bottom
        /// and 30 at the right when the ruler needs room for labels.
        /// </summary>
        private Rectangle rtThis, rtSpectram;
        private RectangleF[] rtBars;
        private Color clrStart, clrEnd;

        private SolidBrush brBack;
        private Pen penGrid;

        private int gap;
        private bool bDispRuler;
        /// <summary>
        /// Positions and texts of the dB axis labels (Amp) and the frequency axis labels (Sample),
        /// filled in matching order by UpdateGrid and read in pairs by DrawAllRegion.
        /// </summary>
        private List<PointF> listSamplePt, listAmpPt;
        private List<string> listSampleStr, listAmpStr;
        private Font drawFont;
        private SolidBrush drawBrush;

        private int nSampRate;
        /// <summary>
        /// Highest frequency on the axis, half the sample rate: 11025 at the default 22050.
        /// </summary>
        private Single flMaxFreq;

        public SpectrumAnalyzer() {
            animationTimer = new DispatcherTimer(DispatcherPriority.ApplicationIdle);
            // A 25 ms interval allows at most 40 spectrum redraws a second.
            animationTimer.Interval = TimeSpan.FromMilliseconds(25);
            animationTimer.Tick += animationTimer_Tick;
            penGrid = new Pen(Color.FromArgb(192, 192, 192));
            barCount = 2;
            gap = 1;
            bDispRuler = false;
            nSampRate = 22050;
            flMaxFreq = (nSampRate) / 2;
            drawFont = new System.Drawing.Font("Arial", 9);
            drawBrush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
            // Last, so that a size change while it scales (Mono's fonts differ) finds the
            // fields set.
            InitializeComponent();
        }

        /// <summary>
        /// Starts or stops polling directly, apart from the player's own property changes.
        /// </summary>
        public void StartAnimation(bool bStart) {
            if (bStart == true) {
                animationTimer.Start();
                return;
            }
            animationTimer.Stop();
        }
        //
        // property
        //
        public int SampleRate {
            // The maximum frequency is recomputed on every set, but the layout and grid are
            // rebuilt only when the rate actually changes.
            set {
                int nOrgSampeRate = nSampRate;
                nSampRate = value;
                flMaxFreq = (Single)nSampRate / 2;
                if (nOrgSampeRate != nSampRate) {
                    UpdateAllRegion();
                }
            }
            get {
                return (nSampRate);
            }
        }

        public int BarCount {
            // rtBars is rebuilt at once when the count changes, so barCount and rtBars.Length
            // always agree.
            set {
                int nOrgCount = barCount;
                barCount = value;
                if (nOrgCount != barCount) {
                    UpdateAllRegion();
                }
            }
            get {
                return (barCount);
            }
        }

        /// <summary>
        /// Pixels between neighbouring bars; a change rebuilds the bar rectangles.
        /// </summary>
        public int HorizontalGap {
            set {
                int nOrgGap = gap;
                gap = value;
                if (nOrgGap != gap) {
                    UpdateAllRegion();
                }
            }
            get {
                return (gap);
            }
            
        }

        public bool DispRuler {
            // Redraws even when the value is unchanged, because showing the ruler needs UpdateGrid
            // to build the label lists that DrawAllRegion reads.
            set {
                bDispRuler = value;
                UpdateAllRegion();
            }
            get {
                return (bDispRuler);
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
            clrStart = Color.Yellow;
            clrEnd = Color.Red;
            if (brBack != null)
                brBack.Dispose();
            brBack = new SolidBrush(Color.Black);
            // GetThisRect returns early without a Graphics, so it must run after CreateGraphics.
            GetThisRect();
            currentContext = BufferedGraphicsManager.Current;
            currentContext.MaximumBuffer = new Size(rtThis.Height + 1, rtThis.Width + 1);
            if (bgrpThis != null)
                bgrpThis.Dispose();
            // The buffer covers the whole control; everything is drawn into it and shown with a
            // single Render call.
            bgrpThis = currentContext.Allocate(grpThis, rtThis);
        }

        private void GetThisRect() {
            if (grpThis == null) {
                return;
            }
            rtThis.Location = new System.Drawing.Point(0,0);
            rtThis.Height = this.Size.Height;
            rtThis.Width = this.Size.Width;
            rtSpectram = rtThis;
            rtSpectram.X += 1;
            if (bDispRuler == true) {
                rtSpectram.Height -= 20;
                rtSpectram.Width -= 30;
            }
            int i;
            // Bars are spaced by width plus gap, so the BarCount-1 gaps come out of the bar widths
            // and the last bar ends at the right of the spectrum area.
            double flBarWidth = (double)(rtSpectram.Width - (BarCount - 1) * gap) / BarCount;
            rtBars = new RectangleF[BarCount];
            // Example: width 81 with no ruler, two bars and a gap of 1 gives (81 - 1) / 2 = 40, so
            // the bars start at X 2 and 43, each 40 wide.
            rtBars[0].X = rtSpectram.Left + 1;
            rtBars[0].Y = rtSpectram.Bottom;
            rtBars[0].Width = (int)flBarWidth;
            // Bars start empty at the bottom edge until a spectrum update sets their height.
            rtBars[0].Height = 0;
            for (i = 1; i < BarCount; i++) {
                rtBars[i].X = rtBars[i - 1].Right + gap;
                rtBars[i].Y = rtSpectram.Bottom;
                rtBars[i].Width = (float)flBarWidth;
                rtBars[i].Height = 0;
            }
        }

        /// <summary>
        /// "IsPlaying" starts the timer only when the player is playing and the timer is not
        /// already running; "Stop" stops the timer and blanks the display; other property names are
        /// ignored.
        /// </summary>
        private void soundPlayer_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            switch (e.PropertyName) {
                case "IsPlaying":
                    if (soundPlayer.IsPlaying && !animationTimer.IsEnabled) {
                        animationTimer.Start();
                    }
                    break;
                case "Stop":
                    animationTimer.Stop();
                    ClearBar();
                    break;
            }
        }

        private void animationTimer_Tick(object sender, EventArgs e) {
            UpdateSpectrum();
        }

        private void UpdateSpectrum() {
            // There is nothing to draw before a player is registered or before the first layout
            // has set rtThis.
            if (soundPlayer == null || rtThis.Width < 1)
                return;

            // If we are playing...
            if (soundPlayer.IsPlaying) {
                // ...poll the 512 bin FFT data.
                if (soundPlayer.GetFFTData(channelData) == false) {
                    // A failed poll skips this tick and leaves the bars as they were.
                    return;
                }
            }

            // More bars than bins would give each bar zero bins, so the update is skipped.
            if (BarCount > channelData.Length) {
                return;
            }

            // Each bar takes nSize consecutive bins; with 3 bars that is 170 each, covering bins 0
            // to 509 and leaving the last two unused.
            int nSize = (int)((double)channelData.Length / BarCount);
            for (int i = 0; i < BarCount; i++) {
                double flSum = 0;
                for (int j = 0; j < nSize; j++) {
                    // Each bin's magnitude is converted to decibels before averaging; a bin of 0
                    // gives negative infinity, which makes the average negative infinity, so that
                    // bar is not drawn.
                    flSum += 20 * Math.Log10(channelData[i * nSize + j]);
                }
                double flAvr = flSum / nSize;
                if (flAvr > 1) {
                    flAvr = 1;
                }
                // Maps -90 dB to an empty bar and 0 dB to the full height. At -45 dB in a 452
                // pixel area, Y = 226 and Height = 226, so the bar's bottom meets the bottom of
                // the area.
                rtBars[i].Y = (float)((1 - (flAvr - minDBValue) / dbScale) * rtSpectram.Height);
                rtBars[i].Height = (float)((flAvr - minDBValue) / dbScale * rtSpectram.Height);
            }
            DrawAllRegion();
        }   // end of updateSpectrum()

        private void DrawAllRegion() {
            // The frame starts from a background fill of the whole buffer; the grid and labels go
            // under the bars, and the result reaches the screen only at Render.
            bgrpThis.Graphics.FillRectangle(brBack, rtThis);
            if (bDispRuler == true) {
                if (pathGrid != null) {
                    bgrpThis.Graphics.DrawPath(penGrid, pathGrid);
                }
                bgrpThis.Graphics.DrawRectangle(penGrid, rtSpectram);
                // These lists exist only after UpdateGrid has run, which UpdateAllRegion does
                // whenever the ruler is on.
                if (listAmpPt.Count > 0) {
                    string[] strAmp = listAmpStr.ToArray();
                    PointF[] ptAmp = listAmpPt.ToArray();
                    for (int i = 0; i < listAmpStr.Count; i++) {
                        bgrpThis.Graphics.DrawString(strAmp[i], drawFont, drawBrush, ptAmp[i]);
                    }
                }
                if (listSamplePt.Count > 0) {
                    string[] strFreq = listSampleStr.ToArray();
                    PointF[] ptFreq = listSamplePt.ToArray();
                    for (int j = 0; j < listSampleStr.Count; j++) {
                        bgrpThis.Graphics.DrawString(strFreq[j], drawFont, drawBrush, ptFreq[j]);
                    }
                }    
            }
            for (int i = 0; i < barCount; i++) {
                // Bars of height 1 or less are skipped, which also keeps the gradient brush from
                // being built on an empty rectangle.
                if (rtBars[i].Height > 1) {
                    // The vertical gradient runs from red at the top of each bar to yellow at its
                    // bottom.
                    using (LinearGradientBrush brush = new LinearGradientBrush(rtBars[i], clrEnd, clrStart, LinearGradientMode.Vertical))
                        bgrpThis.Graphics.FillRectangle(brush, rtBars[i]);
                }
            }
            // Any exception from Render is swallowed, so that frame is dropped and the next tick
            // draws again.
            try {
                bgrpThis.Render();        
            }
            catch(Exception) {
            }
        }

        /// <summary>
        /// Fills the whole buffer with the background and shows it; this runs when the player
        /// reports Stop.
        /// </summary>
        private void ClearBar() {
            try {
                bgrpThis.Graphics.FillRectangle(brBack, rtThis);
                bgrpThis.Render();
            }
            catch (Exception) {
            }
        }

        private void UpdateGrid() {
            int i;
            // Nine equal steps give ten horizontal lines from the bottom (-90 dB) to the top,
            // labelled every 10 dB.
            float vGap = (rtSpectram.Height) / 9.0f;
            if (pathGrid != null) {
                pathGrid.Dispose();
                pathGrid = new GraphicsPath();
            }
            else {
                pathGrid = new GraphicsPath();
            }
            if (listAmpPt != null) {
                listAmpPt = null;
                listAmpStr = null;
                listSamplePt = null;
                listSampleStr = null;
            }
            listAmpPt = new List<PointF>();
            listAmpStr = new List<string>();
            listSamplePt = new List<PointF>();
            listSampleStr = new List<string>();
            double flDbStep = 10;
            // Line i sits i steps above the bottom, and its label goes just right of the line's
            // end, in the margin the ruler reserves; the top line (i = 9) is labelled "dB" instead
            // of 0, and the other labels are raised 3 pixels.
            for (i = 0; i <=9; i++) {
                GraphicsPath pathLine = new GraphicsPath();
                PointF pt1 = new PointF();
                PointF pt2 = new PointF();
                pt1.X = rtSpectram.X;
                pt2.X = rtSpectram.X + rtSpectram.Width;
                pt1.Y = pt2.Y = rtSpectram.Height + rtSpectram.Y - vGap * i;
                pathLine.AddLine(pt1, pt2);
                pathGrid.AddPath(pathLine, false);
                pathLine.Dispose();
                if(i >=0 ) {
                    string strDB;
                    PointF dbStrPt = pt2;
                    dbStrPt.X += 1;
                    if (i == 9) {
                        strDB = "dB";
                    }
                    else {
                        strDB = Convert.ToString((int)(minDBValue + i * flDbStep));
                        dbStrPt.Y -= 3;
                    }
                    listAmpStr.Add(strDB);
                    listAmpPt.Add(dbStrPt);
                }
            }
            //
            // Sample rate
            //
            int nFreqInter = (int)(flMaxFreq / horizontalGaps);
            // Vertical lines are drawn every nFreqInter Hz from 0 up to just below the maximum: at
            // 22050 Hz the step is 1102, giving lines at 0, 1102, up to 11020. Each line's x is
            // its frequency's share of the maximum times the width.
            for (i = 0; i < (int)flMaxFreq; ) {
                PointF pt1 = new PointF();
                PointF pt2 = new PointF();
                pt1.Y = rtSpectram.Y + rtSpectram.Height;
                pt2.Y = rtSpectram.Y;
                pt1.X = pt2.X = rtSpectram.X + (int)(((double)i / flMaxFreq) * rtSpectram.Width);
                GraphicsPath pathLine = new GraphicsPath();
                pathLine.AddLine(pt1, pt2);
                pathGrid.AddPath(pathLine, false);
                pathLine.Dispose();
                string strFreq;
                // The line at 0 is labelled "Freq"; the others show their frequency in Hz and are
                // moved 6 pixels left.
                if (i == 0) {
                    strFreq = "Freq";
                }
                else {
                    strFreq = Convert.ToString(i);
                }
                PointF freqStrPt = pt1;
                freqStrPt.Y += 3;
                if (i > 0) {
                    freqStrPt.X = freqStrPt.X - 6;
                }
                listSamplePt.Add(freqStrPt);
                listSampleStr.Add(strFreq);
                i += nFreqInter;
            }
            DrawAllRegion();
        }

        /// <summary>
        /// The order matters: the grid reads rtSpectram, which CreateGraphicsContent sets through
        /// GetThisRect, and drawing needs the new buffer.
        /// </summary>
        private void UpdateAllRegion() {
            CreateGraphicsContent();
            if (bDispRuler == true) {
                UpdateGrid();
            }
            DrawAllRegion();            
        }

        public void RegisterSoundPlayer(ISpectrumPlayer soundPlayer) {
            // Registering a second player unsubscribes the first, so only the new one drives this
            // control.
            if (this.soundPlayer != null)
                this.soundPlayer.PropertyChanged -= soundPlayer_PropertyChanged;
            this.soundPlayer = soundPlayer;
            // The timer is not started here; it waits for the player's "IsPlaying" change or for
            // StartAnimation.
            soundPlayer.PropertyChanged += new PropertyChangedEventHandler(soundPlayer_PropertyChanged);
        }

        private void SpectrumAnalyzer_Scroll(object sender, ScrollEventArgs e) {

        }

        private void SpectrumAnalyzer_Paint(object sender, PaintEventArgs e) {
            // Every paint rebuilds the graphics, buffer and layout before drawing the whole
            // control.
            UpdateAllRegion();
        }

        private void SpectrumAnalyzer_SizeChanged(object sender, EventArgs e) {
            UpdateAllRegion();
        }
    }
}
