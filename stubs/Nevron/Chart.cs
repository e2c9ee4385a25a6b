// Plain stand-in for the Nevron chart model (not the Nevron library): panels, gauges, charts,
// axes, cursors and series with only the members the program calls. Data objects hold their
// values for real; each panel can describe itself as text, which NChartControl paints.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Nevron.Dom;
using Nevron.GraphicsCore;

namespace Nevron.Chart
{
    public enum StandardAxis { PrimaryY = 0, SecondaryY = 1, PrimaryX = 2, SecondaryX = 3, Depth = 4 }
    public enum SeriesType { Line, Point, StepLine }
    public enum ChartWallType { Back, Left, Floor }
    public enum AxisDockZone { FrontLeft, FrontRight, FrontTop, FrontBottom }
    public enum AxisOrientation { Horizontal, Vertical }
    public enum PanelDockMode { None, Fill }
    public enum BoundsMode { None, Fit, Stretch }
    public enum PredefinedScaleStyle { PresentationNoStroke }
    public enum ScaleLabelAngleMode { Scale, View }
    public enum OriginMode { ScaleMin, ScaleMax }
    public enum ClockTimeMode { SystemTime, Timer }
    public enum DisplayCellCountMode { Auto, Fixed }
    public enum PredefinedStyleSheet { FreshMultiColor }
    public enum SeriesSamplingMode { Disabled, Enabled }
    public enum AxisValueAnchorMode { Clip, Clamp, Show }
    public enum ChartElement { None, ChartWall }
    public enum LegendMode { Automatic, Manual }
    public enum PredefinedLegendStyle { BottomLeft }
    public enum LegendExpandMode { ColsFixed }
    public enum NDateTimeUnit { Second, Minute, Hour }

    #region panels

    public class NPanel : INNode, INNodeContainer
    {
        public NPanel() { ChildPanels = new NPanelCollection(); }
        public NPanelCollection ChildPanels { get; private set; }
        public NPointL Location { get; set; }
        public NSizeL Size { get; set; }
        public PanelDockMode DockMode { get; set; }
        public BoundsMode BoundsMode { get; set; }
        public NMarginsL Margins { get; set; }
        public NMarginsL Padding { get; set; }
        public ContentAlignment ContentAlignment { get; set; }
        public bool UseAutomaticSize { get; set; }
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public NEdgeBorderStyle BorderStyle { get; set; }
        public NFillStyle BackgroundFillStyle { get; set; }

        public virtual IEnumerable<INNode> ChildNodes { get { return ChildPanels.Cast<INNode>(); } }

        /// <summary>Adds the lines a plain painter shows for this panel and its children.</summary>
        internal virtual void Describe(List<string> lines)
        {
            foreach (NPanel child in ChildPanels.ToArray())
                if (child.Visible) child.Describe(lines);
        }
    }

    public class NPanelCollection : IEnumerable
    {
        private readonly List<NPanel> _panels = new List<NPanel>();
        public void Add(NPanel panel) { lock (_panels) _panels.Add(panel); }
        public void Clear() { lock (_panels) _panels.Clear(); }
        public int Count { get { lock (_panels) return _panels.Count; } }
        public NPanel this[int index] { get { lock (_panels) return _panels[index]; } }
        public NPanel[] ToArray() { lock (_panels) return _panels.ToArray(); }
        public IEnumerator GetEnumerator() { return ToArray().GetEnumerator(); }
    }

    public class NDockPanel : NPanel { }

    public class NLabel : NPanel
    {
        public NLabel() : this("") { }
        public NLabel(string text) { Text = text; }
        public string Text { get; set; }
        public NTextStyle TextStyle { get; set; } = new NTextStyle();
        public bool Cache { get; set; }

        internal override void Describe(List<string> lines)
        {
            if (!string.IsNullOrEmpty(Text)) lines.Add(Text);
        }
    }

