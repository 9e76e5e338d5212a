// Stand-in for the element types of System.Windows.Forms.DataVisualization.Charting that
// Ad760x.Afm.UI uses (chart area, axis, series, data point, legend, title, annotation, hit-test
// result). Mono's own charting assembly throws NotImplementedException. Properties keep their
// values; the axis works out automatic ranges and maps values to pixels.

using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A plotting area with its axes. The series that name it are drawn inside it.
    /// </summary>
    public class ChartArea : ChartNamedElement
    {
        /// <summary>
        /// Creates an area with automatic axes.
        /// </summary>
        public ChartArea()
        {
            AxisX = new Axis(this, false);
            AxisY = new Axis(this, true);
            AxisY2 = new Axis(this, true);
        }

        /// <summary>
        /// Horizontal axis.
        /// </summary>
        public Axis AxisX { get; }

        /// <summary>
        /// Primary value axis, on the left.
        /// </summary>
        public Axis AxisY { get; }

        /// <summary>
        /// Secondary value axis, on the right; shown when a series of the area uses it.
        /// </summary>
        public Axis AxisY2 { get; }

        /// <summary>
        /// Name of another area whose plot left edge and width this area takes.
        /// </summary>
        public string AlignWithChartArea { get; set; } = "";

        /// <summary>
        /// X cursor settings, kept only.
        /// </summary>
        public Cursor CursorX { get; } = new Cursor();

        /// <summary>
        /// Y cursor settings, kept only.
        /// </summary>
        public Cursor CursorY { get; } = new Cursor();

        /// <summary>
        /// Recomputes the automatic axis ranges from the current data, so Minimum and Maximum
        /// of automatic axes read the values that will be painted.
        /// </summary>
        public void RecalculateAxesScale()
        {
            Chart?.UpdateLayout();
        }

        /// <summary>
        /// Plot rectangle in control pixels, from the chart's last layout.
        /// </summary>
        internal RectangleF PlotRectangle { get; set; }

        /// <summary>
        /// Whether a series of the area uses AxisY2, from the last range calculation.
        /// </summary>
        internal bool HasSecondaryAxis { get; private set; }

        /// <summary>
        /// Works out the ranges of the three axes from these series.
        /// </summary>
        internal void RecalculateRanges(List<Series> series)
        {
            var xs = new List<double>();
            var ys = new List<double>();
            var y2s = new List<double>();
            HasSecondaryAxis = false;
            foreach (var s in series)
            {
                var secondary = s.YAxisType == AxisType.Secondary;
                HasSecondaryAxis |= secondary;
                foreach (var p in s.Points)
                {
                    xs.Add(p.XValue);
                    (secondary ? y2s : ys).Add(p.YValues.Length > 0 ? p.YValues[0] : double.NaN);
                }
            }
            AxisX.RecalculateRange(xs, false);
            AxisY.RecalculateRange(ys, true);
            AxisY2.RecalculateRange(y2s, true);
        }
    }

    /// <summary>
    /// An axis. Minimum, Maximum and Interval are NaN (automatic) until set; an automatic end
    /// comes from the data of the area's series, rounded to a whole interval, and value axes
    /// include zero as in the real chart. Logarithmic axes map log10 of the value; Minimum and
    /// Maximum stay values, Interval is in decades.
    /// </summary>
    public class Axis
    {
        internal static readonly Font DefaultFont = new Font("Microsoft Sans Serif", 8F);

        private readonly ChartArea area;
        private double minimum = double.NaN;
        private double maximum = double.NaN;
        private double interval = double.NaN;
        private bool isLogarithmic;
        private double computedMinimum = double.NaN;
        private double computedMaximum = double.NaN;

        internal Axis(ChartArea area, bool vertical)
        {
            this.area = area;
            IsVertical = vertical;
        }

        /// <summary>
        /// Axis title, drawn beside the axis labels.
        /// </summary>
        public string Title { get; set; } = "";

        /// <summary>
        /// Font of the axis title.
        /// </summary>
        public Font TitleFont { get; set; } = DefaultFont;

        /// <summary>
        /// Label format and visibility.
        /// </summary>
        public LabelStyle LabelStyle { get; } = new LabelStyle();

        /// <summary>
        /// Grid lines at each interval.
        /// </summary>
        public Grid MajorGrid { get; } = new Grid();

        /// <summary>
        /// Tick marks at each interval.
        /// </summary>
        public TickMark MajorTickMark { get; } = new TickMark();

        /// <summary>
        /// Axis line style; NotSet hides the axis line.
        /// </summary>
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;

        /// <summary>
        /// Zoom settings, kept only.
        /// </summary>
        public AxisScaleView ScaleView { get; } = new AxisScaleView();

        /// <summary>
        /// Custom labels; when there are any, only they are drawn.
        /// </summary>
        public CustomLabelsCollection CustomLabels { get; } = new CustomLabelsCollection();

        /// <summary>
        /// Lower end. Set: that value. Automatic (NaN): the value last worked out from the data,
        /// or NaN before the chart was laid out.
        /// </summary>
        public double Minimum
        {
            get { return double.IsNaN(minimum) ? computedMinimum : minimum; }
            set { minimum = value; area.Chart?.Invalidate(); }
        }

        /// <summary>
        /// Upper end, automatic (NaN) until set, read like Minimum.
        /// </summary>
        public double Maximum
        {
            get { return double.IsNaN(maximum) ? computedMaximum : maximum; }
            set { maximum = value; area.Chart?.Invalidate(); }
        }

        /// <summary>
        /// Distance between grid lines and labels, starting at the axis minimum; NaN or zero
        /// means automatic.
        /// </summary>
        public double Interval
        {
            get { return interval; }
            set { interval = value; area.Chart?.Invalidate(); }
        }

        /// <summary>
        /// Whether the axis maps log10 of the values; values of zero or less are then not drawn.
        /// </summary>
        public bool IsLogarithmic
        {
            get { return isLogarithmic; }
            set { isLogarithmic = value; area.Chart?.Invalidate(); }
        }

        /// <summary>
        /// Pixel position (x for AxisX, y otherwise) of a value, relative to the chart control.
        /// </summary>
        public double ValueToPixelPosition(double axisValue)
        {
            area.Chart?.UpdateLayout();
            return AxisToPixel(ToAxis(axisValue), area.PlotRectangle);
        }

        /// <summary>
        /// Value at a pixel position (x for AxisX, y otherwise) of the chart control.
        /// </summary>
        public double PixelPositionToValue(double position)
        {
            area.Chart?.UpdateLayout();
            var plot = area.PlotRectangle;
            var fraction = IsVertical
                ? (plot.Bottom - position) / plot.Height
                : (position - plot.Left) / plot.Width;
            return FromAxis(ViewMinimum + fraction * Span);
        }

        /// <summary>
        /// True for AxisY and AxisY2.
        /// </summary>
        internal bool IsVertical { get; }

        /// <summary>
        /// Painted lower end in axis units (log10 for logarithmic axes).
        /// </summary>
        internal double ViewMinimum { get; private set; }

        /// <summary>
        /// Painted upper end in axis units.
        /// </summary>
        internal double ViewMaximum { get; private set; } = 1;

        /// <summary>
        /// Distance between ticks in axis units.
        /// </summary>
        internal double TickStep { get; private set; } = 1;

        private double Span
        {
            get
            {
                var span = ViewMaximum - ViewMinimum;
                return span == 0 || double.IsNaN(span) || double.IsInfinity(span) ? 1 : span;
            }
        }

        /// <summary>
        /// Value to axis units: log10 on logarithmic axes (NaN for values of zero or less).
        /// </summary>
        internal double ToAxis(double value)
        {
            if (!isLogarithmic)
                return value;
            return value > 0 ? Math.Log10(value) : double.NaN;
        }

        /// <summary>
        /// Axis units back to a value.
        /// </summary>
        internal double FromAxis(double axisUnits)
        {
            return isLogarithmic ? Math.Pow(10, axisUnits) : axisUnits;
        }

        /// <summary>
        /// Pixel position of a position in axis units inside this plot rectangle.
        /// </summary>
        internal double AxisToPixel(double axisUnits, RectangleF plot)
        {
            var fraction = (axisUnits - ViewMinimum) / Span;
            return IsVertical ? plot.Bottom - fraction * plot.Height : plot.Left + fraction * plot.Width;
        }

        /// <summary>
        /// Works out the painted range and tick step from the set ends and these data values.
        /// </summary>
        internal void RecalculateRange(List<double> values, bool includeZero)
        {
            var low = double.PositiveInfinity;
            var high = double.NegativeInfinity;
            foreach (var value in values)
            {
                var t = ToAxis(value);
                if (double.IsNaN(t) || double.IsInfinity(t))
                    continue;
                low = Math.Min(low, t);
                high = Math.Max(high, t);
            }
            if (low > high)
            {
                low = 0;
                high = 1;
            }
            if (includeZero && !isLogarithmic)
            {
                low = Math.Min(low, 0);
                high = Math.Max(high, 0);
            }
            if (high == low)
            {
                var pad = low == 0 || isLogarithmic ? 1 : Math.Abs(low) * 0.1;
                low -= pad;
                high += pad;
            }
            var autoStep = isLogarithmic ? 1 : NiceStep((high - low) / 8);
            var setLow = ToAxis(minimum);
            var setHigh = ToAxis(maximum);
            var lo = double.IsNaN(setLow) ? Math.Floor(low / autoStep) * autoStep : setLow;
            var hi = double.IsNaN(setHigh) ? Math.Ceiling(high / autoStep) * autoStep : setHigh;
            if (hi <= lo && double.IsNaN(setLow) != double.IsNaN(setHigh))
            {
                if (double.IsNaN(setHigh))
                    hi = lo + autoStep;
                else
                    lo = hi - autoStep;
            }
            ViewMinimum = lo;
            ViewMaximum = hi;
            computedMinimum = FromAxis(lo);
            computedMaximum = FromAxis(hi);
            var step = interval > 0 && !double.IsInfinity(interval) ? interval : isLogarithmic ? 1 : NiceStep(Math.Abs(hi - lo) / 8);
            if (Math.Abs(hi - lo) / step > 100)
                step = NiceStep(Math.Abs(hi - lo) / 8);
            TickStep = step;
        }

        /// <summary>
        /// Tick positions in axis units, from the lower end every TickStep.
        /// </summary>
        internal List<double> GetTicks()
        {
            var ticks = new List<double>();
            var lo = Math.Min(ViewMinimum, ViewMaximum);
            var hi = Math.Max(ViewMinimum, ViewMaximum);
            for (var k = 0; k <= 100; k++)
            {
                var t = lo + k * TickStep;
                if (t > hi + TickStep * 1e-9)
                    break;
                ticks.Add(t);
            }
            return ticks;
        }

        /// <summary>
        /// Labels to draw (position in axis units, text): the custom labels when there are any,
        /// else one per tick in LabelStyle.Format; none when labels are disabled.
        /// </summary>
        internal List<KeyValuePair<double, string>> GetLabels()
        {
            var labels = new List<KeyValuePair<double, string>>();
            if (!LabelStyle.Enabled)
                return labels;
            if (CustomLabels.Count > 0)
            {
                foreach (var label in CustomLabels)
                    labels.Add(new KeyValuePair<double, string>(ToAxis((label.FromPosition + label.ToPosition) / 2), label.Text));
                return labels;
            }
            foreach (var t in GetTicks())
            {
                var value = FromAxis(t);
                if (!isLogarithmic && Math.Abs(value) < TickStep * 1e-9)
                    value = 0;
                var format = LabelStyle.Format;
                labels.Add(new KeyValuePair<double, string>(t, value.ToString(string.IsNullOrEmpty(format) ? "G10" : format)));
            }
            return labels;
        }

        private static double NiceStep(double rough)
        {
            if (!(rough > 0) || double.IsInfinity(rough))
                return 1;
            var magnitude = Math.Pow(10, Math.Floor(Math.Log10(rough)));
            var fraction = rough / magnitude;
            return (fraction <= 1 ? 1 : fraction <= 2 ? 2 : fraction <= 5 ? 5 : 10) * magnitude;
        }
    }

    /// <summary>
    /// Axis label settings.
    /// </summary>
    public class LabelStyle
    {
        /// <summary>
        /// .NET format string for the label values; empty for the general format.
        /// </summary>
        public string Format { get; set; } = "";

        /// <summary>
        /// Whether labels are drawn.
        /// </summary>
        public bool Enabled { get; set; } = true;
    }

    /// <summary>
    /// Grid line settings.
    /// </summary>
    public class Grid
    {
        /// <summary>
        /// Whether the lines are drawn.
        /// </summary>
        public bool Enabled { get; set; } = true;

        /// <summary>
        /// Line colour.
        /// </summary>
        public Color LineColor { get; set; } = Color.Black;
    }

    /// <summary>
    /// Tick mark settings; ticks are drawn outside the plot in the axis colour.
    /// </summary>
    public class TickMark : Grid
    {
    }

    /// <summary>
    /// Zoom settings of an axis, kept but not acted on: the stand-in does not zoom.
    /// </summary>
    public class AxisScaleView
    {
        /// <summary>
        /// Whether the user may zoom the axis.
        /// </summary>
        public bool Zoomable { get; set; } = true;
    }

    /// <summary>
    /// Cursor settings of a chart area, kept but not acted on: the stand-in draws no cursor.
    /// </summary>
    public class Cursor
    {
        /// <summary>
        /// Whether a selection dragged past the plot edge scrolls the view.
        /// </summary>
        public bool AutoScroll { get; set; } = true;

        /// <summary>
        /// Whether the user may select a range with the mouse.
        /// </summary>
        public bool IsUserSelectionEnabled { get; set; }
    }

    /// <summary>
    /// An axis label with its own text, drawn in the middle of its range.
    /// </summary>
    public class CustomLabel
    {
        /// <summary>
        /// Creates a label for the range fromPosition..toPosition.
        /// </summary>
        public CustomLabel(double fromPosition, double toPosition, string text, int rowIndex, LabelMarkStyle markStyle)
        {
            FromPosition = fromPosition;
            ToPosition = toPosition;
            Text = text;
            RowIndex = rowIndex;
            LabelMark = markStyle;
        }

        /// <summary>
        /// Start of the labelled range, in axis values.
        /// </summary>
        public double FromPosition { get; set; }

        /// <summary>
        /// End of the labelled range, in axis values.
        /// </summary>
        public double ToPosition { get; set; }

        /// <summary>
        /// Label text.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Label row, kept only.
        /// </summary>
        public int RowIndex { get; set; }

        /// <summary>
        /// Label mark, kept only.
        /// </summary>
        public LabelMarkStyle LabelMark { get; set; }
    }

    /// <summary>
    /// Position of an element in percent of the chart; used when Auto is false.
    /// </summary>
    public class ElementPosition
    {
        /// <summary>
        /// Whether the chart places the element itself.
        /// </summary>
        public bool Auto { get; set; } = true;

        /// <summary>
        /// Left edge, percent of the chart width.
        /// </summary>
        public float X { get; set; }

        /// <summary>
        /// Top edge, percent of the chart height.
        /// </summary>
        public float Y { get; set; }

        /// <summary>
        /// Width, percent of the chart width.
        /// </summary>
        public float Width { get; set; }

        /// <summary>
        /// Height, percent of the chart height.
        /// </summary>
        public float Height { get; set; }
    }

    /// <summary>
    /// A legend listing the series that name it (or every series with no legend name, for the
    /// first legend).
    /// </summary>
    public class Legend : ChartNamedElement
    {
        /// <summary>
        /// Whether the legend is drawn.
        /// </summary>
        public bool Enabled { get; set; } = true;

        /// <summary>
        /// Edge the legend is docked to when Position.Auto is true.
        /// </summary>
        public Docking Docking { get; set; } = Docking.Right;

        /// <summary>
        /// Alignment of the legend along its edge.
        /// </summary>
        public StringAlignment Alignment { get; set; } = StringAlignment.Near;

        /// <summary>
        /// Font of the entries.
        /// </summary>
        public Font Font { get; set; } = Axis.DefaultFont;

        /// <summary>
        /// Kept only.
        /// </summary>
        public bool IsTextAutoFit { get; set; } = true;

        /// <summary>
        /// For a legend placed by hand: Row lists the entries side by side, Table one under the
        /// other. A docked legend is a row at the top or bottom and a column at the right.
        /// </summary>
        public LegendStyle LegendStyle { get; set; } = LegendStyle.Table;

        /// <summary>
        /// Kept only.
        /// </summary>
        public float MaximumAutoSize { get; set; } = 50F;

        /// <summary>
        /// Manual position when Auto is false.
        /// </summary>
        public ElementPosition Position { get; } = new ElementPosition();
    }

    /// <summary>
    /// A chart title, drawn centred at the top.
    /// </summary>
    public class Title : ChartNamedElement
    {
        /// <summary>
        /// Title text.
        /// </summary>
        public string Text { get; set; } = "";

        /// <summary>
        /// Title font.
        /// </summary>
        public Font Font { get; set; } = Axis.DefaultFont;
    }

    /// <summary>
    /// A data series. Line, Spline and StepLine are drawn as lines, Point and FastPoint as
    /// markers, Column as bars.
    /// </summary>
    public class Series : ChartNamedElement
    {
        private bool enabled = true;

        /// <summary>
        /// Creates an empty Column series.
        /// </summary>
        public Series()
        {
            Points = new DataPointCollection(this);
        }

        /// <summary>
        /// Name of the chart area the series is drawn in; empty for the first area.
        /// </summary>
        public string ChartArea { get; set; } = "";

        /// <summary>
        /// Name of the legend listing the series; empty for the first legend.
        /// </summary>
        public string Legend { get; set; } = "";

        /// <summary>
        /// How the series is drawn.
        /// </summary>
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;

        /// <summary>
        /// Line and bar colour; Empty takes a palette colour.
        /// </summary>
        public Color Color { get; set; } = Color.Empty;

        /// <summary>
        /// Line width in pixels.
        /// </summary>
        public int BorderWidth { get; set; } = 1;

        /// <summary>
        /// Marker colour; Empty takes the series colour.
        /// </summary>
        public Color MarkerColor { get; set; } = Color.Empty;

        /// <summary>
        /// Marker size in pixels.
        /// </summary>
        public int MarkerSize { get; set; } = 5;

        /// <summary>
        /// Marker drawn at each point; Point and FastPoint series draw circles when None.
        /// </summary>
        public MarkerStyle MarkerStyle { get; set; } = MarkerStyle.None;

        /// <summary>
        /// Value axis of the series: AxisY (Primary) or AxisY2 (Secondary).
        /// </summary>
        public AxisType YAxisType { get; set; } = AxisType.Primary;

        /// <summary>
        /// Whether the series is drawn, hit-tested, listed and counted in automatic ranges.
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Chart?.Invalidate(); }
        }

        /// <summary>
        /// Whether the series is listed in its legend.
        /// </summary>
        public bool IsVisibleInLegend { get; set; } = true;

        /// <summary>
        /// Points of the series.
        /// </summary>
        public DataPointCollection Points { get; }
    }

    /// <summary>
    /// One data point: an X value and its Y values (the first one is drawn).
    /// </summary>
    public class DataPoint
    {
        /// <summary>
        /// Creates a point with one Y value.
        /// </summary>
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        /// <summary>
        /// X value.
        /// </summary>
        public double XValue { get; set; }

        /// <summary>
        /// Y values; the first one is drawn.
        /// </summary>
        public double[] YValues { get; set; }

        /// <summary>
        /// Series holding the point, or null.
        /// </summary>
        internal Series Series { get; set; }
    }

    /// <summary>
    /// Base of the annotations: anchored to a data point, optionally moved to AnchorX/AnchorY
    /// (axis values of that point's chart area).
    /// </summary>
    public abstract class Annotation : ChartNamedElement
    {
        /// <summary>
        /// Point whose series gives the axes and whose values give the position.
        /// </summary>
        public DataPoint AnchorDataPoint { get; set; }

        /// <summary>
        /// X axis value used instead of the point's X value when not NaN.
        /// </summary>
        public double AnchorX { get; set; } = double.NaN;

        /// <summary>
        /// Y axis value used instead of the point's first Y value when not NaN.
        /// </summary>
        public double AnchorY { get; set; } = double.NaN;

        /// <summary>
        /// Text colour.
        /// </summary>
        public Color ForeColor { get; set; } = Color.Black;

        /// <summary>
        /// Text font.
        /// </summary>
        public Font Font { get; set; } = Axis.DefaultFont;
    }

    /// <summary>
    /// A text drawn centred just above its anchor.
    /// </summary>
    public class TextAnnotation : Annotation
    {
        /// <summary>
        /// Text drawn.
        /// </summary>
        public string Text { get; set; } = "";
    }

    /// <summary>
    /// What Chart.HitTest found.
    /// </summary>
    public class HitTestResult
    {
        /// <summary>
        /// Kind of element found.
        /// </summary>
        public ChartElementType ChartElementType { get; internal set; }

        /// <summary>
        /// The DataPoint for a data point hit, else null.
        /// </summary>
        public object Object { get; internal set; }

        /// <summary>
        /// Series of the point hit, else null.
        /// </summary>
        public Series Series { get; internal set; }

        /// <summary>
        /// Index of the point hit in its series, else -1.
        /// </summary>
        public int PointIndex { get; internal set; } = -1;

        /// <summary>
        /// Chart area of the point or plot hit, else null.
        /// </summary>
        public ChartArea ChartArea { get; internal set; }
    }
}
