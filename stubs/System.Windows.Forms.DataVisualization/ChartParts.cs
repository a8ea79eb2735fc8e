// Stand-in for the chart parts of System.Windows.Forms.DataVisualization.Charting
// (ChartArea, Axis, Legend, Title, Series, DataPoint and their collections) that FREEWAY_111 uses.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// This stub has only four chart types; the library's enum has many more, with different
    /// numeric values.
    /// </summary>
    public enum SeriesChartType
    {
        Line,
        Point,
        FastLine,
        Spline
    }

    public enum ChartImageFormat
    {
        Jpeg,
        Png,
        Bmp
    }

    public class Axis
    {
        public string Title { get; set; } = "";

        // NaN means "taken from the data".
        public double Minimum { get; set; } = double.NaN;

        public double Maximum { get; set; } = double.NaN;
    }

    public class ChartArea
    {
        public string Name { get; set; } = "";

        public Axis AxisX { get; set; } = new Axis();

        public Axis AxisY { get; set; } = new Axis();
    }

    public class Legend
    {
        public string Name { get; set; } = "";
    }

    public class Title
    {
        public Title()
        {
            Text = "";
        }

        public Title(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
    }

    public class DataPoint
    {
        public double XValue { get; set; }

        public double[] YValues { get; set; } = new double[1];
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series owner;

        internal DataPointCollection(Series owner)
        {
            this.owner = owner;
        }

        public int AddXY(double x, double y)
        {
            Add(new DataPoint { XValue = x, YValues = new[] { y } });
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            owner.Changed();
        }

        protected override void SetItem(int index, DataPoint item)
        {
            base.SetItem(index, item);
            owner.Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.Changed();
        }
    }

    public class Series
    {
        private bool enabled = true;
        private Color color = Color.Empty;
        private int borderWidth = 1;
        /// <summary>
        /// A new series defaults to Line in this stub, whereas the library's Series defaults to
        /// SeriesChartType.Column.
        /// </summary>
        private SeriesChartType chartType = SeriesChartType.Line;

        internal Chart Owner;

        public Series()
            : this("")
        {
        }

        public Series(string name)
        {
            Name = name;
            Points = new DataPointCollection(this);
        }

        public string Name { get; set; }

        public string ChartArea { get; set; } = "";

        public string Legend { get; set; } = "";

        public DataPointCollection Points { get; }

        public SeriesChartType ChartType
        {
            get { return chartType; }
            set { chartType = value; Changed(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Changed(); }
        }

        public Color Color
        {
            get { return color; }
            set { color = value; Changed(); }
        }

        public int BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; Changed(); }
        }

        internal void Changed()
        {
            if (Owner != null)
            {
                Owner.Invalidate();
            }
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart owner;

        internal SeriesCollection(Chart owner)
        {
            this.owner = owner;
        }

        public Series this[string name]
        {
            get
            {
                foreach (Series s in this)
                {
                    if (s.Name == name)
                    {
                        return s;
                    }
                }
                throw new ArgumentException("No series named '" + name + "'.", nameof(name));
            }
        }

        protected override void InsertItem(int index, Series item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            owner.Invalidate();
        }

        protected override void SetItem(int index, Series item)
        {
            this[index].Owner = null;
            base.SetItem(index, item);
            item.Owner = owner;
            owner.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            owner.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (Series s in this)
            {
                s.Owner = null;
            }
            base.ClearItems();
            owner.Invalidate();
        }
    }
}
