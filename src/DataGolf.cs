/*
 * Holds golf shot records (head speed, ball speed, estimated distance, meet rate, club, date, time
 * and tempo) in one DataTable and turns them into summary tables for charts. LoadData rebuilds
 * that table from the .gs3, .gst and .csv files at the top of the settings' dataPath folder. It
 * then calls SetDateRange, which fixes the date window and the sorted club list that the Get
 * methods work from, so those methods return empty or null results until one of the two has run.
 * ImportData reads files from another folder, writes their rows into a new dated .gs3 in the data
 * folder through WriteData, reloads through LoadData and can then delete the sources. ReadData
 * fills a caller's table from one file without touching the loaded state. The three readers split
 * comma-separated Shift_JIS lines the same way and stop at 50000 rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.IO;		// ファイル
using System.Data;		// DataTable
using System.Windows.Forms;		// Message Box
using System.ComponentModel;


namespace GST_Data_Manager
{
    /// <summary>
    /// データの管理
    /// </summary>
    public class DataGolf
    {
		/// <summary>
		/// These values serve as indices both into the DataTable columns and into the fields of a
		/// split file line, once the line is given an empty 番号 field in front. col counts the
		/// line's own fields.
		/// </summary>
		private enum DataCategory
		{
			no,		// 番号
			head,	// ヘッドスビード
			ball,	// ボールスピード
			dist,	// 飛距離
			meet,	// ミート率
			club,	// クラブ
			date,	// 日
			time,	// 時
			tempo,	// テンポ
		}

		#region メンバー変数

		/// <summary> データテーブル </summary>
		public DataTable data;

		/// <summary> クラブ名配列 </summary>
		private string[] GolfClub_;

		#endregion

		#region プロパティ

		/// <summary>
		/// クラブ数取得
		/// </summary>
		public int GolfClubNum
		{
			// Zero both before any club list is built and when the date window holds no club but
			// PT; the Get methods use this as their guard against an unset list.
			get {
				if (GolfClub_ == null) {
					return 0;
				}
				else {
					return GolfClub_.Length;
				}
			}
		}

		/// <summary>
		/// クラブ列挙取得
		/// </summary>
		public IEnumerable<string> GolfClub
		{
			// When no list has been built this yields one empty string rather than nothing, so a
			// caller filling a selector gets a single blank entry while GolfClubNum still reports
			// 0.
			get {
				if (GolfClub_ != null) {
					foreach (var g in GolfClub_) {
						yield return g;
					}
				}
				else {
					yield return "";
				}
			}
		}

		/// <summary> データの存在 </summary>
		private bool isDataExists_ = false;
		/// <summary> データの存在取得 </summary>
		public bool isDataExists
		{
			get { return isDataExists_; }
		}

		/// <summary> テンポの有効性 </summary>
		private bool isTempoEnabled_ = false;
		/// <summary> テンポの有効性取得 </summary>
		public bool isTempoEnabled
		{
			get { return isTempoEnabled_; }
		}

		/// <summary> データ期間(最大) </summary>
		private DateTime dateMax_ = DateTime.Today;
		/// <summary> データ期間取得(最大) </summary>
		public DateTime dateMax
		{
			get { return dateMax_; }
		}

		/// <summary> データ期間(最小) </summary>
		private DateTime dateMin_ = DateTime.Today;
		/// <summary> データ期間取得(最小) </summary>
		public DateTime dateMin
		{
			get { return dateMin_; }
		}

		/// <summary> データ計算期間(最小) </summary>
		private DateTime dateLower = DateTime.Today;

		/// <summary> データ計算期間(最大) </summary>
		private DateTime dateUpper = DateTime.Today;

		#endregion


		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DataGolf()
		{
			// Gives data an empty table with the full column set, so data is not null before
			// LoadData; the club list stays null, so the Get methods return empty results until a
			// load.
			InitDataTable(ref data);
		}
		#endregion


		#region DataTableを初期化する
		/// <summary>
		/// DataTableを初期化する
		/// </summary>
		/// <param name="dt"></param>
		public void InitDataTable(ref DataTable dt)
		{
			// Replaces whatever the caller's variable held with a new table, so a table reference
			// taken earlier does not see later loads. The column order matches DataCategory, which
			// the readers and WriteData use as column indices.
			dt = new DataTable("Golf");
			dt.Columns.Add("番号", typeof(int));
			dt.Columns.Add("ヘッドスピード", typeof(double));
			dt.Columns.Add("ボールスピード", typeof(double));
			dt.Columns.Add("推定飛距離", typeof(double));
			dt.Columns.Add("ミート率", typeof(double));
			dt.Columns.Add("クラブ", typeof(string));
			dt.Columns.Add("日付", typeof(DateTime));
			dt.Columns.Add("時分秒", typeof(DateTime));
			dt.Columns.Add("テンポ", typeof(int));

			// The table numbers 番号 itself from 1 upward, which is why the readers never set
			// DataCategory.no; numbering restarts at 1 in every new table.
			dt.Columns["番号"].AutoIncrement = true;
			dt.Columns["番号"].AutoIncrementSeed = 1;
			dt.Columns["番号"].AutoIncrementStep = 1;
			dt.Columns["日付"].AllowDBNull = true;
			dt.Columns["時分秒"].AllowDBNull = true;
			dt.Columns["テンポ"].AllowDBNull = true;
		}
		#endregion


		/// <summary>
		/// Puts the club list, both flags and both date pairs back to their empty-state values;
		/// LoadData calls it first, so any early return there leaves isDataExists false and no
		/// clubs.
		/// </summary>
		private void InitVariable()
		{
			GolfClub_ = null;
			isDataExists_ = false;
			isTempoEnabled_ = false;
			dateMax_ = DateTime.Today;
			dateMin_ = DateTime.Today;
			dateLower = DateTime.Today;
			dateUpper = DateTime.Today;
		}


		#region データファイルの読込み
		/// <summary>
		/// データファイルの読込み
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="srcFilePath"></param>
		public void ReadData(ref DataTable dt, string srcFilePath)
		{
			// Passing no worker means no progress is reported.
			ReadData(ref dt, srcFilePath, null);
		}
		/// <summary>
		/// データファイルの読込み
		/// </summary>
		/// <param name="dt"></param>
		public void ReadData(ref DataTable dt, string srcFilePath, BackgroundWorker worker)
		{
			// ファイルチェック
			if (!File.Exists(srcFilePath)) {
				MessageBox.Show("ファイルがありません。", "GSTデータ管理",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// The caller's table is replaced only once the file is known to exist, so a missing
			// file leaves that table untouched, while a read failure below leaves it new and
			// empty.
			InitDataTable(ref dt);

			// ファイルの読込み
			string[] buf = null;
			try {
				// If the runtime cannot supply the Shift_JIS encoding, GetEncoding throws and the
				// catch reports it as a read failure.
				buf = File.ReadAllLines(srcFilePath, System.Text.Encoding.GetEncoding("shift_jis"));
			}
			catch (Exception e) {
				buf = null;
				DebugOut(e, "", 1);
				MessageBox.Show("読込みに失敗しました。", "GSTデータ管理",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			if (buf == null) {
				return;
			}

			DataRow dr;
			double head;
			double ball;
			double dist;
			double meet;
			string club;
			DateTime date;
			DateTime time;
			int tempo;

			string[] temp = null;
			bool isNoDate;
			bool isNoTime;
			bool isNoTempo;

			int record = 0;
			int line = 0;
			int tempLength = buf.Length;
			int percent = 0;

			if (worker != null) {
				worker.ReportProgress(0, "アクセス中･･･");
			}

			foreach (string tempText in buf) {
				line++;
				percent = line * 100 / tempLength;
				percent = (percent < 100) ? percent : 100;
				if (percent % 10 == 0 && worker != null) {
					worker.ReportProgress(percent, "アクセス中･･･");
				}

				// The leading comma puts an empty field at index 0 so DataCategory values index
				// the fields directly: a line with head, ball, distance, meet and club splits into
				// six parts and gives col 5, the minimum accepted here.
				temp = ("," + tempText).Split(',');
				int col = temp.Length - 1;

				// A blank line splits into two empty parts, gives col 1 and is skipped here.
				if (col >= 5) {
					// クラブが変なら読み飛ばす
					club = temp[(int)DataCategory.club].Trim();
					// A club name must be one or two characters. This also drops the header line,
					// whose field at this index is the word "club".
					if (club == string.Empty || club.Length > 2) {
						continue;
					}

					// 数値型へ変換
					if (double.TryParse(temp[(int)DataCategory.head], out head) &&
						double.TryParse(temp[(int)DataCategory.ball], out ball) &&
						double.TryParse(temp[(int)DataCategory.dist], out dist) &&
						double.TryParse(temp[(int)DataCategory.meet], out meet)
					) {
						// Reached only when all four measurements parse as double under the
						// current culture; a line failing any of them is dropped without notice.
						isNoDate = false;
						isNoTime = false;
						isNoTempo = false;

						// In this reader a date, time or tempo that is absent or unparseable stays
						// DBNull. The isNo flags mark that a fallback value was used, so it is
						// not stored.
						if (col < 6 || !DateTime.TryParse(temp[(int)DataCategory.date], out date)) {
							date = DateTime.Today;
							isNoDate = true;
						}

						// A time-only text parsed by DateTime.TryParse is given today's date, so
						// the stored value carries the day of reading rather than the shot's day.
						if (col < 7 || !DateTime.TryParse(temp[(int)DataCategory.time], out time)) {
							time = DateTime.Today;
							isNoTime = true;
						}

						if (col < 8 || !int.TryParse(temp[(int)DataCategory.tempo], out tempo)) {
							tempo = 0;
							isNoTempo = true;
						}

						// record counts rows added by this call; the check comes after Rows.Add,
						// so the table holds at most exactly 50000 rows.
						++record;

						dr = dt.NewRow();
						dr[(int)DataCategory.head] = head;
						dr[(int)DataCategory.ball] = ball;
						dr[(int)DataCategory.dist] = dist;
						dr[(int)DataCategory.meet] = meet;
						dr[(int)DataCategory.club] = club;
						if (!isNoDate) {
							dr[(int)DataCategory.date] = date;
						}
						if (!isNoTime) {
							dr[(int)DataCategory.time] = time;
						}
						if (!isNoTempo) {
							dr[(int)DataCategory.tempo] = tempo;
						}
						dt.Rows.Add(dr);

						// 50000件を超えたら打ち切り
						if (record >= 50000) {
							break;
						}
					}
				}
			}

			// Sends a closing 100 whenever the file was read, even if the loop already reported
			// it.
			if (worker != null) {
				worker.ReportProgress(100, "アクセス中･･･");
			}
		}
		#endregion


		#region データフォルダ内データの取込み(任意フォルダ)
		/// <summary>
		/// データフォルダ内データの取込み(任意フォルダ)
		/// </summary>
		/// <param name="srcDirPath"></param>
		/// <param name="isDelete"></param>
		public void ImportData(string srcDirPath, bool isDelete)
		{
			ImportData(srcDirPath, isDelete, null);
		}
		/// <summary>
		/// データフォルダ内データの取込み(任意フォルダ)
		/// </summary>
		/// <param name="srcDirPath"></param>
		/// <param name="isDelete"></param>
		/// <param name="worker"></param>
		public void ImportData(string srcDirPath, bool isDelete, BackgroundWorker worker)
		{
			// The data folder is checked before the source folder because the merged file is
			// written there; neither check creates a folder.
			if (!Directory.Exists(Properties.Settings.Default.dataPath)) {
				MessageBox.Show("フォルダがみつかりませんでした。" + System.Environment.NewLine
					+ "設定でフォルダを指定してください。", "GSTデータ管理",
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			if (!Directory.Exists(srcDirPath)) {
				MessageBox.Show("読込み元のフォルダがみつかりませんでした。", "GSTデータ管理",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			DirectoryInfo dir = null;
			List<FileInfo> _fileInfoList = null;
			try {
				dir = new DirectoryInfo(srcDirPath);
				_fileInfoList = new List<FileInfo>();
				// Only top-level files with these three extensions are gathered, the same set
				// LoadData reads from the data folder.
				_fileInfoList.AddRange(dir.GetFiles("*.gs3", SearchOption.TopDirectoryOnly));
				_fileInfoList.AddRange(dir.GetFiles("*.gst", SearchOption.TopDirectoryOnly));
				_fileInfoList.AddRange(dir.GetFiles("*.csv", SearchOption.TopDirectoryOnly));
			}
			catch (Exception e) {
				DebugOut(e, "ImportData", 1);
				MessageBox.Show("読込みに失敗しました。", "GSTデータ管理",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			DataTable dt = null;
			InitDataTable(ref dt);

			// A source folder holding none of the three extensions is reported as a read failure.
			if (_fileInfoList == null || _fileInfoList.Count == 0) {
				MessageBox.Show("読込みに失敗しました。", "GSTデータ管理", 
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// 削除ファイルリストを作成
			List<FileInfo> delList = new List<FileInfo>(_fileInfoList.Count);

			// ファイルの読込み
			string[] buf = null;
			DataRow dr;
			double head;
			double ball;
			double dist;
			double meet;
			string club;
			DateTime date;
			DateTime time;
			int tempo;
			string[] temp = null;

			// ファイルを新しい順に読み込む
			_fileInfoList.Sort(CompareLastWriteTimeDesc);
			bool isNoTempo;

			// record counts rows across all files; since the files were sorted newest-modified
			// first just above, newer files fill the 50000-row cap before older ones.
			int record = 0;

			int filecount = 0;
			int fileTotal = _fileInfoList.Count;
			int percent = 0;
			bool isAdd = false;

			if (worker != null) {
				worker.ReportProgress(0, "アクセス中･･･");
			}

			foreach (FileInfo dirFile in _fileInfoList) {
				isAdd = false;

				try {
					buf = File.ReadAllLines(dirFile.FullName, System.Text.Encoding.GetEncoding("shift_jis"));
				}
				catch (Exception e) {
					buf = null;
					DebugOut(e, "ImportData", 2);
				}

				// filecount advances even for a file that could not be read, so progress reaches
				// 100 at the last file whatever happened to each one.
				++filecount;
				percent = filecount * 100 / fileTotal;
				percent = (percent < 100) ? percent : 100;
				if (percent % 10 == 0 && worker != null) {
					worker.ReportProgress(percent, "アクセス中･･･");
				}

				if (buf == null || buf.Length == 0) {
					continue;
				}
				// A file is used only if its first line holds the header text WriteData writes, or
				// is longer than one character and starts with a space or a digit, as a headerless
				// data line would; any other file is skipped whole and never queued for deletion.
				if (!buf[0].Contains("headspeed,ballspeed,distance,meet,club")
					&& 
						!(buf[0].Length > 1
							&& (buf[0][0] == ' ' || Char.IsDigit(buf[0][0]))
						)
					) {
					continue;
				}

				foreach (string line in buf) {
					temp = ("," + line).Split(',');
					int col = temp.Length - 1;
					if (col >= 5) {
						// クラブが変なら読み飛ばす
						club = temp[(int)DataCategory.club].Trim();
						if (club == string.Empty || club.Length > 2) {
							continue;
						}

						bool isNoTime = false;
						isNoTempo = false;

						// 変換可能か
						if (double.TryParse(temp[(int)DataCategory.head], out head) &&
							double.TryParse(temp[(int)DataCategory.ball], out ball) &&
							double.TryParse(temp[(int)DataCategory.dist], out dist) &&
							double.TryParse(temp[(int)DataCategory.meet], out meet)
							) {
							// Unlike ReadData, an absent or unparseable date becomes today's date
							// and is stored, so every imported row keeps a date and survives
							// LoadData, which needs one; time and tempo still stay DBNull when
							// missing.
							if (col < 6 || !DateTime.TryParse(temp[(int)DataCategory.date], out date)) {
								date = DateTime.Today;
							}
							if (col < 7 || !DateTime.TryParse(temp[(int)DataCategory.time], out time)) {
								time = DateTime.Today;
								isNoTime = true;
							}
							if (col < 8 || !int.TryParse(temp[(int)DataCategory.tempo], out tempo)) {
								tempo = 0;
								isNoTempo = true;
							}

							dr = dt.NewRow();
							dr[(int)DataCategory.head] = head;
							dr[(int)DataCategory.ball] = ball;
							dr[(int)DataCategory.dist] = dist;
							dr[(int)DataCategory.meet] = meet;
							dr[(int)DataCategory.club] = club;
							dr[(int)DataCategory.date] = date;
							if (!isNoTime) {
								dr[(int)DataCategory.time] = time;
							}
							if (!isNoTempo) {
								dr[(int)DataCategory.tempo] = tempo;
							}
							dt.Rows.Add(dr);

							++record;
							// isAdd marks that this file gave at least one row, which the deletion
							// rule below depends on.
							isAdd = true;

							// 50000件を超えたら打ち切り
							if (record >= 50000) {
								break;
							}
						}
					}
				}

				// 削除ファイルリストへの追加
				if (isDelete) {
					// Only files that contributed at least one row and were read before the cap are
					// queued for deletion. Files skipped for a bad first line, or cut off or left
					// unread by the cap, stay on disk.
					if (isAdd && record < 50000) {
						delList.Add(dirFile);
					}
				}

				// 50000件を超えたら打ち切り
				if (record >= 50000) {
					// The inner break leaves only the current file; this one stops the file loop
					// as well.
					break;
				}
			}

			if (worker != null) {
				worker.ReportProgress(100, "アクセス中･･･");
			}

			// 有効データがあるかチェック
			if (dt.Rows.Count == 0) {
				// No line of any file passed parsing, so nothing is written and no source is
				// deleted.
				MessageBox.Show("読込みに失敗しました。", "GSTデータ管理",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// 重複しないファイル名を検索
			List<string> collist = null;
			string targetFile = "";
            int renban = 0;
            try {
				collist = new List<string>(Directory.GetFiles(
					Properties.Settings.Default.dataPath, "*.gs3", SearchOption.TopDirectoryOnly));
                // Tries today's yyyyMMdd.gs3, then yyyyMMdd_001.gs3 up to _999, taking the first
                // name not already in the data folder; for example, if the plain name and _001
                // exist, renban 2 gives _002.
                for (renban = 0; renban < 1000; renban++) {
                    if (renban == 0) {
                        targetFile = Path.Combine(
							Properties.Settings.Default.dataPath,
							DateTime.Today.ToString("yyyyMMdd") + ".gs3");

                    }
                    else {
                        targetFile = Path.Combine(
							Properties.Settings.Default.dataPath,
                            DateTime.Today.ToString("yyyyMMdd") + "_" + renban.ToString("000") + ".gs3");
                    }
                    if (collist.Contains(targetFile) == false) {
                        break;
                    }
                }
            }
			catch (Exception e) {
				DebugOut(e, "ImportData", 3);
				MessageBox.Show("読込みに失敗しました。", "GSTデータ管理",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// ファイルへの書出し
			bool isWritten = WriteData(dt, targetFile, worker);

			// ファイルの読込み
			LoadData(worker);

			// 読込みファイルの削除
			if (isDelete && isWritten) {
				// Deletion runs only when the merged file has been written, after the data folder
				// is reloaded, so a source is removed after its rows have gone to the new file.
				bool isError = false;
				// Each queued file is deleted unless it is read-only; a read-only file or a failed
				// delete sets isError but does not stop the loop, so the rest are still tried and
				// one message covers them all.
				foreach (FileInfo f in delList) {
					try {
						if (!f.IsReadOnly) {
							f.Delete();
						}
						else {
							isError = true;
						}
					}
					catch (Exception e) {
						DebugOut(e, "ImportData", 4);
						isError = true;
					}
				}

				if (isError) {
					MessageBox.Show("削除に失敗しました。" + System.Environment.NewLine
						+ "他のアプリケーションがファイルをアクセスしていないか確認してください。", "GSTデータ管理",
							MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}

		}
		#endregion


		#region ファイルへの書出し(任意ファイル)
		/// <summary>
		/// ファイルへの書出し(任意ファイル)
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="dstFilePath"></param>
		public void WriteData(DataTable dt, string dstFilePath)
		{
			// Drops the success flag that the three-argument overload returns.
			WriteData(dt, dstFilePath, null);
		}
		/// <summary>
		/// ファイルへの書出し(任意ファイル)
		/// </summary>
		/// <param name="dt"></param>
		/// <returns>書出しできたらtrue</returns>
		public bool WriteData(DataTable dt, string dstFilePath, BackgroundWorker worker)
		{
			// A null table writes nothing and reports failure; an empty table still writes a
			// header-only file, and tempLength of zero causes no division because it is used only
			// inside the row loop.
			if (dt == null) {
				return false;
			}
			bool ret = true;

			// データを作成
			int tempLength = dt.Rows.Count;
			int percent = 0;
			int line = 0;

			if (worker != null) {
				worker.ReportProgress(0, "アクセス中･･･");
			}

			// The first five names are the text the importers look for in a file's first line, so
			// a written file is accepted again by LoadData and ImportData.
			StringBuilder buf = new StringBuilder("headspeed,ballspeed,distance,meet,club,date,time,tempo");
			buf.AppendLine();

			try {
				foreach (DataRow dr in dt.Rows) {
					// 未入力品は除く
					if ((string)dr[(int)DataCategory.club] != "") {
						// Rows with an empty club are left out. A DBNull in club or in any of the
						// four measurements makes a cast throw, and the catch then turns the
						// output into a header-only text with a false result.
						buf.Append(((double)dr[(int)DataCategory.head]).ToString("0.0")).Append(',');
						buf.Append(((double)dr[(int)DataCategory.ball]).ToString("0.0")).Append(',');
						// パターは小数点表示
						if ((string)dr[(int)DataCategory.club] != "PT") {
							// PT distances keep two decimals and other clubs round to whole units,
							// so 212.6 is written as 213; speeds keep one decimal and meet rate
							// two, using the current culture's decimal separator.
							buf.Append(((double)dr[(int)DataCategory.dist]).ToString("0"));
						}
						else {
							buf.Append(((double)dr[(int)DataCategory.dist]).ToString("0.00"));
						}
						buf.Append(',');
						buf.Append(((double)dr[(int)DataCategory.meet]).ToString("0.00")).Append(',');
						buf.Append((string)dr[(int)DataCategory.club]).Append(',');
						if (dr[(int)DataCategory.date] is DateTime) {
							// In a custom format '/' becomes the current culture's date separator.
							// A DBNull date, time or tempo writes an empty field, so every line
							// keeps eight fields; LoadData later drops a row whose date field is
							// empty.
							buf.Append(((DateTime)dr[(int)DataCategory.date]).ToString("yyyy/MM/dd"));
						}
						buf.Append(',');
						if (dr[(int)DataCategory.time] is DateTime) {
							buf.Append(((DateTime)dr[(int)DataCategory.time]).ToString("HH:mm:ss"));
						}
						buf.Append(',');
						if (dr[(int)DataCategory.tempo] is int) {
							buf.Append(((int)dr[(int)DataCategory.tempo]).ToString("0"));
						}
						buf.AppendLine();

						// 進捗表示
						line++;
						// line counts only written rows against the full row count, so rows
						// skipped for an empty club keep the loop's percent below 100 until the
						// closing report.
						percent = line * 100 / tempLength;
						percent = (percent < 100) ? percent : 100;
						if (percent % 10 == 0 && worker != null) {
							worker.ReportProgress(percent, "アクセス中･･･");
						}
					}
				}
			}
			catch (Exception e) {
				// A failure while formatting discards every row built so far; the header-only text
				// is still written below and replaces the target file's contents.
				buf = new StringBuilder("headspeed,ballspeed,distance,meet,club,date,time,tempo");
				buf.AppendLine();
				ret = false;
				DebugOut(e, "WriteData", 1);
			}

			// ファイルへの書出し
			FileInfo fi = null;
			StreamWriter sw = null;
			try {
				fi = new FileInfo(dstFilePath);
				// An existing read-only file is left alone and reported; a missing or writable
				// file is created or overwritten whole, since append is false.
				if (!fi.Exists || !fi.IsReadOnly) {
					sw = new System.IO.StreamWriter(fi.FullName, false, System.Text.Encoding.GetEncoding("shift_jis"));
					sw.Write(buf.ToString());
					sw.Flush();
				}
				else {
					ret = false;
					MessageBox.Show("保存に失敗しました。" + System.Environment.NewLine
						+ "ファイルが読み取り専用です。", "GSTデータ管理",
							MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception e) {
				ret = false;
				DebugOut(e, "WriteData", 2);
				MessageBox.Show("保存に失敗しました。" + System.Environment.NewLine
					+ "他のアプリケーションがファイルをアクセスしていないか確認してください。", "GSTデータ管理",
						MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			finally {
				if (sw != null) {
					// Close runs whether or not the write threw, so the file handle is released
					// either way.
					sw.Close();
				}
				sw = null;
			}

			if (worker != null) {
				worker.ReportProgress(100, "アクセス中･･･");
			}
			return ret;
		}
		#endregion


		#region データフォルダ内データの読込み(gs3)
		/// <summary>
		/// データフォルダ内データの読込み(gs3)
		/// </summary>
		public void LoadData()
		{
			// Loads without progress reporting.
			LoadData(null);
		}
		/// <summary>
		/// データフォルダ内データの読込み(gs3)
		/// </summary>
		public void LoadData(BackgroundWorker worker)
		{
			// The public table is replaced and all derived state cleared before any check, so a
			// missing data folder leaves an empty table, no clubs and isDataExists false.
			InitDataTable(ref data);
			InitVariable();

			if (!Directory.Exists(Properties.Settings.Default.dataPath)) {
				return;
			}

			DirectoryInfo dir = null;
			List<FileInfo> _fileInfoList = null;
			try {
				dir = new DirectoryInfo(Properties.Settings.Default.dataPath);
				_fileInfoList = new List<FileInfo>();
				_fileInfoList.AddRange(dir.GetFiles("*.gs3", SearchOption.TopDirectoryOnly));
				_fileInfoList.AddRange(dir.GetFiles("*.gst", SearchOption.TopDirectoryOnly));
				_fileInfoList.AddRange(dir.GetFiles("*.csv", SearchOption.TopDirectoryOnly));
			}
			catch (Exception e) {
				DebugOut(e, "LoadData", 1);
				return;
			}

			if (_fileInfoList == null || _fileInfoList.Count == 0) {
				return;
			}

			// Starting at the opposite extremes lets the first row set both ends; if no row is
			// added they stay there and are turned into today below.
			DateTime dateMax = DateTime.MinValue;
			DateTime dateMin = DateTime.MaxValue;

			// ファイルの読込み
			string[] buf = null;
			DataRow dr;
			double head;
			double ball;
			double dist;
			double meet;
			string club;
			DateTime date;
			DateTime time;
			int tempo;
			string[] temp = null;

			// ファイルを新しい順に読み込む
			_fileInfoList.Sort(CompareFileNameDesc);

			// Files were sorted by name descending just above, so with the yyyyMMdd names
			// ImportData creates, later days are read first and fill the 50000-row cap before
			// older ones.
			int record = 0;

			int filecount = 0;
			int fileTotal = _fileInfoList.Count;
			int percent = 0;

			if (worker != null) {
				worker.ReportProgress(0, "アクセス中･･･");
			}

			foreach (FileInfo dirFile in _fileInfoList) {
				try {
					buf = File.ReadAllLines(dirFile.FullName, System.Text.Encoding.GetEncoding("shift_jis"));
				}
				catch (Exception e) {
					buf = null;
					DebugOut(e, "LoadData", 2);
				}

				++filecount;
				percent = filecount * 100 / fileTotal;
				percent = (percent < 100) ? percent : 100;
				if (percent % 10 == 0 && worker != null) {
					worker.ReportProgress(percent, "アクセス中･･･");
				}

				if (buf == null || buf.Length == 0) {
					continue;
				}

				if (!buf[0].Contains("headspeed,ballspeed,distance,meet,club")
					&&
						!(buf[0].Length > 1
							&& (buf[0][0] == ' ' || Char.IsDigit(buf[0][0]))
						)
					) {
					continue;
				}

				foreach (string line in buf) {
					temp = ("," + line).Split(',');
					int col = temp.Length - 1;
					// 「テンポ」がなくても読み込む
					if (col >= 6) {
						// クラブが変なら読み飛ばす
						club = temp[(int)DataCategory.club].Trim();
						// LoadData needs at least six fields and a parseable date, stricter than
						// ReadData, so every row placed in data carries a date.
						if (club == "" || club.Length > 2) {
							continue;
						}

						// 変換可能か
						if (double.TryParse(temp[(int)DataCategory.head], out head) &&
							double.TryParse(temp[(int)DataCategory.ball], out ball) &&
							double.TryParse(temp[(int)DataCategory.dist], out dist) &&
							double.TryParse(temp[(int)DataCategory.meet], out meet) &&
							DateTime.TryParse(temp[(int)DataCategory.date], out date)
							) {
							// The date is cut to midnight so whole-day comparisons, and the
							// IndexOf lookup in GetPlotData_Date, match it exactly.
							date = date.Date;
							// Here a missing time becomes today and a missing tempo 0, both
							// stored, so data holds no DBNull cells and a tempo of 0 means no
							// tempo; SetDateRange and GetPlotData_Tempo take only values above 0.
							if (col < 7 || !DateTime.TryParse(temp[(int)DataCategory.time], out time)) {
								time = DateTime.Today;
							}
							if (col < 8 || !int.TryParse(temp[(int)DataCategory.tempo], out tempo)) {
								tempo = 0;
							}

							++record;

							dr = data.NewRow();
							dr[(int)DataCategory.head] = head;
							dr[(int)DataCategory.ball] = ball;
							dr[(int)DataCategory.dist] = dist;
							dr[(int)DataCategory.meet] = meet;
							dr[(int)DataCategory.club] = club;
							dr[(int)DataCategory.date] = date;
							dr[(int)DataCategory.time] = time;
							dr[(int)DataCategory.tempo] = tempo;
							data.Rows.Add(dr);

							// データ期間の確認
							if (dateMax < date) {
								dateMax = date;
							}
							if (dateMin > date) {
								dateMin = date;
							}

							// 50000件を超えたら打ち切り
							if (record >= 50000) {
								break;
							}
						}
					}
				}

				// 50000件を超えたら打ち切り
				if (record >= 50000) {
					break;
				}
			}

			if (worker != null) {
				worker.ReportProgress(100, "アクセス中･･･");
			}

			// データ期間の設定
			if (dateMax == DateTime.MinValue) {
				dateMax = DateTime.Today;
			}
			if (dateMin == DateTime.MaxValue) {
				dateMin = DateTime.Today;
			}
			dateMax_ = dateMax.Date;
			dateMin_ = dateMin.Date;

			dateUpper = dateMax.Date;
			dateLower = dateMin.Date;

			// Builds the club list and tempo flag from the loaded rows over the full span;
			// isDataExists turns true whenever the folder held candidate files, even if none of
			// them yielded a row.
			SetDateRange(dateMin, dateMax);
			isDataExists_ = true;
		}
		#endregion


		#region クラブの比較
		/// <summary>
		/// クラブの比較
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		private static Int32 CompareClub(string x, string y)
		{
			int returnResult;
			// Listed clubs sort by their position here, any club not listed sorts after all listed
			// ones, and two unlisted clubs fall back to String.Compare. For example, I7 (index 24)
			// against W1 (index 0) returns 1, so W1 comes first; unlisted XX against PT (index 35)
			// gets 36 and also returns 1.
			string[] clubList = { "W1","W2","W3","W4","W5","W6","W7","W8","W9",
					"U1","U2","U3","U4","U5","U6","U7","U8","U9",
					"I1","I2","I3","I4","I5","I6","I7","I8","I9",
					"PW", "AW", "W", "PS", "GW", "DW", "SW", "LW", "PT"
			};

			// nullの場合は空文字列に変換する
			if (x == null) {
				x = string.Empty;
			}

			if (y == null) {
				y = string.Empty;
			}

			// 同じ文字列の場合は0を返す
			if (x == y) {
				returnResult = 0;
			}
			else {
				int numX = clubList.Length;
				int numY = clubList.Length;
				for (int i = 0; i < clubList.Length; ++i) {
					if (x == clubList[i]) {
						numX = i;
					}
					if (y == clubList[i]) {
						numY = i;
					}
				}
				// どちらもリストにないので文字列として比較する
				if (numX == clubList.Length && numY == clubList.Length) {
					returnResult = String.Compare(x, y);
				}
				else {
					// Equal indices cannot reach here with different strings, since only two
					// unlisted clubs share an index and that case is handled above.
					if (numX > numY) {
						returnResult = 1;
					}
					else {
						returnResult = -1;
					}
				}
			}

			return returnResult;
		}
		#endregion


		#region 棒グラフ用データの作成
		/// <summary>
		/// 棒グラフ用データの作成
		/// </summary>
		/// <returns></returns>
		public DataSet GetChartData()
		{
			// Type and col are parallel: table t covers column col[t], so table 3 is estimated
			// distance, which the output loop below relies on.
			string[] Type ={
				"ヘッドスピード",
				"ボールスピード",
				"ミート率",
				"推定飛距離"
			};

			int[] col ={
				(int)DataCategory.head,
				(int)DataCategory.ball,
				(int)DataCategory.meet,
				(int)DataCategory.dist
			};

			// Returns null, not an empty set, when there is no table or no club list.
			if (data == null) {
				return null;
			}
			if (GolfClubNum == 0) {
				return null;
			}

			DataSet ds = new DataSet("GetChartData");
			for (int i = 0; i < Type.Length; ++i) {
				ds.Tables.Add(Type[i]);
			}
			for (int i = 0; i < ds.Tables.Count; ++i) {
				ds.Tables[i].Columns.Add("クラブ", typeof(string));
				ds.Tables[i].Columns.Add("最大", typeof(double));
				ds.Tables[i].Columns.Add("平均", typeof(double));
				ds.Tables[i].Columns.Add("最小", typeof(double));
			}

			int[][] num = new int[ds.Tables.Count][];
			double[][] max = new double[ds.Tables.Count][];
			double[][] min = new double[ds.Tables.Count][];
			double[][] middle = new double[ds.Tables.Count][];
			// For each table and club: a count, a running max from Double.MinValue, a running min
			// from Double.MaxValue, and a sum in middle that later becomes the mean.
			for (int t = 0; t < num.Length; ++t) {
				num[t] = new int[GolfClub_.Length];
				max[t] = new double[GolfClub_.Length];
				min[t] = new double[GolfClub_.Length];
				middle[t] = new double[GolfClub_.Length];
				for (int k = 0; k < max[0].Length; ++k) {
					max[t][k] = Double.MinValue;
					min[t][k] = Double.MaxValue;
				}
			}

			// Rows are matched against GolfClub_, which SetDateRange builds without PT, so putter
			// rows never enter the chart.
			List<string> GList = new List<string>(GolfClub_);
			DateTime start = dateLower.Date;
			DateTime end = dateUpper.Date;
			DateTime date;

			foreach (DataRow dr in data.Rows) {
				if (dr[(int)DataCategory.date] is DateTime) {
					date = ((DateTime)dr[(int)DataCategory.date]).Date;
					if (date >= start && date <= end) {
						int n = GList.IndexOf((string)dr[(int)DataCategory.club]);
						if (n != -1) {
							for (int k = 0; k < col.Length; ++k) {
								double temp = (double)dr[col[k]];
								// A value of 0.001 or less counts as no reading and is left out of
								// max, min and mean for that measurement only; the row's other
								// measurements still count.
								if (temp > 0.001) {
									if (max[k][n] < temp) {
										max[k][n] = temp;
									}
									if (min[k][n] > temp) {
										min[k][n] = temp;
									}
									middle[k][n] += temp;
									++num[k][n];
								}
							}
						}
					}
				}
			}

			for (int t = 0; t < ds.Tables.Count; ++t) {
				for (int n = 0; n < max[0].Length; ++n) {
					// 推定飛距離のデータがないクラブは不要
					if (num[3][n] != 0) {
						// A club gets a row in all four tables only if it has at least one
						// distance reading above 0.001; a club with distance but no reading of
						// another measurement gets zeros in that table.
						DataRow dr = ds.Tables[t].NewRow();
						if (num[t][n] > 0) {
							double param = middle[t][n] / num[t][n];
							dr[0] = GolfClub_[n];
							dr[1] = max[t][n];
							dr[2] = param;
							dr[3] = min[t][n];
						}
						else {
							dr[0] = GolfClub_[n];
							dr[1] = 0;
							dr[2] = 0;
							dr[3] = 0;
						}
						ds.Tables[t].Rows.Add(dr);
					}
				}
			}

			return ds;
		}
		#endregion


		#region 距離リストの作成
		/// <summary>
		/// 距離リストの作成
		/// </summary>
		/// <param name="tick"></param>
		/// <param name="vList"></param>
		/// <returns></returns>
		public float[] CalcDList(float tick, float[] vList)
		{
			// Running distance from speeds in km/h sampled every tick seconds, each step adding v
			// × tick / 3.6 metres; with tick 0.5 and speeds 36 and 36 the result is 5 then 10. It
			// uses no instance state, and an empty vList gives an empty array.
			float[] dList = new float[vList.Length];
			// km/h -> m/s，× tick
			float d = 0;
			for (int i = 0; i < vList.Length; ++i) {
				d += vList[i] * tick * 1000 / (60 * 60);
				dList[i] = d;
			}
			return dList;
		}
		#endregion


		#region グラフ描画用データ(日付)
		/// <summary>
		/// グラフ描画用データ(日付)
		/// </summary>
		/// <param name="header"></param>
		/// <param name="club"></param>
		/// <returns></returns>
		public DataTable GetPlotData_Date(string header, string club)
		{
			// Every return hands back this four-column table; each early return leaves it without
			// rows.
			DataTable ds = new DataTable("GetPlotData_Date");
			ds.Columns.Add("日付", typeof(DateTime));
			ds.Columns.Add("最大", typeof(double));
			ds.Columns.Add("平均", typeof(double));
			ds.Columns.Add("最小", typeof(double));

			if (data == null) {
				return ds;
			}
			if (GolfClubNum == 0) {
				return ds;
			}

			int col;
			// Only these four column headings select a column; any other header gives the empty
			// table.
			switch (header) {
				case "ヘッドスピード":
					col = (int)DataCategory.head;
					break;
				case "ボールスピード":
					col = (int)DataCategory.ball;
					break;
				case "推定飛距離":
					col = (int)DataCategory.dist;
					break;
				case "ミート率":
					col = (int)DataCategory.meet;
					break;
				default:
					return ds;
			}

			// 日付リスト作成
			List<DateTime> dList = new List<DateTime>();
			// Distinct in-window days are gathered from rows of every club and sorted, so the
			// output runs in date order; days with no reading for the chosen club are dropped at
			// the end.
			DateTime start = dateLower.Date;
			DateTime end = dateUpper.Date;
			DateTime date1;
			foreach (DataRow dr in data.Rows) {
				if (dr[(int)DataCategory.date] is DateTime) {
					date1 = ((DateTime)dr[(int)DataCategory.date]).Date;
					if (date1 >= start && date1 <= end && !dList.Contains(date1)) {
						dList.Add(date1);
					}
				}
			}
			dList.Sort();

			// データ有無チェック
			if (dList.Count == 0) {
				return ds;
			}

			int[] cList = new int[dList.Count];
			double[] maxList = new double[dList.Count];
			double[] minList = new double[dList.Count];
			double[] paramList = new double[dList.Count];
			for (int i = 0; i < maxList.Length; ++i) {
				maxList[i] = Double.MinValue;
				minList[i] = Double.MaxValue;
			}

			// データ作成
			int j;
			foreach (DataRow dr in data.Rows) {
				// club is compared directly rather than through GolfClub_, so PT can be plotted
				// here even though it is absent from the club list.
				if (club == (string)dr[(int)DataCategory.club] && dr[(int)DataCategory.date] is DateTime) {
					// The stored date is looked up as is, which matches only because LoadData
					// keeps dates at midnight; rows outside the window are not in dList and give
					// -1.
					j = dList.IndexOf((DateTime)dr[(int)DataCategory.date]);
					if (j != -1) {
						double temp = (double)dr[col];
						if (temp > 0.001) {
							if (maxList[j] < temp) {
								maxList[j] = temp;
							}
							if (minList[j] > temp) {
								minList[j] = temp;
							}
							paramList[j] += temp;
							++cList[j];
						}
					}
				}
			}

			// データ追加
			for (int i = 0; i < maxList.Length; ++i) {
				if (cList[i] > 0) {
					DataRow dr = ds.NewRow();
					double param = paramList[i] / cList[i];
					dr[0] = dList[i];
					dr[1] = maxList[i];
					dr[2] = param;
					dr[3] = minList[i];
					ds.Rows.Add(dr);
				}
			}

			return ds;
		}
		#endregion


		#region グラフ描画用データ(クラブ別)
		/// <summary>
		/// グラフ描画用データ(クラブ別)
		/// </summary>
		/// <param name="header"></param>
		/// <returns></returns>
		public DataTable GetPlotData_Club(string header)
		{
			DataTable ds = new DataTable("GetPlotData_Club");
			ds.Columns.Add("クラブ", typeof(string));
			// The データ cell holds the club's whole List<double> of values in row order, not a
			// single number.
			ds.Columns.Add("データ", typeof(List<double>));

			if (data == null) {
				return ds;
			}
			if (GolfClubNum == 0) {
				return ds;
			}

			int col;
			switch (header) {
				case "ヘッドスピード":
					col = (int)DataCategory.head;
					break;
				case "ボールスピード":
					col = (int)DataCategory.ball;
					break;
				case "推定飛距離":
					col = (int)DataCategory.dist;
					break;
				case "ミート率":
					col = (int)DataCategory.meet;
					break;
				default:
					return ds;
			}

			List<double>[] list = new List<double>[GolfClub_.Length];
			for (int i = 0; i < list.Length; ++i) {
				list[i] = new List<double>();
			}
			List<string> Glist = new List<string>(GolfClub_);

			// データ作成
			int j;
			DateTime start = dateLower.Date;
			DateTime end = dateUpper.Date;
			DateTime date;
			foreach (DataRow dr in data.Rows) {
				if (dr[(int)DataCategory.date] is DateTime) {
					date = ((DateTime)dr[(int)DataCategory.date]).Date;
					if (date >= start && date <= end) {
						j = Glist.IndexOf((string)dr[(int)DataCategory.club]);
						if (j != -1) {
							double temp = (double)dr[col];
							if (temp > 0.001) {
								list[j].Add(temp);
							}
						}
					}
				}
			}

			// データ追加
			for (int i = 0; i < list.Length; ++i) {
				// Every club in GolfClub_ gets a row in club-list order, even one whose list is
				// empty.
				DataRow dr = ds.NewRow();
				dr[0] = GolfClub_[i];
				dr[1] = list[i];
				ds.Rows.Add(dr);
			}

			return ds;
		}
		#endregion


		#region グラフ描画用データ(テンポ別)
		/// <summary>
		/// グラフ描画用データ(テンポ別)
		/// </summary>
		/// <param name="header"></param>
		/// <param name="club"></param>
		/// <returns></returns>
		public DataTable GetPlotData_Tempo(string header, string club)
		{
			DataTable ds = new DataTable("GetPlotData_Tempo");
			ds.Columns.Add("テンポ", typeof(int));
			ds.Columns.Add("最大", typeof(double));
			ds.Columns.Add("平均", typeof(double));
			ds.Columns.Add("最小", typeof(double));

			if (data == null) {
				return ds;
			}
			if (GolfClubNum == 0) {
				return ds;
			}

			int col;
			switch (header) {
				case "ヘッドスピード":
					col = (int)DataCategory.head;
					break;
				case "ボールスピード":
					col = (int)DataCategory.ball;
					break;
				case "推定飛距離":
					col = (int)DataCategory.dist;
					break;
				case "ミート率":
					col = (int)DataCategory.meet;
					break;
				default:
					return ds;
			}

			// テンポリスト作成
			List<int> tList = new List<int>();
			// The tempo list is built from all rows regardless of window and club, keeping only
			// values above 0 sorted ascending; tempos with no matching reading are dropped at
			// output.
			int t;
			foreach (DataRow dr in data.Rows) {
				if (dr[(int)DataCategory.tempo] is int) {
					t = (int)dr[(int)DataCategory.tempo];
					if (t > 0 && !tList.Contains(t)) {
						tList.Add(t);
					}
				}
			}
			tList.Sort();

			// データ有無チェック
			if (tList.Count == 0) {
				return ds;
			}

			int[] cList = new int[tList.Count];
			double[] maxList = new double[tList.Count];
			double[] minList = new double[tList.Count];
			double[] paramList = new double[tList.Count];
			for (int i = 0; i < maxList.Length; ++i) {
				maxList[i] = Double.MinValue;
				minList[i] = Double.MaxValue;
			}

			// 計算期間
			DateTime start = dateLower.Date;
			DateTime end = dateUpper.Date;

			// データ作成
			int j;
			DateTime date;
			foreach (DataRow dr in data.Rows) {
				if (dr[(int)DataCategory.date] is DateTime) {
					date = ((DateTime)dr[(int)DataCategory.date]).Date;
					if (date >= start
						&& date <= end
						&& club == (string)dr[(int)DataCategory.club]) {
						// The cast expects an int in the tempo cell, which LoadData ensures by
						// storing 0 when the tempo is absent.
						j = tList.IndexOf((int)dr[(int)DataCategory.tempo]);
						if (j != -1) {
							double temp = (double)dr[col];
							if (temp > 0.001) {
								if (maxList[j] < temp) {
									maxList[j] = temp;
								}
								if (minList[j] > temp) {
									minList[j] = temp;
								}
								paramList[j] += temp;
								++cList[j];
							}
						}
					}
				}
			}

			// データ追加
			for (int i = 0; i < maxList.Length; ++i) {
				if (cList[i] > 0) {
					DataRow dr = ds.NewRow();
					double param = paramList[i] / cList[i];
					dr[0] = tList[i];
					dr[1] = maxList[i];
					dr[2] = param;
					dr[3] = minList[i];
					ds.Rows.Add(dr);
				}
			}

			return ds;
		}
		#endregion


		#region イメージ用データ
		/// <summary>
		/// イメージ用データ
		/// </summary>
		/// <param name="header"></param>
		/// <param name="club"></param>
		/// <returns></returns>
		public IList<double> GetPlotData_Image(string header, string club)
		{
			List<double> list = new List<double>();

			if (data == null) {
				return list;
			}
			if (GolfClubNum == 0) {
				return list;
			}

			int col;
			// Only ball speed and meet rate are offered here, and any other heading gives an empty
			// list; the result is the club's raw values above 0.001 within the window, in row
			// order.
			switch (header) {
				case "ボールスピード":
					col = (int)DataCategory.ball;
					break;
				case "ミート率":
					col = (int)DataCategory.meet;
					break;
				default:
					return list;
			}

			DateTime start = dateLower.Date;
			DateTime end = dateUpper.Date;
			DateTime date;
			double temp;
			foreach (DataRow dr in data.Rows) {
				if (dr[(int)DataCategory.date] is DateTime) {
					date = ((DateTime)dr[(int)DataCategory.date]).Date;
					if (date >= start && date <= end && club == (string)dr[(int)DataCategory.club]) {
						temp = (double)dr[col];
						if (temp > 0.001) {
							list.Add(temp);
						}
					}
				}
			}

			return list;
		}
		#endregion


		#region 日付範囲指定
		/// <summary>
		/// 日付範囲指定
		/// </summary>
		/// <param name="start"></param>
		/// <param name="end"></param>
		public void SetDateRange(DateTime start, DateTime end)
		{
			DateTime max;
			DateTime min;
			// The arguments may come in either order and are cut to whole days; passing the later
			// day first just swaps them.
			if (start.Date < end.Date) {
				min = start.Date;
				max = end.Date;
			}
			else {
				min = end.Date;
				max = start.Date;
			}

			dateLower = min;
			dateUpper = max;

			// With no table the club list is cleared, so GolfClubNum becomes 0 and the Get methods
			// return empty results; isTempoEnabled keeps its earlier value in that case.
			if (data == null) {
				GolfClub_ = null;
				return;
			}

			List<string> cList = new List<string>(32);
			// 有効データかチェック
			isTempoEnabled_ = false;
			DateTime date;
			string club;
			// Each in-window row adds its club once, and isTempoEnabled turns true at the first
			// in-window row whose tempo is above 0.
			foreach (DataRow dr in data.Rows) {
				if (dr[(int)DataCategory.date] is DateTime) {
					date = ((DateTime)dr[(int)DataCategory.date]).Date;
					if (date >= min && date <= max) {
						club = (string)dr[(int)DataCategory.club];
						if (!cList.Contains(club)) {
							cList.Add(club);
						}
						if (!isTempoEnabled_) {
							if (dr[(int)DataCategory.tempo] is int) {
								if ((int)dr[(int)DataCategory.tempo] > 0) {
									isTempoEnabled_ = true;
								}
							}
						}
					}
				}
			}
			// PT is removed after collection, so the putter never appears in the club list,
			// GetChartData or GetPlotData_Club; a window holding only PT rows leaves the list
			// empty.
			cList.Remove("PT");

			cList.Sort(CompareClub);

			// The new array replaces the old list, which GolfClubNum, GolfClub and the Get methods
			// read from then on.
			GolfClub_ = cList.ToArray();
		}
		#endregion


		#region ファイル名の比較
		/// <summary>
		/// ファイル名の比較
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		private static int CompareFileNameDesc(FileInfo x, FileInfo y)
		{
			//指定された順で並べ替わるように符号を入れ替える
			return string.Compare(x.Name, y.Name) * -1;
		}
		#endregion

		#region 更新日時の比較
		/// <summary>
		/// 更新日時の比較
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		private static int CompareLastWriteTimeDesc(FileInfo x, FileInfo y)
		{
			//指定された順で並べ替わるように符号を入れ替える
			return DateTime.Compare(x.LastWriteTime, y.LastWriteTime) * -1;
		}
		#endregion

		/// <summary>
		/// デバッグ出力
		/// </summary>
		/// <param name="e"></param>
		/// <param name="method"></param>
		/// <param name="code"></param>
		private void DebugOut(Exception e, string method, int code)
		{
		}
    }
}
