/*
 * Pins down what the readers accept. ReadData takes one file, LoadData takes every record file in
 * the data folder, and ImportData merges a source folder into today's file. The tests fix which
 * lines and files are taken or skipped, the values filled in for missing fields, the read order,
 * and the 50000-record cap, which cuts off the records read last.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace GST_Data_Manager.Tests
{
    /// <summary>
    /// Which lines and files the readers take, what they leave empty or fill in, and the cap.
    /// </summary>
    public class RecordRuleTests
    {
        [Fact]
        public void ReadDataTakesRecordLinesAndLeavesMissingFieldsEmpty()
        {
            using (var folder = new DataFolder())
            {
                // After the header, the lines are: a full record with club W; a record of five
                // fields; a three-letter club; a blank club; a non-numeric head speed; and a
                // two-field line.
                string path = DataFolder.Write(folder.Source, "edit.gs3", DataFolder.Header,
                    "40.0,60.0,230,1.50,W,2026/12/10,10:00:00,2",
                    "41.0,61.0,231,1.49,I7",
                    "43.0,63.0,233,1.47,ABC,2026/12/10,10:00:00,2",
                    "44.0,63.0,233,1.47, ,2026/12/10,10:00:00,2",
                    "x,63.0,233,1.47,W1,2026/12/10,10:00:00,2",
                    "45.0,63.0");
                DataTable dt = null;

                new DataGolf().ReadData(ref dt, path);

                // Only the first two lines are kept: a one-letter club passes, and a record may
                // stop after the club.
                Assert.Equal(new object[] { 40.0, 41.0 }, dt.Rows.Cast<DataRow>().Select(r => r["ヘッドスピード"]));
                foreach (string column in new[] { "日付", "時分秒", "テンポ" })
                {
                    Assert.NotEqual(DBNull.Value, dt.Rows[0][column]);
                    // The five-field record gets empty date, time and tempo, not defaults.
                    Assert.Equal(DBNull.Value, dt.Rows[1][column]);
                }
            }
        }

        [Fact]
        public void LoadDataTakesDatedRecordsOfRecordFilesNewestNameFirst()
        {
            using (var folder = new DataFolder())
            {
                // The records are: a date without a time; a date and time without a tempo; no
                // date; and an unreadable date.
                DataFolder.Write(folder.Data, "20261210.gs3", DataFolder.Header,
                    "40.0,60.0,230,1.50,W1,2026/12/10",
                    "41.0,61.0,231,1.49,W1,2026/12/10,10:00:00",
                    "42.0,62.0,232,1.48,W1",
                    "43.0,63.0,233,1.47,W1,bad,10:00:00,2");
                DataFolder.Write(folder.Data, "20261212.csv", " 44.0,64.0,234,1.46,I7,2026/12/12,11:00:00,3");
                DataFolder.Write(folder.Data, "20261213.gst", "memo", "45.0,65.0,235,1.45,W1,2026/12/13,12:00:00,1");
                // The .gst file's first line is neither header nor record, and .txt is not a
                // record extension; neither file adds a record.
                DataFolder.Write(folder.Data, "20261214.txt", DataFolder.Header, "46.0,66.0,236,1.44,W1,2026/12/14,12:00:00,1");
                var golf = new DataGolf();

                golf.LoadData();

                // The .csv file is read before the .gs3 file because its name is newer. Records
                // without a date or with a bad date are dropped.
                Assert.Equal(new object[] { 44.0, 40.0, 41.0 }, golf.data.Rows.Cast<DataRow>().Select(r => r["ヘッドスピード"]));
                // A missing time becomes today at midnight, and a missing tempo becomes 0.
                Assert.Equal(DateTime.Today, golf.data.Rows[1]["時分秒"]);
                Assert.Equal(0, golf.data.Rows[1]["テンポ"]);
                Assert.Equal(0, golf.data.Rows[2]["テンポ"]);
                Assert.Equal(new DateTime(2026, 12, 10), golf.dateMin);
                // The range covers only the records actually loaded, not the days of the skipped
                // files.
                Assert.Equal(new DateTime(2026, 12, 12), golf.dateMax);
            }
        }

        [Fact]
        public void ImportDatesUndatedRecordsAndTakesNewestFilesFirst()
        {
            using (var folder = new DataFolder())
            {
                string old = DataFolder.Write(folder.Source, "old.csv", "30.0,40.0,100,1.33,PW");
                // old.csv is given an earlier write time, so it is read after new.gs3.
                File.SetLastWriteTime(old, DateTime.Now.AddDays(-1));
                DataFolder.Write(folder.Source, "new.gs3", DataFolder.Header, "41.0,60.0,230,1.46,W1,2026/12/13,09:00:00,2");
                DataFolder.Write(folder.Source, "memo.csv", "memo", "35.0,47.0,150,1.34,I7,2026/12/13,09:01:00,1");

                new DataGolf().ImportData(folder.Source, true);

                string[] merged = File.ReadAllLines(Path.Combine(folder.Data, DateTime.Today.ToString("yyyyMMdd") + ".gs3"));
                // The newest file's record comes first. The undated PW record gets today's date,
                // with time and tempo left empty.
                Assert.Equal(new[] {
                    DataFolder.Header,
                    "41.0,60.0,230,1.46,W1,2026/12/13,09:00:00,2",
                    "30.0,40.0,100,1.33,PW," + DateTime.Today.ToString("yyyy/MM/dd") + ",," }, merged);
                // memo.csv is neither merged nor removed, because its first line is no record.
                Assert.Equal(new[] { "memo.csv" }, Directory.GetFiles(folder.Source).Select(Path.GetFileName));
            }
        }

        [Fact]
        public void ReadersStopAt50000RecordsLeavingTheOldestOut()
        {
            using (var folder = new DataFolder())
            {
                // 50001 identical records with no header, one more than the cap.
                string[] lines = Enumerable.Repeat("40.0,60.0,230,1.50,W1,2026/12/12,10:00:00,2", 50001).ToArray();
                string big = DataFolder.Write(folder.Data, "20261212.gs3", lines);
                DataFolder.Write(folder.Data, "20261210.gs3", "30.0,40.0,100,1.33,PW,2026/12/10,10:00:00,2");
                var golf = new DataGolf();
                DataTable dt = null;

                golf.ReadData(ref dt, big);
                golf.LoadData();

                Assert.Equal(50000, dt.Rows.Count);
                Assert.Equal(50000, golf.data.Rows.Count);
                // The big file's name is newer, so it fills the cap during LoadData and the older
                // file's record is left out. dateMin is therefore the later day.
                Assert.Equal(new DateTime(2026, 12, 12), golf.dateMin);

                File.Move(big, Path.Combine(folder.Source, "big.gs3"));
                string small = DataFolder.Write(folder.Source, "small.gs3", "30.0,40.0,100,1.33,PW,2026/12/10,10:00:00,2");
                // The earlier write time makes small.gs3 the file read after big.gs3.
                File.SetLastWriteTime(small, DateTime.Now.AddDays(-1));

                golf.ImportData(folder.Source, true);

                // The header plus 50000 records makes 50001 lines; small's record did not fit.
                Assert.Equal(50001, File.ReadAllLines(Path.Combine(folder.Data, DateTime.Today.ToString("yyyyMMdd") + ".gs3")).Length);
                // big.gs3 is cut off by the cap, so it stays as well.
                Assert.Equal(new[] { "big.gs3", "small.gs3" }, Directory.GetFiles(folder.Source).Select(Path.GetFileName).OrderBy(n => n));
            }
        }

        [Fact]
        public void WriteDataWritesTheHeaderAndSkipsRowsWithoutAClub()
        {
            using (var folder = new DataFolder())
            {
                var golf = new DataGolf();
                DataTable dt = null;
                golf.InitDataTable(ref dt);
                // A row with an empty club is not written.
                dt.Rows.Add(null, 40.0, 60.0, 230.0, 1.5, "", DBNull.Value, DBNull.Value, DBNull.Value);
                dt.Rows.Add(null, 41.0, 61.0, 231.0, 1.49, "I7", DBNull.Value, DBNull.Value, DBNull.Value);
                string path = Path.Combine(folder.Data, "out.csv");

                golf.WriteData(dt, path);

                // Distance is written whole and meet with two decimals. Empty date, time and tempo
                // leave trailing commas.
                Assert.Equal(new[] { DataFolder.Header, "41.0,61.0,231,1.49,I7,,," }, File.ReadAllLines(path));
            }
        }
    }
}