    public class NNumericDisplayPanel : NPanel
    {
        public double? Value { get; set; }
        public NFillStyle LitFillStyle { get; set; }
        public NFillStyle DimFillStyle { get; set; }
        public NFillStyle DecimalLitFillStyle { get; set; }
        public NFillStyle DecimalDimFillStyle { get; set; }
        public bool ShowLeadingZeros { get; set; }
        public bool EnableDecimalFormatting { get; set; } = true;
        public bool ShowDecimalSeparator { get; set; } = true;
        public NLength SegmentWidth { get; set; }
        public NLength SegmentGap { get; set; }
        public NLength DecimalSegmentGap { get; set; }
        public NSizeL CellSize { get; set; }
        public VertAlign CellAlignment { get; set; }
        public DisplayCellCountMode CellCountMode { get; set; }
        public int CellCount { get; set; }

        /// <summary>The digits the display lights: with the decimal separator hidden the cells run together.</summary>
        public string DisplayText
        {
            get
            {
                double value = Value ?? 0;
                string text = EnableDecimalFormatting ? value.ToString("0.00") : value.ToString();
                return ShowDecimalSeparator ? text : text.Replace(".", "").Replace(",", "");
            }
        }

        internal override void Describe(List<string> lines) { lines.Add(DisplayText); }
    }

    public class NDigitalClockPanel : NPanel
    {
        public TimeSpan TimeSpan { get; set; }
        public ClockTimeMode ClockTimeMode { get; set; }
        public NFillStyle LitFillStyle { get; set; }
        public NFillStyle DimFillStyle { get; set; }
        public NLength SegmentWidth { get; set; }
        public NLength SegmentGap { get; set; }
        public NSizeL CellSize { get; set; }

        internal override void Describe(List<string> lines)
        {
            lines.Add(ClockTimeMode == ClockTimeMode.Timer ? TimeSpan.ToString(@"hh\:mm\:ss") : DateTime.Now.ToString("HH:mm:ss"));
        }
    }

    public class NGlassEffectStyle { }

    public class NIndicatorShape
    {
        public NFillStyle FillStyle { get; set; }
        public NStrokeStyle StrokeStyle { get; set; } = new NStrokeStyle();
    }

    public abstract class NIndicator
    {
        public double Value { get; set; }
    }

    public class NNeedleValueIndicator : NIndicator
    {
        public NIndicatorShape Shape { get; } = new NIndicatorShape();
    }

    public class NRangeIndicator : NIndicator
    {
        public OriginMode OriginMode { get; set; }
        public NFillStyle FillStyle { get; set; }
        public NStrokeStyle StrokeStyle { get; set; } = new NStrokeStyle();
        public NLength BeginWidth { get; set; }
        public NLength EndWidth { get; set; }
    }

    public class NRadialGaugePanel : NPanel
    {
        public NRadialGaugePanel() { Axes = new List<NAxis> { new NGaugeAxis() }; }
        public NGlassEffectStyle PaintEffect { get; set; }
        public List<NAxis> Axes { get; private set; }
        public List<NIndicator> Indicators { get; } = new List<NIndicator>();
        public float BeginAngle { get; set; }
        public float SweepAngle { get; set; }

        /// <summary>The gauge's title (its labels), each needle's value and the scale range.</summary>
        internal override void Describe(List<string> lines)
        {
            var title = new List<string>();
            foreach (NPanel child in ChildPanels.ToArray())
                if (child is NLabel label && label.Visible) label.Describe(title);
            NRange1DD range = ((NGaugeAxis)Axes[0]).Range;
            lines.Add(string.Join(" ", title));
            foreach (NIndicator indicator in Indicators.ToArray())
                if (indicator is NNeedleValueIndicator needle) lines.Add(needle.Value.ToString("0.##"));
            lines.Add("(" + range.Begin + " - " + range.End + ")");
        }
    }

    public class NGaugeAxis : NAxis
    {
        public NRange1DD Range { get; set; } = new NRange1DD(0, 100);
    }

    public abstract class NAnchor { }

    public class NGaugeModelAnchor : NAnchor
    {
        public NPointL ModelPoint { get; set; }
        public NRadialGaugePanel Gauge { get; set; }
    }

