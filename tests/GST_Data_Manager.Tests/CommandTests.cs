/*
 * Runs the 読込, 設定 and 編集 code paths directly: DataGolf.ImportData on a source folder,
 * DataGst4File.SetDataPath2, and sorting in the DataEditor grid. Each test makes its own
 * DataFolder, which points Settings.Default.dataPath at a fresh data folder and deletes everything
 * on Dispose. Import results are checked in two places: the merged file on disk and the rows that
 * reach golf.data.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GST_Data_Manager.Properties;
using Xunit;

namespace GST_Data_Manager.Tests
{
    /// <summary>
    /// What the main window's 読込, 設定 and 編集 commands run, short of their dialogs.
    /// </summary>
    public class CommandTests
    {
        /// <summary>
        /// Writes one record to each accepted extension. The .gs3 file starts with the header, the
        /// .gst line starts with a space, and the .csv line is bare. File order (W1, PW, I7)
        /// differs from time order (W1, I7, PW).
        /// </summary>
        static void WriteSources(DataFolder folder)
        {
            DataFolder.Write(folder.Source, "a.gs3", DataFolder.Header, "41.0,60.0,230,1.46,W1,2026/12/13,09:00:00,2");
            DataFolder.Write(folder.Source, "b.gst", " 33.0,41.0,101,1.24,PW,2026/12/13,09:02:00,3");
            DataFolder.Write(folder.Source, "c.csv", "35.0,47.0,150,1.34,I7,2026/12/13,09:01:00,1");
        }

        [Fact]
        public void ImportMergesTheSourcesIntoTheDataFolder()
        {
            using (var folder = new DataFolder())
            {
                var golf = new DataGolf();
                // The merged file is named after today's date, not the dates inside the records.
                string day = DateTime.Today.ToString("yyyyMMdd");
                WriteSources(folder);

                golf.ImportData(folder.Source, true);

                // The file holds the header and three records in an order the test does not fix,
                // so the clubs are sorted before they are compared.
                string[] merged = File.ReadAllLines(Path.Combine(folder.Data, day + ".gs3"));
                Assert.Equal(DataFolder.Header, merged[0]);
                Assert.Equal(new[] { "I7", "PW", "W1" }, merged.Skip(1).Select(l => l.Split(',')[4]).OrderBy(c => c));
                // With true, the sources are gone once they have been merged.
                Assert.Empty(Directory.GetFiles(folder.Source));
                // The imported rows also reach golf.data.
                Assert.Equal(3, golf.data.Rows.Count);

                WriteSources(folder);
                // Today's file already exists, so the second merge goes to day + "_001.gs3": the
                // header plus three records makes 4 lines. With false, the three sources stay in
                // place. golf.data grows to 6 rows rather than being replaced.
                golf.ImportData(folder.Source, false);

                Assert.Equal(4, File.ReadAllLines(Path.Combine(folder.Data, day + "_001.gs3")).Length);
                Assert.Equal(3, Directory.GetFiles(folder.Source).Length);
                Assert.Equal(6, golf.data.Rows.Count);
            }
        }

        [Fact]
        public void ImportKeepsTheSourcesWhenTheMergedFileIsNotWritten()
        {
            using (var folder = new DataFolder())
            {
                WriteSources(folder);
                // A folder stands where today's file would be written.
                Directory.CreateDirectory(Path.Combine(folder.Data, DateTime.Today.ToString("yyyyMMdd") + ".gs3"));

                // The timer closes any modal box the failed write brings up; without it,
                // ImportData would wait for a user's OK.
                using (DataFolder.AnswerMessageBoxes())
                {
                    new DataGolf().ImportData(folder.Source, true);
                }

                // Even with true, no source is removed when the merged file could not be written.
                Assert.Equal(3, Directory.GetFiles(folder.Source).Length);
            }
        }

        [Fact]
        public void SettingAnExistingFolderSavesIt()
        {
            using (var folder = new DataFolder())
            {
                // The Source folder differs from the Data folder that DataFolder stored, so the
                // second assert shows the setting was changed.
                Assert.True(new DataGst4File().SetDataPath2(folder.Source));
                Assert.Equal(folder.Source, Settings.Default.dataPath);
            }
        }

        [Fact]
        public void EditorSortsClubsInClubOrderAndTimesByTimeOfDay()
        {
            // Show followed by DoEvents lets the editor build its grid before rows are added.
            using (var editor = new DataEditor(FormMain.GetInstance))
            {
                editor.Show();
                Application.DoEvents();
                var grid = (DataGridView)editor.Controls.Find("dataGridView1", true)[0];
                object none = null;
                // Cells go in this order: number, four measures, club, date (left empty through
                // none), time of day, tempo.
                grid.Rows.Add(1, 40.0, 60.0, 230.0, 1.5, "XX", none, new DateTime(2019, 12, 31, 14, 0, 0), 3);
                grid.Rows.Add(2, 40.0, 60.0, 230.0, 1.5, "PT", none, none, none);
                grid.Rows.Add(3, 40.0, 60.0, 230.0, 1.5, "PW", none, new DateTime(2020, 5, 1, 9, 30, 0), 1);
                grid.Rows.Add(4, 40.0, 60.0, 230.0, 1.5, "W1", none, new DateTime(2020, 5, 1, 9, 0, 0), 0);
                grid.Rows.Add(5, 40.0, 60.0, 230.0, 1.5, "I7", none, new DateTime(2018, 1, 1, 23, 0, 0), 2);
                // Reads one column as text: times as HH:mm, empty cells as "" (Convert.ToString of
                // null).
                Func<string, string[]> column = name => grid.Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells[name].Value is DateTime ? ((DateTime)r.Cells[name].Value).ToString("HH:mm") : Convert.ToString(r.Cells[name].Value))
                    .ToArray();

                grid.Sort(grid.Columns["クラブ"], ListSortDirection.Ascending);
                // Clubs follow club order, with unknown XX last. Alphabetical order would put I7
                // first.
                Assert.Equal(new[] { "W1", "I7", "PW", "PT", "XX" }, column("クラブ"));

                grid.Sort(grid.Columns["時分秒"], ListSortDirection.Ascending);
                // Only the time of day counts. The 23:00 row carries the earliest date but sorts
                // last, and the empty time sorts first.
                Assert.Equal(new[] { "", "09:00", "09:30", "14:00", "23:00" }, column("時分秒"));

                // An empty tempo counts as 0.
                grid.Sort(grid.Columns["テンポ"], ListSortDirection.Descending);
                string[] tempos = column("テンポ");
                Assert.Equal(new[] { "3", "2", "1" }, tempos.Take(3));
                // The empty tempo and the 0 tie, so their order is not fixed; they are sorted as
                // text before comparing.
                Assert.Equal(new[] { "", "0" }, tempos.Skip(3).OrderBy(t => t));
                editor.Close();
            }
        }
    }
}
