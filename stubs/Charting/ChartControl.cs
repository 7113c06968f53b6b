// Stand-in for System.Windows.Forms.DataVisualization.Charting.Chart (see Chart.cs): the control
// that paints the first chart area and turns mouse drags into cursor selections.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        static readonly Color[] palette = { Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10), Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105), Color.FromArgb(255, 227, 130), Color.FromArgb(18, 156, 221) };
        internal int updatesSuspended;
        RectangleF plot;
        double x0, x1, y0, y1, y20, y21;
        bool dragging;
        Point down;

        public Chart()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            Legends = new LegendCollection(this);
            Titles = new TitleCollection(this);
        }

        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; }
        public LegendCollection Legends { get; }
        public TitleCollection Titles { get; }
        public BorderSkin BorderSkin { get; } = new BorderSkin();
        public Color BackSecondaryColor { get; set; }
        public Color BorderlineColor { get; set; }
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public int BorderlineWidth { get; set; } = 1;
        public ChartColorPalette Palette { get; set; }
        public bool SuppressExceptions { get; set; }
        public event EventHandler<CursorEventArgs> SelectionRangeChanged;

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        /// <summary>
        /// The Palette property is never read: a series with no Color takes one of eight fixed
        /// colours by its index in Series, whatever Palette holds.
        /// </summary>
        Color SeriesColor(Series s, int i) => s.Color.IsEmpty ? palette[i % palette.Length] : s.Color;
        static bool IsLine(Series s) => s.ChartType != SeriesChartType.Doughnut && s.ChartType != SeriesChartType.Pie && s.ChartType != SeriesChartType.StackedColumn;
        static bool IsDate(ChartValueType t) => t == ChartValueType.DateTime || t == ChartValueType.Date || t == ChartValueType.Time;

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (updatesSuspended > 0) return;
            Graphics g = pe.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            RectangleF r = new RectangleF(4, 4, Width - 8, Height - 8);
            if (BorderlineDashStyle != ChartDashStyle.NotSet && !BorderlineColor.IsEmpty)
                using (Pen p = new Pen(BorderlineColor, BorderlineWidth)) g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            // Titles are always stacked at the top whatever their Docking, which the library
            // honours.
            foreach (Title t in Titles.Where(t => t.Text.Length > 0))
            {
                SizeF sz = g.MeasureString(t.Text, t.Font ?? Font);
                using (Brush b = new SolidBrush(t.ForeColor)) g.DrawString(t.Text, t.Font ?? Font, b, r.Left + (r.Width - sz.Width) / 2, r.Top);
                r.Y += sz.Height; r.Height -= sz.Height;
            }
            List<Series> shown = Series.Where(s => s.Enabled).ToList();
            // The legend is drawn as one row along the bottom, and every enabled line series that
            // is visible in the legend joins it whatever its Legend name; the library docks a
            // legend to the right by default and lists only the series assigned to it.
            if (Legends.Count > 0 && Legends[0].Enabled) r.Height -= DrawLegend(g, r, shown);
            if (ChartAreas.Count == 0 || r.Width < 20 || r.Height < 20) return;
            // Only the first chart area is painted and each series' ChartArea name is ignored, so
            // every enabled series lands in this area; the library draws every area and puts a
            // series in the area it names.
            ChartArea a = ChartAreas[0];
            if (shown.Any(s => s.ChartType == SeriesChartType.Doughnut || s.ChartType == SeriesChartType.Pie)) DrawPie(g, r, shown.First(s => !IsLine(s)));
            else if (shown.Any(s => s.ChartType == SeriesChartType.StackedColumn)) DrawStacked(g, r, a, shown);
            else DrawLines(g, r, a, shown);
        }

        float DrawLegend(Graphics g, RectangleF r, List<Series> shown)
        {
            var items = shown.Where(s => s.IsVisibleInLegend && IsLine(s)).ToList();
            if (items.Count == 0) return 0;
            float x = r.Left + 10, h = Font.Height + 4;
            using (Brush fore = new SolidBrush(Legends[0].ForeColor))
                foreach (Series s in items)
                {
                    string text = s.LegendText.Length > 0 ? s.LegendText : s.Name;
                    using (Brush b = new SolidBrush(SeriesColor(s, Series.IndexOf(s)))) g.FillRectangle(b, x, r.Bottom - h + 4, 14, h - 8);
                    g.DrawString(text, Font, fore, x + 16, r.Bottom - h + 2);
                    x += 30 + g.MeasureString(text, Font).Width;
                }
            return h;
        }

        void DrawPie(Graphics g, RectangleF r, Series s)
        {
            float d = Math.Min(r.Width, r.Height) - 4;
            RectangleF outer = new RectangleF(r.Left + (r.Width - d) / 2, r.Top + (r.Height - d) / 2, d, d);
            double total = s.Points.Sum(p => Math.Max(0, p.YValues[0]));
            if (total <= 0 || d < 4) return;
            float hole = 0;
            if (s.ChartType == SeriesChartType.Doughnut)
            {
                string prop = s.CustomProperties.Split(',').Select(p => p.Trim()).FirstOrDefault(p => p.StartsWith("DoughnutRadius="));
                hole = d * (1 - (prop != null ? float.Parse(prop.Substring(15), Globalization.CultureInfo.InvariantCulture) : 60) / 100f);
            }
            RectangleF inner = new RectangleF(outer.X + (d - hole) / 2, outer.Y + (d - hole) / 2, hole, hole);
            float start = -90;
            for (int i = 0; i < s.Points.Count; i++)
            {
                float sweep = (float)(360 * Math.Max(0, s.Points[i].YValues[0]) / total);
                if (sweep <= 0) continue;
                using (GraphicsPath path = new GraphicsPath())
                using (Brush b = new SolidBrush(s.Points[i].Color.IsEmpty ? palette[i % palette.Length] : s.Points[i].Color))
                {
                    path.AddArc(outer, start, sweep);
                    if (hole > 0) path.AddArc(inner, start + sweep, -sweep); else path.AddLine(outer.X + d / 2, outer.Y + d / 2, outer.X + d / 2, outer.Y + d / 2);
                    path.CloseFigure();
                    g.FillPath(b, path);
                    if (!s.BorderColor.IsEmpty) using (Pen p = new Pen(s.BorderColor)) g.DrawPath(p, path);
                }
                start += sweep;
            }
        }

        void DrawStacked(Graphics g, RectangleF r, ChartArea a, List<Series> shown)
        {
            var columns = shown.Where(s => s.ChartType == SeriesChartType.StackedColumn).ToList();
            var xs = columns.SelectMany(s => s.Points.Select(p => p.XValue)).Distinct().OrderBy(x => x).ToList();
            double min = double.IsNaN(a.AxisY.Minimum) ? 0 : a.AxisY.Minimum;
            double max = !double.IsNaN(a.AxisY.Maximum) ? a.AxisY.Maximum : xs.Select(x => columns.Sum(s => s.Points.Where(p => p.XValue == x).Sum(p => p.YValues[0]))).DefaultIfEmpty(1).Max();
            if (max <= min) max = min + 1;
            float slot = r.Width / Math.Max(1, xs.Count), bar = slot * 0.6f;
            for (int i = 0; i < xs.Count; i++)
            {
                double level = min;
                foreach (Series s in columns)
                    foreach (DataPoint p in s.Points.Where(p => p.XValue == xs[i]))
                    {
                        float top = r.Bottom - (float)((level + p.YValues[0] - min) / (max - min) * r.Height);
                        float bottom = r.Bottom - (float)((level - min) / (max - min) * r.Height);
                        using (Brush b = new SolidBrush(p.Color.IsEmpty ? SeriesColor(s, Series.IndexOf(s)) : p.Color))
                            g.FillRectangle(b, r.Left + slot * i + (slot - bar) / 2, Math.Min(top, bottom), bar, Math.Abs(bottom - top));
                        level += p.YValues[0];
                    }
            }
        }

        /// <summary>The painted range of an axis: its zoom view, else its Minimum/Maximum, else the data.</summary>
        static void Range(Axis axis, IEnumerable<double> values, bool nice, out double min, out double max)
        {
            if (axis.ScaleView.IsZoomed) { min = axis.ScaleView.Position; max = min + axis.ScaleView.Size; return; }
            var v = values.Where(d => !double.IsNaN(d) && !double.IsInfinity(d)).ToList();
            min = double.IsNaN(axis.Minimum) ? (v.Count > 0 ? v.Min() : 0) : axis.Minimum;
            max = double.IsNaN(axis.Maximum) ? (v.Count > 0 ? v.Max() : 1) : axis.Maximum;
            if (nice && axis.IsStartedFromZero) { if (min > 0 && double.IsNaN(axis.Minimum)) min = 0; if (max < 0 && double.IsNaN(axis.Maximum)) max = 0; }
            if (max <= min) { min -= 1; max += 1; }
            if (!nice) return;
            double step = Step(max - min);
            if (double.IsNaN(axis.Minimum)) min = Math.Floor(min / step) * step;
            if (double.IsNaN(axis.Maximum)) max = Math.Ceiling(max / step) * step;
        }

        static double Step(double span)
        {
            double raw = span / 5, mag = Math.Pow(10, Math.Floor(Math.Log10(raw))), f = raw / mag;
            return (f < 1.5 ? 1 : f < 3 ? 2 : f < 7 ? 5 : 10) * mag;
        }

        void DrawLines(Graphics g, RectangleF r, ChartArea a, List<Series> shown)
        {
            var lines = shown.Where(IsLine).ToList();
            bool date = lines.Any(s => IsDate(s.XValueType));
            var secondary = lines.Where(s => s.YAxisType == AxisType.Secondary).ToList();
            // AxisX2 is never used in painting, so no secondary X axis appears even when it is
            // enabled, unlike the library.
            Range(a.AxisX, lines.SelectMany(s => s.Points.Select(p => p.XValue)), !date, out x0, out x1);
            Range(a.AxisY, lines.Where(s => s.YAxisType == AxisType.Primary).SelectMany(s => s.Points.Select(p => p.YValues[0])), true, out y0, out y1);
            if (secondary.Count > 0 || !double.IsNaN(a.AxisY2.Minimum) || a.AxisY2.ScaleView.IsZoomed) Range(a.AxisY2, secondary.SelectMany(s => s.Points.Select(p => p.YValues[0])), true, out y20, out y21);
            else { y20 = y0; y21 = y1; }
            bool showY2 = a.AxisY2.Enabled == AxisEnabled.True || (a.AxisY2.Enabled == AxisEnabled.Auto && secondary.Count > 0);
            float lh = Font.Height;
            float left = a.AxisY.Enabled == AxisEnabled.False ? 4 : 56 + (a.AxisY.Title.Length > 0 ? lh : 0);
            float right = showY2 ? 56 + (a.AxisY2.Title.Length > 0 ? lh : 0) : 16;
            float bottom = a.AxisX.Enabled == AxisEnabled.False ? 4 : lh + 8 + (a.AxisX.Title.Length > 0 ? lh : 0);
            plot = new RectangleF(r.Left + left, r.Top + lh / 2, r.Width - left - right, r.Height - bottom - lh / 2);
            if (plot.Width < 10 || plot.Height < 10) return;
            if (!a.BackColor.IsEmpty) using (Brush b = new SolidBrush(a.BackColor)) g.FillRectangle(b, plot);

            GraphicsState state = g.Save();
            g.SetClip(plot);
            foreach (StripLine sl in a.AxisX.StripLines)
            {
                float sx0 = PX(sl.IntervalOffset), sx1 = PX(sl.IntervalOffset + sl.WidthInAxisUnits());
                using (Brush b = new SolidBrush(sl.BackColor)) g.FillRectangle(b, sx0, plot.Top, Math.Max(1, sx1 - sx0), plot.Height);
                if (sl.Text.Length > 0)
                    using (Brush b = new SolidBrush(sl.ForeColor))
                    using (StringFormat sf = new StringFormat { Alignment = sl.TextAlignment, LineAlignment = sl.TextLineAlignment })
                        g.DrawString(sl.Text, sl.Font ?? Font, b, new RectangleF(sx0, plot.Top, Math.Max(sx1 - sx0, g.MeasureString(sl.Text, Font).Width), plot.Height), sf);
            }
            foreach (Series s in lines)
            {
                bool sec = s.YAxisType == AxisType.Secondary;
                var pts = new List<PointF>();
                foreach (DataPoint p in s.Points)
                {
                    double y = p.YValues[0];
                    if (double.IsNaN(y) || double.IsInfinity(y)) continue;
                    pts.Add(new PointF(PX(p.XValue), PY(y, sec)));
                }
                using (Pen pen = new Pen(SeriesColor(s, Series.IndexOf(s)), s.BorderWidth))
                {
                    if (s.ChartType == SeriesChartType.Point || s.ChartType == SeriesChartType.FastPoint)
                        foreach (PointF p in pts) g.FillEllipse(pen.Brush, p.X - s.MarkerSize / 2f, p.Y - s.MarkerSize / 2f, s.MarkerSize, s.MarkerSize);
                    else if (pts.Count > 1) g.DrawLines(pen, pts.ToArray());
                }
            }
            DrawSelection(g, a.CursorX, true, false);
            DrawSelection(g, a.CursorY, false, a.CursorY.AxisType == AxisType.Secondary);
            g.Restore(state);

            // No grid lines or tick marks are painted, although MajorGrid and MajorTickMark start
            // enabled here as in the library, which draws them.
            using (Pen border = new Pen(a.BorderColor.IsEmpty ? Color.Black : a.BorderColor)) g.DrawRectangle(border, plot.X, plot.Y, plot.Width, plot.Height);
            if (a.AxisX.Enabled != AxisEnabled.False && a.AxisX.LabelStyle.Enabled) DrawXLabels(g, a.AxisX, date);
            if (a.AxisY.Enabled != AxisEnabled.False && a.AxisY.LabelStyle.Enabled) DrawYLabels(g, a.AxisY, y0, y1, plot.Left, false);
            if (showY2 && a.AxisY2.LabelStyle.Enabled) DrawYLabels(g, a.AxisY2, y20, y21, plot.Right, true);
        }

        void DrawSelection(Graphics g, Cursor c, bool x, bool sec)
        {
            using (Brush b = new SolidBrush(Color.FromArgb(80, c.SelectionColor)))
                if (!double.IsNaN(c.SelectionStart) && !double.IsNaN(c.SelectionEnd))
                {
                    float p0 = x ? PX(c.SelectionStart) : PY(c.SelectionStart, sec), p1 = x ? PX(c.SelectionEnd) : PY(c.SelectionEnd, sec);
                    if (x) g.FillRectangle(b, Math.Min(p0, p1), plot.Top, Math.Abs(p1 - p0), plot.Height);
                    else g.FillRectangle(b, plot.Left, Math.Min(p0, p1), plot.Width, Math.Abs(p1 - p0));
                }
            if (c.IsUserEnabled && !double.IsNaN(c.Position))
                using (Pen p = new Pen(c.LineColor))
                    if (x) g.DrawLine(p, PX(c.Position), plot.Top, PX(c.Position), plot.Bottom);
                    else g.DrawLine(p, plot.Left, PY(c.Position, sec), plot.Right, PY(c.Position, sec));
        }

        void DrawXLabels(Graphics g, Axis axis, bool date)
        {
            // Labels split the span into equal parts by plot width alone; Axis.Interval,
            // LabelStyle.Interval and the interval types are not read, whereas the library places
            // labels at those intervals when they are set.
            int n = Math.Max(2, (int)(plot.Width / (date ? 130 : 70)));
            using (Brush b = new SolidBrush(axis.LabelStyle.ForeColor))
            {
                for (int i = 0; i <= n; i++)
                {
                    double v = x0 + (x1 - x0) * i / n;
                    string text = date ? DateTime.FromOADate(v).ToString(axis.LabelStyle.Format.Length > 0 ? axis.LabelStyle.Format : (x1 - x0 > 1 ? "dd HH:mm" : "HH:mm:ss"))
                        : v.ToString(axis.LabelStyle.Format.Length > 0 ? axis.LabelStyle.Format : "0.###");
                    float w = g.MeasureString(text, Font).Width, px = PX(v) - w / 2;
                    g.DrawString(text, Font, b, Math.Max(0, Math.Min(Width - w, px)), plot.Bottom + 3);
                }
                if (axis.Title.Length > 0)
                    using (Brush t = new SolidBrush(axis.TitleForeColor))
                    {
                        Font f = axis.TitleFont ?? Font;
                        g.DrawString(axis.Title, f, t, plot.Left + (plot.Width - g.MeasureString(axis.Title, f).Width) / 2, plot.Bottom + Font.Height + 5);
                    }
            }
        }

        void DrawYLabels(Graphics g, Axis axis, double min, double max, float x, bool right)
        {
            double step = Step(max - min);
            string format = axis.LabelStyle.Format.Length > 0 ? axis.LabelStyle.Format : "F" + Math.Max(0, -(int)Math.Floor(Math.Log10(step)));
            using (Brush b = new SolidBrush(axis.LabelStyle.ForeColor))
                for (double v = Math.Ceiling(min / step) * step; v <= max + step / 1000; v += step)
                {
                    string text = v.ToString(format);
                    SizeF sz = g.MeasureString(text, Font);
                    float py = PY(v, right, min, max) - sz.Height / 2;
                    g.DrawString(text, Font, b, right ? x + 3 : x - sz.Width - 3, py);
                }
            if (axis.Title.Length > 0)
            {
                Font f = axis.TitleFont ?? Font;
                SizeF sz = g.MeasureString(axis.Title, f);
                GraphicsState s = g.Save();
                g.TranslateTransform(right ? x + 54 : x - 54 - f.Height, plot.Top + (plot.Height + sz.Width) / 2);
                g.RotateTransform(-90);
                using (Brush t = new SolidBrush(axis.TitleForeColor)) g.DrawString(axis.Title, f, t, 0, 0);
                g.Restore(s);
            }
        }

        float PX(double v) => plot.Left + (float)((v - x0) / (x1 - x0) * plot.Width);
        float PY(double v, bool sec) => sec ? PY(v, true, y20, y21) : PY(v, false, y0, y1);
        float PY(double v, bool sec, double min, double max) => plot.Bottom - (float)((v - min) / (max - min) * plot.Height);
        double VX(int px) => x0 + (Math.Max(plot.Left, Math.Min(plot.Right, px)) - plot.Left) / plot.Width * (x1 - x0);
        double VY(int py, bool sec) => sec ? y20 + (plot.Bottom - Math.Max(plot.Top, Math.Min(plot.Bottom, py))) / plot.Height * (y21 - y20)
                                           : y0 + (plot.Bottom - Math.Max(plot.Top, Math.Min(plot.Bottom, py))) / plot.Height * (y1 - y0);

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || ChartAreas.Count == 0 || !plot.Contains(e.Location)) return;
            ChartArea a = ChartAreas[0];
            dragging = true;
            down = e.Location;
            if (a.CursorX.IsUserEnabled || a.CursorX.IsUserSelectionEnabled) a.CursorX.Position = VX(e.X);
            if (a.CursorY.IsUserEnabled || a.CursorY.IsUserSelectionEnabled) a.CursorY.Position = VY(e.Y, a.CursorY.AxisType == AxisType.Secondary);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!dragging) return;
            ChartArea a = ChartAreas[0];
            bool sec = a.CursorY.AxisType == AxisType.Secondary;
            if (a.CursorX.IsUserSelectionEnabled) { a.CursorX.SelectionStart = VX(down.X); a.CursorX.SelectionEnd = VX(e.X); }
            if (a.CursorY.IsUserSelectionEnabled) { a.CursorY.SelectionStart = VY(down.Y, sec); a.CursorY.SelectionEnd = VY(e.Y, sec); }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!dragging) return;
            dragging = false;
            ChartArea a = ChartAreas[0];
            if (Math.Abs(e.X - down.X) < 3 && Math.Abs(e.Y - down.Y) < 3)
            {
                a.CursorX.SelectionStart = a.CursorX.SelectionEnd = a.CursorY.SelectionStart = a.CursorY.SelectionEnd = double.NaN;
                return;
            }
            OnMouseMove(e);
            // The finished drag only raises SelectionRangeChanged and nothing zooms; the library
            // zooms the axis to the selection itself when its ScaleView.Zoomable is true.
            if (a.CursorX.IsUserSelectionEnabled) OnSelectionRangeChanged(new CursorEventArgs(a, a.AxisX, a.CursorX.SelectionStart, a.CursorX.SelectionEnd));
            if (a.CursorY.IsUserSelectionEnabled) OnSelectionRangeChanged(new CursorEventArgs(a, a.CursorY.AxisType == AxisType.Secondary ? a.AxisY2 : a.AxisY, a.CursorY.SelectionStart, a.CursorY.SelectionEnd));
        }

        /// <summary>A double click resets the zoom, as the real control's scroll-bar button does.</summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            foreach (ChartArea a in ChartAreas)
                foreach (Axis axis in new[] { a.AxisX, a.AxisX2, a.AxisY, a.AxisY2 }) axis.ScaleView.ZoomReset();
        }

        protected virtual void OnSelectionRangeChanged(CursorEventArgs e) => SelectionRangeChanged?.Invoke(this, e);
    }
}