    public class NScalePointAnchor : NAnchor
    {
        /// <summary>
        /// The three axis ids and the mode are ignored in this stub, which keeps only the chart and
        /// the point, unlike Nevron, which uses them to place the point on the chart's axes.
        /// </summary>
        public NScalePointAnchor(NChart chart, int xAxisId, int yAxisId, int zAxisId, AxisValueAnchorMode mode, NVector3DD point)
        {
            Chart = chart;
            Point = point;
        }
        public NChart Chart { get; private set; }
        public NVector3DD Point { get; private set; }
    }

    public class NAxisValueAnchor : NAnchor
    {
        /// <summary>
        /// The mode is ignored in this stub; in Nevron it decides how a value outside the axis
        /// range is anchored.
        /// </summary>
        public NAxisValueAnchor(NAxis axis, AxisValueAnchorMode mode, double value) { Axis = axis; Value = value; }
        public NAxis Axis { get; private set; }
        public double Value { get; private set; }
    }

    public class NAnchorPanel : NPanel
    {
        public NAnchor Anchor { get; set; }
    }

    public class NIndicatorState
    {
        public NSizeL ShapeSize { get; set; }
        public NIndicatorShape Shape { get; } = new NIndicatorShape();
    }

    public class NRangeIndicatorState : NIndicatorState
    {
        public NRange1DD Range { get; set; }
    }

    public class NStateIndicatorPanel : NPanel
    {
        public NIndicatorState DefaultState { get; } = new NIndicatorState();
        public List<NIndicatorState> States { get; } = new List<NIndicatorState>();
    }

    public class NRectangularCallout : NPanel
    {
        public string Text { get; set; }
        public NTextStyle TextStyle { get; set; } = new NTextStyle();
        public NFillStyle FillStyle { get; set; }
        public float Orientation { get; set; }
        public NLength ArrowLength { get; set; }
        public NAnchor Anchor { get; set; }

        internal override void Describe(List<string> lines)
        {
            if (!string.IsNullOrEmpty(Text)) lines.Add("[" + Text.Replace(Environment.NewLine, " | ") + "]");
        }
    }

    public class NCutEdgeRectangularCallout : NRectangularCallout { }

    public class NArrowAnnotation : NPanel
    {
        public NFillStyle FillStyle { get; set; }
    }

    public class NLegendItemCellData
    {
        public NFillStyle MarkFillStyle { get; set; }
        public ContentAlignment ContentAlignment { get; set; }
        public string Text { get; set; }
    }

    public class NLegendData
    {
        public LegendExpandMode ExpandMode { get; set; }
        public List<NLegendItemCellData> Items { get; } = new List<NLegendItemCellData>();
    }

    public class NLegend : NPanel
    {
        public LegendMode Mode { get; set; }
        public NLegendData Data { get; } = new NLegendData();
        /// <summary>
        /// Does nothing in this stub; in Nevron it applies the look and docking of the chosen
        /// predefined legend style.
        /// </summary>
        public void SetPredefinedLegendStyle(PredefinedLegendStyle style) { }

        internal override void Describe(List<string> lines)
        {
            foreach (NLegendItemCellData item in Data.Items.ToArray()) lines.Add("- " + item.Text);
        }
    }

    public class NStyleSheet
    {
        public static NStyleSheet CreatePredefinedStyleSheet(PredefinedStyleSheet sheet) { return new NStyleSheet(); }

        /// <summary>The stand-in paints no styles, so applying a sheet changes nothing.</summary>
        public void Apply(NChartDocument document) { }
    }

    #endregion

    #region charts and axes

    public class NChartWall
    {
        public NFillStyle FillStyle { get; set; }
    }

    public class NRangeSelection { }

    public abstract class NChart : NPanel
    {
        private readonly Dictionary<ChartWallType, NChartWall> _walls = new Dictionary<ChartWallType, NChartWall>();

        protected NChart()
        {
            Axes = new NCartesianAxisCollection(this);
            Series = new NSeriesCollection();
        }

        public NCartesianAxisCollection Axes { get; private set; }
        public NSeriesCollection Series { get; private set; }
        public List<NRangeSelection> RangeSelections { get; } = new List<NRangeSelection>();
        public NLegend DisplayOnLegend { get; set; }

