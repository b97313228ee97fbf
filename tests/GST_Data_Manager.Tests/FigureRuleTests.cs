/*
 * Checks the per-club figures. Small .gs3 files go into a temporary data folder, DataGolf.LoadData
 * reads them, and the tables from GetChartData, GetPlotData_Tempo and GetPlotData_Club are
 * inspected, with SetDateRange changing the period between calls. GetChartData yields one table
 * per measure column, each row a club with 最大, 平均 and 最小. The same class also checks the
 * ColorHSVConverter round trip and DataGst4File.DataDirCheck against Settings.Default.dataPath.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using GST_Data_Manager.Properties;
using Xunit;

namespace GST_Data_Manager.Tests
{
    /// <summary>
    /// The per-club figures, the calls with no view of their own and the data folder check.
    /// </summary>
    public class FigureRuleTests
    {
        /// <summary>
        /// Returns one club's maximum, mean and minimum for a measure. Single throws if the club
        /// has no row or more than one.
        /// </summary>
        static double[] Figures(DataSet ds, string measure, string club)
        {
            DataRow row = ds.Tables[measure].Rows.Cast<DataRow>().Single(r => (string)r["クラブ"] == club);
            return new[] { (double)row["最大"], (double)row["平均"], (double)row["最小"] };
        }

        [Fact]
        public void ChartLeavesOutThePutterUnmeasuredValuesAndClubsWithoutDistance()
        {
            using (var folder = new DataFolder())
            {
                // The rows are: a full W1 record; a W1 with ball speed and meet 0; a U5 with
                // distance 0; an I9 with ball speed 0; and a putter.
                DataFolder.Write(folder.Data, "20261210.gs3", DataFolder.Header,
                    "40.0,60.0,230,1.50,W1,2026/12/10,10:00:00,1",
                    "44.0,0.0,250,0.00,W1,2026/12/10,10:01:00,1",
                    "30.0,40.0,0,1.33,U5,2026/12/10,10:02:00,1",
                    "35.0,0.0,150,0.00,I9,2026/12/10,10:03:00,1",
                    "5.0,6.0,3.20,1.20,PT,2026/12/10,10:04:00,1");
                var golf = new DataGolf();
                golf.LoadData();

                DataSet ds = golf.GetChartData();

                // PT is left out of the club list.
                Assert.Equal(new[] { "W1", "U5", "I9" }, golf.GolfClub);
                // U5's only distance is 0, so U5 gets no row in this table.
                Assert.Equal(new[] { "W1", "I9" }, ds.Tables["推定飛距離"].Rows.Cast<DataRow>().Select(r => (string)r["クラブ"]));
                // Head speeds 40 and 44 give maximum 44, mean 42 and minimum 40.
                Assert.Equal(new[] { 44.0, 42.0, 40.0 }, Figures(ds, "ヘッドスピード", "W1"));
                // The second W1 row's ball speed of 0 is left out; counting it would make the mean
                // 30 and the minimum 0.
                Assert.Equal(new[] { 60.0, 60.0, 60.0 }, Figures(ds, "ボールスピード", "W1"));
                // I9 has nothing but a 0 ball speed, yet it keeps a row of zeros, unlike U5 in the
                // distance table.
                Assert.Equal(new[] { 0.0, 0.0, 0.0 }, Figures(ds, "ボールスピード", "I9"));
            }
        }

        [Fact]
        public void PeriodBoundsAreInclusiveAndTakenEitherWayRound()
        {
            using (var folder = new DataFolder().WithTwoDays())
            {
                var golf = new DataGolf();
                golf.LoadData();

                // The bounds are given end first and both days count. W1's head speeds 40, 42, 44
                // and 46, 48, 50 give 50, 45 and 40.
                golf.SetDateRange(new DateTime(2026, 12, 12), new DateTime(2026, 12, 10));
                Assert.Equal(new[] { 50.0, 45.0, 40.0 }, Figures(golf.GetChartData(), "ヘッドスピード", "W1"));

                golf.SetDateRange(new DateTime(2026, 12, 11), new DateTime(2026, 12, 11));
                Assert.Equal(0, golf.GolfClubNum);
                // The middle day has no records, so there are no clubs and GetChartData returns
                // null, not an empty set.
                Assert.Null(golf.GetChartData());
            }
        }

        [Fact]
        public void TempoZeroIsNoCategory()
        {
            using (var folder = new DataFolder())
            {
                // The third record has a time but no tempo; LoadData reads such a record with
                // tempo 0.
                DataFolder.Write(folder.Data, "20261210.gs3", DataFolder.Header,
                    "40.0,60.0,230,1.50,W1,2026/12/10,10:00:00,0",
                    "42.0,60.0,230,1.50,W1,2026/12/12,10:00:00,2",
                    "44.0,60.0,230,1.50,W1,2026/12/12,10:01:00");
                var golf = new DataGolf();
                golf.LoadData();

                DataTable tempo = golf.GetPlotData_Tempo("ヘッドスピード", "W1");

                Assert.True(golf.isTempoEnabled);
                // Only the tempo 2 record forms a category, with mean 42 from its single value;
                // the tempo 0 records give no row.
                Assert.Equal(new object[] { 2, 42.0 }, new[] { tempo.Rows[0]["テンポ"], tempo.Rows[0]["平均"] });
                Assert.Equal(1, tempo.Rows.Count);

                golf.SetDateRange(new DateTime(2026, 12, 10), new DateTime(2026, 12, 10));
                // The first day holds only a tempo 0 record, so the tempo view is switched off and
                // empty.
                Assert.False(golf.isTempoEnabled);
                Assert.Equal(0, golf.GetPlotData_Tempo("ヘッドスピード", "W1").Rows.Count);
            }
        }

        [Fact]
        public void CalcDListAddsUpTheDistanceOfEachStep()
        {
            // The expected values fit a step of v / 3.6 × 0.1. A value of 36 gives 1 and 72 gives
            // 2, added up as 1, 2, 4. The result is a float, hence the rounding before comparing.
            float[] d = new DataGolf().CalcDList(0.1f, new[] { 36f, 36f, 72f });

            Assert.Equal(new[] { 1.0, 2.0, 4.0 }, d.Select(v => Math.Round(v, 4)));
        }

        [Fact]
        public void PlotDataByClubListsEachClubsValuesInThePeriod()
        {
            using (var folder = new DataFolder().WithTwoDays())
            {
                var golf = new DataGolf();
                golf.LoadData();
                golf.SetDateRange(new DateTime(2026, 12, 10), new DateTime(2026, 12, 10));

                DataTable clubs = golf.GetPlotData_Club("ヘッドスピード");

                // Only the first day's records are used, and PT is left out.
                Assert.Equal(new[] { "W1", "I7", "PW" }, clubs.Rows.Cast<DataRow>().Select(r => (string)r["クラブ"]));
                // The データ cell holds the club's raw values as a List<double>. Their order is not
                // fixed, so they are sorted first.
                Assert.Equal(new[] { 40.0, 42.0, 44.0 }, ((List<double>)clubs.Rows[0]["データ"]).OrderBy(v => v));
                // テンポ is not a measure, so it gives no rows.
                Assert.Equal(0, golf.GetPlotData_Club("テンポ").Rows.Count);
            }
        }

        [Fact]
        public void RGB2HSVTurnsHSV2RGBBack()
        {
            foreach (int hue in new[] { 0, 50, 100, 170, 230, 280, 340 })
            {
                ColorHSVConverter.HSV hsv = ColorHSVConverter.RGB2HSV(ColorHSVConverter.HSV2RGB(hue, 200, 220));
                // The hues cover every 60-degree sector. Integer rounding allows H and S to drift
                // by 2, but V must come back exact.
                Assert.InRange(hsv.H, hue - 2, hue + 2);
                Assert.InRange(hsv.S, 198, 202);
                Assert.Equal(220, hsv.V);
            }
            ColorHSVConverter.HSV grey = ColorHSVConverter.RGB2HSV(Color.FromArgb(128, 128, 128));
            Assert.Equal(new[] { 0, 0, 128 }, new[] { grey.H, grey.S, grey.V });
            // Hue 360 wraps round to the same pure red as 0.
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), ColorHSVConverter.HSV2RGB(360, 255, 255).ToArgb());
        }

        [Fact]
        public void DataDirCheckNeedsAStoredFolderThatExists()
        {
            using (var folder = new DataFolder())
            {
                var file = new DataGst4File();
                Assert.True(file.DataDirCheck());

                // A stored folder that does not exist fails the check, and so does an empty
                // setting.
                Settings.Default.dataPath = Path.Combine(folder.Root, "missing");
                Assert.False(file.DataDirCheck());

                Settings.Default.dataPath = "";
                Assert.False(file.DataDirCheck());
            }
        }
    }
}
