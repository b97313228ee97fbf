/*
 * Starts the main window as the program does and checks what it shows. Each test first sets up a
 * DataFolder, then shows FormMain.GetInstance and pumps messages once so the form loads the folder
 * and draws. Controls are found by name and read through their cells, a bitmap of the control, or
 * a PictureBox image. The using blocks dispose the form first, then the folder. WithTwoDays gives
 * known numbers: W1 head speeds of 40 to 44 on the first day and 46 to 50 on the second.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GST_Data_Manager.Tests
{
    /// <summary>
    /// The main window as the program starts it: shown, it loads the data folder and draws.
    /// </summary>
    public class MainWindowTests
    {
        static FormMain Show()
        {
            FormMain form = FormMain.GetInstance;
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Searches the whole control tree and takes the first match; if the name is absent,
        /// indexing [0] throws.
        /// </summary>
        static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static string[] Row(DataGridView grid, int row)
        {
            // Returns the first four cells: club, maximum, mean and minimum.
            return Enumerable.Range(0, 4).Select(col => Convert.ToString(grid.Rows[row].Cells[col].Value)).ToArray();
        }

        /// <summary>
        /// How many separate runs of pixel columns hold the hue: one a bar or marker, and one for
        /// the legend's marker.
        /// </summary>
        static int Runs(Control plot, float hue)
        {
            using (var bmp = new Bitmap(plot.Width, plot.Height))
            {
                plot.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                int runs = 0;
                bool before = false;
                for (int x = 0; x < bmp.Width; x++)
                {
                    bool hit = false;
                    for (int y = 0; y < bmp.Height && !hit; y++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        // Hue distance wraps round the circle: hue 355 against 0 gives d = 355,
                        // and 360 - d = 5 counts as a hit. The saturation test keeps greys and
                        // white out.
                        float d = Math.Abs(c.GetHue() - hue);
                        hit = c.GetSaturation() > 0.2 && Math.Min(d, 360 - d) < 10;
                    }
                    // A run is counted when a hit column follows a column without a hit.
                    if (hit && !before) runs++;
                    before = hit;
                }
                return runs;
            }
        }

        /// <summary>The mean position of the pixels of one colour in the picture.</summary>
        static PointF Mean(Control owner, string pictureBox, Color color)
        {
            var bmp = (Bitmap)Find<PictureBox>(owner, pictureBox).Image;
            var points = (from x in Enumerable.Range(0, bmp.Width)
                          from y in Enumerable.Range(0, bmp.Height)
                          where bmp.GetPixel(x, y).ToArgb() == color.ToArgb()
                          select new PointF(x, y)).ToList();
            Assert.NotEmpty(points);
            return new PointF(points.Average(p => p.X), points.Average(p => p.Y));
        }

        [Fact]
        public void TableShowsEachClubButThePutter()
        {
            using (new DataFolder().WithTwoDays())
            using (FormMain form = Show())
            {
                var grid = Find<DataGridView>(form, "dataGridView1");
                // Three clubs appear because PT has no row. W1 over both days gives 50, 45 and 40.
                Assert.Equal(3, grid.RowCount);
                Assert.Equal(new[] { "W1", "50", "45", "40" }, Row(grid, 0));
                Assert.Equal(new[] { "I7", "40", "35", "30" }, Row(grid, 1));
                Assert.Equal(new[] { "PW", "30", "25", "20" }, Row(grid, 2));

                Find<ComboBox>(form, "comboBoxItem").SelectedItem = "推定飛距離";
                // Switching the measure refills the grid. Distance is head speed × 5, so W1 shows
                // 250, 225 and 200.
                Assert.Equal(new[] { "W1", "250", "225", "200" }, Row(grid, 0));
                // Each value shows whole: "250.00" is not cut short to "250....".
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    string text = Convert.ToString(grid.Rows[0].Cells[column.Index].FormattedValue);
                    Assert.True(TextRenderer.MeasureText(text, grid.Font).Width < column.Width, text);
                }
                // The header row draws its names: dark text on the orange cells.
                using (var bmp = new Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                    // Scans the inside of the first header cell, inset by 2 pixels, for a dark
                    // pixel that only header text would leave.
                    Assert.Contains(Enumerable.Range(2, grid.ColumnHeadersHeight - 4).SelectMany(
                        y => Enumerable.Range(2, grid.Columns[0].Width - 4).Select(x => bmp.GetPixel(x, y))),
                        c => c.GetBrightness() < 0.3);
                }
            }
        }

        [Fact]
        public void EmptyDataFolderShowsEmptyViews()
        {
            using (new DataFolder())
            using (FormMain form = Show())
            {
                Assert.Equal(0, Find<DataGridView>(form, "dataGridView1").RowCount);
                Assert.Equal(0, Find<ComboBox>(form, "comboBoxClub").Items.Count);
                // With no records there are no clubs to choose, and the tempo view cannot be
                // chosen.
                Assert.False(Find<RadioButton>(form, "radioButtonTempo").Enabled);
            }
        }

        [Fact]
        public void NarrowerPeriodChangesTheTable()
        {
            using (new DataFolder().WithTwoDays())
            using (FormMain form = Show())
            {
                var start = Find<DateTimePicker>(form, "dateTimePickerStart");
                // The picker's limits are the first and last days found in the data.
                Assert.Equal(new DateTime(2026, 12, 10), start.MinDate);
                Assert.Equal(new DateTime(2026, 12, 12), start.MaxDate);

                start.Value = new DateTime(2026, 12, 12);

                // Only the second day remains, so W1 shows 50, 48 and 46.
                Assert.Equal(new[] { "W1", "50", "48", "46" }, Row(Find<DataGridView>(form, "dataGridView1"), 0));
            }
        }

        [Fact]
        public void PlotsEachClubByDateAndByTempo()
        {
            using (new DataFolder().WithTwoDays())
            using (FormMain form = Show())
            {
                var plot = Find<Control>(form, "plotSurface2D1");
                // W1, I7 and PW get the hues 0, 120 and 240: two days and the legend each.
                foreach (float hue in new[] { 0f, 120f, 240f })
                {
                    // Each club's hue appears as three runs: one per day and one in the legend.
                    Assert.Equal(3, Runs(plot, hue));
                }

                Find<RadioButton>(form, "radioButtonTempo").Checked = true;

                foreach (float hue in new[] { 0f, 120f, 240f })
                {
                    // The tempo view spreads each club over tempos 1 to 3, plus the legend, giving
                    // 4 runs.
                    Assert.Equal(4, Runs(plot, hue));
                }
            }
        }

        [Fact]
        public void BallMeterAndMeetChartFollowTheClub()
        {
            using (new DataFolder().WithTwoDays())
            using (FormMain form = Show())
            {
                // The dial turns clockwise from the left, 20 to 80 km/h over 270 degrees, about
                // the centre (200, 200). W1's average of 65 points right and down.
                var ball = Find<UserControlBall>(form, "userControlBall1");
                // Ball speed is head speed × 1.45, so W1's mean head speed of 45 gives about 65.
                // (65 - 20) / 60 × 270 ≈ 202 degrees clockwise from the left, which ends below and
                // right of the centre.
                Assert.True(Mean(ball, "pictureBoxBall", Color.Yellow).X > 200);
                // Blue and red are only checked to be drawn at all.
                Mean(ball, "pictureBoxBall", Color.Blue);
                Mean(ball, "pictureBoxBall", Color.Red);
                Mean(Find<UserControlGraphMeet>(form, "userControlGraphMeet1"), "pictureBoxMeet", Color.Red);

                // PW's average of 36 points up and left.
                Find<ComboBox>(form, "comboBoxClub").SelectedItem = "PW";

                // PW's mean head speed of 25 gives about 36 km/h, which is about 73 degrees
                // clockwise from the left: above and left of the centre.
                PointF average = Mean(ball, "pictureBoxBall", Color.Yellow);
                Assert.True(average.X < 200 && average.Y < 200);
            }
        }
    }
}
