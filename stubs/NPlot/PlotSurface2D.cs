// Stand-in for the NPlot plotting library, which no package registry serves: only the members
// that GST Data Manager calls. The surface scales both axes to the data of the plots added to it,
// draws them in zOrder, and lists the labelled point plots in a legend.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NPlot.Windows
{
    public class PlotSurface2D : Control
    {
        private const int MarginLeft = 56, MarginTop = 12, MarginBottom = 36, LegendWidth = 64, Ticks = 5;

        private readonly List<KeyValuePair<int, TablePlot>> plots = new List<KeyValuePair<int, TablePlot>>();

        public PlotSurface2D()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
        }

        /// <summary>Adds a plot; a higher zOrder is drawn over a lower one.</summary>
        public void Add(TablePlot plot, int zOrder)
        {
            plots.Add(new KeyValuePair<int, TablePlot>(zOrder, plot));
        }

        public void Clear()
        {
            plots.Clear();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            var area = new RectangleF(MarginLeft, MarginTop, Width - MarginLeft - LegendWidth, Height - MarginTop - MarginBottom);
            if (area.Width <= 0 || area.Height <= 0)
            {
                return;
            }
            g.DrawRectangle(Pens.Black, area.X, area.Y, area.Width, area.Height);

            var xs = new List<float>();
            var ys = new List<float>();
            foreach (var kv in plots)
            {
                foreach (string column in kv.Value.OrdinateColumns)
                {
                    foreach (PointF p in kv.Value.Points(column))
                    {
                        xs.Add(p.X);
                        ys.Add(p.Y);
                    }
                }
            }
            if (xs.Count == 0)
            {
                return;
            }
            bool isDate = plots.Any(kv => kv.Value.IsDateAxis);
            // Half a unit (a day, or a tempo) or 3% beside the outer bars, and 5% above and below.
            double xPad = Math.Max((xs.Max() - xs.Min()) * 0.03, 0.5);
            double xMin = xs.Min() - xPad, xMax = xs.Max() + xPad;
            double yPad = Math.Max((ys.Max() - ys.Min()) * 0.05, 0.01);
            double yMin = ys.Min() - yPad, yMax = ys.Max() + yPad;
            Func<double, double, PointF> map = (x, y) => new PointF(
                (float)(area.Left + (x - xMin) * area.Width / (xMax - xMin)),
                (float)(area.Bottom - (y - yMin) * area.Height / (yMax - yMin)));

            // 目盛り: whole units on x, five steps on y
            using (var format = new StringFormat { Alignment = StringAlignment.Center })
            {
                double step = Math.Max(1, Math.Ceiling((xMax - xMin) / Ticks));
                for (double x = Math.Ceiling(xMin); x <= xMax; x += step)
                {
                    PointF p = map(x, yMin);
                    g.DrawLine(Pens.Black, p.X, p.Y, p.X, p.Y + 4);
                    string text = isDate ? DateTime.FromOADate(x).ToString("MM/dd") : x.ToString("0");
                    g.DrawString(text, Font, Brushes.Black, p.X, p.Y + 6, format);
                }
                for (int i = 0; i <= Ticks; i++)
                {
                    double y = yMin + (yMax - yMin) * i / Ticks;
                    PointF p = map(xMin, y);
                    string text = y.ToString("0.##");
                    SizeF size = g.MeasureString(text, Font);
                    g.DrawLine(Pens.Black, p.X - 4, p.Y, p.X, p.Y);
                    g.DrawString(text, Font, Brushes.Black, p.X - 6 - size.Width, p.Y - size.Height / 2);
                }
            }

            g.SetClip(area);
            foreach (var kv in plots.OrderBy(kv => kv.Key))
            {
                kv.Value.Draw(g, map);
            }
            g.ResetClip();

            // 凡例
            float ly = MarginTop;
            foreach (var kv in plots.OrderBy(kv => kv.Key))
            {
                var point = kv.Value as PointPlot;
                if (point != null && point.Label != "")
                {
                    point.Marker.Draw(g, area.Right + 12, ly + Font.Height / 2f);
                    g.DrawString(point.Label, Font, Brushes.Black, area.Right + 20, ly);
                    ly += Font.Height + 2;
                }
            }
        }
    }
}
