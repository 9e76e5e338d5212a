// Stand-in for the enumerations of System.Windows.Forms.DataVisualization.Charting that
// Ad760x.Afm.UI uses. Mono's own charting assembly throws NotImplementedException, so the form
// builds against this plain replacement. Only the values the form uses, plus each default, exist.

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// How a series is drawn. Spline is drawn as straight lines; Column (the default) as bars
    /// from zero.
    /// </summary>
    public enum SeriesChartType
    {
        Point,
        FastPoint,
        Line,
        Spline,
        StepLine,
        Column
    }

    /// <summary>
    /// Marker drawn at each data point.
    /// </summary>
    public enum MarkerStyle
    {
        None,
        Circle,
        Diamond
    }

    /// <summary>
    /// Line style. An axis whose LineDashStyle is NotSet draws no axis line.
    /// </summary>
    public enum ChartDashStyle
    {
        NotSet,
        Solid
    }

    /// <summary>
    /// Edge of the chart a legend is docked to.
    /// </summary>
    public enum Docking
    {
        Top,
        Right,
        Bottom
    }

    /// <summary>
    /// Layout of a legend placed by hand: Row as one row, Table as one column.
    /// </summary>
    public enum LegendStyle
    {
        Row,
        Table
    }

    /// <summary>
    /// Primary (AxisY) or secondary (AxisY2) value axis of a series.
    /// </summary>
    public enum AxisType
    {
        Primary,
        Secondary
    }

    /// <summary>
    /// Mark drawn with a custom label; the stand-in draws only the text.
    /// </summary>
    public enum LabelMarkStyle
    {
        None,
        SideMark
    }

    /// <summary>
    /// What a HitTest found under the mouse.
    /// </summary>
    public enum ChartElementType
    {
        Nothing,
        PlottingArea,
        DataPoint
    }
}