        public NAxis Axis(StandardAxis axis) { return Axes.ById((int)axis); }

        public NChartWall Wall(ChartWallType type)
        {
            if (!_walls.ContainsKey(type)) _walls[type] = new NChartWall();
            return _walls[type];
        }

        /// <summary>Repainting is the control's work; the chart has nothing to redo.</summary>
        public void Refresh() { }

        public override IEnumerable<INNode> ChildNodes { get { return base.ChildNodes.Concat(Series.ToArray()); } }

        /// <summary>The X view, each series with values, each cursor, label value and child callout.</summary>
        internal override void Describe(List<string> lines)
        {
            NAxis x = Axis(StandardAxis.PrimaryX);
            NRange1DD view = x.VisibleRange;
            lines.Add("X " + x.FormatValue(view.Begin) + " .. " + x.FormatValue(view.End) +
                      (x.PagingView.Enabled ? " (paged)" : ""));
            foreach (NSeries series in Series.ToArray())
            {
                int count = series.Values.Count;
                if (count == 0) continue;
                if (series is NPointSeries point)
                {
                    if (point.DataLabelStyle.Visible) lines.Add("  value " + series.Values.Format(count - 1));
                    continue;
                }
                lines.Add("  " + series.BorderStyle.Color.Name + " " + series.GetType().Name.Substring(1) + ": " +
                          count + " points, last " + series.Values.Format(count - 1));
            }
            foreach (NAxis axis in Axes)
                foreach (NAxisCursor cursor in axis.Cursors.ToArray())
                    if (cursor.HasValue) lines.Add("  cursor at " + axis.FormatValue(cursor.Value));
            base.Describe(lines);
        }
    }

    public class NCartesianChart : NChart { }

    public class NCartesianAxisCollection : IEnumerable
    {
        private readonly List<NAxis> _axes = new List<NAxis>();
        private readonly NChart _chart;

        internal NCartesianAxisCollection(NChart chart)
        {
            _chart = chart;
            foreach (StandardAxis id in System.Enum.GetValues(typeof(StandardAxis)))
                Add(new NAxis(), (int)id, id == StandardAxis.PrimaryX || id == StandardAxis.SecondaryX
                    ? AxisOrientation.Horizontal : AxisOrientation.Vertical);
        }

        private NAxis Add(NAxis axis, int id, AxisOrientation orientation)
        {
            axis.AxisId = id;
            axis.AxisOrientation = orientation;
            axis.Chart = _chart;
            _axes.Add(axis);
            return axis;
        }

        public NAxis AddCustomAxis(AxisOrientation orientation, AxisDockZone zone)
        {
            NAxis axis = Add(new NAxis(), _axes.Max(a => a.AxisId) + 1, orientation);
            axis.Anchor = new NDockAxisAnchor(zone, true);
            return axis;
        }

        internal NAxis ById(int id) { return _axes.First(a => a.AxisId == id); }

        public IEnumerator GetEnumerator() { return _axes.ToArray().GetEnumerator(); }
    }

    public class NDockAxisAnchor
    {
        /// <summary>
        /// The second argument is ignored in this stub; in Nevron it places the axis before or
        /// after the axes already docked in that zone.
        /// </summary>
        public NDockAxisAnchor(AxisDockZone zone, bool before) { Zone = zone; }
        public AxisDockZone Zone { get; private set; }
    }

    public abstract class NAxisView { }

    public class NRangeAxisView : NAxisView
    {
        /// <summary>
        /// Both flags are ignored in this stub and the range is kept as given; in Nevron they say
        /// whether the begin and the end of the view stay fixed.
        /// </summary>
        public NRangeAxisView(NRange1DD range, bool fixedBegin, bool fixedEnd) { Range = range; }
        public NRange1DD Range { get; private set; }
    }

    public struct NDateTimeSpan
    {
        public NDateTimeSpan(int count, NDateTimeUnit unit) { Count = count; Unit = unit; }
        public int Count;
        public NDateTimeUnit Unit;

        public double Days
        {
            get
            {
                switch (Unit)
                {
                    case NDateTimeUnit.Second: return Count / 86400.0;
                    case NDateTimeUnit.Minute: return Count / 1440.0;
                    default: return Count / 24.0;
                }
            }
        }
    }

