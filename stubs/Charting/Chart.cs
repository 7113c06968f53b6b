// Stand-in for System.Windows.Forms.DataVisualization.Charting (the .NET chart control), whose Mono
// build throws NotImplementedException. Only the members the project calls. Chart is a plain Control
// that keeps areas, series, points, titles, legends and strip lines, and paints line series over a
// DateTime or numeric X axis with primary and secondary Y axes, strip-line bands with their text,
// doughnut and stacked-column series. A mouse drag in the plot sets CursorX/CursorY selections and
// raises SelectionRangeChanged in axis values; Axis.ScaleView.Zoom narrows the painted range and a
// double click resets it.
// Styling properties (colours, 3D, borders, palettes, shadows) are kept but mostly not drawn.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisEnabled { Auto, True, False }
    public enum AxisType { Primary, Secondary }
    public enum AxisName { X, Y, X2, Y2 }
    public enum ChartColorPalette { None, Bright, Grayscale, Excel, Light, Pastel, EarthTones, SemiTransparent, Berry, Chocolate, Fire, SeaGreen, BrightPastel }
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
    public enum ChartValueType { Auto, Double, Single, Int32, Int64, UInt32, UInt64, String, DateTime, Date, Time, DateTimeOffset }
    public enum DateTimeIntervalType { Auto, Number, Years, Months, Weeks, Days, Hours, Minutes, Seconds, Milliseconds, NotSet }
    public enum Docking { Top, Right, Bottom, Left }
    [Flags] public enum LabelAutoFitStyles { None = 0, IncreaseFont = 1, DecreaseFont = 2, StaggeredLabels = 4, LabelsAngleStep30 = 8, LabelsAngleStep45 = 16, LabelsAngleStep90 = 32, WordWrap = 64 }
    public enum LegendStyle { Column, Row, Table }
    public enum LightStyle { None, Simplistic, Realistic }
    public enum SeriesChartType { Point, FastPoint, Line, FastLine, StackedColumn, Pie, Doughnut }
    public enum TextOrientation { Auto, Horizontal, Rotated90, Rotated270, Stacked }
    public enum BorderSkinStyle { None, Emboss, Raised, Sunken, FrameThin1 }

    /// <summary>Element of a chart; a change repaints the chart it belongs to.</summary>
    public abstract class ChartElement
    {
        internal object parent;
        public object Tag { get; set; }
        internal void Changed() => Repaint(parent);
        internal static void Repaint(object o)
        {
            while (o is ChartElement e) o = e.parent;
            (o as Chart)?.Invalidate();
        }
        internal void Set<T>(ref T field, T value) { field = value; Changed(); }
    }

    public abstract class ChartNamedElement : ChartElement
    {
        public virtual string Name { get; set; }
    }

    /// <summary>A list that repaints its chart on change and sets itself as the parent of its items.</summary>
    public class ChartElementCollection<T> : Collection<T> where T : ChartElement
    {
        internal object owner;
        internal ChartElementCollection(object owner) { this.owner = owner; }
        void Changed() => ChartElement.Repaint(owner);
        protected override void InsertItem(int index, T item) { item.parent = owner; base.InsertItem(index, item); Changed(); }
        protected override void SetItem(int index, T item) { item.parent = owner; base.SetItem(index, item); Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }
    }

    public class ChartNamedElementCollection<T> : ChartElementCollection<T> where T : ChartNamedElement
    {
        /// <summary>
        /// Adding an element whose name is already in the collection goes through here without a
        /// check, where the library throws an ArgumentException; IndexOf and the string indexer
        /// then find only the first of the two.
        /// </summary>
        internal ChartNamedElementCollection(object owner) : base(owner) { }
        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++) if (this[i].Name == name) return i;
            return -1;
        }
        public T FindByName(string name) { int i = IndexOf(name); return i < 0 ? null : this[i]; }
        public T this[string name]
        {
            get { int i = IndexOf(name); if (i < 0) throw new ArgumentException("No element named '" + name + "'"); return this[i]; }
            set { int i = IndexOf(name); if (i < 0) throw new ArgumentException("No element named '" + name + "'"); this[i] = value; }
        }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart owner) : base(owner) { }
        public void SuspendUpdates() { (owner as Chart).updatesSuspended++; }
        public void ResumeUpdates() { Chart c = owner as Chart; if (c.updatesSuspended > 0) c.updatesSuspended--; c.Invalidate(); }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series> { internal SeriesCollection(Chart owner) : base(owner) { } }
    public class LegendCollection : ChartNamedElementCollection<Legend> { internal LegendCollection(Chart owner) : base(owner) { } }
    public class TitleCollection : ChartNamedElementCollection<Title> { internal TitleCollection(Chart owner) : base(owner) { } }
    public class StripLinesCollection : ChartElementCollection<StripLine> { internal StripLinesCollection(Axis owner) : base(owner) { } }

    public class BorderSkin : ChartElement
    {
        public Color BackColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color PageColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public BorderSkinStyle SkinStyle { get; set; }
    }

    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
        public int Inclination { get; set; }
        public bool IsRightAngleAxes { get; set; } = true;
        public LightStyle LightStyle { get; set; }
        public int Rotation { get; set; }
        public int WallWidth { get; set; }
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea() { AxisX = new Axis(this, AxisName.X); AxisX2 = new Axis(this, AxisName.X2); AxisY = new Axis(this, AxisName.Y); AxisY2 = new Axis(this, AxisName.Y2); CursorX = new Cursor { parent = this }; CursorY = new Cursor { parent = this }; }
        public ChartArea(string name) : this() { Name = name; }
        public Axis AxisX { get; }
        public Axis AxisX2 { get; }
        public Axis AxisY { get; }
        public Axis AxisY2 { get; }
        public Cursor CursorX { get; }
        public Cursor CursorY { get; }
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
        public Color BackColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderColor { get; set; } = Color.Black;
        public ChartDashStyle BorderDashStyle { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Color ShadowColor { get; set; }
        public int ShadowOffset { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
        public int LineWidth { get; set; } = 1;
        public double Interval { get; set; }
    }

    public class TickMark : Grid { }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public Color ForeColor { get; set; } = Color.Black;
        public string Format { get; set; } = "";
        public DateTimeIntervalType IntervalType { get; set; }
        public bool IsEndLabelVisible { get; set; } = true;
        public double Interval { get; set; }
        public Font Font { get; set; }
    }

    public class AxisScrollBar { public Color ButtonColor { get; set; } public bool Enabled { get; set; } = true; }

    /// <summary>The visible part of an axis: NaN Position/Size means the whole range.</summary>
    public class AxisScaleView : ChartElement
    {
        double position = double.NaN, size = double.NaN;
        public double Position { get => position; set => Set(ref position, value); }
        public double Size { get => size; set => Set(ref size, value); }
        public bool Zoomable { get; set; } = true;
        public bool IsZoomed => !double.IsNaN(position) && !double.IsNaN(size);
        public void Zoom(double viewStart, double viewEnd) { position = Math.Min(viewStart, viewEnd); Size = Math.Abs(viewEnd - viewStart); }
        /// <summary>
        /// intervalType and saveState are ignored, so no earlier view is kept for a later reset,
        /// whereas the library saves the current view when saveState is true.
        /// </summary>
        public void Zoom(double viewStart, double viewEnd, DateTimeIntervalType intervalType, bool saveState) => Zoom(viewStart, viewEnd);
        /// <summary>
        /// Drops every zoom level at once and goes back to the whole range; the library's
        /// parameterless ZoomReset undoes only the last saved zoom step.
        /// </summary>
        public void ZoomReset() { position = double.NaN; Size = double.NaN; }
    }

    public class Axis : ChartElement
    {
        internal Axis(ChartArea area, AxisName name) { parent = area; AxisName = name; StripLines = new StripLinesCollection(this); ScaleView.parent = this; }
        public AxisName AxisName { get; }
        public AxisEnabled Enabled { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public double Interval { get; set; }
        public bool IsMarginVisible { get; set; } = true;
        public bool IsStartedFromZero { get; set; } = true;
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public LabelStyle LabelStyle { get; set; } = new LabelStyle();
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
        public int LineWidth { get; set; } = 1;
        public Grid MajorGrid { get; set; } = new Grid();
        public TickMark MajorTickMark { get; set; } = new TickMark();
        public Grid MinorGrid { get; set; } = new Grid { Enabled = false };
        public double Maximum { get; set; } = double.NaN;
        public double Minimum { get; set; } = double.NaN;
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public StripLinesCollection StripLines { get; }
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; }
        public Color TitleForeColor { get; set; } = Color.Black;
    }

    public class Cursor : ChartElement
    {
        double start = double.NaN, end = double.NaN, position = double.NaN;
        public AxisType AxisType { get; set; }
        public double Interval { get; set; } = 1;
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color LineColor { get; set; } = Color.Red;
        public Color SelectionColor { get; set; } = Color.LightGray;
        public double Position { get => position; set => Set(ref position, value); }
        public double SelectionStart { get => start; set => Set(ref start, value); }
        public double SelectionEnd { get => end; set => Set(ref end, value); }
    }

    public class CursorEventArgs : EventArgs
    {
        public CursorEventArgs(ChartArea chartArea, Axis axis, double selectionStart, double selectionEnd)
        { ChartArea = chartArea; Axis = axis; NewSelectionStart = selectionStart; NewSelectionEnd = selectionEnd; }
        public ChartArea ChartArea { get; }
        public Axis Axis { get; }
        public double NewSelectionStart { get; set; }
        public double NewSelectionEnd { get; set; }
    }

    public class DataPoint : ChartElement
    {
        public DataPoint() { YValues = new double[1]; }
        public DataPoint(double xValue, double yValue) { XValue = xValue; YValues = new[] { yValue }; }
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public Color Color { get; set; }
        public void SetValueY(params object[] yValue) { YValues = yValue.Select(ToDouble).ToArray(); Changed(); }
        internal static double ToDouble(object v) => v is DateTime d ? d.ToOADate() : Convert.ToDouble(v);
    }

    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        internal DataPointCollection(Series owner) : base(owner) { }
        public int AddXY(object xValue, params object[] yValue)
        {
            Add(new DataPoint(DataPoint.ToDouble(xValue), 0) { YValues = yValue.Select(DataPoint.ToDouble).ToArray() });
            return Count - 1;
        }
        public int AddY(params object[] yValue) => AddXY((double)Count + 1, yValue);
    }

    public class Series : ChartNamedElement
    {
        bool enabled = true;
        public Series() { Points = new DataPointCollection(this); }
        public Series(string name) : this() { Name = name; }
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
        public bool Enabled { get => enabled; set => Set(ref enabled, value); }
        public string Legend { get; set; } = "";
        public DataPointCollection Points { get; }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public AxisType YAxisType { get; set; }
        public int ShadowOffset { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public Color Color { get; set; }
        public string CustomProperties { get; set; } = "";
        public string LegendText { get; set; } = "";
        public string LegendToolTip { get; set; } = "";
        public bool IsVisibleInLegend { get; set; } = true;
        public int MarkerBorderWidth { get; set; } = 1;
        public int MarkerSize { get; set; } = 5;
        public string ToolTip { get; set; } = "";
    }

    public class Legend : ChartNamedElement
    {
        bool enabled = true;
        public Legend() { }
        public Legend(string name) { Name = name; }
        public bool Enabled { get => enabled; set => Set(ref enabled, value); }
        public StringAlignment Alignment { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public Docking Docking { get; set; } = Docking.Right;
        public Color ForeColor { get; set; } = Color.Black;
        public LegendStyle LegendStyle { get; set; } = LegendStyle.Table;
        public int ShadowOffset { get; set; }
        public Font Font { get; set; }
    }

    public class Title : ChartNamedElement
    {
        string text = "";
        Color foreColor = Color.Black;
        public Title() { }
        public Title(string text) { this.text = text; }
        public string Text { get => text; set => Set(ref text, value ?? ""); }
        public Color ForeColor { get => foreColor; set => Set(ref foreColor, value); }
        public int BorderWidth { get; set; } = 1;
        public Font Font { get; set; }
        public Docking Docking { get; set; } = Docking.Top;
    }

    public class StripLine : ChartElement
    {
        double offset, width;
        Color backColor;
        string text = "";
        public Color BackColor { get => backColor; set => Set(ref backColor, value); }
        public Color ForeColor { get; set; } = Color.Black;
        /// <summary>
        /// Interval is kept but never read, so a strip is painted once at IntervalOffset, whereas
        /// the library repeats a strip every Interval when Interval is above zero.
        /// </summary>
        public double Interval { get; set; }
        public double IntervalOffset { get => offset; set => Set(ref offset, value); }
        public double StripWidth { get => width; set => Set(ref width, value); }
        public DateTimeIntervalType StripWidthType { get; set; }
        public string Text { get => text; set => Set(ref text, value ?? ""); }
        public StringAlignment TextAlignment { get; set; } = StringAlignment.Far;
        public StringAlignment TextLineAlignment { get; set; } = StringAlignment.Near;
        public TextOrientation TextOrientation { get; set; }
        public string ToolTip { get; set; } = "";
        public Font Font { get; set; }
        /// <summary>The strip's width in axis units (days for a DateTime axis).</summary>
        internal double WidthInAxisUnits()
        {
            switch (StripWidthType)
            {
                // Years and Months fall to the default and give StripWidth unchanged, that is as
                // days, unlike the library, which measures such a strip in calendar years or
                // months.
                case DateTimeIntervalType.Milliseconds: return StripWidth / 86400000.0;
                case DateTimeIntervalType.Seconds: return StripWidth / 86400.0;
                case DateTimeIntervalType.Minutes: return StripWidth / 1440.0;
                case DateTimeIntervalType.Hours: return StripWidth / 24.0;
                case DateTimeIntervalType.Weeks: return StripWidth * 7;
                default: return StripWidth;
            }
        }
    }
}
