/*
 * Draws a gain-over-time envelope editor: a black plot with a -20 to +20 dB grid and time labels,
 * plus a green polyline the mouse can reshape. Each paint runs CreateGraphicsContent to fetch the
 * control's Graphics once and reallocate the back buffer. UpdateGrid then rebuilds the grid path,
 * and on the very first paint it also seeds a flat 0 dB line, before DrawAllRegion renders it all
 * through the buffer. Mouse presses and drags go to UpdateEnvelope, which moves or inserts a point
 * and redraws. Points stay in pixels, and EnvelopeWhens and EnvelopeGain turn them into seconds
 * and dB on demand.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WindowsFormsSoundControlLibrary
{
    public partial class Envelope : UserControl
    {
        #region Members
        /// <summary>
        /// Pixel distance within which a mouse-down is treated as a press on the last touched
        /// point.
        /// </summary>
        const int mouseMoveTolerance = 3;
        /// <summary>
        /// Eight bands between nine horizontal lines, so each band spans (20 - (-20)) / 8 = 5 dB.
        /// </summary>
        const int verticalGaps = 8;
        const double dblMaxDB = 20;
        const double dblMinDB = -20;
        const int horizontalGaps = 10;
        /// <summary>
        /// Divides the plot width into the snapping distance used by UpdateEnvelope; a 416-pixel
        /// plot gives 416 / 50 = 8 pixels by integer division.
        /// </summary>
        const int EnvelopeMax = 50;

        private GraphicsPath pathEnvelope;
        private List<PointF> listEnvelopePt;
        private GraphicsPath pathGrid;
        private BufferedGraphicsContext currentContext;
        private BufferedGraphics bgrpClient;
        /// <summary>
        /// rtClient is the whole control at (0,0); rtEnvelope is the same rectangle trimmed by 25
        /// pixels on the right and 20 at the bottom, leaving room for the dB and time labels.
        /// </summary>
        private Rectangle rtClient;
        private Rectangle rtEnvelope;
        private Graphics grpClient;
        private Pen penGrid;
        private Pen penEnvelope;
        private SolidBrush brBack;
        private SolidBrush brEnvelope;
        private SolidBrush brPoint;
        private bool isMouseDown;
        private double timeLength;
        /// <summary>
        /// True until the first UpdateGrid seeds pathEnvelope, so later paints keep the user's
        /// edits.
        /// </summary>
        private bool bFirst;
        /// <summary>
        /// Last mouse position that changed the envelope, used to tell a fresh press or a real drag
        /// from jitter.
        /// </summary>
        private Point CurrentPos;
        private double[] dblWhen;
        private double[] dblGainDB;
        #endregion

        public Envelope()
        {
            InitializeComponent();

            penEnvelope = new Pen(Color.FromArgb(0, 255, 0));
            brPoint = new SolidBrush(Color.FromArgb(0, 255, 0));
            penGrid = new Pen(Color.FromArgb(192, 192, 192));
            brEnvelope = new SolidBrush(Color.FromArgb(0, 0, 0));
            brBack = new SolidBrush(Color.White);
            timeLength = dblMaxDB;
            bFirst = true;
            CurrentPos = new Point(0, 0);
        }

        #region Property
        public double TimeLength
        {
            get { return timeLength; }
            // Only stored: EnvelopeWhens uses it at once, but the grid's time lines change only on
            // the next paint.
            set { timeLength = value; }
        }

        public double[] EnvelopeWhens
        {
            get
            {
                // Null until the first paint has created the envelope.
                if (pathEnvelope == null)
                {
                    return null;
                }
                int pathNum = pathEnvelope.PointCount;
                dblWhen = new double[pathNum];
                int index;
                for (index = 0; index < pathNum; index++)
                {
                    // X is measured from the control's left edge, which is also the plot's left
                    // edge; e.g. X 208 on a 416-pixel plot with a 20-second span gives 208 / 416 *
                    // 20 = 10 seconds. A new array is built on every read.
                    dblWhen[index] = pathEnvelope.PathData.Points[index].X / rtEnvelope.Width * timeLength;
                }
                return dblWhen;
            }
        }

        public double[] EnvelopeGain
        {
            get
            {
                if (pathEnvelope == null)
                {
                    return null;
                }
                int index;
                int pathNum = pathEnvelope.PointCount;
                dblGainDB = new double[pathNum];
                // Example: a point a quarter of the way down a 206-pixel plot, Y 51.5, gives 0.25
                // * -40 + 20 = 10 dB, and the seeded midline gives 0 dB.
                for (index = 0; index < pathNum; index++)
                {
                    // Gain = Value/EnvelopeHeight*(EnvelopeMin-EnvelopeMax) + EnvelopeMax (dB)
                    dblGainDB[index] =
                        pathEnvelope.PathData.Points[index].Y / rtEnvelope.Height * (dblMinDB - dblMaxDB) + dblMaxDB;
                }

                return dblGainDB;
            }
        }
        #endregion

        #region Functions
        private void CreateGraphicsContent()
        {
            if (grpClient == null)
            {
                grpClient = CreateGraphics();
            }

            GetThisRect();
            currentContext = BufferedGraphicsManager.Current;
            currentContext.MaximumBuffer = new Size(rtClient.Height + 1, rtClient.Width + 1);
            if (bgrpClient != null)
                bgrpClient.Dispose();
            bgrpClient = currentContext.Allocate(grpClient, rtClient);
        }

        private void GetThisRect()
        {
            if (grpClient == null)
            {
                return;
            }
            rtClient.Location = new Point(0, 0);
            rtClient.Height = Size.Height;
            rtClient.Width = Size.Width;

            Size szOld = rtEnvelope.Size;
            rtEnvelope = rtClient;
            rtEnvelope.Height = rtEnvelope.Height - 20;
            rtEnvelope.Width = rtEnvelope.Width - 25;

            // The points are kept in pixels, so a new size scales them with the grid and they keep
            // their times and gains.
            if (pathEnvelope != null && rtEnvelope.Size != szOld)
            {
                // Example: widening the plot from 416 to 832 pixels doubles every X, so a point at
                // 10 seconds of a 20-second span stays at 10 seconds.
                using (Matrix scale = new Matrix((float)rtEnvelope.Width / szOld.Width, 0, 0, (float)rtEnvelope.Height / szOld.Height, 0, 0))
                    pathEnvelope.Transform(scale);
            }
        }

        private void DrawAllRegion()
        {
            if (grpClient == null)
            {
                CreateGraphicsContent();
            }

            // draw background
            bgrpClient.Graphics.FillRectangle(brBack, rtClient);
            bgrpClient.Graphics.FillRectangle(brEnvelope, rtEnvelope);

            // draw grid
            if (pathGrid != null)
            {
                bgrpClient.Graphics.DrawPath(penGrid, pathGrid);
            }

            if (pathEnvelope != null)
            {
                // draw points
                bgrpClient.Graphics.DrawPath(penEnvelope, pathEnvelope);
                for (int index = 0; index < pathEnvelope.PointCount; index++)
                {
                    PointF pt = pathEnvelope.PathData.Points[index];
                    Rectangle rt = new Rectangle((int)pt.X - 2, (int)pt.Y - 2, 4, 4);
                    bgrpClient.Graphics.FillRectangle(brPoint, rt);
                }
            }

            bgrpClient.Render();
        }

        private void UpdateAll()
        {
            CreateGraphicsContent();
            UpdateGrid();
            DrawAllRegion();
        }

        private void UpdateGrid()
        {
            int index;
            float gapDis = rtEnvelope.Height / (float)verticalGaps;

            // cleare all last path
            if (pathGrid != null)
            {
                pathGrid.Dispose();
                pathGrid = new GraphicsPath();
            }
            else
            {
                pathGrid = new GraphicsPath();
            }

            // vertical grid and string
            // for envelope control
            double gainStep = (dblMaxDB - dblMinDB) / verticalGaps;
            // Labels are added to pathGrid as glyph outlines, so the grid pen draws them with the
            // lines; the family is disposed after both loops.
            FontFamily family = new FontFamily("Arial");
            int style = (int)FontStyle.Regular;
            int nSize = 11;
            StringFormat format = StringFormat.GenericDefault;
            for (index = 0; index <= verticalGaps; index++)
            {
                GraphicsPath pathLine = new GraphicsPath();
                PointF ptStart = new PointF();
                PointF ptEnd = new PointF();
                ptStart.X = rtEnvelope.X;
                ptEnd.X = rtEnvelope.X + rtEnvelope.Width;
                // Lines run from the bottom (index 0, -20 dB) upward, so index 4 lands at half
                // height, the 0 dB line.
                ptStart.Y = ptEnd.Y = rtEnvelope.Height + rtEnvelope.Y - gapDis * index;
                pathLine.AddLine(ptStart, ptEnd);
                pathGrid.AddPath(pathLine, false);
                pathLine.Dispose();

                // draw string
                if (index > 0)
                {
                    // Index 0 gets no label; labels sit just right of the plot, with 1 to 7
                    // reading -15 to 15 in 5 dB steps and the top line reading dB.
                    PointF ptString = ptEnd;
                    ptString.X += 1;
                    String strInfo;

                    // last string is 'dB'
                    if (index == verticalGaps)
                        strInfo = "dB";
                    else
                    {
                        strInfo = Convert.ToString((int)(dblMinDB + index * gainStep));
                        ptString.Y -= 3;
                    }

                    GraphicsPath scalePath = new GraphicsPath();
                    scalePath.AddString(strInfo, family, style, nSize, ptString, format);
                    pathGrid.AddPath(scalePath, false);
                    scalePath.Dispose();
                }

                // first draw mid line
                if (index == 4 && bFirst)
                {
                    // Seeds the envelope with two points, one at each end of the 0 dB line.
                    pathEnvelope = new GraphicsPath();
                    pathEnvelope.AddLine(ptStart, ptEnd);
                    bFirst = false;
                }
            }

            // horizontal grid and time string
            int secStep = (int)(timeLength / horizontalGaps);
            // Keeps to about ten vertical lines: a 20-second span gives a step of 20 / 10 = 2, so
            // lines at 0, 2, ... 18; spans under 10 seconds fall back to a 1-second step.
            if (secStep < 1)
            {
                secStep = 1;
            }
            for (index = 0; index < (int)timeLength; index += secStep)
            {
                PointF ptStart = new PointF();
                PointF ptEnd = new PointF();
                ptStart.Y = rtEnvelope.Y + rtEnvelope.Height;
                ptEnd.Y = rtEnvelope.Y;
                ptStart.X = ptEnd.X = rtEnvelope.X + (int)(index / timeLength * rtEnvelope.Width);
                GraphicsPath pathLine = new GraphicsPath();
                pathLine.AddLine(ptStart, ptEnd);
                pathGrid.AddPath(pathLine, false);
                pathLine.Dispose();

                // draw string
                String strInfo = Convert.ToString((index / 60)) + ":" + Convert.ToString(index % 60);
                // Labels read minutes:seconds without zero padding, e.g. 75 seconds gives 1:15 and
                // 2 seconds gives 0:2; after the first they shift 6 pixels left toward their line.
                PointF ptString = ptStart;
                ptString.Y += 3;
                if (index > 0)
                {
                    ptString.X -= 6;
                }
                GraphicsPath scalePath = new GraphicsPath();
                scalePath.AddString(strInfo, family, style, nSize, ptString, format);
                pathGrid.AddPath(scalePath, false);
                scalePath.Dispose();
            }
            family.Dispose();

            DrawAllRegion();
        }

        private void UpdateEnvelope(Point point)
        {
            // Clicks outside the plot are ignored, and since Contains excludes the right and
            // bottom edges, a new X always falls in [0, width) between the two end points.
            if (!rtEnvelope.Contains(point))
            {
                return;
            }

            PointF[] ptOld = (PointF[])pathEnvelope.PathData.Points.Clone();
            try
            {
                if (pathEnvelope != null)
                {
                    pathEnvelope = null;
                    pathEnvelope = new GraphicsPath();
                }
                else
                {
                    pathEnvelope = new GraphicsPath();
                }
            }
            catch (Exception)
            {
                return;
            }

            // binary search
            int low = 0;
            int high = ptOld.Length - 1;
            // Relies on the points being sorted by X. Narrows low and high until they are
            // neighbours with ptOld[low].X <= point.X < ptOld[high].X; with only the two seed
            // points the loop does not run.
            while (low + 1 < high)
            {
                int mid = (low + high) / 2;
                if (point.X < ptOld[mid].X)
                {
                    high = mid;
                }
                else
                {
                    low = mid;
                }
            }

            // modify exist point
            PointF[] ptNew;
            // A click within the snapping distance of a neighbour only moves that neighbour
            // vertically and keeps its X, so the ends stay pinned to the plot edges; e.g. on a
            // 416-pixel plot a click at X 410 moves the end point at 416 to the click's height.
            if (Math.Abs(point.X - ptOld[high].X) < rtEnvelope.Width / EnvelopeMax)
            {
                ptNew = (PointF[])ptOld.Clone();
                ptNew[high].Y = point.Y;
            }
            else if (Math.Abs(point.X - ptOld[low].X) < rtEnvelope.Width / EnvelopeMax)
            {
                ptNew = (PointF[])ptOld.Clone();
                ptNew[low].Y = point.Y;
            }
            else // add new one 
            {
                // Otherwise the click is inserted right after low, which keeps the array sorted by
                // X; a click at X 200 between the seeds gives three points.
                ptNew = new PointF[ptOld.Length + 1];
                int index;
                for (index = 0; index <= low; index++)
                    ptNew[index] = ptOld[index];
                ptNew[index++] = point;
                for (int i = index; i < ptOld.Length + 1; i++)
                    ptNew[i] = ptOld[i - 1];
            }

            pathEnvelope.AddLines(ptNew);
            DrawAllRegion();
        }
        #endregion
        #region Event handle

        private void Envelope_MouseDown(object sender, MouseEventArgs e)
        {
            // modify current point
            if (Math.Abs(e.Location.X - CurrentPos.X) <= mouseMoveTolerance && Math.Abs(e.Location.Y - CurrentPos.Y) <= mouseMoveTolerance)
            {
                UpdateEnvelope(CurrentPos);
            }
            else // add new point
            {
                UpdateEnvelope(e.Location);
                CurrentPos = e.Location;
            }

            isMouseDown = true;
        }

        private void Envelope_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                // While the button is held, an edit happens only after the cursor moves more than
                // 3 pixels in either axis; a slow horizontal drag keeps reshaping the nearest
                // point until it is a full snapping distance away, then adds a new one.
                if (Math.Abs(CurrentPos.X - e.Location.X) > mouseMoveTolerance ||
                    Math.Abs(CurrentPos.Y - e.Location.Y) > mouseMoveTolerance)
                {
                    UpdateEnvelope(e.Location);
                    CurrentPos = e.Location;
                }
            }
        }

        private void Envelope_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
        }

        private void Envelope_Paint(object sender, PaintEventArgs e)
        {
            UpdateAll();
        }
        #endregion
    }
}
