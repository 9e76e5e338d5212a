// Stand-in for the collection types of System.Windows.Forms.DataVisualization.Charting that
// Ad760x.Afm.UI uses (chart areas, legends, series, titles, annotations, data points, custom
// labels). Mono's own charting assembly throws NotImplementedException. The collections keep what
// the code puts in and redraw the owning chart when they change.

using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Base of the chart elements that collections find by name.
    /// </summary>
    public abstract class ChartNamedElement
    {
        /// <summary>
        /// Name used by the string indexers. An element added with no name gets one like "Series1".
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// Chart whose collection holds this element, or null.
        /// </summary>
        internal Chart Chart { get; set; }
    }

    /// <summary>
    /// Collection of named chart elements with an indexer by name.
    /// </summary>
    public abstract class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart chart;

        internal ChartNamedElementCollection(Chart chart)
        {
            this.chart = chart;
        }

        /// <summary>
        /// The element with this name; ArgumentException when there is none.
        /// </summary>
        public T this[string name]
        {
            get
            {
                var item = Find(name);
                if (item == null)
                    throw new ArgumentException("No chart element named '" + name + "' in the " + GetType().Name + ".", nameof(name));
                return item;
            }
        }

        /// <summary>
        /// The element with this name, or null.
        /// </summary>
        internal T Find(string name)
        {
            foreach (var item in this)
                if (item.Name == name)
                    return item;
            return null;
        }

        /// <inheritdoc />
        protected override void InsertItem(int index, T item)
        {
            if (string.IsNullOrEmpty(item.Name))
            {
                var prefix = item.GetType().Name;
                var n = 1;
                while (Find(prefix + n) != null)
                    n++;
                item.Name = prefix + n;
            }
            item.Chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        /// <inheritdoc />
        protected override void SetItem(int index, T item)
        {
            item.Chart = chart;
            base.SetItem(index, item);
            chart.Invalidate();
        }

        /// <inheritdoc />
        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            chart.Invalidate();
        }

        /// <inheritdoc />
        protected override void ClearItems()
        {
            base.ClearItems();
            chart.Invalidate();
        }
    }

    /// <summary>
    /// Chart areas of a chart; painted stacked from top to bottom.
    /// </summary>
    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart) : base(chart)
        {
        }
    }

    /// <summary>
    /// Legends of a chart.
    /// </summary>
    public class LegendCollection : ChartNamedElementCollection<Legend>
    {
        internal LegendCollection(Chart chart) : base(chart)
        {
        }
    }

    /// <summary>
    /// Series of a chart. A series' ChartArea and Legend names are checked when the chart paints.
    /// </summary>
    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart)
        {
        }
    }

    /// <summary>
    /// Titles of a chart, painted one under the other at the top.
    /// </summary>
    public class TitleCollection : ChartNamedElementCollection<Title>
    {
        internal TitleCollection(Chart chart) : base(chart)
        {
        }
    }

    /// <summary>
    /// Annotations of a chart, painted over the series.
    /// </summary>
    public class AnnotationCollection : ChartNamedElementCollection<Annotation>
    {
        internal AnnotationCollection(Chart chart) : base(chart)
        {
        }
    }

    /// <summary>
    /// Data points of a series.
    /// </summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        /// <summary>
        /// Appends a point with one Y value and returns its index.
        /// </summary>
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        /// <inheritdoc />
        protected override void InsertItem(int index, DataPoint item)
        {
            item.Series = series;
            base.InsertItem(index, item);
            series.Chart?.Invalidate();
        }

        /// <inheritdoc />
        protected override void SetItem(int index, DataPoint item)
        {
            item.Series = series;
            base.SetItem(index, item);
            series.Chart?.Invalidate();
        }

        /// <inheritdoc />
        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            series.Chart?.Invalidate();
        }

        /// <inheritdoc />
        protected override void ClearItems()
        {
            base.ClearItems();
            series.Chart?.Invalidate();
        }
    }

    /// <summary>
    /// Custom labels of an axis; when there are any, they replace the axis' own labels.
    /// </summary>
    public class CustomLabelsCollection : Collection<CustomLabel>
    {
        internal CustomLabelsCollection()
        {
        }
    }
}
