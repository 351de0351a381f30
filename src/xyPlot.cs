/*
 * Draws the series of a chartData as lines with optional dots, along with titles, tick labels, a
 * legend and a crosshair, and turns mouse drags, wheel notches and double clicks into zooms.
 * OnPaint first calls calculateAxes, which combines the data with any range held in
 * data.cProporties to fill xMin..yTick; toPixel, xAt and yAt read those fields, so they hold only
 * after a successful calculateAxes. Zooming never changes the data: zoomX and zoomY write a range
 * into cProporties, and the next paint picks it up. The mouse handlers share mouse, dragStart and
 * dragging with OnPaint, which draws the dashed selection box.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using plotData;

namespace LORRALIO
{
    /// <summary>
    /// Chart control that draws a plotData.chartData with GDI+, styled by plotProperties and
    /// plotColorProperties. Zooming writes the shown range into the chart's cProporties.
    /// </summary>
    public class xyPlot : UserControl
    {
        public enum ColorTheme { light, dark }
        public enum IntervalGranularity { coarse, medium, fine }
        public enum PointsSize { small, medium }

        /// <summary>
        /// While this is null, OnPaint only clears the background, and drag or wheel zooms do
        /// nothing, because calculateAxes returns false.
        /// </summary>
        public chartData data { get; set; }
        public plotProperties properties { get; set; }

        // The axis ranges and tick spacings of the last calculateAxes; a log axis has spacing 0.
        public double xMin, xMax, xTick, yMin, yMax, yTick;

        /// <summary>
        /// Last cursor position in client pixels; during a drag it is the moving corner of the
        /// selection.
        /// </summary>
        private Point mouse = Point.Empty;
        private Point dragStart = Point.Empty;
        private bool dragging;

        public xyPlot()
        {
            properties = new plotProperties();
            // The control repaints on every mouse move while the crosshair is on or a drag is
            // running, and the plot area scales with the client size, so it draws off screen and
            // repaints fully on resize.
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        #region Axes
        /// <summary>
        /// Upper bound on the tick count handed to NiceScale. PlotTests checks that a 0..400 y axis
        /// gets spacing 50 at 11 ticks and 100 at 6.
        /// </summary>
        private int maxTicks()
        {
            switch (properties.intervalGranularity)
            {
                case IntervalGranularity.coarse: return 6;
                case IntervalGranularity.fine: return 21;
                default: return 11;
            }
        }

        /// <summary>
        /// A range held in cProporties wins; otherwise the data's extent widened by NiceScale, or by
        /// whole decades on a log axis.
        /// </summary>
        private void axis(double cMin, double cMax, double cTick, bool isLog, double dMin, double dMax, double dMinPositive,
                          out double min, out double max, out double tick)
        {
            double range;
            // A held range applies only when cMin < cMax; a NaN bound makes the comparison false,
            // so the axis falls back to the data's extent.
            if (cMin < cMax)
            {
                min = cMin;
                max = cMax;
                if (isLog) tick = 0;
                else if (cTick > 0) tick = cTick;
                else NiceScale.Calculate(min, max, maxTicks(), out range, out tick, out cMin, out cMax);
                return;
            }
            if (isLog)
            {
                // A log axis cannot reach zero, so a non-positive data minimum is replaced by the
                // smallest positive value that calculateAxes found, which is NaN when there is
                // none.
                NiceScale.CalculateLog(dMin > 0 ? dMin : dMinPositive, dMax, out min, out max);
                tick = 0;
                return;
            }
            // Flat data would give a zero span; widening it by one each way (all values 5 become
            // 4..6) gives NiceScale a range to round.
            if (dMin == dMax) { dMin -= 1; dMax += 1; }
            NiceScale.Calculate(dMin, dMax, maxTicks(), out range, out tick, out min, out max);
        }

        /// <summary>
        /// Sets xMin..yTick for the current data; false when there is nothing to draw.
        /// </summary>
        public bool calculateAxes()
        {
            if (data == null || data.count == 0 || !data.calulateMinMax()) return false;
            double xPos = double.NaN, yPos = double.NaN;
            foreach (dataSeries ds in data.series)
                foreach (pointD pt in ds.pointDs)
                {
                    // Both start as NaN, and any comparison with NaN is false, so the first
                    // positive value passes !(pt.X >= xPos); after that only smaller values do. X
                    // values 0, 3, 2 give 3 and then 2.
                    if (pt.X > 0 && !(pt.X >= xPos)) xPos = pt.X;
                    if (pt.Y > 0 && !(pt.Y >= yPos)) yPos = pt.Y;
                }
            chartData.chartProperites cp = data.cProporties;
            axis(cp.axisXmin, cp.axisXmax, cp.axisXinternaval, cp.axisXIsLog, data.xMin, data.xMax, xPos, out xMin, out xMax, out xTick);
            axis(cp.axisYmin, cp.axisYmax, cp.axisYinternaval, cp.axisYIsLog, data.yMin, data.yMax, yPos, out yMin, out yMax, out yTick);
            // Any NaN bound makes the sum NaN, for example a log axis with no positive value.
            return !double.IsNaN(xMin + xMax + yMin + yMax) && xMin < xMax && yMin < yMax;
        }

        private Rectangle plotArea()
        {
            // Fixed margins of 80 px left, 35 top, 40 right and 60 bottom, never smaller than 10
            // by 10: a 400 by 300 client gives a 280 by 205 area at (80, 35). Painting and every
            // mouse handler use it, so clicks map onto the area that is drawn.
            return new Rectangle(80, 35, Math.Max(10, ClientSize.Width - 120), Math.Max(10, ClientSize.Height - 95));
        }

        // Fraction of the way along an axis, in log space on a log axis.
        private static double fraction(double v, double min, double max, bool isLog)
        {
            // For v 25 on 0..100 this gives 0.25; for v 10 on a log axis 1..1000 it gives 1/3.
            // Values outside the range give fractions below 0 or above 1.
            return isLog ? (Math.Log10(v) - Math.Log10(min)) / (Math.Log10(max) - Math.Log10(min)) : (v - min) / (max - min);
        }

        private static double valueAt(double f, double min, double max, bool isLog)
        {
            return isLog ? Math.Pow(10, Math.Log10(min) + f * (Math.Log10(max) - Math.Log10(min))) : min + f * (max - min);
        }

        private PointF toPixel(Rectangle r, double x, double y)
        {
            // Screen y grows downward, so y is measured up from the bottom: yMin lands on r.Bottom
            // and yMax on r.Top.
            return new PointF((float)(r.Left + fraction(x, xMin, xMax, data.cProporties.axisXIsLog) * r.Width),
                              (float)(r.Bottom - fraction(y, yMin, yMax, data.cProporties.axisYIsLog) * r.Height));
        }

        private double xAt(Rectangle r, int px) { return valueAt((px - r.Left) / (double)r.Width, xMin, xMax, data.cProporties.axisXIsLog); }
        private double yAt(Rectangle r, int py) { return valueAt((r.Bottom - py) / (double)r.Height, yMin, yMax, data.cProporties.axisYIsLog); }
        #endregion

        #region Painting
        protected override void OnPaint(PaintEventArgs e)
        {
            plotColorProperties pc = new plotColorProperties(properties.colorTheme);
            Graphics g = e.Graphics;
            // The background is cleared before the axis check, so a chart with nothing to draw
            // still shows the theme's color.
            g.Clear(pc.backgroundColor);
            if (!calculateAxes()) return;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle r = plotArea();
            using (Pen fp = new Pen(pc.forgroundColor))
            using (Brush fb = new SolidBrush(pc.forgroundColor))
            using (Font titleFont = new Font(Font.FontFamily, 11, FontStyle.Bold))
            {
                StringFormat center = new StringFormat { Alignment = StringAlignment.Center };
                g.DrawString(data.plot_Title, titleFont, fb, r.Left + r.Width / 2, 8, center);
                g.DrawString(data.X_AxisTitle, Font, fb, r.Left + r.Width / 2, r.Bottom + 28, center);
                // The y title is drawn at the origin after moving 12 px in at mid height and
                // turning a quarter turn, so it reads bottom to top. ResetTransform must follow,
                // or the frame and ticks would be rotated too.
                g.TranslateTransform(12, r.Top + r.Height / 2);
                g.RotateTransform(-90);
                g.DrawString(data.Y_AxisTitle, Font, fb, 0, 0, center);
                g.ResetTransform();
                g.DrawRectangle(fp, r);
                drawTicks(g, fp, fb, r);

                // After a zoom, points can fall outside the axis range; the clip keeps lines, dots
                // and the dashed box inside the frame, and it is lifted before the legend and
                // crosshair.
                g.SetClip(r);
                drawSeries(g, pc, r);
                if (dragging)
                    using (Pen dp = new Pen(pc.forgroundColor) { DashStyle = DashStyle.Dash })
                        g.DrawRectangle(dp, selection(r));
                g.ResetClip();

                if (properties.enableLegend) drawLegend(g, pc, r);
                if (properties.enableCrosshair && r.Contains(mouse))
                    using (Pen cp = new Pen(pc.forgroundColor) { DashStyle = DashStyle.Dot })
                    {
                        g.DrawLine(cp, r.Left, mouse.Y, r.Right, mouse.Y);
                        g.DrawLine(cp, mouse.X, r.Top, mouse.X, r.Bottom);
                        g.DrawString("x " + xAt(r, mouse.X).ToString("G4") + ", y " + yAt(r, mouse.Y).ToString("G4"), Font, fb, mouse.X + 6, mouse.Y - 18);
                    }
            }
        }

        private void drawTicks(Graphics g, Pen fp, Brush fb, Rectangle r)
        {
            StringFormat below = new StringFormat { Alignment = StringAlignment.Center };
            StringFormat left = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
            // x ticks are placed at yMin and y ticks at xMin, so only one coordinate of toPixel
            // matters. Labels sit centered below the frame, or right-aligned 6 px left of it.
            foreach (double v in ticks(xMin, xMax, xTick))
            {
                float px = toPixel(r, v, yMin).X;
                g.DrawLine(fp, px, r.Bottom, px, r.Bottom + 5);
                g.DrawString(v.ToString("G4"), Font, fb, px, r.Bottom + 7, below);
            }
            foreach (double v in ticks(yMin, yMax, yTick))
            {
                float py = toPixel(r, xMin, v).Y;
                g.DrawLine(fp, r.Left - 5, py, r.Left, py);
                g.DrawString(v.ToString("G4"), Font, fb, r.Left - 6, py, left);
            }
        }

        // Tick values from min to max: every tick spacing, or every decade when the spacing is 0.
        private static System.Collections.Generic.IEnumerable<double> ticks(double min, double max, double tick)
        {
            if (tick > 0)
            {
                // Starts at the first multiple of the spacing at or above min: 0..400 with spacing
                // 50 gives 0, 50, …, 400. Repeated addition drifts, so max gets a tolerance of a
                // billionth of a tick to keep the last tick, and a value that close to zero prints
                // as 0.
                for (double v = Math.Ceiling(min / tick) * tick; v <= max + tick * 1e-9; v += tick)
                    yield return Math.Abs(v) < tick * 1e-9 ? 0 : v;
            }
            else
            {
                // Runs through the decades from min to max, with the same tolerance for Log10
                // results just off an integer: 1..1000 gives 1, 10, 100, 1000, and a min of 0.02
                // starts at 0.1.
                for (double p = Math.Ceiling(Math.Log10(min) - 1e-9); p <= Math.Log10(max) + 1e-9; p++)
                    yield return Math.Pow(10, p);
            }
        }

        private void drawSeries(Graphics g, plotColorProperties pc, Rectangle r)
        {
            bool xLog = data.cProporties.axisXIsLog, yLog = data.cProporties.axisYIsLog;
            for (int i = 0; i < data.count; i++)
            {
                // Styles cycle, so series number aCount uses style 0 again; drawLegend picks the
                // same index, so its colors match.
                int c = i % pc.aCount();
                var pts = new System.Collections.Generic.List<PointF>();
                foreach (pointD pt in data.series[i].pointDs)
                {
                    // Points a log axis cannot show, and NaN or infinite values, are left out.
                    if ((xLog && pt.X <= 0) || (yLog && pt.Y <= 0) || double.IsNaN(pt.X + pt.Y) || double.IsInfinity(pt.X + pt.Y)) continue;
                    pts.Add(toPixel(r, pt.X, pt.Y));
                }
                // A polyline needs at least two points. Points are joined in stored order, so a
                // point left out is bridged by the line between its neighbours.
                if (pts.Count > 1)
                    using (Pen lp = new Pen(pc.aLineColor[c], pc.aLineWidth[c]))
                        g.DrawLines(lp, pts.ToArray());
                if (data.style == chartData.PlotStyle.LinesWithPoints)
                {
                    // Dots are 4 px for small and 7 px otherwise, centered by shifting back half
                    // their size.
                    float s = pc.aPointSize[c] == PointsSize.small ? 4 : 7;
                    using (Brush pb = new SolidBrush(pc.aPointColor[c]))
                        foreach (PointF p in pts) g.FillEllipse(pb, p.X - s / 2, p.Y - s / 2, s, s);
                }
            }
        }

        private void drawLegend(Graphics g, plotColorProperties pc, Rectangle r)
        {
            // Rows start 8 px below the frame's top and step 18 px; each holds a 25 px sample line
            // and then the series name in the line's color.
            int y = r.Top + 8;
            for (int i = 0; i < data.count; i++, y += 18)
            {
                int c = i % pc.aCount();
                using (Pen lp = new Pen(pc.aLineColor[c], pc.aLineWidth[c]))
                using (Brush lb = new SolidBrush(pc.aLineColor[c]))
                {
                    g.DrawLine(lp, r.Right - 230, y + 7, r.Right - 205, y + 7);
                    g.DrawString(data.series[i].name, Font, lb, r.Right - 200, y);
                }
            }
        }
        #endregion

        #region Mouse
        // The dragged range: full height when only the x axis zooms, full width when only y does.
        private Rectangle selection(Rectangle r)
        {
            // Orders the two corners, so dragging in any direction gives a positive width and
            // height.
            Rectangle s = Rectangle.FromLTRB(Math.Min(dragStart.X, mouse.X), Math.Min(dragStart.Y, mouse.Y),
                                             Math.Max(dragStart.X, mouse.X), Math.Max(dragStart.Y, mouse.Y));
            if (!properties.yAxisZoom) { s.Y = r.Top; s.Height = r.Height; }
            if (!properties.xAxisZoom) { s.X = r.Left; s.Width = r.Width; }
            return s;
        }

        // The wheel goes to the focused control, so the chart takes the focus under the mouse.
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            Focus();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Requiring calculateAxes here makes xMin..yMax current when OnMouseUp converts the
            // box into values.
            if (e.Button == MouseButtons.Left && (properties.xAxisZoom || properties.yAxisZoom) && calculateAxes() && plotArea().Contains(e.Location))
            {
                dragStart = mouse = e.Location;
                dragging = true;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            mouse = e.Location;
            if (dragging || properties.enableCrosshair) Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!dragging) return;
            dragging = false;
            mouse = e.Location;
            Rectangle r = plotArea();
            Rectangle s = selection(r);
            // A box 3 px or less across either way counts as a click. With one axis locked that
            // side spans the full area, so only the other side counts.
            if (s.Width > 3 && s.Height > 3)
            {
                if (properties.xAxisZoom) zoomX(xAt(r, s.Left), xAt(r, s.Right));
                // Screen y is inverted, so the bottom edge gives the lower value.
                if (properties.yAxisZoom) zoomY(yAt(r, s.Bottom), yAt(r, s.Top));
            }
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Rectangle r = plotArea();
            if (!properties.mouseWheelZoom || !calculateAxes() || !r.Contains(e.Location)) return;
            // Each notch in shows 80 % of the range about the cursor; out shows 125 %.
            double f = e.Delta > 0 ? 0.8 : 1.25;
            // The new range runs from fx−fx·f to fx+(1−fx)·f, which keeps the value under the
            // cursor in place: fx 0.5 with f 0.8 gives 0.1..0.9, so 0..100 becomes 10..90. Both
            // axes zoom, whatever xAxisZoom and yAxisZoom say.
            double fx = (e.X - r.Left) / (double)r.Width, fy = (r.Bottom - e.Y) / (double)r.Height;
            zoomX(valueAt(fx - fx * f, xMin, xMax, data.cProporties.axisXIsLog), valueAt(fx + (1 - fx) * f, xMin, xMax, data.cProporties.axisXIsLog));
            zoomY(valueAt(fy - fy * f, yMin, yMax, data.cProporties.axisYIsLog), valueAt(fy + (1 - fy) * f, yMin, yMax, data.cProporties.axisYIsLog));
            Invalidate();
        }

        private void zoomX(double min, double max)
        {
            data.cProporties.axisXmin = min;
            data.cProporties.axisXmax = max;
            // The next calculateAxes uses this held range; the NaN spacing fails cTick > 0, so
            // NiceScale picks a spacing for the new range.
            data.cProporties.axisXinternaval = double.NaN;
        }

        private void zoomY(double min, double max)
        {
            data.cProporties.axisYmin = min;
            data.cProporties.axisYmax = max;
            data.cProporties.axisYinternaval = double.NaN;
        }

        /// <summary>
        /// Back to the full view; the log axes stay as they were.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (data == null) return;
            // The log flags are read before clear() and written back after it, so they come
            // through the reset unchanged.
            bool xLog = data.cProporties.axisXIsLog, yLog = data.cProporties.axisYIsLog;
            data.cProporties.clear();
            data.cProporties.axisXIsLog = xLog;
            data.cProporties.axisYIsLog = yLog;
            Invalidate();
        }
        #endregion
    }
}
