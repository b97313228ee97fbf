/*
 * Writes two rows with WriteData and reads them back with ReadData, checking how values change in
 * the file. Speeds keep one decimal, meet two, and W1's distance is rounded whole while the
 * putter's keeps two decimals. Missing date, time and tempo come back as DBNull.
 */
using System;
using System.Data;
using System.IO;
using Xunit;

namespace GST_Data_Manager.Tests
{
    public class ReadWriteTests
    {
        [Fact]
        public void WrittenRecordsReadBack()
        {
            using (var folder = new DataFolder())
            {
                var golf = new DataGolf();
                DataTable dt = null;
                golf.InitDataTable(ref dt);
                // The first cell is left null; the other cells follow the column order
                // InitDataTable set up.
                dt.Rows.Add(null, 42.34, 61.26, 231.6, 1.4467, "W1", new DateTime(2026, 12, 10), new DateTime(2026, 12, 10, 9, 30, 15), 2);
                dt.Rows.Add(null, 5.0, 6.0, 3.456, 1.2, "PT", DBNull.Value, DBNull.Value, DBNull.Value);
                string path = Path.Combine(folder.Data, "out.gs3");

                golf.WriteData(dt, path);
                DataTable back = null;
                golf.ReadData(ref back, path);

                Assert.Equal(2, back.Rows.Count);
                DataRow w1 = back.Rows[0];
                Assert.Equal(42.3, (double)w1["ヘッドスピード"]);
                Assert.Equal(61.3, (double)w1["ボールスピード"]);
                // 231.6 is rounded to a whole 232, whereas PT's 3.456 comes back as 3.46.
                Assert.Equal(232.0, (double)w1["推定飛距離"]);
                Assert.Equal(1.45, (double)w1["ミート率"]);
                Assert.Equal("W1", w1["クラブ"]);
                Assert.Equal(new DateTime(2026, 12, 10), w1["日付"]);
                // The time column holds a DateTime, so only its time of day is compared.
                Assert.Equal(new TimeSpan(9, 30, 15), ((DateTime)w1["時分秒"]).TimeOfDay);
                Assert.Equal(2, w1["テンポ"]);
                DataRow pt = back.Rows[1];
                Assert.Equal(3.46, (double)pt["推定飛距離"]);
                Assert.Equal(DBNull.Value, pt["日付"]);
                Assert.Equal(DBNull.Value, pt["時分秒"]);
                Assert.Equal(DBNull.Value, pt["テンポ"]);
            }
        }
    }
}
