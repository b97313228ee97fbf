/*
 * Draws a series on an NPlot surface from a DataTable with the columns 最大, 最小 and 平均. A
 * transparent bar outlined from 最小 to 最大 shows each row's range, and a filled circle marks 平均,
 * both added at the caller's zOrder. The two methods differ only in the x column, 日付 or テンポ.
 * isPlotEnabled reports whether the most recent call added the plots.
 */
using System.Data;
using NPlot.Windows;
using NPlot;
using System.Drawing;

namespace GST_Data_Manager
{
    public class PlotUtil
    {
        /// <summary>
        /// Reset at the start of every call, so a call that returns early on null or no rows clears
        /// the result of an earlier success.
        /// </summary>
        bool isPlotEnabled_ = false;
        public bool isPlotEnabled { get { return isPlotEnabled_; } }

        public void MaxAveMinPlot(NPlot.Windows.PlotSurface2D plot2d, DataTable dataSource, string name, Color col, int zOrder)
        {
            isPlotEnabled_ = false;
            if (plot2d == null || dataSource == null) return;
            if (dataSource.Rows.Count == 0) return;

            BarPlot bplot = new BarPlot();
            bplot.DataSource = dataSource;
            bplot.OrdinateDataTop = "最大";
            bplot.OrdinateDataBottom = "最小";
            bplot.AbscissaData = "日付";
            bplot.BarWidth = 5;
            // The border uses col at alpha 128, and the marker uses it at alpha 200, so the
            // average point is drawn more opaque than its range bar.
            bplot.BorderPen = new Pen(System.Drawing.Color.FromArgb(128, col), 2);
            bplot.FillBrush = NPlot.RectangleBrushes.Solid.Transparent;
            // Only the point plot carries the label name, so each series appears once in the
            // legend.
            bplot.ShowInLegend = false;

            plot2d.Add(bplot, zOrder);

            PointPlot p = new PointPlot();
            p.Label = name;
            p.DataSource = dataSource;
            p.OrdinateData = "平均";
            p.AbscissaData = "日付";
            p.Marker = new Marker(NPlot.Marker.MarkerType.FilledCircle, 5, Color.FromArgb(200, col));

            plot2d.Add(p, zOrder);
            isPlotEnabled_ = true;
        }

        /// <summary>
        /// Same plots as MaxAveMinPlot, but placed along x by the テンポ column.
        /// </summary>
        public void MaxAveMinPlot2(NPlot.Windows.PlotSurface2D plot2d, DataTable dataSource, string name, Color col, int zOrder)
        {
            isPlotEnabled_ = false;
            if (plot2d == null || dataSource == null) return;
            if (dataSource.Rows.Count == 0) return;

            BarPlot bplot = new BarPlot();
            bplot.DataSource = dataSource;
            bplot.OrdinateDataTop = "最大";
            bplot.OrdinateDataBottom = "最小";
            bplot.AbscissaData = "テンポ";
            bplot.BarWidth = 5;
            bplot.BorderPen = new Pen(System.Drawing.Color.FromArgb(128, col), 2);
            bplot.FillBrush = NPlot.RectangleBrushes.Solid.Transparent;
            bplot.ShowInLegend = false;

            plot2d.Add(bplot, zOrder);

            PointPlot p = new PointPlot();
            p.Label = name;
            p.DataSource = dataSource;
            p.OrdinateData = "平均";
            p.AbscissaData = "テンポ";
            p.Marker = new Marker(NPlot.Marker.MarkerType.FilledCircle, 5, Color.FromArgb(200, col));

            plot2d.Add(p, zOrder);
            isPlotEnabled_ = true;
        }
    }
}
