// Stand-in for the chart elements of System.Web.UI.DataVisualization.Charting that the pages use:
// Series, DataPoint, ChartArea, Axis, Legend, Title and their collections. They are plain objects
// the page parser builds from the markup (<Series><asp:Series .../></Series> and so on).
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Web.UI.WebControls;

namespace System.Web.UI.DataVisualization.Charting
{
    public abstract class ChartNamedElement
    {
        private string _name = "";

        [DefaultValue("")]
        public virtual string Name
        {
            get { return _name; }
            set { _name = value ?? ""; }
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Elements with empty or duplicate names are kept as they come, whereas the real collection
    /// throws on a duplicate name and gives an unnamed element a generated one such as Series1.
    /// </summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        /// <summary>The element with the given name, or null.</summary>
        public T FindByName(string name)
        {
            foreach (T item in this)
                if (item.Name == name)
                    return item;
            return null;
        }

        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].Name == name)
                    return i;
            return -1;
        }
    }

    public class DataPoint
    {
        private double[] _yValues = new double[] { 0 };

        public DataPoint()
        {
            AxisLabel = "";
            ToolTip = "";
            Label = "";
        }

        public DataPoint(double xValue, double yValue) : this()
        {
            XValue = xValue;
            XBound = true;
            _yValues = new double[] { yValue };
        }

        public DataPoint(double xValue, double[] yValues) : this()
        {
            XValue = xValue;
            XBound = true;
            YValues = yValues;
        }

        private double _xValue;

        public double XValue
        {
            get { return _xValue; }
            set { _xValue = value; XBound = true; }
        }

        /// <summary>True once an X value was given; otherwise X is the point's position.</summary>
        internal bool XBound { get; set; }

        public double[] YValues
        {
            get { return _yValues; }
            set { _yValues = value == null || value.Length == 0 ? new double[] { 0 } : value; }
        }

        /// <summary>Text shown for X when the bound X value is not a number (e.g. a date string).</summary>
        public string AxisLabel { get; set; }
        public string ToolTip { get; set; }
        public string Label { get; set; }
        /// <summary>True when the bound Y value was missing (null / DBNull).</summary>
        public bool IsEmpty { get; set; }

        internal string XText(int index)
        {
            if (!string.IsNullOrEmpty(AxisLabel))
                return AxisLabel;
            if (!XBound && index >= 0)
                return (index + 1).ToString(CultureInfo.InvariantCulture);
            return XValue.ToString(CultureInfo.CurrentCulture);
        }

        internal string YText()
        {
            if (IsEmpty)
                return "";
            string[] parts = new string[_yValues.Length];
            for (int i = 0; i < parts.Length; i++)
                parts[i] = _yValues[i].ToString(CultureInfo.CurrentCulture);
            return string.Join(", ", parts);
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series _series;

        internal DataPointCollection(Series series)
        {
            _series = series;
        }

        /// <summary>Adds a point with the given X and Y values; returns its index.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            DataPoint p = new DataPoint();
            SetX(p, xValue, Count);
            SetY(p, yValue);
            Add(p);
            return Count - 1;
        }

        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        /// <summary>Adds a point with only Y values (X is its position); returns its index.</summary>
        public int AddY(params object[] yValue)
        {
            DataPoint p = new DataPoint();
            SetY(p, yValue);
            Add(p);
            return Count - 1;
        }

        public int AddY(double yValue)
        {
            DataPoint p = new DataPoint();
            p.YValues = new double[] { yValue };
            Add(p);
            return Count - 1;
        }

        /// <summary>Replaces the points with ones built from an X list and one or more Y lists.</summary>
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            Clear();
            ArrayList xs = ToList(xValue);
            ArrayList[] ys = new ArrayList[yValues == null ? 0 : yValues.Length];
            int n = xValue == null ? -1 : xs.Count;
            for (int i = 0; i < ys.Length; i++)
            {
                ys[i] = ToList(yValues[i]);
                n = n < 0 ? ys[i].Count : Math.Min(n, ys[i].Count);
            }
            for (int row = 0; row < Math.Max(n, 0); row++)
            {
                object[] y = new object[ys.Length];
                for (int i = 0; i < ys.Length; i++)
                    y[i] = ys[i][row];
                DataPoint p = new DataPoint();
                if (xValue != null)
                    SetX(p, xs[row], row);
                SetY(p, y);
                Add(p);
            }
        }

        public void DataBindY(params IEnumerable[] yValues)
        {
            DataBindXY(null, yValues);
        }

        private static ArrayList ToList(IEnumerable values)
        {
            ArrayList list = new ArrayList();
            if (values != null)
                foreach (object o in values)
                    list.Add(o);
            return list;
        }

        internal static void SetX(DataPoint p, object x, int index)
        {
            if (x == null || x is DBNull)
                return;
            // The short date also goes into AxisLabel, so the table shows the date. The real
            // control leaves AxisLabel empty and keeps the date only as the numeric X value.
            if (x is DateTime)
            {
                p.XValue = ((DateTime)x).ToOADate();
                p.AxisLabel = ((DateTime)x).ToString("d", CultureInfo.CurrentCulture);
                return;
            }
            if (x is string)
            {
                // A text X is shown as the point's label; its position is its index.
                p.AxisLabel = (string)x;
                return;
            }
            try
            {
                p.XValue = Convert.ToDouble(x, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                p.AxisLabel = x.ToString();
            }
        }

        internal static void SetY(DataPoint p, object[] y)
        {
            if (y == null || y.Length == 0)
            {
                p.IsEmpty = true;
                return;
            }
            double[] values = new double[y.Length];
            for (int i = 0; i < y.Length; i++)
            {
                object v = y[i];
                if (v == null || v is DBNull || (v is string && ((string)v).Trim().Length == 0))
                {
                    p.IsEmpty = true;
                    continue;
                }
                if (v is DateTime)
                    values[i] = ((DateTime)v).ToOADate();
                else if (v is string)
                    values[i] = double.Parse((string)v, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture);
                else
                    values[i] = Convert.ToDouble(v, CultureInfo.InvariantCulture);
            }
            p.YValues = values;
        }
    }

    /// <summary>
    /// ChartArea, Legend, LegendText, Label and IsValueShownAsLabel are stored, but nothing here
    /// reads them, whereas the real control uses them to place the series, build the legend and
    /// draw point labels.
    /// </summary>
    public class Series : ChartNamedElement
    {
        private readonly DataPointCollection _points;

        public Series()
        {
            _points = new DataPointCollection(this);
            ChartType = SeriesChartType.Column;
            ChartArea = "";
            Legend = "";
            XValueMember = "";
            YValueMembers = "";
            ToolTip = "";
            Label = "";
            LegendText = "";
            Color = Color.Empty;
        }

        public Series(string name) : this()
        {
            Name = name;
        }

        [DefaultValue(SeriesChartType.Column)]
        public SeriesChartType ChartType { get; set; }
        [DefaultValue("")]
        public string ChartArea { get; set; }
        [DefaultValue("")]
        public string Legend { get; set; }
        [DefaultValue("")]
        public string LegendText { get; set; }
        /// <summary>Data-source field giving each point's X value.</summary>
        [DefaultValue("")]
        public string XValueMember { get; set; }
        /// <summary>Comma-separated data-source field(s) giving each point's Y value(s).</summary>
        [DefaultValue("")]
        public string YValueMembers { get; set; }
        /// <summary>Tool tip for every point; keywords #VALX, #VALY, #VAL, #SERIESNAME, #AXISLABEL, #INDEX.</summary>
        [DefaultValue("")]
        public string ToolTip { get; set; }
        [DefaultValue("")]
        public string Label { get; set; }
        [DefaultValue(false)]
        public bool IsValueShownAsLabel { get; set; }
        [TypeConverter(typeof(WebColorConverter))]
        public Color Color { get; set; }
        [DefaultValue(true)]
        public bool Enabled { get; set; } = true;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DataPointCollection Points
        {
            get { return _points; }
        }

        /// <summary>The point's tool tip with the keywords replaced by its values.</summary>
        internal string FormatToolTip(DataPoint p, int index)
        {
            string t = !string.IsNullOrEmpty(p.ToolTip) ? p.ToolTip : ToolTip;
            if (string.IsNullOrEmpty(t))
                return "";
            return t.Replace("#VALX", p.XText(index))
                    .Replace("#VALY", p.YText())
                    .Replace("#VAL", p.YText())
                    .Replace("#SERIESNAME", Name)
                    .Replace("#SER", Name)
                    .Replace("#AXISLABEL", p.AxisLabel ?? "")
                    .Replace("#INDEX", index.ToString(CultureInfo.InvariantCulture));
        }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        /// <summary>Adds a new series of the given name and returns it.</summary>
        public Series Add(string name)
        {
            Series s = new Series(name);
            Add(s);
            return s;
        }
    }

    /// <summary>
    /// Kept only for the markup: nothing here reads Minimum, Maximum, Interval or Title, which in
    /// the real control scale and label the drawn axis.
    /// </summary>
    public class Axis
    {
        public Axis()
        {
            Maximum = double.NaN;
            Minimum = double.NaN;
            Interval = 0;
            Title = "";
        }

        /// <summary>Largest value of the axis; NaN means automatic.</summary>
        public double Maximum { get; set; }
        /// <summary>Smallest value of the axis; NaN means automatic.</summary>
        public double Minimum { get; set; }
        public double Interval { get; set; }
        public string Title { get; set; }
    }

    public class ChartArea : ChartNamedElement
    {
        private readonly Axis _axisX = new Axis();
        private readonly Axis _axisY = new Axis();

        public ChartArea()
        {
        }

        public ChartArea(string name)
        {
            Name = name;
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Axis AxisX
        {
            get { return _axisX; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Axis AxisY
        {
            get { return _axisY; }
        }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        public ChartArea Add(string name)
        {
            ChartArea a = new ChartArea(name);
            Add(a);
            return a;
        }
    }

    /// <summary>
    /// Stored only: no legend is drawn, unlike the real control.
    /// </summary>
    public class Legend : ChartNamedElement
    {
        public Legend()
        {
            Title = "";
            Enabled = true;
        }

        public Legend(string name) : this()
        {
            Name = name;
        }

        public string Title { get; set; }
        [DefaultValue(true)]
        public bool Enabled { get; set; }
    }

    public class LegendCollection : ChartNamedElementCollection<Legend>
    {
        public Legend Add(string name)
        {
            Legend l = new Legend(name);
            Add(l);
            return l;
        }
    }

    public class Title : ChartNamedElement
    {
        public Title()
        {
            Text = "";
            Visible = true;
        }

        public Title(string text) : this()
        {
            Text = text;
        }

        public string Text { get; set; }
        [DefaultValue(true)]
        public bool Visible { get; set; }
    }

    public class TitleCollection : ChartNamedElementCollection<Title>
    {
        public Title Add(string name)
        {
            Title t = new Title();
            t.Name = name;
            Add(t);
            return t;
        }
    }
}
