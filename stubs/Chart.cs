// Stand-in for the framework's chart control (System.Windows.Forms.DataVisualization.Charting).
// Mono ships that assembly as a skeleton whose Chart.BeginInit throws NotImplementedException,
// so MainForm could not be built here. This file is compiled into the program only off Windows;
// on Windows the real chart is referenced. It holds just the members that MainForm uses, keeps the
// points for real and paints them plainly: the chart area's BackColor, then each series by its
// ChartType, x by point index, y scaled to the Maximum of its axis. No legend, axis labels,
// cursor or zoom drawing.
namespace System.Windows.Forms.DataVisualization.Charting
{
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;

    public enum AxisEnabled { Auto, True }
    public enum AxisType { Primary, Secondary }
    public enum ChartDashStyle { NotSet, Dash, Dot }
    public enum Docking { Top }
    public enum SeriesChartType { Point, Line, Column, Area }

    public class ChartNamedElement
    {
        public string Name { get; set; }
    }

    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        public T this[string name]
        {
            // A name that no element has makes First throw InvalidOperationException in this stub,
            // where the real collection throws ArgumentException for a missing name.
            get { return this.First(element => element.Name == name); }
        }
    }

    public class LabelStyle
    {
        public int Angle { get; set; }
        public double Interval { get; set; }
        public string Format { get; set; }
    }

    public class Grid
    {
        public Color LineColor { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class AxisScaleView
    {
        // The stand-in draws no zoom, so there is no zoom to reset.
        public void ZoomReset()
        {
        }
    }

    public class Axis
    {
        public Axis()
        {
            LabelStyle = new LabelStyle();
            MajorGrid = new Grid();
            ScaleView = new AxisScaleView();
            Maximum = double.NaN;
        }

        public AxisEnabled Enabled { get; set; }
        public Color InterlacedColor { get; set; }
        public bool IsLabelAutoFit { get; set; }
        public LabelStyle LabelStyle { get; private set; }
        public Grid MajorGrid { get; private set; }
        public AxisScaleView ScaleView { get; private set; }
        public string Title { get; set; }
        public StringAlignment TitleAlignment { get; set; }
        public Font TitleFont { get; set; }
        public double Maximum { get; set; }
    }

    public class Cursor
    {
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color LineColor { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
        public Color SelectionColor { get; set; }
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            AxisX = new Axis();
            AxisY = new Axis();
            AxisY2 = new Axis();
            CursorX = new Cursor();
            CursorY = new Cursor();
            BackColor = Color.White;
        }

        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Axis AxisY2 { get; private set; }
        public Cursor CursorX { get; private set; }
        public Cursor CursorY { get; private set; }
        public Color BackColor { get; set; }
    }

    public class Legend : ChartNamedElement
    {
        public StringAlignment Alignment { get; set; }
        public Docking Docking { get; set; }
        public float MaximumAutoSize { get; set; }
        public StringAlignment TitleAlignment { get; set; }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }

        public void SetValueXY(object xValue, params object[] yValue)
        {
            // Any x that is not a boxed double, such as an int or a DateTime, becomes 0 in this
            // stub, while the real chart converts numeric and date x values to doubles; null from
            // AddY also gives 0.
            XValue = (xValue is double) ? (double)xValue : 0;
            YValues = yValue.Select(value => Convert.ToDouble(value)).ToArray();
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        public DataPointCollection(Series owner)
        {
            series = owner;
        }

        public int AddY(double yValue)
        {
            return AddXY(null, yValue);
        }

        public int AddXY(object xValue, double yValue)
        {
            DataPoint point = new DataPoint();
            point.SetValueXY(xValue, yValue);
            Add(point);
            return Count - 1;
        }

        public DataPoint FindMaxByValue()
        {
            DataPoint max = null;
            foreach (DataPoint point in this)
            {
                if (max == null || point.YValues[0] > max.YValues[0])
                {
                    max = point;
                }
            }
            return max;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            series.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            series.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Invalidate();
        }
    }

    public class Series : ChartNamedElement
    {
        private SeriesChartType chartType;

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        internal Chart Chart { get; set; }
        public string ChartArea { get; set; }
        public Color Color { get; set; }
        public string Legend { get; set; }
        public Color MarkerBorderColor { get; set; }
        public Color MarkerColor { get; set; }
        public AxisType YAxisType { get; set; }
        public DataPointCollection Points { get; private set; }

        public SeriesChartType ChartType
        {
            get { return chartType; }
            set
            {
                chartType = value;
                Invalidate();
            }
        }

        internal void Invalidate()
        {
            if (Chart != null)
            {
                Chart.Invalidate();
            }
        }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        private readonly Chart chart;

        public SeriesCollection(Chart owner)
        {
            chart = owner;
        }

        protected override void InsertItem(int index, Series item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new ChartNamedElementCollection<ChartArea>();
            Legends = new ChartNamedElementCollection<Legend>();
            Series = new SeriesCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; private set; }
        public ChartNamedElementCollection<Legend> Legends { get; private set; }
        public SeriesCollection Series { get; private set; }

        /// <summary>
        /// Both init calls do nothing in this stub, so settings made between BeginInit and EndInit
        /// take effect at once rather than being held until EndInit as the real chart does.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle plot = new Rectangle(10, 40, Width - 20, Height - 50);
            if (ChartAreas.Count == 0 || plot.Width <= 0 || plot.Height <= 0)
            {
                return;
            }
            ChartArea area = ChartAreas[0];
            using (Brush back = new SolidBrush(area.BackColor))
            {
                e.Graphics.FillRectangle(back, plot);
            }
            // With a chart area but no series, Max over the empty collection throws
            // InvalidOperationException during painting, where the real chart paints an empty
            // area.
            int pointCount = Series.Max(series => series.Points.Count);
            foreach (Series series in Series)
            {
                if (series.Points.Count > 0)
                {
                    Axis axis = (series.YAxisType == AxisType.Secondary) ? area.AxisY2 : area.AxisY;
                    paintSeries(e.Graphics, plot, series, axis, pointCount);
                }
            }
        }

        private void paintSeries(Graphics graphics, Rectangle plot, Series series, Axis axis, int pointCount)
        {
            double maximum = axis.Maximum;
            if (double.IsNaN(maximum) || maximum <= 0)
            {
                maximum = Math.Max(series.Points.FindMaxByValue().YValues[0], 1);
            }
            float step = (float)plot.Width / Math.Max(pointCount, 1);
            PointF[] points = new PointF[series.Points.Count];
            for (int i = 0; i < points.Length; i++)
            {
                double ratio = Math.Min(Math.Max(series.Points[i].YValues[0] / maximum, 0), 1);
                points[i] = new PointF(plot.Left + (i + 0.5f) * step, plot.Bottom - (float)(ratio * plot.Height));
            }
            using (Pen pen = new Pen(series.Color))
            using (Brush brush = new SolidBrush(series.Color))
            {
                switch (series.ChartType)
                {
                    case SeriesChartType.Line:
                        if (points.Length > 1)
                        {
                            graphics.DrawLines(pen, points);
                        }
                        break;
                    case SeriesChartType.Column:
                        foreach (PointF point in points)
                        {
                            graphics.FillRectangle(brush, point.X - step / 4, point.Y, Math.Max(step / 2, 1), plot.Bottom - point.Y);
                        }
                        break;
                    case SeriesChartType.Point:
                        foreach (PointF point in points)
                        {
                            graphics.FillEllipse(brush, point.X - 2, point.Y - 2, 4, 4);
                        }
                        break;
                    case SeriesChartType.Area:
                        PointF[] area = new PointF[points.Length + 2];
                        points.CopyTo(area, 0);
                        area[points.Length] = new PointF(points[points.Length - 1].X, plot.Bottom);
                        area[points.Length + 1] = new PointF(points[0].X, plot.Bottom);
                        graphics.FillPolygon(brush, area);
                        break;
                }
            }
        }
    }
}
