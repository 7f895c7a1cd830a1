// Stand-in for System.Web.UI.DataVisualization.Charting.Chart, the chart web control. It keeps
// the series, chart areas, legends and titles that markup and code give it, binds points from its
// DataSource (Series.XValueMember / YValueMembers) and renders the points as a plain HTML table
// (series name, X, Y) instead of an image. Series settings and points are kept in view state.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Web.UI.WebControls;

namespace System.Web.UI.DataVisualization.Charting
{
    [ParseChildren(true)]
    [PersistChildren(false)]
    [ToolboxData("<{0}:Chart runat=\"server\"></{0}:Chart>")]
    public class Chart : DataBoundControl
    {
        private readonly SeriesCollection _series = new SeriesCollection();
        private readonly ChartAreaCollection _chartAreas = new ChartAreaCollection();
        private readonly LegendCollection _legends = new LegendCollection();
        private readonly TitleCollection _titles = new TitleCollection();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SeriesCollection Series
        {
            get { return _series; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ChartAreaCollection ChartAreas
        {
            get { return _chartAreas; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LegendCollection Legends
        {
            get { return _legends; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TitleCollection Titles
        {
            get { return _titles; }
        }

        /// <summary>Kept for the markup; this stand-in renders a table, not an image.</summary>
        [DefaultValue(ChartImageType.Png)]
        public ChartImageType ImageType
        {
            get { object o = ViewState["ImageType"]; return o == null ? ChartImageType.Png : (ChartImageType)o; }
            set { ViewState["ImageType"] = value; }
        }

        /// <summary>
        /// Stored in view state but never read here, whereas in the real control it names where the
        /// rendered chart picture is saved.
        /// </summary>
        [DefaultValue("")]
        public string ImageLocation
        {
            get { return (string)ViewState["ImageLocation"] ?? ""; }
            set { ViewState["ImageLocation"] = value; }
        }

        /// <summary>
        /// Renders as a div holding a table, where the real Chart renders an img element that shows
        /// the drawn chart.
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        /// <summary>Fills the points of every series that names Y members from the data rows.</summary>
        protected override void PerformDataBinding(IEnumerable data)
        {
            base.PerformDataBinding(data);
            List<object> rows = new List<object>();
            if (data != null)
                foreach (object row in data)
                    rows.Add(row);

            foreach (Series s in _series)
            {
                if (string.IsNullOrEmpty(s.YValueMembers))
                    continue;
                string[] yMembers = s.YValueMembers.Split(',');
                for (int i = 0; i < yMembers.Length; i++)
                    yMembers[i] = yMembers[i].Trim();
                s.Points.Clear();
                for (int r = 0; r < rows.Count; r++)
                {
                    object row = rows[r];
                    DataPoint p = new DataPoint();
                    if (!string.IsNullOrEmpty(s.XValueMember))
                        DataPointCollection.SetX(p, DataBinder.GetPropertyValue(row, s.XValueMember), r);
                    object[] ys = new object[yMembers.Length];
                    for (int i = 0; i < yMembers.Length; i++)
                        ys[i] = DataBinder.GetPropertyValue(row, yMembers[i]);
                    DataPointCollection.SetY(p, ys);
                    s.Points.Add(p);
                }
            }
        }

        protected override object SaveViewState()
        {
            object baseState = base.SaveViewState();
            object[] series = new object[_series.Count];
            for (int i = 0; i < _series.Count; i++)
            {
                Series s = _series[i];
                object[] points = new object[s.Points.Count];
                for (int j = 0; j < points.Length; j++)
                {
                    DataPoint p = s.Points[j];
                    object[] ys = new object[p.YValues.Length];
                    for (int k = 0; k < ys.Length; k++)
                        ys[k] = p.YValues[k].ToString("R", CultureInfo.InvariantCulture);
                    points[j] = new object[] { p.XValue.ToString("R", CultureInfo.InvariantCulture), p.XBound, p.AxisLabel ?? "", p.ToolTip ?? "", p.IsEmpty, ys };
                }
                series[i] = new object[]
                {
                    s.Name, (int)s.ChartType, s.ToolTip, s.XValueMember, s.YValueMembers,
                    s.Color.IsEmpty ? -1 : 0, s.Color.ToArgb(), s.Enabled, points
                };
            }
            return new object[] { baseState, series };
        }

        protected override void LoadViewState(object savedState)
        {
            object[] state = savedState as object[];
            if (state == null || state.Length != 2 || !(state[1] is object[]))
            {
                base.LoadViewState(savedState);
                return;
            }
            base.LoadViewState(state[0]);
            object[] series = (object[])state[1];
            for (int i = 0; i < series.Length && i < _series.Count; i++)
            {
                object[] ss = (object[])series[i];
                Series s = _series[i];
                s.Name = (string)ss[0];
                s.ChartType = (SeriesChartType)(int)ss[1];
                s.ToolTip = (string)ss[2];
                s.XValueMember = (string)ss[3];
                s.YValueMembers = (string)ss[4];
                s.Color = (int)ss[5] == -1 ? Color.Empty : Color.FromArgb((int)ss[6]);
                s.Enabled = (bool)ss[7];
                s.Points.Clear();
                foreach (object po in (object[])ss[8])
                {
                    object[] pa = (object[])po;
                    DataPoint p = new DataPoint();
                    p.XValue = double.Parse((string)pa[0], CultureInfo.InvariantCulture);
                    p.XBound = (bool)pa[1];
                    p.AxisLabel = (string)pa[2];
                    p.ToolTip = (string)pa[3];
                    p.IsEmpty = (bool)pa[4];
                    object[] ys = (object[])pa[5];
                    double[] y = new double[ys.Length];
                    for (int k = 0; k < y.Length; k++)
                        y[k] = double.Parse((string)ys[k], CultureInfo.InvariantCulture);
                    p.YValues = y;
                    s.Points.Add(p);
                }
            }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "auto");
            base.AddAttributesToRender(writer);
        }

        /// <summary>
        /// Chart areas, axes and legends are never drawn, and the series ChartType is ignored,
        /// whereas the real control draws all of them into its picture. Only visible titles with
        /// text are written, then one table row for each point of each enabled series.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            foreach (Title t in _titles)
            {
                if (!t.Visible || string.IsNullOrEmpty(t.Text))
                    continue;
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "chart-title");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                writer.WriteEncodedText(t.Text);
                writer.RenderEndTag();
            }

            writer.AddAttribute(HtmlTextWriterAttribute.Class, "chart-data");
            writer.AddAttribute(HtmlTextWriterAttribute.Border, "1");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "2");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);

            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            foreach (string h in new[] { "Series", "X", "Y" })
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Th);
                writer.WriteEncodedText(h);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();

            foreach (Series s in _series)
            {
                if (!s.Enabled)
                    continue;
                for (int i = 0; i < s.Points.Count; i++)
                {
                    DataPoint p = s.Points[i];
                    writer.RenderBeginTag(HtmlTextWriterTag.Tr);

                    if (!s.Color.IsEmpty)
                        writer.AddStyleAttribute(HtmlTextWriterStyle.Color, ColorTranslator.ToHtml(s.Color));
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    writer.WriteEncodedText(s.Name);
                    writer.RenderEndTag();

                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    writer.WriteEncodedText(p.XText(i));
                    writer.RenderEndTag();

                    string tip = s.FormatToolTip(p, i);
                    if (tip.Length > 0)
                        writer.AddAttribute(HtmlTextWriterAttribute.Title, tip);
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    writer.WriteEncodedText(p.YText());
                    writer.RenderEndTag();

                    writer.RenderEndTag();
                }
            }
            writer.RenderEndTag();
        }
    }
}
