// Stand-in for the DevExpress chart (XtraCharts: ChartControl, Series, SeriesTemplate, PointOptions,
// SideBySideBar label/view, enums), built on Windows Forms and drawn with GDI+ (Mono's
// System.Windows.Forms.DataVisualization Chart throws NotImplementedException when a series or
// chart area is added, and draws nothing). Own code written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    /// <summary>
    /// Only two kinds exist in this stub, whereas the DevExpress ViewType enumeration lists many
    /// chart kinds.
    /// </summary>
    public enum ViewType { Bar = 0, Line = 1 }

    /// <summary>
    /// Only two formats exist in this stub, whereas the DevExpress NumericFormat also offers
    /// FixedPoint, Currency, Percent and Number.
    /// </summary>
    public enum NumericFormat { General = 0, Scientific = 1 }

    public enum PointView { Values = 0, ArgumentAndValues = 1 }

    /// <summary>
    /// Draws one series per distinct value of SeriesDataMember over the records of DataSource (DataTable,
    /// BindingSource, IList...): the argument of a point from SeriesTemplate.ArgumentDataMember, its value
    /// from SeriesTemplate.ValueDataMembers[0], as side-by-side bars or lines after SeriesTemplate.ChangeView.
    /// Nothing is drawn while SeriesDataMember is empty. The chart reads the source each time it paints.
    /// </summary>
    public class ChartControl : Control, ISupportInitialize
    {
        private static readonly Color[] Palette =
        {
            Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.DarkOrange, Color.MediumPurple,
            Color.Goldenrod, Color.Teal, Color.SlateGray, Color.HotPink, Color.Olive
        };

        private object dataSource;
        private string seriesDataMember;

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Series = new SeriesCollection();
            SeriesTemplate = new SeriesBase(this);
            Size = new Size(300, 200);
        }

        [AttributeProvider(typeof(IListSource))]
        public virtual object DataSource { get { return dataSource; } set { dataSource = value; Invalidate(); } }

        /// <summary>The field whose distinct values make the series (null or empty: nothing is drawn).</summary>
        public virtual string SeriesDataMember { get { return seriesDataMember; } set { seriesDataMember = value; Invalidate(); } }

        /// <summary>Series added by the Designer; they hold no points here and are not drawn.</summary>
        public SeriesCollection Series { get; private set; }

        /// <summary>The mapping and view of the series made from the data.</summary>
        public SeriesBase SeriesTemplate { get; private set; }

        public virtual void BeginInit() { }
        public virtual void EndInit() { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ChartData data = ChartData.Read(dataSource, seriesDataMember, SeriesTemplate.ArgumentDataMember,
                SeriesTemplate.ValueDataMembers.Length > 0 ? SeriesTemplate.ValueDataMembers[0] : null);
            if (data != null) Draw(e.Graphics, data);
        }

        private void Draw(Graphics g, ChartData data)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Font font = Font;
            PointOptions po = SeriesTemplate.PointOptions;
            string format = po.ValueNumericOptions.Format == NumericFormat.Scientific ? "0.##E+0" : "G";

            // Legend on the right, value axis on the left, arguments below.
            float legendWidth = data.SeriesNames.Max(n => g.MeasureString(n, font).Width) + 30;
            double min = Math.Min(0, data.Min), max = Math.Max(0, data.Max);
            if (max <= min) max = min + 1;
            double step = NiceStep((max - min) / 5);
            min = Math.Floor(min / step) * step;
            max = Math.Ceiling(max / step) * step;
            float axisWidth = 10;
            for (double v = min; v <= max + step / 2; v += step)
                axisWidth = Math.Max(axisWidth, g.MeasureString(v.ToString(format, CultureInfo.CurrentCulture), font).Width);
            RectangleF plot = new RectangleF(axisWidth + 10, font.Height + 10, ClientSize.Width - axisWidth - legendWidth - 30, ClientSize.Height - 2 * font.Height - 30);
            if (plot.Width < 20 || plot.Height < 20) return;
            Func<double, float> y = v => (float)(plot.Bottom - (v - min) / (max - min) * plot.Height);

            using (Pen gridPen = new Pen(Color.Gainsboro))
            using (StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
            {
                for (double v = min; v <= max + step / 2; v += step)
                {
                    g.DrawLine(gridPen, plot.Left, y(v), plot.Right, y(v));
                    g.DrawString(v.ToString(format, CultureInfo.CurrentCulture), font, Brushes.Black, new RectangleF(0, y(v) - font.Height, plot.Left - 4, 2 * font.Height), right);
                }
                g.DrawLine(Pens.Gray, plot.Left, plot.Top, plot.Left, plot.Bottom);
                g.DrawLine(Pens.Gray, plot.Left, y(0), plot.Right, y(0));

                int nArg = data.Arguments.Count, nSer = data.SeriesNames.Count;
                float slot = plot.Width / nArg;
                for (int a = 0; a < nArg; a++)
                    g.DrawString(data.Arguments[a], font, Brushes.Black, new RectangleF(plot.Left + a * slot, plot.Bottom + 4, slot, font.Height + 2), center);

                bool bars = SeriesTemplate.View == null || SeriesTemplate.View.Kind == ViewType.Bar;
                float barWidth = slot * 0.8f / nSer;
                List<KeyValuePair<string, PointF>> labels = new List<KeyValuePair<string, PointF>>();
                for (int s = 0; s < nSer; s++)
                {
                    Color color = Palette[s % Palette.Length];
                    PointF? last = null;
                    using (Brush brush = new SolidBrush(color))
                    using (Pen pen = new Pen(color, 2))
                    {
                        for (int a = 0; a < nArg; a++)
                        {
                            double v = data.Values[s, a];
                            if (double.IsNaN(v)) continue; // a line joins the points it has
                            string label = v.ToString(format, CultureInfo.CurrentCulture);
                            if (po.PointView == PointView.ArgumentAndValues) label = data.Arguments[a] + ": " + label;
                            PointF top;
                            if (bars)
                            {
                                float x = plot.Left + a * slot + slot * 0.1f + s * barWidth;
                                float y0 = y(0), y1 = y(v);
                                g.FillRectangle(brush, x, Math.Min(y0, y1), barWidth - 1, Math.Abs(y0 - y1));
                                top = new PointF(x + barWidth / 2, Math.Min(y0, y1));
                            }
                            else
                            {
                                PointF p = new PointF(plot.Left + (a + 0.5f) * slot, y(v));
                                if (last.HasValue) g.DrawLine(pen, last.Value, p);
                                g.FillEllipse(brush, p.X - 3, p.Y - 3, 6, 6);
                                last = p;
                                top = new PointF(p.X, p.Y - 4);
                            }
                            labels.Add(new KeyValuePair<string, PointF>(label, top));
                        }
                    }
                    float ly = plot.Top + s * (font.Height + 6);
                    using (Brush brush = new SolidBrush(color)) g.FillRectangle(brush, plot.Right + 15, ly + 2, 12, font.Height - 4);
                    g.DrawString(data.SeriesNames[s], font, Brushes.Black, plot.Right + 32, ly);
                }
                foreach (KeyValuePair<string, PointF> l in labels)
                {
                    SizeF size = g.MeasureString(l.Key, font);
                    g.DrawString(l.Key, font, Brushes.Black, l.Value.X - size.Width / 2, l.Value.Y - size.Height);
                }
            }
        }

        private static double NiceStep(double raw)
        {
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double n = raw / mag;
            return (n <= 1 ? 1 : n <= 2 ? 2 : n <= 5 ? 5 : 10) * mag;
        }

        /// <summary>The records of a chart grouped into series (rows) by argument (columns).</summary>
        private class ChartData
        {
            public List<string> SeriesNames, Arguments;
            public double[,] Values;
            public double Min, Max;

            public static ChartData Read(object source, string seriesMember, string argumentMember, string valueMember)
            {
                if (source == null || string.IsNullOrEmpty(seriesMember) || string.IsNullOrEmpty(argumentMember) || string.IsNullOrEmpty(valueMember))
                    return null;
                IList list = ListBindingHelper.GetList(source) as IList;
                PropertyDescriptorCollection fields = ListBindingHelper.GetListItemProperties(source);
                PropertyDescriptor sp = fields.Find(seriesMember, true), ap = fields.Find(argumentMember, true), vp = fields.Find(valueMember, true);
                if (list == null || sp == null || ap == null || vp == null) return null;

                List<object> series = new List<object>(), args = new List<object>();
                Dictionary<Tuple<object, object>, double> values = new Dictionary<Tuple<object, object>, double>();
                foreach (object item in list)
                {
                    object s = sp.GetValue(item), a = ap.GetValue(item), v = vp.GetValue(item);
                    if (s == null || s == DBNull.Value || a == null || a == DBNull.Value || v == null || v == DBNull.Value) continue;
                    if (!series.Contains(s)) series.Add(s);
                    if (!args.Contains(a)) args.Add(a);
                    values[Tuple.Create(s, a)] = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                }
                if (series.Count == 0) return null;
                args.Sort(CompareArguments);

                ChartData d = new ChartData();
                d.SeriesNames = series.Select(s => Convert.ToString(s, CultureInfo.CurrentCulture)).ToList();
                d.Arguments = args.Select(a => Convert.ToString(a, CultureInfo.CurrentCulture)).ToList();
                d.Values = new double[series.Count, args.Count];
                d.Min = double.MaxValue;
                d.Max = double.MinValue;
                for (int i = 0; i < series.Count; i++)
                    for (int j = 0; j < args.Count; j++)
                    {
                        double v;
                        d.Values[i, j] = values.TryGetValue(Tuple.Create(series[i], args[j]), out v) ? v : double.NaN;
                        if (!double.IsNaN(d.Values[i, j])) { d.Min = Math.Min(d.Min, v); d.Max = Math.Max(d.Max, v); }
                    }
                return d;
            }

            /// <summary>Numbers (and numeric text such as years) in numeric order, the rest as text.</summary>
            private static int CompareArguments(object x, object y)
            {
                double a, b;
                if (double.TryParse(Convert.ToString(x, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out a)
                    && double.TryParse(Convert.ToString(y, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out b))
                    return a.CompareTo(b);
                return string.Compare(Convert.ToString(x, CultureInfo.CurrentCulture), Convert.ToString(y, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
            }
        }
    }

    /// <summary>The mapping and look of series: SeriesTemplate of a chart, and the base of Series.</summary>
    public class SeriesBase
    {
        private readonly ChartControl owner;
        private string argumentDataMember;
        private SeriesViewBase view = new SideBySideBarSeriesView();

        internal SeriesBase(ChartControl owner)
        {
            this.owner = owner;
            PointOptions = new PointOptions();
            // In this stub ValueDataMembers is a fixed one-slot array, so only one value field can
            // be named, whereas DevExpress keeps a collection of value data members.
            ValueDataMembers = new string[1];
        }

        public string PointOptionsTypeName { get; set; }
        public PointOptions PointOptions { get; set; }
        /// <summary>
        /// Label is only stored in this stub and never read, and a label is drawn for every point
        /// regardless, whereas DevExpress takes the look of series labels from this object.
        /// </summary>
        public SeriesLabelBase Label { get; set; }

        /// <summary>The view (bars by default); ChangeView replaces it.</summary>
        public SeriesViewBase View { get { return view; } set { view = value; Changed(); } }

        public string ArgumentDataMember { get { return argumentDataMember; } set { argumentDataMember = value; Changed(); } }

        /// <summary>The value field is ValueDataMembers[0] (call the chart's Refresh after setting it).</summary>
        public string[] ValueDataMembers { get; private set; }

        /// <summary>Draws the series as bars (ViewType.Bar) or lines (ViewType.Line).</summary>
        public virtual void ChangeView(ViewType viewType)
        {
            View = viewType == ViewType.Bar ? new SideBySideBarSeriesView() : new SeriesViewBase(viewType);
        }

        private void Changed()
        {
            if (owner != null) owner.Invalidate();
        }
    }

    public class Series : SeriesBase, ISupportInitialize
    {
        public Series() : base(null) { }
        public string Name { get; set; }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    public class SeriesCollection : Collection<Series>
    {
        public void AddRange(Series[] series) { foreach (Series s in series) Add(s); }
    }

    public class PointOptions
    {
        public PointOptions() { ValueNumericOptions = new NumericOptions(); }
        public string HiddenSerializableString { get; set; }
        /// <summary>ArgumentAndValues labels each point "argument: value"; Values labels it with the value.</summary>
        public PointView PointView { get; set; }
        public NumericOptions ValueNumericOptions { get; private set; }
    }

    public class NumericOptions
    {
        /// <summary>General ("G") or Scientific ("0.##E+0") for values and the value axis.</summary>
        public NumericFormat Format { get; set; }
    }

    public class Shadow
    {
        /// <summary>
        /// Visible is only stored in this stub and no shadow is ever drawn, unlike DevExpress,
        /// which shades the series or labels when it is true.
        /// </summary>
        public bool Visible { get; set; }
    }

    public class SeriesLabelBase
    {
        public SeriesLabelBase() { Shadow = new Shadow(); }
        public Shadow Shadow { get; private set; }
        public string HiddenSerializableString { get; set; }
    }

    public class SideBySideBarSeriesLabel : SeriesLabelBase, ISupportInitialize
    {
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    /// <summary>How series are drawn (Kind: bars or lines).</summary>
    public class SeriesViewBase
    {
        internal SeriesViewBase(ViewType kind) { Kind = kind; Shadow = new Shadow(); }
        internal ViewType Kind { get; private set; }
        public Shadow Shadow { get; private set; }
    }

    public class SideBySideBarSeriesView : SeriesViewBase, ISupportInitialize
    {
        public SideBySideBarSeriesView() : base(ViewType.Bar) { }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
