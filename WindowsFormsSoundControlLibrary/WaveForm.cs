/*
 * Draws a registered IWaveformPlayer's audio inside a Windows Forms control, either as waveform
 * lines or as a spectrogram, together with a scroll bar, a time or sample ruler, an amplitude,
 * frequency or decibel scale, a selection band and a play-position marker. The player's
 * PropertyChanged events, paint and resize events, and mouse input all lead to Update methods,
 * which turn the visible window (DispStartTime to DispEndTime) and the selection into pixel
 * geometry: rectangles, paths and label lists. DrawBufferedAll then paints that geometry into an
 * off-screen buffer, and RenderGraphics copies the buffer to the window. The bDrawAll flag marks a
 * batch: while it is set, each Update method only rebuilds geometry and the caller draws once at
 * the end. Layout in GetThisRect and the buffer from CreateGraphicsContent must exist before
 * anything is drawn, so most methods return early while grpThis or the player is null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace WindowsFormsSoundControlLibrary
{
    public  partial class WaveForm : UserControl
    {
        /// <summary>
        /// Horizontal pixels of mouse travel that separate a click from a drag; it also stops a
        /// scroll-thumb drag from reacting to smaller moves.
        /// </summary>
        private const int mouseMoveTolerance = 3;
        private const int indicatorTriangleWidth = 4;
        private const int majorTickHeight = 10;
        private const int minorTickHeight = 3;
        private const int timeStampMargin = 5;
        /// <summary>
        /// Divisor for the smallest scroll-thumb width. With a 461-pixel bar, integer division
        /// gives 461 / 30 = 15 pixels.
        /// </summary>
        private const int ScrollDiffGaps = 30;
        /// <summary>
        /// Top of the level range that GetGradientColor accepts; a spectrum magnitude of
        /// MaxSpectrum is scaled to this level.
        /// </summary>
        private const int MaxGradientColor = 510;
        private const int MinGradientColor = 0;
        /// <summary>
        /// The spectrogram colouring divides by MaxSpectrum - MinSpectrum, which is 1, so
        /// magnitudes are expected in 0..1 and map straight onto 0..510.
        /// </summary>
        private const float MaxSpectrum = 1f;
        private const float MinSpectrum = 0f;
        /// <summary>
        /// Visible windows narrower than this many seconds count as empty. The waveform and
        /// spectrogram updates then clear their output or skip, and the rulers are not rebuilt.
        /// </summary>
        private const double dblMinTimeWidth = 0.001;

        /// <summary>
        /// Null until RegisterSoundPlayer runs; nearly every method returns early or draws a blank
        /// control while it is null.
        /// </summary>
        private IWaveformPlayer soundPlayer = null;
        /// <summary>
        /// The whole client area at origin 0,0, refreshed by GetThisRect; the back buffer is
        /// allocated at this size.
        /// </summary>
        Rectangle rtThis = new Rectangle();

        /// <summary>
        /// Selection start and end in seconds. -1 means no selection, which DrawBackgnd checks
        /// before filling the repeat band.
        /// </summary>
        double startLoopRegion = -1;
        double endLoopRegion = -1;

        /// <summary>
        /// A 15-pixel strip across the top that holds the scroll thumb; it is narrowed when the
        /// vertical scale is shown.
        /// </summary>
        private Rectangle rtScrollBar;
        private Rectangle rtHorizontalBar;
        /// <summary>
        /// The combined wave area. The left and right panes are either copies of it (single-channel
        /// display) or its two stacked halves.
        /// </summary>
        private Rectangle rtOneWave;
        private Rectangle rtLeftWave;
        private Rectangle rtRightWave;
        private Rectangle rtLeftAmp;
        private Rectangle rtRightAmp;
        /// <summary>
        /// The selection band in control pixels within the visible window, recomputed by
        /// UpdateRepeatRegion.
        /// </summary>
        private RectangleF rtRepeatRegion;
        /// <summary>
        /// The scroll thumb, whose position and width stand for the visible window within the whole
        /// track; rtSelectScroll shows the selection on the same whole-track scale.
        /// </summary>
        private Rectangle rtScroll;
        private Rectangle rtSelectScroll;

        /// <summary>
        /// The window Graphics. Many update methods test it for null to tell whether layout has
        /// been done yet.
        /// </summary>
        private Graphics grpThis = null;
        private BufferedGraphicsContext currentContext;
        /// <summary>
        /// The off-screen buffer that all drawing goes into; Render copies it to the window.
        /// </summary>
        private BufferedGraphics bgrpThis = null;
        /// <summary>
        /// Drawing surfaces for bmpLeft and bmpRight, which hold the spectrogram of the whole
        /// track. Setting them to null means there is no spectrogram to show.
        /// </summary>
        private Graphics grpLeft = null;
        private Graphics grpRight = null;
        private Bitmap bmpLeft = null;
        private Bitmap bmpRight = null;
        /// <summary>
        /// The pane rectangles the spectrogram bitmaps were built for. StretchSpectrogram sizes its
        /// source slice from these.
        /// </summary>
        private Rectangle rtLeftOrigin;
        private Rectangle rtRightOrigin;
        /// <summary>
        /// The part of each spectrogram bitmap, in bitmap pixels, that covers the visible time
        /// span. It is stretched over the whole pane when drawn.
        /// </summary>
        private Rectangle rtLeftSrc;
        private Rectangle rtRightSrc;

        /// <summary>
        /// Waveform polylines in control coordinates; null means nothing to draw for that channel.
        /// </summary>
        private GraphicsPath pathLeftWave = null;
        private GraphicsPath pathRightWave = null;

        private GraphicsPath pathHorizontalBar = null;
        private GraphicsPath pathLeftAmp = null;
        private GraphicsPath pathRightAmp = null;

        private GraphicsPath pathProgressIndicator = null;

        /// <summary>
        /// Parallel lists: label i is drawn at point i. The amplitude lists and the ruler lists are
        /// each rebuilt from scratch by their update methods.
        /// </summary>
        private List<string> listLeftAmpStr = null;
        private List<PointF> listLeftAmpPt = null;
        private List<string> listRightAmpStr = null;
        private List<PointF> listRightAmpPt = null;

        private List<string> listTimeStr = null;
        private List<PointF> listTimePt = null;

        private Color clrWavePane = Color.Black;
        private Color clrTrackBar = Color.Black;
        private Color clrBack = Color.White;
        private Color clrIndicator = Color.Red;
        private Color clrCenterLine = Color.Gray;
        private Color clrWave = Color.FromArgb(0, 255, 0);
        private Color clrSelectedBack = Color.FromArgb(0, 0, 255);
        private Color clrSelectedWave = Color.FromArgb(0, 0, 192);

        private Pen penIndicator;
        private Pen penCenterLine;
        private Pen penWave;
        private Pen penSelectedWave;
        private Pen penBar;
        private Pen penBorder;

        private Font drawFont = null;
        private SolidBrush drawBrush = null;
        
        private SolidBrush brWave;
        private SolidBrush brBack;
        private SolidBrush brSelected;
        private LinearGradientBrush brScroll;
        private SolidBrush brSelectScroll;
        private SolidBrush brPoint;

        /// <summary>
        /// A mouse press starts one of two gestures: dragging the scroll thumb (isScrollDown) or
        /// selecting or clicking in the wave area (isMouseDown).
        /// </summary>
        private bool isMouseDown = false;
        private bool isScrollDown = false;
        private PointF mouseDownPoint;
        private PointF currentPoint;

        /// <summary>
        /// Current zoom width in seconds that the mouse wheel grows and shrinks. It is reset to the
        /// full channel length whenever new waveform or spectrogram data arrives.
        /// </summary>
        private double dblTimeWidth = 0;
        /// <summary>
        /// The visible time window. Every time-to-pixel mapping uses x = (t - start) / (end -
        /// start) * width, so these two values drive the waveform, ruler, selection and marker.
        /// </summary>
        private TimeSpan DispStartTime = new TimeSpan();
        private TimeSpan DispEndTime = new TimeSpan();

        private Cursor curPrevious = null;

        private Point ptOneCenterStart;
        private Point ptOneCenterEnd;
        private Point ptLeftCenterStart;
        private Point ptLeftCenterEnd;
        private Point ptRightCenterStart;
        private Point ptRightCenterEnd;
        /// <summary>
        /// Number of samples in the visible window, set by UpdateWaveform. DrawBufferedAll draws
        /// point markers only while it is below 100.
        /// </summary>
        int pointCount = 0;

        /// <summary>
        /// Scroll-thumb width in pixels. Panning is allowed only while it is less than the bar
        /// width, that is, while the view is zoomed in.
        /// </summary>
        double ScrollWidth = 0;
        PointF ptScroll;

        /// <summary>
        /// Set when the spectrogram bitmaps must be rebuilt, either after a switch to spectrogram
        /// mode or after a display-mode change. UpdateAllRegions clears it once the rebuild is
        /// done.
        /// </summary>
        private bool bUpdateSpectrogram = false;

        /// <summary>
        /// Applied to the selected span of a copy of the spectrogram bitmap, so that the selected
        /// time range is tinted on screen.
        /// </summary>
        float[][] colorMatrixElements = { 
           new float[] {1, 0, 0, 0, 0},  // red scaling factor of 1
           new float[] {0, 1, 0, 0, 0},  // green scaling factor of 1   
           new float[] {0, 0, 1, 0, 0},  // blue scaling factor of 1
           new float[] {0, 0, 0, 1, 0},  // alpha scaling factor of 1
           new float[] {0, 0.7f, 0, 0, 1}}; // green translation of 0.7

        /// <summary>
        /// True while a batch update runs, so individual Update methods skip their own draw and
        /// render. It starts true so nothing draws before the first full pass, and RenderGraphics
        /// clears it.
        /// </summary>
        private bool bDrawAll = true;

        public WaveForm()
        {
            // Pens and brushes are built from the colour fields once. Changing a colour field
            // later does not affect them.
            penIndicator = new Pen(clrIndicator);
            penCenterLine = new Pen(clrCenterLine);
            penWave = new Pen(clrWave);
            penSelectedWave = new Pen(clrSelectedWave);
            penBorder = new Pen(clrBack);
            penBar = new Pen(Color.Black);

            brPoint = new SolidBrush(clrWave);

            brWave = new SolidBrush(clrWavePane);
            brBack = new SolidBrush(clrBack);
            brSelected = new SolidBrush(clrSelectedBack);
            brScroll = new LinearGradientBrush(new Point(0, 0), new Point(1, 1), Color.Yellow, Color.Red);
            brSelectScroll = new SolidBrush(clrWave);

            isScrollDown = false;

            drawFont = new Font("Arial", 9);
            drawBrush = new SolidBrush(Color.Black);

            bUpdateSpectrogram = false;
            bDrawAll = true;

            // Last, so that a size change while it scales (Mono's fonts differ) finds the pens
            // and brushes made.
            InitializeComponent();
        }

        /// <summary>
        /// Creates the window Graphics, then reallocates the back buffer for the current size, on
        /// each call.
        /// </summary>
        private void CreateGraphicsContent()
        {         
            // Made anew each time: under Mono a Graphics keeps the clip of the size it was made at.
            if (grpThis != null)
                grpThis.Dispose();
            // GetThisRect returns early without grpThis, so the window Graphics must exist before
            // layout is computed.
            grpThis = this.CreateGraphics();

            GetThisRect();

            // Allocate a buffer of the correct dimensions.
            currentContext = BufferedGraphicsManager.Current;
            // The back buffer is rebuilt on each call so that it matches the control's current
            // size after a resize.
            currentContext.MaximumBuffer = new Size(this.rtThis.Height + 1, this.rtThis.Width + 1);

            if (bgrpThis != null)
                bgrpThis.Dispose();
            // The previous buffer is disposed just above, before this allocation for the full
            // client rectangle.
            bgrpThis = currentContext.Allocate(grpThis, rtThis);
        }

        /// <summary>
        /// Rebuilds both spectrogram bitmaps at the current pane sizes; UpdateSpectrogram paints
        /// into them next. A single-channel source records the full wave area as the origin for
        /// both sides, which StretchSpectrogram later uses to size its slice.
        /// </summary>
        private void CreateSpectrumGraphics()
        {
            if (grpLeft != null)
                grpLeft.Dispose();
            if (grpRight != null)
                grpRight.Dispose();
            if (bmpLeft != null)
                bmpLeft.Dispose();
            if (bmpRight != null)
                bmpRight.Dispose();
            // The bitmaps take their resolution from grpThis, so CreateGraphicsContent must have
            // run first.
            bmpLeft = new Bitmap(rtLeftWave.Width, rtLeftWave.Height, grpThis);
            bmpRight = new Bitmap(rtRightWave.Width, rtRightWave.Height, grpThis);

            grpLeft = Graphics.FromImage(bmpLeft);
            grpRight = Graphics.FromImage(bmpRight);

            if (null != soundPlayer)
            {
                if (soundPlayer.Channels == 1)
                {
                    rtLeftOrigin = this.rtOneWave;
                    rtRightOrigin = this.rtOneWave;
                }
                else
                {
                    rtLeftOrigin = this.rtLeftWave;
                    rtRightOrigin = this.rtRightWave;
                }
            }
        }

        /// <summary>
        /// Computes every layout rectangle from the control size and the player's display settings.
        /// Without the window Graphics nothing changes; without a player only rtThis and the scroll
        /// bar strip are set. Every update path calls it before using the rectangles.
        /// </summary>
        private void GetThisRect()
        {
            if (grpThis == null)
                return;

            rtThis.Location = new Point(0, 0);
            rtThis.Height = this.Size.Height;
            rtThis.Width = this.Size.Width;

            // Scroll Bar Display Region.
            rtScrollBar = rtThis;
            rtScrollBar.Height = 15;

            if (null == soundPlayer)
                return;

            // Showing the vertical scale takes 35 pixels off the scroll bar width. The wave panes
            // copy that width, so the freed columns on the right hold the amplitude labels.
            if (soundPlayer.VerticalScale != (int)enVerticalScale.NOVISIBLE)
                rtScrollBar.Width -= 35;

            // The thumb is inset 2 pixels from the bar's top-left corner, and its height becomes
            // 15 - 3 = 12.
            rtScroll = rtScrollBar;
            rtScroll.X += 2;
            rtScroll.Y += 2;
            rtScroll.Height -= 3;
            rtScroll.Width -= 3;

            rtSelectScroll = rtScroll;

            // Horizontal Bar Display Region.
            if (soundPlayer.HorizontalScale != (int)enHorizontalScale.NOVISIBLE)
            {
                // The ruler is 20 pixels tall and sits on the control's bottom edge; its width
                // comes from the thumb rectangle.
                rtHorizontalBar = rtScroll;
                rtHorizontalBar.Height = 20;
                rtHorizontalBar.Location = new Point(0,Height - rtHorizontalBar.Height);
            }

            // Wave Background Display Region.
            rtOneWave.Location = new Point(0, rtScrollBar.Height + 1);
            rtOneWave.Width = rtScrollBar.Width;
            // With the default 238-pixel height and a visible ruler: 238 - 15 - 2 = 221, and
            // subtracting 20 gives a 201-pixel wave area starting at y = 16.
            rtOneWave.Height = rtThis.Height - rtScrollBar.Height - 2;

            if (soundPlayer.HorizontalScale != (int)enHorizontalScale.NOVISIBLE)
                rtOneWave.Height -= rtHorizontalBar.Height;

            if (null == soundPlayer)
                return;
            
            // One pane shown: the hidden one is laid out over it too, as the amplitude columns
            // and the spectrogram bitmaps are sized from both.
            if (soundPlayer.DispMode == (int)enDispMode.LEFT)
            {
                rtLeftWave = rtOneWave;
                rtRightWave = rtOneWave;
            }
            else if (soundPlayer.DispMode == (int)enDispMode.RIGHT)
            {
                rtRightWave = rtOneWave;
                rtLeftWave = rtOneWave;
            }
            else
            {
                // Stereo layout: each pane is half the wave area minus 1. From 201, each pane is
                // 99 tall; the left pane starts at y = 16 and the right at the left pane's bottom
                // + 1 = 116.
                rtLeftWave.Width = rtScrollBar.Width;
                rtLeftWave.Height = rtOneWave.Height / 2 - 1;

                rtRightWave = rtLeftWave;
                rtLeftWave.Location = new Point(0,rtScrollBar.Bottom + 1);
                rtRightWave.Location = new Point(0,rtLeftWave.Bottom + 1);
            }

            // Wave Amplitude Display Region.
            if (soundPlayer.VerticalScale != (int)enVerticalScale.NOVISIBLE)
            {
                // The amplitude columns start one pixel right of the wave area and take the
                // remaining width. On a 496-pixel control with a 461-pixel wave area, the column
                // is 35 wide at x = 462.
                rtLeftAmp.X = rtOneWave.Right + 1;
                rtLeftAmp.Y = rtOneWave.Y;
                rtLeftAmp.Height = rtLeftWave.Height;
                rtLeftAmp.Width = rtThis.Width - rtLeftWave.Width;

                rtRightAmp = rtLeftAmp;
                rtRightAmp.Y = rtRightWave.Y;
            }

            // Repeat Region.;
            rtRepeatRegion.X = rtOneWave.X;
            // The selection band spans from 3 pixels below the wave top to 3 pixels above the
            // ruler, so it depends on rtHorizontalBar having been laid out.
            rtRepeatRegion.Y = rtOneWave.Y + 3;
            rtRepeatRegion.Height = rtHorizontalBar.Y - rtOneWave.Y - 6;
            rtRepeatRegion.Width = 0;

            // Initial Lines.
            ptOneCenterStart = new Point(rtOneWave.X, rtOneWave.Y + rtOneWave.Height / 2);
            ptOneCenterEnd = new Point(rtOneWave.X + rtOneWave.Width, rtOneWave.Y + rtOneWave.Height / 2);
            
            if (soundPlayer.DispMode != (int)enDispMode.RIGHT)
            {
                ptLeftCenterStart = new Point(rtLeftWave.X, rtLeftWave.Y + rtLeftWave.Height / 2);
                ptLeftCenterEnd = new Point(rtLeftWave.X + rtLeftWave.Width, rtLeftWave.Y + rtLeftWave.Height / 2);
            }
            if (soundPlayer.DispMode != (int)enDispMode.LEFT)
            {
                ptRightCenterStart = new Point(rtRightWave.X, rtRightWave.Y + rtRightWave.Height / 2);
                ptRightCenterEnd = new Point(rtRightWave.X + rtRightWave.Width, rtRightWave.Y + rtRightWave.Height / 2);
            }
        }

        private void soundPlayer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Maps each player property name to the smallest matching update. View and layout
            // changes get a full rebuild; selection and position changes only move their overlay.
            switch (e.PropertyName)
            {
                case "StartTime":
                    // Only the start is taken here; the EndTime case reads both ends, so a window
                    // change is expected to raise EndTime once both are set.
                    DispStartTime = soundPlayer.StartTime;
                    UpdateAllRegions();
                    break;
                case "EndTime":
                    DispStartTime = soundPlayer.StartTime;
                    DispEndTime = soundPlayer.EndTime;
                    UpdateAllRegions();
                    break;
                case "SelectionBegin":
                    // A selection change reads only the selection start; the SelectionEnd case
                    // reads both values.
                    startLoopRegion = soundPlayer.SelectionBegin.TotalSeconds;
                    UpdateRepeatRegion();
                    break;
                case "SelectionEnd":
                    startLoopRegion = soundPlayer.SelectionBegin.TotalSeconds;
                    endLoopRegion = soundPlayer.SelectionEnd.TotalSeconds;

                    UpdateRepeatRegion();
                    break;
                case "WaveformData":
                    // New data resets the zoom width to the whole channel before the waveform path
                    // is rebuilt.
                    dblTimeWidth = soundPlayer.ChannelLength;
                    UpdateWaveform();
                    break;
                case "SpectrogramData":
                    dblTimeWidth = soundPlayer.ChannelLength;
                    // The bitmap is painted for the whole track, and then the slice for the
                    // visible window is computed and drawn.
                    UpdateSpectrogram();
                    StretchSpectrogram(); // force a redraw
                    break;
                case "ChannelPosition":
                    // Only the marker moves; it is redrawn at once when no batch is running.
                    UpdateProgressIndicator();
                    break;
                case "ChannelLength":
                    // A new length makes the old selection seconds meaningless, so the selection
                    // is cleared before the full rebuild.
                    startLoopRegion = -1;
                    endLoopRegion = -1;

                    UpdateAllRegions();
                    break;
                case "ChangedDispMode":
                    // The spectrogram bitmaps are sized to the panes, so they are rebuilt for the
                    // new layout. A mono source only redraws when switched to the left channel.
                    if (soundPlayer.WaveMode == (int)enWaveMode.SPECTROGRAM)
                        bUpdateSpectrogram = true;
                    if(soundPlayer.Channels != 1 || soundPlayer.DispMode == (int)enDispMode.LEFT)
                        UpdateAllRegions();
                    break;
                case "ChangedWaveMode":
                    if (soundPlayer.WaveMode == (int)enWaveMode.SPECTROGRAM)
                        bUpdateSpectrogram = true;
                    UpdateAllRegions();
                    break;
                case "ChangedVerticalScale":
                    UpdateAllRegions();
                    break;
                case "ChangedHorizontalScale":
                    UpdateAllRegions();
                    break;
            }
        }

        /// <summary>
        /// Builds the play-position marker: two triangles 6 pixels wide and 5 pixels tall, pointing
        /// inward at the top and bottom of the wave area, joined by a vertical line at xPos.
        /// </summary>
        private void CreateProgressIndicator(float xPos)
        {
            if (soundPlayer == null || grpThis == null)
                return;

            var x0 = xPos;
            var y0 = rtOneWave.Y;
            var y1 = rtOneWave.Bottom - 2;

            PointF[] points1 = {new PointF(x0 - 3, y0),
                                new PointF(x0 + 3, y0),
                                new PointF(x0, y0 + 5)};

            PointF[] points2 = {new PointF(x0 - 3, y1),
                                new PointF(x0 + 3, y1),
                                new PointF(x0, y1 - 5)};

            if (pathProgressIndicator != null)
            {
                pathProgressIndicator = null;
                pathProgressIndicator = new GraphicsPath();
            }
            else
                pathProgressIndicator = new GraphicsPath();

            pathProgressIndicator.AddPolygon(points1);
            pathProgressIndicator.AddPolygon(points2);
            pathProgressIndicator.AddLine(new PointF(x0, y0 + 5), new PointF(x0, y1 - 5));
        }

        /// <summary>
        /// Paints the backdrop into the buffer. Later fills cover earlier ones: white over
        /// everything, then the black panes, then the selection band, then the borders, the scroll
        /// bar and the label backgrounds. Waveforms and labels are drawn over this afterwards by
        /// DrawBufferedAll.
        /// </summary>
        private void DrawBackgnd()
        {
            try
            {
                bgrpThis.Graphics.FillRectangle(brBack, rtThis);
                bgrpThis.Graphics.FillRectangle(brWave, rtOneWave);
                bgrpThis.Graphics.FillRectangle(brWave, rtLeftWave);
                bgrpThis.Graphics.FillRectangle(brWave, rtRightWave);

                if (startLoopRegion != -1)
                    bgrpThis.Graphics.FillRectangle(brSelected, rtRepeatRegion);

                if (null != soundPlayer)
                {
                    if (soundPlayer.DispMode == (int)enDispMode.LEFT)
                        bgrpThis.Graphics.DrawRectangle(penBorder, rtLeftWave);
                    else if (soundPlayer.DispMode == (int)enDispMode.RIGHT)
                        bgrpThis.Graphics.DrawRectangle(penBorder, rtRightWave);
                    else
                    {
                        bgrpThis.Graphics.DrawRectangle(penBorder, rtLeftWave);
                        bgrpThis.Graphics.DrawRectangle(penBorder, rtRightWave);
                    }

                    bgrpThis.Graphics.FillRectangle(brWave, rtScrollBar);
                    bgrpThis.Graphics.DrawRectangle(penBorder, rtScrollBar);

                    if (soundPlayer.HorizontalScale != (int)enHorizontalScale.NOVISIBLE)
                        bgrpThis.Graphics.FillRectangle(brBack, rtHorizontalBar);

                    if (soundPlayer.VerticalScale != (int)enVerticalScale.NOVISIBLE)
                    {
                        bgrpThis.Graphics.FillRectangle(brBack, rtLeftAmp);
                        bgrpThis.Graphics.FillRectangle(brBack, rtRightAmp);
                    }
                }
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Turns the player's position into an x coordinate in the current view. For example, a
        /// 10..20 s view, position 15 s and a 400-pixel width give 0.5 * 400 = 200. The result is
        /// clamped to the wave area, so a position outside the view pins the marker to an edge.
        /// </summary>
        private void UpdateProgressIndicator()
        {
            if (null == soundPlayer || grpThis == null)
                return;

            double xPos = 0;

            // With no channel length the marker stays at x = 0.
            if (soundPlayer.ChannelLength > 0)
            {
                // An unset end time (zero seconds) is taken as the whole channel, so the first
                // position update has a view to map into.
                if (DispEndTime.TotalSeconds == 0)
                    DispEndTime = TimeSpan.FromSeconds(soundPlayer.ChannelLength);
    
                double fTimePercent = (soundPlayer.ChannelPosition - DispStartTime.TotalSeconds) / (DispEndTime.TotalSeconds - DispStartTime.TotalSeconds);

                xPos = fTimePercent * rtOneWave.Width;

                if (xPos > rtOneWave.Right)
                    xPos = rtOneWave.Right;
                else if (xPos < rtOneWave.X)
                    xPos = rtOneWave.X;
            }
            
            CreateProgressIndicator((float)xPos);

            // Outside a batch the change is drawn and shown at once; inside a batch the caller
            // draws once at the end.
            if (false == bDrawAll)
            {
                DrawBufferedAll();
                RenderGraphics();
            }
        }

        /// <summary>
        /// Turns the samples in the visible window into one polyline per shown channel.
        /// WaveformData is read as interleaved pairs: index 2*i holds the left value and 2*i+1 the
        /// right, so there are Length / 2 sample positions.
        /// </summary>
        private void UpdateWaveform()
        {
            if (null == soundPlayer)
                return;

            try
            {
                // Too little data, or no window Graphics yet, leaves no paths, so DrawBufferedAll
                // skips the wave lines.
                if (grpThis == null || soundPlayer.WaveformData.Length <= 1)
                {
                    pathLeftWave = null;
                    pathRightWave = null;
                    return;
                }

                if (Math.Abs(DispEndTime.TotalSeconds - DispStartTime.TotalSeconds) < dblMinTimeWidth)
                {
                    pathLeftWave = null;
                    pathRightWave = null;
                    return;
                }
            }
            catch (System.Exception)
            {
                return;
            }

            if (DispStartTime < TimeSpan.Zero)
                DispStartTime = TimeSpan.Zero;
            
            // Time is mapped to a pair index by its share of the channel length. For example, 60 s
            // and 6000 values give 3000 pairs, and a 15..30 s view gives iStart 750 and iEnd 1500.
            int iStart = (int)((DispStartTime.TotalSeconds / soundPlayer.ChannelLength) * soundPlayer.WaveformData.Length / 2);
            int iEnd = (int)((DispEndTime.TotalSeconds / soundPlayer.ChannelLength) * soundPlayer.WaveformData.Length / 2);

            // The end index is kept inside the data so that 2 * cnt + 1 stays in range.
            if (iEnd >= soundPlayer.WaveformData.Length / 2)
                iEnd = soundPlayer.WaveformData.Length / 2 - 1;

            pointCount = iEnd - iStart;

            // An empty or reversed range clears the paths and resets pointCount, which turns off
            // the point markers.
            if (pointCount <= 0)
            {
                pathLeftWave = null;
                pathRightWave = null;

                pointCount = 0;
                return;
            }

            // Pixels per sample. With 750 samples on a 461-pixel pane, xStep is about 0.615.
            float xStep = (float)rtOneWave.Width / (pointCount);

            if (pathLeftWave == null)
            {
                pathLeftWave = new GraphicsPath();
                pathRightWave = new GraphicsPath();
            }
            else
            {
                pathLeftWave.Dispose();
                pathRightWave.Dispose();

                pathLeftWave = new GraphicsPath();
                pathRightWave = new GraphicsPath();
            } 

            RectangleF rtfTemp = new RectangleF();

            List<PointF> tmpListLeftPoint = new List<PointF>();
            List<PointF> tmpListRightPoint = new List<PointF>();

            // Pass 0 builds the left channel and pass 1 the right; the display mode skips the
            // hidden channel.
            for (int iCnt = 0; iCnt < 2; iCnt++)
            {
                if (soundPlayer.DispMode == (int)enDispMode.LEFT && iCnt == 1)
                    break;

                if (soundPlayer.DispMode == (int)enDispMode.RIGHT && iCnt == 0)
                    continue;

                if(iCnt == 0)
                    rtfTemp = rtLeftWave;
                else
                    rtfTemp = rtRightWave;

                float xPos = 0;
                float yPos = 0;

                int cnt = 0;

                for (cnt = iStart; cnt < iEnd; cnt++)
                {
                    xPos = (cnt - iStart) * xStep;
                    // Maps a sample value in -1..1 to the pane: 1 lands on the top edge, 0 on the
                    // middle, and -1 on the bottom edge (top + height).
                    yPos = (rtfTemp.Y) + (1 - (soundPlayer.WaveformData[2 * cnt + iCnt] - (-1)) / 2) * rtfTemp.Height;

                    if (iCnt == 0)
                        tmpListLeftPoint.Add(new PointF(xPos, yPos));
                    else
                        tmpListRightPoint.Add(new PointF(xPos, yPos));
                }

                // Keeps adding samples past iEnd while the line is still left of the pane's right
                // edge and data remains. This lets the line reach the edge when index truncation
                // fell short.
                while (xPos < (rtfTemp.X + rtfTemp.Width))
                {
                    if (cnt >= (soundPlayer.WaveformData.Length / 2))
                        break;

                    xPos = (cnt - iStart) * xStep;

                    yPos = (rtfTemp.Y) + (1 - (soundPlayer.WaveformData[2 * cnt + iCnt] - (-1)) / 2) * rtfTemp.Height;

                    if (iCnt == 0)
                        tmpListLeftPoint.Add(new PointF(xPos, yPos));
                    else
                        tmpListRightPoint.Add(new PointF(xPos, yPos));

                    cnt++;
                }
            }

            if (soundPlayer.DispMode == (int)enDispMode.LEFT)
            {
                pathLeftWave.AddLines(tmpListLeftPoint.ToArray());
            }
            else if (soundPlayer.DispMode == (int)enDispMode.RIGHT)
            {
                pathRightWave.AddLines(tmpListRightPoint.ToArray());
            }
            else
            {
                // In the two-pane mode, both channel lists must have points, otherwise the old
                // paths stay empty and nothing is drawn.
                if (tmpListLeftPoint.Count <= 0 || tmpListRightPoint.Count <= 0)
                    return;

                pathLeftWave.AddLines(tmpListLeftPoint.ToArray());
                pathRightWave.AddLines(tmpListRightPoint.ToArray());
            }

            if (null == soundPlayer.WaveformData)
            {
                pathLeftWave.PathData.Points = null;
                pathRightWave.PathData.Points = null;
            }

            if (false == bDrawAll)
            {
                DrawBufferedAll();
                RenderGraphics();
            }
        }

        /// <summary>
        /// Paints the spectrogram of the whole track into the pane bitmaps; the visible window is
        /// applied later by StretchSpectrogram. Each SpectrogramData[n] is one time column, with
        /// the left channel's bins in its first half and the right channel's in its second.
        /// </summary>
        private void UpdateSpectrogram()
        {
            if (null == soundPlayer)
                return;

            try
            {
                if (grpThis == null || soundPlayer.SpectrogramData.Length <= 1)
                {
                    // Nulling the bitmap surfaces tells DrawBufferedAll and StretchSpectrogram
                    // that there is no spectrogram to show.
                    grpLeft = null;
                    grpRight = null;
                    return;
                }

                if (Math.Abs(DispEndTime.TotalSeconds - DispStartTime.TotalSeconds) < dblMinTimeWidth)
                {
                    grpLeft = null;
                    grpRight = null;
                    return;
                }
            }
            catch (System.Exception)
            {
                return;
            }

            // All columns are used, so xStep spreads the whole track across the pane width.
            int iStart = 0;
            int iEnd = soundPlayer.SpectrogramData.Length;

            pointCount = iEnd - iStart;
            float xStep = (float)rtOneWave.Width / (pointCount);

            // New bitmaps are made at the current pane sizes. This is why a layout change sets
            // bUpdateSpectrogram.
            CreateSpectrumGraphics();

            if (null != soundPlayer.SpectrogramData && soundPlayer.SpectrogramData.Length > 1)
            {
                RectangleF rtfTemp = new RectangleF();
                Graphics spectrumGraph;

                // spectrogramData - left channel is first 1/2 - right channel is second
                for (int iCnt = 0; iCnt < 2; iCnt++)
                {
                    if (soundPlayer.DispMode == (int)enDispMode.LEFT && iCnt == 1)
                        return;

                    if (soundPlayer.DispMode == (int)enDispMode.RIGHT && iCnt == 0)
                        continue;

                    if (iCnt == 0)
                    {
                        rtfTemp = rtLeftWave;
                        spectrumGraph = grpLeft;

                        // Drawing happens in bitmap coordinates, so the pane rectangle is moved to
                        // the origin.
                        rtfTemp.X = 0;
                        rtfTemp.Y = 0;
                    }
                    else
                    {
                        rtfTemp = rtRightWave;
                        spectrumGraph = grpRight;

                        rtfTemp.X = 0;
                        rtfTemp.Y = 0;
                    }

                    float xPos = 0;
                    float yPos = 0;

                    for (int n = 0; n < soundPlayer.SpectrogramData.Length; n++)
                    {
                        xPos = (n - iStart) * xStep;
                        // Bins per channel are half the column length. For example, 256 values
                        // give 128 bins, and a 99-pixel pane gives a yStep of about 0.77.
                        float yStep = rtfTemp.Height / (soundPlayer.SpectrogramData[n].Length / 2);

                        // Bins are taken two at a time; each rectangle covers both bins with a
                        // vertical gradient between them.
                        for (int yCnt = 0; yCnt < soundPlayer.SpectrogramData[n].Length / 2; yCnt += 2)
                        {
                            RectangleF rtSpect = new RectangleF();

                            // Measured up from the bottom, so low bins sit at the bottom of the
                            // pane. Near the top, the value is clamped to the pane's top edge.
                            yPos = rtfTemp.Bottom - yStep * (yCnt + 2);

                            if (yPos < rtfTemp.Y)
                                yPos = rtfTemp.Y;

                            rtSpect.X = xPos;
                            rtSpect.Y = yPos;
                            rtSpect.Width = xStep;
                            rtSpect.Height = yStep * 2;

                            // The magnitude is scaled to a colour level; 0.5 becomes level 255,
                            // which is pure red. The index iCnt * half + yCnt selects the
                            // channel's half of the column.
                            Color clrCnt1 = GetGradientColor((int)(MaxGradientColor * soundPlayer.SpectrogramData[n][iCnt * soundPlayer.SpectrogramData[n].Length / 2 + yCnt] / (MaxSpectrum - MinSpectrum)));
                            Color clrCnt2 = GetGradientColor((int)(MaxGradientColor * soundPlayer.SpectrogramData[n][iCnt * soundPlayer.SpectrogramData[n].Length / 2 + yCnt + 1] / (MaxSpectrum - MinSpectrum)));
                            // A vertical gradient runs from its first colour at the top to its
                            // second at the bottom, so the higher bin's colour is on top.
                            using (LinearGradientBrush clrBrash = new LinearGradientBrush(rtSpect, clrCnt2, clrCnt1, LinearGradientMode.Vertical))
                                spectrumGraph.FillRectangle(clrBrash, rtSpect);
                        }
                    }
                }
            }
            else
            {
                grpLeft = null;
                grpRight = null;
            }
        }

        /// <summary>
        /// Works out which part of the whole-track spectrogram bitmap covers the visible window.
        /// For example, with 60 s, a 15..30 s view and a 461-pixel origin, x runs from 115.25 to
        /// 230.5, giving a source X of 115 and a width of 115. That slice is stretched over the
        /// pane when drawn.
        /// </summary>
        private void StretchSpectrogram()
        {
            if (null == soundPlayer)
                return;

            try
            {
                if (grpThis == null || soundPlayer.SpectrogramData.Length <= 1)
                {
                    grpLeft = null;
                    grpRight = null;
                    return;
                }

                if (Math.Abs(DispEndTime.TotalSeconds - DispStartTime.TotalSeconds) < dblMinTimeWidth)
                {
                    grpLeft = null;
                    grpRight = null;
                    return;
                }
            }
            catch (System.Exception)
            {
                return;
            }

            if (DispStartTime < TimeSpan.Zero)
                DispStartTime = TimeSpan.Zero;

            float xPosStart = (float)(DispStartTime.TotalSeconds / soundPlayer.ChannelLength) * rtLeftOrigin.Width;
            float xPosEnd = (float)(DispEndTime.TotalSeconds / soundPlayer.ChannelLength) * rtLeftOrigin.Width;

            // The slice is clamped to the bitmap and put in order, so its width is not negative.
            if (xPosStart < rtLeftOrigin.Left)
                xPosStart = rtLeftOrigin.Left;

            if (xPosEnd > rtLeftOrigin.Right)
                xPosEnd = rtLeftOrigin.Right;

            if (xPosStart > xPosEnd)
            {
                float swap = xPosStart;
                xPosStart = xPosEnd;
                xPosEnd = swap;
            }

            if (grpLeft != null && soundPlayer.DispMode != (int)enDispMode.RIGHT)
            {
                rtLeftSrc.X = (int)xPosStart;
                rtLeftSrc.Y = 0;

                rtLeftSrc.Width = (int)(xPosEnd - xPosStart);
                rtLeftSrc.Height = this.rtLeftOrigin.Height;
            }
            if (grpRight != null && soundPlayer.DispMode != (int)enDispMode.LEFT)
            {
                rtRightSrc.X = (int)xPosStart;
                rtRightSrc.Y = 0;

                rtRightSrc.Width = (int)(xPosEnd - xPosStart);
                rtRightSrc.Height = this.rtRightOrigin.Height;
            }

            if (false == bDrawAll)
            {
                DrawBufferedAll();
                RenderGraphics();
            }
        }

        /// <summary>
        /// Maps a level from 0 to 510 onto a colour ramp. Levels 0..128 give purple with equal red
        /// and blue; 129..255 raise red while blue falls; 256..510 keep red at 255 while green
        /// rises towards yellow. For example, level 300 gives (255, 45, 0).
        /// </summary>
        private Color GetGradientColor(int nLevel)
        {
            int iR;
            int iG;
            int iB;

            try
            {
                if (nLevel > MaxGradientColor)
                    nLevel = MaxGradientColor;

                if (nLevel >= 0 && nLevel <= 128)
                {
                    iR = nLevel;
                    iB = nLevel;
                    iG = 0;
                }
                else if (nLevel <= 255)
                {
                    iR = nLevel;
                    iG = 0;
                    iB = 255 - nLevel;
                }
                else
                {
                    iR = 255;
                    iG = nLevel - 255;
                    iB = 0;
                }
            }
            catch (System.Exception)
            {
                iR = 0;
                iG = 0;
                iB = 0;
            }
    
            return Color.FromArgb(iR, iG, iB);
        }

        /// <summary>
        /// Converts the selection's seconds into a band in the visible window, clamped to the wave
        /// area. For example, a 0..10 s view, a 2..4 s selection and a 461-pixel width give x =
        /// 92.2 and width = 92.2. With no selection, both ends are -1 and clamp to the left edge,
        /// so the width becomes 0.
        /// </summary>
        private void UpdateRepeatRegion()
        {
            if (null == soundPlayer || grpThis == null)
                return;

            if (soundPlayer.ChannelLength <= 0)
            {
                rtRepeatRegion.Width = 0;
                rtRepeatRegion.Height = 0;
                return;
            }

            double fBeginTimePercent = (startLoopRegion - DispStartTime.TotalSeconds) / (DispEndTime.TotalSeconds - DispStartTime.TotalSeconds);
            double xPosBegin = fBeginTimePercent * rtOneWave.Width;

            if (xPosBegin < rtOneWave.Left)
                xPosBegin = rtOneWave.Left;

            if (xPosBegin > rtOneWave.Right)
                xPosBegin = rtOneWave.Right;

            double fEndTimePercent = (endLoopRegion - DispStartTime.TotalSeconds) / (DispEndTime.TotalSeconds - DispStartTime.TotalSeconds);
            double xPosEnd = fEndTimePercent * rtOneWave.Width;

            if (xPosEnd < rtOneWave.Left)
                xPosEnd = rtOneWave.Left;

            if (xPosEnd > rtOneWave.Right)
                xPosEnd = rtOneWave.Right;

            rtRepeatRegion.X = (float)xPosBegin;
            rtRepeatRegion.Y = rtOneWave.Y + 3;
            rtRepeatRegion.Width = (float)(xPosEnd - xPosBegin);
            if (rtRepeatRegion.Width < 0)
                rtRepeatRegion.Width = 0;
            rtRepeatRegion.Height = rtHorizontalBar.Y - rtOneWave.Y - 6;

            if (false == bDrawAll)
            {
                DrawBufferedAll();
                RenderGraphics();
            }
        }

        /// <summary>
        /// Redoes the layout and then rebuilds the ruler ticks and labels in seconds or in samples,
        /// depending on the player's horizontal scale.
        /// </summary>
        private void UpdateHorizontalBar()
        {
            GetThisRect();
            if (soundPlayer.HorizontalScale != (int)enHorizontalScale.NOVISIBLE)
            {
                if (soundPlayer.HorizontalScale == (int)enHorizontalScale.TIME)
                    UpdateHorizontalBarInTime();
                else if (soundPlayer.HorizontalScale == (int)enHorizontalScale.SAMPLE)
                    UpdateHorizontalBarInSmpl();
            }


            if (false == bDrawAll)
            {
                DrawBufferedAll();
                RenderGraphics();
            }
        }

        /// <summary>
        /// Builds time ticks at about one hundredth of the visible span, rounded down to a single
        /// digit times a power of ten. For example, a 10 s view gives 0.1, then iLoop = 1 and 1.0,
        /// then 2 / 2 = 1, so the interval is 0.1 s. A 250 s view gives 2.5, then (int)5 / 2 = 2,
        /// so the interval is 2 s with iLoop = 0.
        /// </summary>
        private void UpdateHorizontalBarInTime()
        {
            if (null == soundPlayer || Math.Abs(DispEndTime.TotalSeconds - DispStartTime.TotalSeconds) < dblMinTimeWidth)
                return;

            double fTmpInterval = DispEndTime.TotalSeconds - DispStartTime.TotalSeconds;
            double xInterval;

            const int MINORCNT = 100;

            double dispTime = DispStartTime.TotalSeconds;
            int tickCnt = 0;

            float xPos = rtHorizontalBar.X;

            xInterval = fTmpInterval / MINORCNT;

            int iLoop = 0;
            while (xInterval < 1)
            {
                iLoop++;
                xInterval *= 10;
            }
            // (int)(x * 2) / 2 is integer division, so it keeps only the integer part. For
            // example, 3.7 becomes 7 / 2 = 3.
            xInterval = ((int)(xInterval * 2)) / 2;
            xInterval /= (int)Math.Pow(10, iLoop);

            if (pathHorizontalBar != null)
                pathHorizontalBar.Dispose();

            if (listTimeStr != null)
            {
                listTimeStr = null;
                listTimePt = null;
            }

            listTimeStr = new List<string>();
            listTimePt = new List<PointF>();

            pathHorizontalBar = new GraphicsPath();

            // Ticks start exactly at the view start, not at a rounded time, so labelled ticks fall
            // at start + 10k intervals.
            while (dispTime < DispEndTime.TotalSeconds)
            {
                GraphicsPath path = new GraphicsPath();

                xPos = (float)((dispTime - DispStartTime.TotalSeconds) / fTmpInterval * rtHorizontalBar.Width);

                if (xPos > (rtHorizontalBar.X + rtHorizontalBar.Width))
                {
                    path.Dispose();
                    return;
                }

                // Every tenth tick is a major tick: it is taller and carries a label in the form
                // minutes:seconds.fraction. The time is rounded to the fraction's iLoop digits,
                // so a sum such as 2.3999 reads 2.40, and the fraction keeps its leading zeros.
                if (tickCnt % 10 == 0)
                {
                    path.AddLine((int)xPos, rtHorizontalBar.Y, (int)xPos, rtHorizontalBar.Y + 3);
                    double labelTime = Math.Round(dispTime, iLoop);
                    // For example, 125.3 s with iLoop = 1 becomes "2:5.3"; the seconds part is not
                    // zero-padded.
                    string tmpStr = (int)labelTime / 60 + ":" + (int)labelTime % 60 + "." + Convert.ToInt32(Math.Round(labelTime * Math.Pow(10, iLoop)) % Math.Pow(10, iLoop)).ToString("D" + iLoop);
                    PointF point = new PointF(xPos - 3, rtHorizontalBar.Y + 5);
                    listTimePt.Add(point);
                    listTimeStr.Add(tmpStr);
                    pathHorizontalBar.AddPath(path, false);
                }
                else
                {
                    path.AddLine((int)xPos, rtHorizontalBar.Y, (int)xPos, rtHorizontalBar.Y + 1);
                    pathHorizontalBar.AddPath(path, false);
                }
                path.Dispose();

                tickCnt++;
                dispTime = dispTime + xInterval;
            }
        }

        /// <summary>
        /// Builds ruler ticks in sample counts obtained from the player's Second2Length. The
        /// interval is one hundredth of the view, cut to its leading digit. For example, a
        /// 4410-sample view gives 44; iScale ends at 10, giving 40; and 4410 / 40 = 110 is more
        /// than 100, so the interval doubles to 80.
        /// </summary>
        private void UpdateHorizontalBarInSmpl()
        {
            if (null == soundPlayer || Math.Abs(DispEndTime.TotalSeconds - DispStartTime.TotalSeconds) < dblMinTimeWidth)
                return;

            int iViewLength = soundPlayer.Second2Length(DispEndTime.TotalSeconds - DispStartTime.TotalSeconds);
            int startTime = soundPlayer.Second2Length(DispStartTime.TotalSeconds);
            int endTime = soundPlayer.Second2Length(DispEndTime.TotalSeconds);

            int xInterval;

            const int MINORCNT = 100;

            int iScale = 1;

            int dispTime = soundPlayer.Second2Length(DispStartTime.TotalSeconds);
            int tickCnt = 0;

            float xPos = rtHorizontalBar.X;

            xInterval = iViewLength / MINORCNT;

            while (xInterval / iScale > 0)
            {
                iScale *= 10;
            }

            iScale /= 10;

            if (0 == iScale)
                iScale = 1;

            xInterval = xInterval / iScale * iScale;

            if (0 == xInterval)
                xInterval = 1;

            if ((iViewLength / xInterval) > MINORCNT)
                xInterval *= 2;

            // The first tick is rounded down to a multiple of iScale, so it may lie slightly left
            // of the ruler.
            dispTime = dispTime / iScale * iScale;

            xInterval = (xInterval * 2) / 2;

            if (pathHorizontalBar != null)
                pathHorizontalBar.Dispose();

            if (listTimeStr != null)
            {
                listTimeStr = null;
                listTimePt = null;
            }
            
            listTimeStr = new List<string>();
            listTimePt = new List<PointF>();

            pathHorizontalBar = new GraphicsPath();

            while (true)
            {
                GraphicsPath path = new GraphicsPath();

                xPos = (float)(dispTime - soundPlayer.Second2Length(DispStartTime.TotalSeconds)) / iViewLength * rtHorizontalBar.Width;

                if (xPos > (rtHorizontalBar.X + rtHorizontalBar.Width))
                {
                    path.Dispose();
                    return;
                }

                // Wide views label every tenth tick; views under 50 samples label every tick,
                // since they have few ticks.
                if ((iViewLength > 50 && tickCnt % 10 == 0) || iViewLength < 50)
                {
                    path.AddLine((int)xPos, rtHorizontalBar.Y, (int)xPos, rtHorizontalBar.Y + 3);
                    string tmpStr = Convert.ToString(dispTime);
                    PointF point = new PointF(xPos - 3, rtHorizontalBar.Y + 5);
                    listTimePt.Add(point);
                    listTimeStr.Add(tmpStr);
                    pathHorizontalBar.AddPath(path, false);
                }
                else
                {
                    path.AddLine((int)xPos, rtHorizontalBar.Y, (int)xPos, rtHorizontalBar.Y + 1);
                    pathHorizontalBar.AddPath(path, false);
                }
                path.Dispose();

                tickCnt++;
                dispTime = dispTime + xInterval;
            }
        }

        /// <summary>
        /// Redoes the layout and then rebuilds the scale column: a linear scale for amplitude or
        /// frequency, and the decibel scale for anything else.
        /// </summary>
        private void UpdateVerticalBar()
        {
            GetThisRect();
            if (soundPlayer.VerticalScale != (int)enVerticalScale.NOVISIBLE)
            {
                if (soundPlayer.VerticalScale == (int)enVerticalScale.AMPLITUDE || soundPlayer.VerticalScale == (int)enVerticalScale.FREQUENCY)
                    UpdateVerticalBarInAmp();
                else
                    UpdateVerticalBarInDecibel();
            }

            if (false == bDrawAll)
            {
                DrawBufferedAll();
                RenderGraphics();
            }
        }

        /// <summary>
        /// Builds 9 marks splitting the range into 8 steps. Amplitude runs from -1 to 1 in steps of
        /// 0.25; frequency runs from 0 to half the sample rate, so 44100 Hz gives 0 to 22050 in
        /// steps of 2756.25.
        /// </summary>
        private void UpdateVerticalBarInAmp()
        {
            int iCount = 8;
            double fMaxAmp = 1, fMinAmp = -1;
            string strScale = "Amp";

            if ((int)enVerticalScale.FREQUENCY == soundPlayer.VerticalScale)
            {
                fMinAmp = 0;
                fMaxAmp = soundPlayer.SampleRate / 2.0;
                strScale = "Hz";
            }
            
            double fIntervalAmp = (fMaxAmp - fMinAmp) / iCount;

            if (pathLeftAmp != null)
            {
                pathLeftAmp.Dispose();
                pathRightAmp.Dispose();
                listLeftAmpPt = null;
                listRightAmpPt = null;
                listLeftAmpStr = null;
                listRightAmpStr = null;
            }

            pathLeftAmp = new GraphicsPath();
            pathRightAmp = new GraphicsPath();
            listLeftAmpPt = new List<PointF>();
            listRightAmpPt = new List<PointF>();
            listLeftAmpStr = new List<string>();
            listRightAmpStr = new List<string>();

            double yInterval;
            Rectangle rtfTemp = new Rectangle();
            GraphicsPath pathWork;
            
            for (int iCnt = 0; iCnt < 2; iCnt++)
            {
                if (iCnt == 0)
                {
                    rtfTemp = rtLeftAmp;
                    pathWork = pathLeftAmp;
                    listLeftAmpPt.Clear();
                    listLeftAmpStr.Clear();
                }
                else
                {
                    rtfTemp = rtRightAmp;
                    pathWork = pathRightAmp;
                    listRightAmpPt.Clear();
                    listRightAmpStr.Clear();
                }

                // Height and count are both integers, so the spacing is truncated: a 99-pixel pane
                // gives 12 pixels.
                yInterval = rtfTemp.Height / iCount;
                for (int i = 0; i <= iCount; i++)
                {
                    PointF point = new PointF();
                    GraphicsPath path = new GraphicsPath();
                    // Marks are placed from 3 pixels above the pane bottom upward; any mark that
                    // would go above the pane is moved to 3 pixels below its top.
                    int yPos = rtfTemp.Y - 3 + rtfTemp.Height - (int)(i * yInterval);
                    
                    if(yPos < rtfTemp.Y)
                        yPos = rtfTemp.Y + 3;

                    path.AddLine(rtfTemp.X, yPos, rtfTemp.X + 3, yPos);
                    point.X = rtfTemp.X + 6;
                    point.Y = yPos - 8;

                    string tmpStr = Convert.ToString(fMinAmp + (fIntervalAmp * i));

                    // The topmost mark shows the unit name instead of a value and gets no tick
                    // line.
                    if (i == iCount)
                        tmpStr = strScale;

                    if (iCnt == 0)
                    {
                        listLeftAmpStr.Add(tmpStr);
                        listLeftAmpPt.Add(point);
                    }
                    else
                    {
                        listRightAmpStr.Add(tmpStr);
                        listRightAmpPt.Add(point);
                    }

                    if (i < iCount)
                        pathWork.AddPath(path, false);
                    path.Dispose();
                }
            }
        }

        /// <summary>
        /// Builds 19 marks from the bottom of each column. Labels fall from 0 to -90 dB in 10 dB
        /// steps up to the middle, then rise back to -10 dB, and the last mark shows the unit, so
        /// the scale is mirrored about the centre.
        /// </summary>
        private void UpdateVerticalBarInDecibel()
        {
            int iCount = 9;
            double fMaxAmp = 0, fMinAmp = -90;
            string strScale = "dB";
            double fIntervalAmp = (fMaxAmp - fMinAmp) / iCount;

            if (pathLeftAmp != null)
            {
                pathLeftAmp.Dispose();
                pathRightAmp.Dispose();
                listLeftAmpPt = null;
                listRightAmpPt = null;
                listLeftAmpStr = null;
                listRightAmpStr = null;
            }

            pathLeftAmp = new GraphicsPath();
            pathRightAmp = new GraphicsPath();
            listLeftAmpPt = new List<PointF>();
            listRightAmpPt = new List<PointF>();
            listLeftAmpStr = new List<string>();
            listRightAmpStr = new List<string>();

            double yInterval;
            Rectangle rtfTemp = new Rectangle();
            GraphicsPath pathWork;

            for (int iCnt = 0; iCnt < 2; iCnt++)
            {
                if (iCnt == 0)
                {
                    rtfTemp = rtLeftAmp;
                    pathWork = pathLeftAmp;
                    listLeftAmpPt.Clear();
                    listLeftAmpStr.Clear();
                }
                else
                {
                    rtfTemp = rtRightAmp;
                    pathWork = pathRightAmp;
                    listRightAmpPt.Clear();
                    listRightAmpStr.Clear();
                }

                // The spacing is the integer height divided by 17: a 99-pixel pane gives 5 pixels.
                yInterval = rtfTemp.Height / (iCount * 2 - 1);
                for (int i = 0; i <= iCount * 2; i++)
                {
                    PointF point = new PointF();
                    GraphicsPath path = new GraphicsPath();
                    int yPos = rtfTemp.Y + rtfTemp.Height - (int)(i * yInterval);

                    if (yPos < rtfTemp.Y)
                        yPos = rtfTemp.Y + 3;

                    path.AddLine(rtfTemp.X, yPos, rtfTemp.X + 3, yPos);
                    point.X = rtfTemp.X + 6;
                    point.Y = yPos - 8;

                    string tmpStr;
                    if (i <= iCount)
                       tmpStr = Convert.ToString(fMaxAmp - fIntervalAmp * i);
                    else
                        tmpStr = Convert.ToString(fIntervalAmp * (i - iCount) + fMinAmp);

                    if (i == iCount * 2)
                        tmpStr = strScale;

                    // The first mark and the second-to-last mark are ticked but not labelled; the
                    // last mark is labelled but not ticked.
                    if (i != 0 && i != (iCount * 2 - 1))
                    {
                        if (iCnt == 0)
                        {
                            listLeftAmpStr.Add(tmpStr);
                            listLeftAmpPt.Add(point);
                        }
                        else
                        {
                            listRightAmpStr.Add(tmpStr);
                            listRightAmpPt.Add(point);
                        }
                    }
                    if(i != (iCount * 2))
                        pathWork.AddPath(path, false);
                    path.Dispose();
                }
            }
        }


        /// <summary>
        /// Sizes and places the scroll thumb as the view's share of the whole track. For example,
        /// with 60 s, a 15..30 s view and a 461-pixel bar, the width is 115.25 and x is 115.25, so
        /// the thumb gets X = 117 and width 112.
        /// </summary>
        private void UpdateScrollBar()
        {
            if (null == soundPlayer || soundPlayer.ChannelLength <= 0)
                return;

            ScrollWidth = (DispEndTime.TotalSeconds - DispStartTime.TotalSeconds) / soundPlayer.ChannelLength * rtScrollBar.Width;
            // A very narrow view still gets a thumb of at least 1/30 of the bar, so it can be
            // grabbed.
            if (ScrollWidth < rtScrollBar.Width / ScrollDiffGaps)
                ScrollWidth = rtScrollBar.Width / ScrollDiffGaps;

            double xPos = DispStartTime.TotalSeconds / soundPlayer.ChannelLength * rtScrollBar.Width;

            rtScroll.X = (int)xPos + 2;
            rtScroll.Width = (int)ScrollWidth - 3;

            if(rtScroll.X < rtOneWave.X)
                rtScroll.X = rtOneWave.X + 1;

            if (rtScroll.X + rtScroll.Width > (rtOneWave.X + rtOneWave.Width))
                rtScroll.X = rtOneWave.X + rtOneWave.Width - rtScroll.Width - 1;

            rtSelectScroll = rtScroll;

            // The selection is shown on the bar at whole-track scale. A zero selection gives a
            // zero-width strip.
            rtSelectScroll.X = (int)(soundPlayer.SelectionBegin.TotalSeconds / soundPlayer.ChannelLength * rtScrollBar.Width);
            rtSelectScroll.Width = (int)((soundPlayer.SelectionEnd.TotalSeconds - soundPlayer.SelectionBegin.TotalSeconds) / soundPlayer.ChannelLength * rtScrollBar.Width);

            if (rtSelectScroll.Width <= 0)
                rtSelectScroll.Width = 0;

            if (rtScroll.Width <= 0)
                rtScroll.Width = 0;

            if (rtSelectScroll.X < rtScrollBar.Left)
                rtSelectScroll.X = rtScrollBar.Left + 1;

            if (rtSelectScroll.Right > rtScrollBar.Right)
                rtSelectScroll.X = rtScrollBar.Right - rtSelectScroll.Width - 1;
        }

        /// <summary>
        /// Composes a full frame into the back buffer in this order: background, centre lines,
        /// waveform or spectrogram, scale column, ruler, scroll bar, and the position marker last
        /// so it stays on top. It does not show the frame; RenderGraphics must follow.
        /// </summary>
        private void DrawBufferedAll()
        {
            if (grpThis == null)
            {
                grpThis = this.CreateGraphics();
            }

            DrawBackgnd();

            if (soundPlayer != null)
            {
                if (soundPlayer.WaveMode == (int)enWaveMode.WAVE)
                {
                    if (soundPlayer.DispMode == (int)enDispMode.LEFT)
                    {
                        try
                        {
                            bgrpThis.Graphics.DrawLine(penCenterLine, ptLeftCenterStart, ptLeftCenterEnd);
                        }
                        catch (System.Exception)
                        {

                        }
                    }
                    else if (soundPlayer.DispMode == (int)enDispMode.RIGHT)
                    {
                        try
                        {
                            bgrpThis.Graphics.DrawLine(penCenterLine, ptRightCenterStart, ptRightCenterEnd);
                        }
                        catch (System.Exception)
                        {

                        }
                    }
                    else
                    {
                        try
                        {
                            bgrpThis.Graphics.DrawLine(penCenterLine, ptLeftCenterStart, ptLeftCenterEnd);
                            bgrpThis.Graphics.DrawLine(penCenterLine, ptRightCenterStart, ptRightCenterEnd);
                        }
                        catch (System.Exception)
                        {

                        }
                    }

                    if (pathLeftWave != null && soundPlayer.DispMode != (int)enDispMode.RIGHT)
                    {
                        try
                        {
                            bgrpThis.Graphics.DrawPath(penWave, pathLeftWave);
                        }
                        catch (System.Exception)
                        {

                        }

                        // When zoomed in to fewer than 100 samples, each sample vertex also gets a
                        // 4x4 dot centred on it.
                        if (pointCount < 100)
                        {
                            for (int cnt = 0; cnt < pointCount; cnt++)
                            {
                                bgrpThis.Graphics.FillRectangle(brPoint, pathLeftWave.PathData.Points[cnt].X - 2, pathLeftWave.PathData.Points[cnt].Y - 2, 4, 4);
                            }
                        }
                    }
                    if (pathRightWave != null && soundPlayer.DispMode != (int)enDispMode.LEFT)
                    {
                        try
                        {
                            bgrpThis.Graphics.DrawPath(penWave, pathRightWave);
                        }
                        catch (System.Exception)
                        {

                        }

                        if (pointCount < 100)
                        {
                            for (int cnt = 0; cnt < pointCount; cnt++)
                            {
                                bgrpThis.Graphics.FillRectangle(brPoint, pathRightWave.PathData.Points[cnt].X - 2, pathRightWave.PathData.Points[cnt].Y - 2, 4, 4);
                            }
                        }
                    }
                }
                else
                {
                    // Spectrogram mode draws from a copy of the bitmap, so the selection tint does
                    // not build up in the stored bitmap across redraws.
                    ColorMatrix clrMatrix = new ColorMatrix(colorMatrixElements);
                    ImageAttributes imgAttributes = new ImageAttributes();
                    imgAttributes.SetColorMatrix(clrMatrix,ColorMatrixFlag.Default,ColorAdjustType.Bitmap);
 
                    if (grpLeft != null && soundPlayer.DispMode != (int)enDispMode.RIGHT)
                    {
                        Bitmap bmpTinted = new Bitmap(bmpLeft);
                        Graphics grpTinted = Graphics.FromImage(bmpTinted);
                        // The selection is mapped to bitmap pixels at whole-track scale. With no
                        // selection (-1) both ends round to about the same small value, so the
                        // tinted width is zero.
                        int iStart = (int)(startLoopRegion / soundPlayer.ChannelLength * bmpLeft.Width);
                        int iEnd = (int)(endLoopRegion / soundPlayer.ChannelLength * bmpLeft.Width);

                        Rectangle destRect = new Rectangle();
                        destRect.X = iStart;
                        destRect.Width = iEnd - iStart;
                        destRect.Y = 0;
                        destRect.Height = rtLeftOrigin.Height;
                        if (destRect.X < 0) destRect.X = 0;
                        if (destRect.Y < 0) destRect.Y = 0;

                        // Redraws the selected columns of the copy onto themselves through the
                        // colour matrix, tinting only that span.
                        grpTinted.DrawImage(bmpTinted, destRect, (float)destRect.X, 0, (float)(destRect.Width), (float)(destRect.Height), GraphicsUnit.Pixel, imgAttributes);

                        // Stretches the visible slice computed by StretchSpectrogram over the
                        // whole pane.
                        bgrpThis.Graphics.DrawImage(bmpTinted, rtLeftWave, rtLeftSrc, GraphicsUnit.Pixel);
                        grpTinted.Dispose();
                        bmpTinted.Dispose();
                    }
                    
                    if (grpRight != null && soundPlayer.DispMode != (int)enDispMode.LEFT)
                    {
                        Bitmap bmpTinted = new Bitmap(bmpRight);
                        Graphics grpTinted = Graphics.FromImage(bmpTinted);
                        int iStart = (int)(startLoopRegion / soundPlayer.ChannelLength * bmpRight.Width);
                        int iEnd = (int)(endLoopRegion / soundPlayer.ChannelLength * bmpRight.Width);

                        Rectangle destRect = new Rectangle();
                        destRect.X = iStart;
                        destRect.Width = iEnd - iStart;
                        destRect.Y = 0;
                        destRect.Height = rtRightOrigin.Height;
                        if (destRect.X < 0) destRect.X = 0;
                        if (destRect.Y < 0) destRect.Y = 0;

                        grpTinted.DrawImage(bmpTinted, destRect, (float)destRect.X, 0, (float)(destRect.Width), (float)(destRect.Height), GraphicsUnit.Pixel, imgAttributes);

                        bgrpThis.Graphics.DrawImage(bmpTinted, rtRightWave, rtRightSrc, GraphicsUnit.Pixel);
                        grpTinted.Dispose();
                        bmpTinted.Dispose();
                    }
                    imgAttributes.Dispose();
                }
                if (soundPlayer.VerticalScale != (int)enVerticalScale.NOVISIBLE && pathLeftAmp != null && soundPlayer.DispMode != (int)enDispMode.RIGHT)
                {
                    bgrpThis.Graphics.FillRectangle(brBack, rtLeftAmp);
                    bgrpThis.Graphics.DrawPath(penBar, pathLeftAmp);

                    string[] tmpStr = listLeftAmpStr.ToArray();
                    PointF[] tmpPoint = listLeftAmpPt.ToArray();

                    for (int i = 0; i < listLeftAmpStr.Count; i++)
                    {
                        bgrpThis.Graphics.DrawString(tmpStr[i], drawFont, drawBrush, tmpPoint[i]);
                    }
                }

                if (soundPlayer.VerticalScale != (int)enVerticalScale.NOVISIBLE && pathRightAmp != null && soundPlayer.DispMode != (int)enDispMode.LEFT)
                {
                    bgrpThis.Graphics.FillRectangle(brBack, rtRightAmp);
                    bgrpThis.Graphics.DrawPath(penBar, pathRightAmp);

                    string[] tmpStr = listRightAmpStr.ToArray();
                    PointF[] tmpPoint = listRightAmpPt.ToArray();

                    for (int i = 0; i < listLeftAmpStr.Count; i++)
                    {
                        bgrpThis.Graphics.DrawString(tmpStr[i], drawFont, drawBrush, tmpPoint[i]);
                    }
                }

                if (soundPlayer.HorizontalScale != (int)enHorizontalScale.NOVISIBLE && pathHorizontalBar != null)
                {
                    bgrpThis.Graphics.DrawPath(penBar, pathHorizontalBar);

                    string[] tmpStr = listTimeStr.ToArray();
                    PointF[] tmpPoint = listTimePt.ToArray();

                    for (int i = 0; i < listTimeStr.Count; i++)
                    {
                        bgrpThis.Graphics.DrawString(tmpStr[i], drawFont, drawBrush, tmpPoint[i]);
                    }
                }

                try
                {
                    // The selection strip is filled first, so the thumb covers it where they
                    // overlap.
                    bgrpThis.Graphics.FillRectangle(brSelectScroll, rtSelectScroll);
                    bgrpThis.Graphics.FillRectangle(brScroll, rtScroll);
                }
                catch (System.Exception)
                {

                }

                if (pathProgressIndicator != null)
                {
                    try
                    {
                        bgrpThis.Graphics.DrawPath(penIndicator, pathProgressIndicator);
                    }
                    catch (System.Exception)
                    {

                    }
                }

            }
        }

        /// <summary>
        /// Full rebuild: a new buffer and layout, then every geometry update with bDrawAll set so
        /// each one skips its own drawing, then one draw and render. Paint, resize and most player
        /// property changes arrive here.
        /// </summary>
        private void UpdateAllRegions()
        {
            CreateGraphicsContent();

            bDrawAll = true;
            // With no player, the control shows only a white background.
            if (null == soundPlayer)
            {
                bgrpThis.Graphics.FillRectangle(brBack, rtThis);
                bgrpThis.Render();

                return;
            }

            if (soundPlayer.WaveMode == (int)enWaveMode.WAVE)
                UpdateWaveform();
            else
            {
                // The full spectrogram bitmap is rebuilt only when wave mode switches to
                // spectrogram or the panes change. Other redraws just re-slice the existing bitmap.
                if (bUpdateSpectrogram)
                {
                    UpdateSpectrogram();
                    bUpdateSpectrogram = false;
                }
                StretchSpectrogram();
            }

            UpdateProgressIndicator();
            UpdateHorizontalBar();
            UpdateVerticalBar();
            UpdateScrollBar();
            UpdateRepeatRegion();

            DrawBufferedAll();
            RenderGraphics();
        }

        /// <summary>
        /// Shows the buffered frame and ends the batch, so later single updates such as position
        /// changes draw at once.
        /// </summary>
        private void RenderGraphics()
        {
            bgrpThis.Render();
            bDrawAll = false;
        }

        /// <summary>
        /// Checks whether a point lies inside the player's current selection in the visible window,
        /// using a half-open range [begin, end). An empty selection gives equal ends and so returns
        /// false.
        /// </summary>
        private bool PointInRepeatRegion(PointF point)
        {
            if (soundPlayer.ChannelLength <= 0)
                return false;

            double xPosBegin;
            double xPosEnd;

            xPosBegin = ((soundPlayer.SelectionBegin.TotalSeconds - DispStartTime.TotalSeconds) / (DispEndTime.TotalSeconds - DispStartTime.TotalSeconds)) * rtOneWave.Width;
            xPosEnd = ((soundPlayer.SelectionEnd.TotalSeconds - DispStartTime.TotalSeconds) / (DispEndTime.TotalSeconds - DispStartTime.TotalSeconds)) * rtOneWave.Width;

            return point.X >= xPosBegin && point.X < xPosEnd;
        }

        private void WaveForm_Load(object sender, EventArgs e)
        {
        }

        private void WaveForm_Paint(object sender, PaintEventArgs e)
        {
            // Each paint rebuilds the buffer and every piece of geometry, not only the invalid
            // area.
            UpdateAllRegions();
        }

        private void WaveForm_SizeChanged(object sender, EventArgs e)
        {
            UpdateAllRegions();
        }

        private void WaveForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (null == soundPlayer || soundPlayer.ChannelLength <= 0)
                return;

            // A press on the thumb starts a pan; any other press starts a click or a selection
            // drag from that x.
            if (rtScroll.Contains(e.Location))
            {
                isScrollDown = true;
                ptScroll = new PointF(e.X, e.Y);

                // save the current cursor so we can restore it when done
                curPrevious = this.Cursor; 
            }
            else
            {
                isMouseDown = true;
                mouseDownPoint = new PointF(e.X, e.Y);
            }
        }

        /// <summary>
        /// Decides the gesture using the last position seen by MouseMove, not the release point.
        /// Less than 3 pixels of travel counts as a click, which seeks; more counts as a drag,
        /// which commits the selection.
        /// </summary>
        private void WaveForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (null == soundPlayer || soundPlayer.ChannelLength <= 0)
                return;

            if (isScrollDown)
            {
                isScrollDown = false;

                // restore the cursor after the mouse release
                if (curPrevious != null)
                {
                    this.Cursor = curPrevious;
                    curPrevious = null;
                }
                return;
            }

            if (!isMouseDown)
                return;

            bool bUpdate = false;
            isMouseDown = false;

            if (Math.Abs(currentPoint.X - mouseDownPoint.X) < mouseMoveTolerance)
            {
                if (PointInRepeatRegion(mouseDownPoint))
                {
                    // A click inside the selection seeks without clearing it. The time is x /
                    // width * span + start, clamped to 0..end: x = 230.5 of 461 in a 10..20 s view
                    // gives 15 s.
                    soundPlayer.ChannelPosition = Math.Min(DispEndTime.TotalSeconds, Math.Max(0, (currentPoint.X / rtOneWave.Width) * (DispEndTime.TotalSeconds - DispStartTime.TotalSeconds) + DispStartTime.TotalSeconds));
                }
                else
                {
                    // A click outside the selection clears it, both in the player and locally,
                    // before seeking.
                    soundPlayer.SelectionBegin = TimeSpan.Zero;
                    soundPlayer.SelectionEnd = TimeSpan.Zero;

                    soundPlayer.ChannelPosition = Math.Min(DispEndTime.TotalSeconds, Math.Max(0, (currentPoint.X / rtOneWave.Width) * (DispEndTime.TotalSeconds - DispStartTime.TotalSeconds) + DispStartTime.TotalSeconds));

                    startLoopRegion = -1;
                    endLoopRegion = -1;

                    bUpdate = true;
                }
            }
            else
            {
                // The end of a drag sends the dragged range to the player and moves playback to
                // its start.
                soundPlayer.SelectionBegin = TimeSpan.FromSeconds(startLoopRegion);
                soundPlayer.SelectionEnd = TimeSpan.FromSeconds(endLoopRegion);

                soundPlayer.ChannelPosition = Math.Min(DispEndTime.TotalSeconds, Math.Max(0, startLoopRegion));

                bUpdate = true;
            }

            if (bUpdate)
            {
                UpdateScrollBar();
                UpdateRepeatRegion();
            }
        }

        private void WaveForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (null == soundPlayer || soundPlayer.ChannelLength <= 0)
                return;

            // Kept for MouseUp, which uses it to tell a click from a drag.
            currentPoint = new PointF(e.X, e.Y);

            if (isScrollDown && ScrollWidth < rtScrollBar.Width && Math.Abs(ptScroll.X - currentPoint.X) > mouseMoveTolerance)
            {
                double fStartTime = DispStartTime.TotalSeconds;
                double fEndTime = DispEndTime.TotalSeconds;

                double fTmpWidth = fEndTime - fStartTime;

                // Pixel motion is converted to seconds at whole-track scale: 10 pixels on a
                // 461-pixel bar over 60 s shift the view by about 1.3 s.
                fStartTime += (currentPoint.X - ptScroll.X) / rtScrollBar.Width * soundPlayer.ChannelLength;
                fEndTime += (currentPoint.X - ptScroll.X) / rtScrollBar.Width * soundPlayer.ChannelLength;

                if (fStartTime >= 0 && fEndTime < soundPlayer.ChannelLength)
                {
                    DispStartTime = TimeSpan.FromSeconds(fStartTime);
                    DispEndTime = TimeSpan.FromSeconds(fEndTime);

                    // The drag anchor moves only on an in-bounds step; at an edge, the view is
                    // pinned there with its width kept.
                    ptScroll = currentPoint;
                }
                else
                {
                    if(fStartTime < 0)
                    {
                        DispStartTime = TimeSpan.Zero;
                        DispEndTime = TimeSpan.FromSeconds(fTmpWidth);
                    }
                    else if (fEndTime > soundPlayer.ChannelLength)
                    {
                        DispEndTime = TimeSpan.FromSeconds(soundPlayer.ChannelLength);
                        DispStartTime = TimeSpan.FromSeconds(soundPlayer.ChannelLength - fTmpWidth);
                    }
                    else
                        return;
                }

                if (fStartTime < 0)
                    DispStartTime = TimeSpan.Zero;

                if (DispStartTime > DispEndTime)
                {
                    TimeSpan fTempTime = DispStartTime;
                    DispStartTime = DispEndTime;
                    DispEndTime = fTempTime;
                }

                // Same batch as UpdateAllRegions, but without a new buffer, new layout or scale
                // rebuild, since only the time window moved.
                bDrawAll = true;

                if (soundPlayer.WaveMode == (int)enWaveMode.WAVE)
                    UpdateWaveform();
                else
                    StretchSpectrogram();

                UpdateProgressIndicator();
                UpdateHorizontalBar();
                UpdateScrollBar();
                UpdateRepeatRegion();

                DrawBufferedAll();
                RenderGraphics();

                return;
            }

            if (isMouseDown)
            {
                if (Math.Abs(currentPoint.X - mouseDownPoint.X) > mouseMoveTolerance)
                {
                    // The two drag ends are ordered so the selection always runs from the earlier
                    // time to the later one, whichever way the mouse moved.
                    if (mouseDownPoint.X < currentPoint.X)
                    {
                        startLoopRegion = (mouseDownPoint.X / rtOneWave.Width) * (DispEndTime.TotalSeconds - DispStartTime.TotalSeconds) + DispStartTime.TotalSeconds;
                        endLoopRegion = (currentPoint.X / rtOneWave.Width) * (DispEndTime.TotalSeconds - DispStartTime.TotalSeconds) + DispStartTime.TotalSeconds;                        
                    }
                    else
                    {
                        startLoopRegion = (currentPoint.X / rtOneWave.Width) * (DispEndTime.TotalSeconds - DispStartTime.TotalSeconds) + DispStartTime.TotalSeconds;
                        endLoopRegion = (mouseDownPoint.X / rtOneWave.Width) * (DispEndTime.TotalSeconds - DispStartTime.TotalSeconds) + DispStartTime.TotalSeconds;
                    }

                    // While playing, only the local band follows the drag; the player gets the
                    // range on mouse release.
                    if (false == soundPlayer.IsPlaying)
                    {
                        soundPlayer.ChannelPosition = Math.Max(0, startLoopRegion);

                        soundPlayer.SelectionBegin = TimeSpan.FromSeconds(startLoopRegion);
                        soundPlayer.SelectionEnd = TimeSpan.FromSeconds(endLoopRegion);
                    }
                    bDrawAll = true;

                    UpdateScrollBar();
                    UpdateProgressIndicator();
                    UpdateRepeatRegion();

                    DrawBufferedAll();
                    RenderGraphics();
                }
                else
                {
                    // Movement under the tolerance clears the local selection, so a short press
                    // does not leave a band.
                    startLoopRegion = -1;
                    endLoopRegion = -1;
                }
            }
        }

        /// <summary>
        /// Zooms the view around the play position. A forward wheel widens the span by 1/30 of the
        /// current span, and a backward wheel narrows it. For example, for a 30 s span the step is
        /// 1 s, so the span becomes 31 s; at position 10 s the start would be -5.5, so the window
        /// moves to 0..31.
        /// </summary>
        private void WaveForm_MouseWheel(object sender, MouseEventArgs e)
        {
            if (null == soundPlayer || soundPlayer.ChannelLength <= 0)
                return;

            int iCount = soundPlayer.WaveformData.Length / soundPlayer.Channels;
            double fStartTimePos = DispStartTime.TotalSeconds;
            double fEndTimePos = DispEndTime.TotalSeconds;

            double fStep = (fEndTimePos - fStartTimePos) / 30;

            if (e.Delta > 0)
            {
                dblTimeWidth += fStep;

                if (dblTimeWidth > soundPlayer.ChannelLength)
                    dblTimeWidth = soundPlayer.ChannelLength;
            }
            else if (e.Delta < 0)
            {
                dblTimeWidth -= fStep;

                // The narrowest allowed view is the channel length divided by one hundredth of the
                // values per channel. For example, 6000 values over 2 channels gives 3000 / 100 =
                // 30, so a 60 s track stops at 2 s. A narrower step is undone.
                if (dblTimeWidth < soundPlayer.ChannelLength / (iCount / 100))
                {
                    dblTimeWidth += fStep;
                    return;
                }
            }
            else
                return;

            // The new window is centred on the play position, then moved to stay within 0..length.
            fStartTimePos = soundPlayer.ChannelPosition - dblTimeWidth / 2;
            fEndTimePos = soundPlayer.ChannelPosition + dblTimeWidth / 2;

            if (fStartTimePos < 0)
            {
                fStartTimePos = 0;
                fEndTimePos = dblTimeWidth;
            }
            else if (fEndTimePos > soundPlayer.ChannelLength)
            {
                fEndTimePos = soundPlayer.ChannelLength;
                fStartTimePos = soundPlayer.ChannelLength - dblTimeWidth;
            }

            if (fStartTimePos < 0)
                DispStartTime = TimeSpan.Zero;
            else
                DispStartTime = TimeSpan.FromSeconds(fStartTimePos);

            if (fEndTimePos > soundPlayer.ChannelLength)
                DispEndTime = TimeSpan.FromSeconds(soundPlayer.ChannelLength);
            else
                DispEndTime = TimeSpan.FromSeconds(fEndTimePos);

            if (DispStartTime > DispEndTime)
            {
                TimeSpan fTempTime = DispStartTime;
                DispStartTime = DispEndTime;
                DispEndTime = fTempTime;
            }

            bDrawAll = true;

            if (soundPlayer.WaveMode == (int)enWaveMode.WAVE)
                UpdateWaveform();
            else
                StretchSpectrogram();

            UpdateProgressIndicator();
            UpdateHorizontalBar();
            UpdateScrollBar();
            UpdateRepeatRegion();

            DrawBufferedAll();
            RenderGraphics();
        }

        #region Public API

        public void RegisterSoundPlayer(IWaveformPlayer soundPlayer)
        {
            // Redraws are driven entirely by this subscription; a player registered before is
            // unsubscribed.
            if (this.soundPlayer != null)
                this.soundPlayer.PropertyChanged -= soundPlayer_PropertyChanged;
            // Registering does not draw anything; the first display comes from the next paint or
            // property change.
            this.soundPlayer = soundPlayer;
            soundPlayer.PropertyChanged += soundPlayer_PropertyChanged;
        }

        #endregion
    }
}