    /// <summary>
    /// The part of the axis shown when paging is on. Begin and end report the paged range when
    /// enabled and the axis's own view otherwise.
    /// </summary>
    public class NAxisPagingView
    {
        private NRange1DD? _viewRange;
        internal NAxis Axis;

        public bool Enabled { get; set; }

        public NRange1DD ViewRange
        {
            get { return _viewRange ?? Axis.UnpagedRange; }
            set { _viewRange = value; }
        }

        internal virtual NRange1DD PagedRange { get { return ViewRange; } }

        public double BeginValue { get { return (Enabled ? PagedRange : Axis.UnpagedRange).Begin; } }
        public double EndValue { get { return (Enabled ? PagedRange : Axis.UnpagedRange).End; } }

        public void ZoomIn(NRange1DD range, double minWidth)
        {
            if (Math.Abs(range.End - range.Begin) < minWidth) range.End = range.Begin + minWidth;
            _viewRange = range;
        }
    }

    /// <summary>A page of one span from the given date, or from the first data date when that is later.</summary>
    public class NDateTimeAxisPagingView : NAxisPagingView
    {
        public NDateTimeAxisPagingView(DateTime begin, NDateTimeSpan span) { Begin = begin; Span = span; }
        public DateTime Begin { get; private set; }
        public NDateTimeSpan Span { get; private set; }

        internal override NRange1DD PagedRange
        {
            get
            {
                double begin = Math.Max(Begin.ToOADate(), Axis.ContentRange.Begin);
                return new NRange1DD(begin, begin + Span.Days);
            }
        }
    }

    public class NAxisScrollBar
    {
        public bool Visible { get; set; }
    }

    public class NAxisScale
    {
        private readonly NAxis _axis;
        internal NAxisScale(NAxis axis) { _axis = axis; }
        public NRange1DD RulerRange { get { return _axis.VisibleRange; } }
    }

    public class NAxis
    {
        private NAxisPagingView _pagingView;

        public NAxis()
        {
            PagingView = new NAxisPagingView();
            Scale = new NAxisScale(this);
        }

        internal NChart Chart;
        public int AxisId { get; internal set; }
        public AxisOrientation AxisOrientation { get; internal set; }
        public bool Visible { get; set; } = true;
        public NDockAxisAnchor Anchor { get; set; }
        public NAxisView View { get; set; }
        public NScaleConfigurator ScaleConfigurator { get; set; } = new NLinearScaleConfigurator();
        public NAxisScrollBar ScrollBar { get; } = new NAxisScrollBar();
        public NAxisScale Scale { get; private set; }
        public List<NAxisCursor> Cursors { get; } = new List<NAxisCursor>();
        public List<NAxis> Slaves { get; } = new List<NAxis>();

        public NAxisPagingView PagingView
        {
            get { return _pagingView; }
            set { _pagingView = value; _pagingView.Axis = this; }
        }

        /// <summary>The range the data of this axis's series spans (X: their X values or indexes).</summary>
        public NRange1DD ContentRange
        {
            get
            {
                double min = double.MaxValue, max = double.MinValue;
                if (Chart != null)
                    foreach (NSeries series in Chart.Series.ToArray())
                    {
                        bool horizontal = AxisOrientation == AxisOrientation.Horizontal;
                        if (!horizontal && !series.IsDisplayedOn(AxisId)) continue;
                        bool useX = horizontal && series.UseXValues && series.XValues.Count > 0;
                        NDataSeriesDouble data = horizontal && !useX ? null : useX ? series.XValues : series.Values;
                        int count = series.Values.Count;
                        for (int i = 0; i < count; i++)
                        {
                            double? value = data == null ? i : data.GetDouble(i);
                            if (value == null) continue;
                            min = Math.Min(min, value.Value);
                            max = Math.Max(max, value.Value);
                        }
                    }
                return min > max ? new NRange1DD(0, 0) : new NRange1DD(min, max);
            }
        }

        internal NRange1DD UnpagedRange
        {
            get { return View is NRangeAxisView view ? view.Range : ContentRange; }
        }

