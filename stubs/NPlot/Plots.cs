// Stand-in for the NPlot plotting library, which no package registry serves: only the members
// that GST Data Manager calls. The plots take their values from the named DataTable columns and
// are drawn for real by NPlot.Windows.PlotSurface2D.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace NPlot
{
    /// <summary>
    /// A plot of DataTable rows: x from the AbscissaData column, y from the ordinate columns.
    /// </summary>
    public abstract class TablePlot
    {
        public DataTable DataSource { get; set; }
        public string AbscissaData { get; set; }

        /// <summary>The columns whose values the y axis must cover.</summary>
        internal abstract IEnumerable<string> OrdinateColumns { get; }

        /// <summary>Draws the rows, mapping data values to pixels with map.</summary>
        internal abstract void Draw(Graphics g, Func<double, double, PointF> map);

        internal bool IsDateAxis
        {
            get { return DataSource.Columns[AbscissaData].DataType == typeof(DateTime); }
        }

        /// <summary>A date becomes its OLE Automation day number, so one day is 1.0.</summary>
        internal static double ToDouble(object value)
        {
            return (value is DateTime) ? ((DateTime)value).ToOADate() : Convert.ToDouble(value);
        }

        /// <summary>The x value and the given column's y value of every row where both are set.</summary>
        internal IEnumerable<PointF> Points(string ordinate)
        {
            foreach (DataRow dr in DataSource.Rows)
            {
                if (dr[AbscissaData] != DBNull.Value && dr[ordinate] != DBNull.Value)
                {
                    yield return new PointF((float)ToDouble(dr[AbscissaData]), (float)ToDouble(dr[ordinate]));
                }
            }
        }
    }

    /// <summary>
    /// One bar a row, from the OrdinateDataBottom value up to the OrdinateDataTop value.
    /// </summary>
    public class BarPlot : TablePlot
    {
        public string OrdinateDataTop { get; set; }
        public string OrdinateDataBottom { get; set; }
        /// <summary>Width of a bar in pixels.</summary>
        public int BarWidth { get; set; }
        public Pen BorderPen { get; set; }
        public Brush FillBrush { get; set; }
        public bool ShowInLegend { get; set; }

        public BarPlot()
        {
            BarWidth = 5;
            BorderPen = Pens.Black;
            FillBrush = Brushes.Transparent;
            ShowInLegend = true;
        }

        internal override IEnumerable<string> OrdinateColumns
        {
            get { return new[] { OrdinateDataTop, OrdinateDataBottom }; }
        }

        internal override void Draw(Graphics g, Func<double, double, PointF> map)
        {
            foreach (DataRow dr in DataSource.Rows)
            {
                if (dr[AbscissaData] == DBNull.Value || dr[OrdinateDataTop] == DBNull.Value || dr[OrdinateDataBottom] == DBNull.Value)
                {
                    continue;
                }
                double x = ToDouble(dr[AbscissaData]);
                PointF top = map(x, ToDouble(dr[OrdinateDataTop]));
                PointF bottom = map(x, ToDouble(dr[OrdinateDataBottom]));
                var rect = new RectangleF(top.X - BarWidth / 2f, Math.Min(top.Y, bottom.Y), BarWidth, Math.Abs(bottom.Y - top.Y));
                g.FillRectangle(FillBrush, rect);
                g.DrawRectangle(BorderPen, rect.X, rect.Y, rect.Width, rect.Height);
            }
        }
    }

    /// <summary>
    /// One marker a row at the OrdinateData value; the Label names it in the legend.
    /// </summary>
    public class PointPlot : TablePlot
    {
        public string Label { get; set; }
        public string OrdinateData { get; set; }
        public Marker Marker { get; set; }

        public PointPlot()
        {
            Label = "";
            Marker = new Marker(Marker.MarkerType.FilledCircle, 5, Color.Black);
        }

        internal override IEnumerable<string> OrdinateColumns
        {
            get { return new[] { OrdinateData }; }
        }

        internal override void Draw(Graphics g, Func<double, double, PointF> map)
        {
            foreach (PointF p in Points(OrdinateData))
            {
                PointF at = map(p.X, p.Y);
                Marker.Draw(g, at.X, at.Y);
            }
        }
    }

    /// <summary>
    /// The shape, size in pixels and colour of a point plot's markers.
    /// </summary>
    public class Marker
    {
        public enum MarkerType
        {
            FilledCircle
        }

        private readonly int size;
        private readonly Color color;

        /// <summary>FilledCircle is the only shape there is.</summary>
        public Marker(MarkerType type, int size, Color color)
        {
            this.size = size;
            this.color = color;
        }

        internal void Draw(Graphics g, float x, float y)
        {
            using (var brush = new SolidBrush(color))
            {
                g.FillEllipse(brush, x - size / 2f, y - size / 2f, size, size);
            }
        }
    }

    /// <summary>
    /// Brushes for filling rectangles, such as the bars of a BarPlot.
    /// </summary>
    public static class RectangleBrushes
    {
        public static class Solid
        {
            public static Brush Transparent
            {
                get { return Brushes.Transparent; }
            }
        }
    }
}