        /// <summary>What the axis shows: the page when paging is on, else its view or its content.</summary>
        public NRange1DD VisibleRange
        {
            get { return PagingView.Enabled ? PagingView.PagedRange : UnpagedRange; }
        }

        internal string FormatValue(double value)
        {
            if (ScaleConfigurator is NDateTimeScaleConfigurator)
                return DateTime.FromOADate(value).ToString("HH:mm:ss.fff");
            return value.ToString("0.##");
        }
    }

    public class NAxisCursor
    {
        private double _value;

        public int BeginEndAxis { get; set; }
        public Nevron.Chart.Windows.MouseAction SynchronizeOnMouseAction { get; set; }
        public Nevron.Chart.Windows.NShortcut MoveLeftShortcut { get; } = new Nevron.Chart.Windows.NShortcut();
        public Nevron.Chart.Windows.NShortcut MoveRightShortcut { get; } = new Nevron.Chart.Windows.NShortcut();
        public bool EnableKeyboardMove { get; set; }
        public List<NAxisCursor> Slaves { get; } = new List<NAxisCursor>();
        internal bool HasValue;

        public event EventHandler ValueChanged;

        public double Value
        {
            get { return _value; }
            set { SetValue(value); }
        }

        /// <summary>Moves this cursor and its slaves; each one raises ValueChanged once.</summary>
        public void SetValue(double value)
        {
            var moved = new List<NAxisCursor>();
            Move(value, moved);
        }

        private void Move(double value, List<NAxisCursor> moved)
        {
            if (moved.Contains(this)) return;
            moved.Add(this);
            _value = value;
            HasValue = true;
            ValueChanged?.Invoke(this, EventArgs.Empty);
            foreach (NAxisCursor slave in Slaves.ToArray()) slave.Move(value, moved);
        }
    }

    #endregion

    #region scale configurators

    public class NScaleTitle
    {
        public string Text { get; set; }
        public NTextStyle TextStyle { get; set; } = new NTextStyle();
    }

    public class NScaleLabelAngle
    {
        public NScaleLabelAngle(ScaleLabelAngleMode mode, float angle) { Mode = mode; Angle = angle; }
        public ScaleLabelAngleMode Mode { get; private set; }
        public float Angle { get; private set; }
    }

    public class NScaleLabelStyle
    {
        public NTextStyle TextStyle { get; set; } = new NTextStyle();
        public NScaleLabelAngle Angle { get; set; }
    }

    public class NScaleRulerStyle
    {
        public NStrokeStyle BorderStyle { get; set; } = new NStrokeStyle();
        public NFillStyle FillStyle { get; set; }
    }

    public class NScaleTickStyle
    {
        public NStrokeStyle LineStyle { get; set; } = new NStrokeStyle();
    }

    public class NScaleGridStyle
    {
        public ChartWallType[] ShowAtWalls { get; set; } = new ChartWallType[0];
        public NStrokeStyle LineStyle { get; set; } = new NStrokeStyle();
    }

    public class NScaleSectionStyle
    {
        private readonly HashSet<ChartWallType> _walls = new HashSet<ChartWallType>();
        public NRange1DD Range { get; set; }
        public NFillStyle MajorTickFillStyle { get; set; }
        public NFillStyle MinorTickFillStyle { get; set; }
        public NFillStyle RangeFillStyle { get; set; }
        public NStrokeStyle MajorGridStrokeStyle { get; set; }
        public NStrokeStyle MajorTickStrokeStyle { get; set; }
        public NStrokeStyle MinorTickStrokeStyle { get; set; }
        public NTextStyle LabelTextStyle { get; set; }
        public object Tag { get; set; }

        public void SetShowAtWall(ChartWallType wall, bool show)
        {
            if (show) _walls.Add(wall); else _walls.Remove(wall);
        }
    }

    public abstract class NScaleConfigurator
    {
        public NScaleTitle Title { get; } = new NScaleTitle();
    }

    public class NStandardScaleConfigurator : NScaleConfigurator
    {
        public NScaleLabelStyle LabelStyle { get; } = new NScaleLabelStyle();
        public NScaleRulerStyle RulerStyle { get; } = new NScaleRulerStyle();
        public NScaleTickStyle InnerMajorTickStyle { get; } = new NScaleTickStyle();
        public NScaleTickStyle OuterMajorTickStyle { get; } = new NScaleTickStyle();
        public NScaleGridStyle MajorGridStyle { get; } = new NScaleGridStyle();
        public List<NScaleSectionStyle> Sections { get; } = new List<NScaleSectionStyle>();
        public int MinorTickCount { get; set; }
        public bool RoundToTickMax { get; set; }
        public bool RoundToTickMin { get; set; }
        /// <summary>
        /// Does nothing in this stub; in Nevron it sets the ruler, tick and label styles of the
        /// chosen predefined style.
        /// </summary>
        public void SetPredefinedScaleStyle(PredefinedScaleStyle style) { }
    }

    public class NLinearScaleConfigurator : NStandardScaleConfigurator { }

    public class NDateTimeScaleConfigurator : NStandardScaleConfigurator
    {
        public NValueFormatter LabelValueFormatter { get; set; }
        public bool EnableUnitSensitiveFormatting { get; set; }
    }

    #endregion

    #region series

    /// <summary>A list of values (boxed doubles, or DBNull for a missing point) shared by threads.</summary>
    public class NDataSeriesDouble : IEnumerable
    {
        private readonly List<object> _items = new List<object>();

        public NValueFormatter ValueFormatter { get; set; }

        public int Count { get { lock (_items) return _items.Count; } }

        public object this[int index]
        {
            get { lock (_items) return _items[index]; }
            set { lock (_items) _items[index] = value; }
        }

        public void Add(double value) { Add((object)value); }

        public void Add(object value) { lock (_items) _items.Add(value); }

        public void AddRange(IEnumerable<double> values)
        {
            lock (_items) foreach (double value in values) _items.Add(value);
        }

        public void InsertValue(int index, double value) { lock (_items) _items.Insert(index, value); }

        public void RemoveAt(int index) { lock (_items) _items.RemoveAt(index); }

        public void Clear() { lock (_items) _items.Clear(); }

        /// <summary>The index of the value nearest to the given one, or -1 when there is none.</summary>
        public int FindClosestValue(double value, bool sorted)
        {
            int best = -1;
            double bestDistance = double.MaxValue;
            lock (_items)
                for (int i = 0; i < _items.Count; i++)
                {
                    double? item = ToDouble(_items[i]);
                    if (item == null || Math.Abs(item.Value - value) >= bestDistance) continue;
                    bestDistance = Math.Abs(item.Value - value);
                    best = i;
                }
            return best;
        }

        /// <summary>The last index that holds a value, or -1 when every entry is empty.</summary>
        public int GetLastNonEmptyIndex()
        {
            lock (_items)
                for (int i = _items.Count - 1; i >= 0; i--)
                    if (ToDouble(_items[i]) != null) return i;
            return -1;
        }

        internal double? GetDouble(int index)
        {
            lock (_items) return index < _items.Count ? ToDouble(_items[index]) : null;
        }

        internal string Format(int index)
        {
            object value;
            lock (_items)
            {
                if (index >= _items.Count) return "";
                value = _items[index];
            }
            return ValueFormatter != null ? ValueFormatter.FormatValue(value) : Convert.ToString(value);
        }

        private static double? ToDouble(object value)
        {
            if (value == null || value is DBNull) return null;
            return Convert.ToDouble(value);
        }

        public IEnumerator GetEnumerator() { lock (_items) return _items.ToArray().GetEnumerator(); }
    }

    /// <summary>Fill styles of single data points, by point index.</summary>
    public class NIndexedFillStyles
    {
        private readonly Dictionary<int, NFillStyle> _styles = new Dictionary<int, NFillStyle>();

        public NFillStyle this[int index]
        {
            get { lock (_styles) return _styles.TryGetValue(index, out NFillStyle style) ? style : null; }
            set { lock (_styles) _styles[index] = value; }
        }

        public void Clear() { lock (_styles) _styles.Clear(); }
    }

    public class NDataLabelStyle
    {
        public bool Visible { get; set; } = true;
        public VertAlign VertAlign { get; set; }
        public NStrokeStyle ArrowStrokeStyle { get; set; } = new NStrokeStyle();
        public NTextStyle TextStyle { get; set; } = new NTextStyle();
    }

    public abstract class NSeries : INNode
    {
        private readonly HashSet<int> _axes = new HashSet<int> { (int)StandardAxis.PrimaryY };

        public NDataSeriesDouble Values { get; } = new NDataSeriesDouble();
        public NDataSeriesDouble XValues { get; } = new NDataSeriesDouble();
        public NIndexedFillStyles FillStyles { get; } = new NIndexedFillStyles();
        public bool UseXValues { get; set; }
        public NDataLabelStyle DataLabelStyle { get; set; } = new NDataLabelStyle();
        public NStrokeStyle BorderStyle { get; set; } = new NStrokeStyle();

        public void DisplayOnAxis(StandardAxis axis, bool display) { DisplayOnAxis((int)axis, display); }

        public void DisplayOnAxis(int axisId, bool display)
        {
            lock (_axes) { if (display) _axes.Add(axisId); else _axes.Remove(axisId); }
        }

        internal bool IsDisplayedOn(int axisId) { lock (_axes) return _axes.Contains(axisId); }
    }

    public class NLineSeries : NSeries
    {
        public SeriesSamplingMode SamplingMode { get; set; }
        public NLength SampleDistance { get; set; }
    }

    public class NStepLineSeries : NLineSeries { }

    public class NPointSeries : NSeries
    {
        public NLength Size { get; set; }
    }

    public class NSeriesCollection : IEnumerable
    {
        private readonly List<NSeries> _series = new List<NSeries>();

        public NSeries Add(SeriesType type)
        {
            NSeries series;
            switch (type)
            {
                case SeriesType.Point: series = new NPointSeries(); break;
                case SeriesType.StepLine: series = new NStepLineSeries(); break;
                default: series = new NLineSeries(); break;
            }
            return Add(series);
        }

        public NSeries Add(NSeries series)
        {
            lock (_series) _series.Add(series);
            return series;
        }

        public int Count { get { lock (_series) return _series.Count; } }
        public NSeries this[int index] { get { lock (_series) return _series[index]; } }
        public NSeries[] ToArray() { lock (_series) return _series.ToArray(); }
        public IEnumerator GetEnumerator() { return ToArray().GetEnumerator(); }
    }

    #endregion

    #region document, view and hit testing

    public class NChartDocument : INNodeContainer
    {
        private readonly NPanelCollection _panels;
        internal NChartDocument(NPanelCollection panels) { _panels = panels; }

        public IEnumerable<INNode> ChildNodes { get { return _panels.ToArray(); } }

        public List<NChart> Charts { get { return _panels.ToArray().OfType<NChart>().ToList(); } }
    }

    public class NHitTestResult
    {
        public NHitTestResult(ChartElement element) { ChartElement = element; }
        public ChartElement ChartElement { get; private set; }
    }

    public class NHitTestCacheService
    {
        /// <summary>The stand-in keeps no painted geometry, so nothing is under any point.</summary>
        public INNode HitTest(NPointF point) { return null; }
    }

    public class NViewToScale2DTransformation
    {
        /// <summary>
        /// The context, chart and axis ids are all ignored in this stub; Nevron builds the
        /// view-to-scale mapping from them.
        /// </summary>
        public NViewToScale2DTransformation(Nevron.Chart.View.NViewContext context, NChart chart, int xAxisId, int yAxisId) { }

        /// <summary>No geometry is painted, so no view point maps onto the scale.</summary>
        public bool Transform(NPointF point, ref NVector2DD result) { return false; }
    }

    #endregion
}

namespace Nevron.Chart.View
{
    public class NViewContext { }

    public class NView
    {
        public NChartDocument Document { get; internal set; }
        public NViewContext Context { get; } = new NViewContext();
        public object GetServiceOfType(Type type) { return type == typeof(NHitTestCacheService) ? new NHitTestCacheService() : null; }
    }
}
