/*
 * Shows a table of rows that the user can re-date, delete, load from a file and save to a file,
 * with all file work done through formMain.dataGolf and FormProgress. The data field is only a
 * hand-off buffer: Read fills it, Chart copies it into the grid and disposes it, and Save rebuilds
 * it from the grid, writes it and disposes it again. Each button handler and the Shown handler set
 * IsBusy and disable the buttons while they work; a close request in that time is cancelled,
 * remembered in IsFormClosing and repeated by the handler when it finishes. F_edit records unsaved
 * changes so that closing can offer to save, and SortCompare supplies custom ordering for four
 * columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GST_Data_Manager.Properties;

namespace GST_Data_Manager
{
    public partial class DataEditor : Form
    {
        /// <summary>メインフォーム</summary>
        private FormMain formMain;
        /// <summary>
        /// Path of the last file opened through Read. Save starts its dialog in this file's folder
        /// when that folder exists, and otherwise in the configured data folder.
        /// </summary>
        private string dataFileName = "";
        /// <summary>
        /// Holds rows only between a read or save step and the code that consumes them. Both Chart
        /// and Save dispose it and set it to null afterwards, and when Chart finds it null it only
        /// builds the empty columns.
        /// </summary>
        private DataTable data;
        /// <summary>
        /// True while a handler is running. DataEditor_FormClosing checks it to postpone closing
        /// until the work is done.
        /// </summary>
        private bool IsBusy = false;
        /// <summary>
        /// Set when a close was cancelled because IsBusy was true. Every handler that sets IsBusy
        /// calls Close at its end when this is set.
        /// </summary>
        private bool IsFormClosing = false;
        /// <summary>
        /// Unsaved-change flag. It is set by a date change or a row deletion. It is cleared by
        /// saving, by reading a file, by deleting the last row, and by the prompt shown on close.
        /// </summary>
        private bool F_edit = false;


        /// <summary>
        /// 新規データ編集ウィンドウを表示します。
        /// </summary>
        /// <param name="parent">親フォーム</param>
        public DataEditor(FormMain parent)
        {
            InitializeComponent();
            // The parent's dataGolf object is used by Load for its check, and by Save and Read for
            // all file access.
            formMain = parent;
        }


        /// <summary>
        /// 処理中は閉じるのを保留し、終了前に必要なら編集内容を保存します。
        /// </summary>
        private void DataEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The loops in DelRow, Save and Chart call Application.DoEvents, so a close request
            // can arrive in the middle of the work. Cancelling here and setting the flag lets the
            // running handler finish and then close the form itself.
            if (IsBusy)
            {
                IsFormClosing = true;
                e.Cancel = true;
                return;
            }
            // Only reached when no work is in progress, so the save prompt never interrupts a
            // half-finished operation.
            CheckEditBeforeExit();
        }


        /// <summary>
        /// メインフォームのデータがなければ編集ウィンドウを閉じます。
        /// </summary>
        private void DataEditor_Load(object sender, EventArgs e)
        {
            // Closing here keeps the editor from showing when there is no data object to read and
            // write through.
            if (formMain == null || formMain.dataGolf == null)
            {
                Close();
            }
        }

        private void DataEditor_Shown(object sender, EventArgs e)
        {
            // Builds the grid only after the window is visible, using the same busy, cursor and
            // disabled-button sequence as the toolbar handlers.
            IsBusy = true;
            Cursor = Cursors.WaitCursor;
            EnabledButtons(false);
            SetChart();
            EnabledButtons(true);
            Cursor = Cursors.Default;
            IsBusy = false;
            // Repeats a close that was requested and cancelled while the grid was being built.
            if (IsFormClosing) Close();
        }


        /// <summary>
        /// 日付変更ボタンを押した時に日付を編集するダイアログボックスを表示します。
        /// </summary>
        private void toolStripButtonChgDate_Click(object sender, EventArgs e)
        {
            IsBusy = true;
            ActiveControl = null;
            this.Cursor = Cursors.WaitCursor;
            EnabledButtons(false);
            // Does nothing when no row is selected or when the date dialog is cancelled.
            ChgDate();
            dataGridView1.Refresh();     // 表示位置が変わるので表示を更新
            EnabledButtons(true);
            this.Cursor = Cursors.Default;
            IsBusy = false;
            if (IsFormClosing) Close();
        }

        /// <summary>
        /// 行削除ボタンを押した時に選択した行を削除します。
        /// </summary>
        private void toolStripButtonDelRow_Click(object sender, EventArgs e)
        {
            IsBusy = true;
            ActiveControl = null;
            this.Cursor = Cursors.WaitCursor;
            EnabledButtons(false);
            // Removes every selected row. When the grid ends up empty, F_edit is reset and the
            // status text shows that there is no data.
            DelRow();
            dataGridView1.Refresh();     // 表示位置が変わるので表示を更新
            EnabledButtons(true);
            this.Cursor = Cursors.Default;
            IsBusy = false;
            if (IsFormClosing) Close();
        }


        /// <summary>
        /// データ保存ボタンを押した時にデータを保存します。
        /// </summary>
        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            IsBusy = true;
            ActiveControl = null;
            this.Cursor = Cursors.WaitCursor;
            EnabledButtons(false);
            // With no visible rows there is nothing to write, so the button does nothing and no
            // dialog opens.
            if (dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Visible) > 0)
            {
                Save();
            }
            EnabledButtons(true);
            this.Cursor = Cursors.Default;
            IsBusy = false;
            if (IsFormClosing) Close();
        }


        /// <summary>
        /// データ読込ボタンを押した時に、データを読み込んで編集ウィンドウに表示します。
        /// </summary>
        private void toolStripButtonRead_Click(object sender, EventArgs e)
        {
            IsBusy = true;
            ActiveControl = null;
            this.Cursor = Cursors.WaitCursor;
            EnabledButtons(false);
            // Read returns false when the dialog is cancelled or the main form is missing. In that
            // case the current grid contents stay as they are.
            if (Read())
            {
                SetChart();
            }
            dataGridView1.Refresh();     // 表示位置が変わるので表示を更新
            EnabledButtons(true);
            this.Cursor = Cursors.Default;
            IsBusy = false;
            if (IsFormClosing) Close();
            dataGridView1.Refresh();     // 表示位置が変わるので表示を更新
        }

        /// <summary>
        /// データエディタを終了します。
        /// </summary>
        private void toolStripButtonExit_Click(object sender, EventArgs e)
        {
            // Goes through DataEditor_FormClosing, so unsaved edits still trigger the save prompt.
            Close();
        }


        /// <summary>
        /// 終了する前に必要なら編集内容を保存します。
        /// </summary>
        private void CheckEditBeforeExit()
        {
            // An empty grid skips the prompt even when F_edit is set.
            if (dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Visible) > 0)
            {
                if (F_edit)
                {
                    // Button2 is the default, so pressing Enter answers No and closes without
                    // saving.
                    DialogResult r = MessageBox.Show(
                        "変更があります。編集内容を保存しますか？",
                        "データ編集",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);
                    if (r == DialogResult.Yes)
                    {
                        Save();
                    }
                    // Cleared whatever the answer is, including when the user chooses Yes and then
                    // cancels the save dialog.
                    F_edit = false;
                }
            }
        }


        /// <summary>
        /// 編集ウィンドウの表の表示です。
        /// </summary>
        private void SetChart()
        {
            // Only forwards to Chart.
            Chart();
        }


        /// <summary>
        /// データ編集ウィンドウの選択された行の日付を編集するダイアログボックスを表示します。
        /// </summary>
        private void ChgDate()
        {
            // 選択した行のインデックス番号の配列を取得
            int[] a = GetSelectedIndexs();
            // With no selection the date dialog is never opened.
            if (a.Length == 0)
            {
                return;
            }

            // On OK, the one value from the dialog's selectDateTime is written to every selected
            // row, and each write marks the data as edited.
            using (DataEditor_DateSelect d = new DataEditor_DateSelect())
            {
                if (d.ShowDialog() == DialogResult.OK)
                {
                    DateTime dt = d.selectDateTime;
                    for (int i = 0; i < a.Length; i++)
                    {
                        // The 日付 column gets only the date part, at midnight, while 時分秒 gets the
                        // full value and shows it with the H:mm:ss format. For example, a chosen
                        // time of 14:20:05 stores that day at midnight in 日付 and the full value,
                        // shown as 14:20:05, in 時分秒. These cells are looked up by the column names
                        // that Chart creates.
                        dataGridView1.Rows[a[i]].Cells["日付"].Value = dt.Date;
                        dataGridView1.Rows[a[i]].Cells["時分秒"].Value = dt;
                        F_edit = true;
                    }
                }
            }
        }


        /// <summary>
        /// データ編集ウィンドウの指定された行を削除します。
        /// </summary>
        private void DelRow()
        {
            // 選択した行のインデックス番号の配列を取得
            int[] indexs = GetSelectedIndexs();
            if (indexs.Length == 0)
            {
                return;
            }

            // Counts removed rows so that the progress bar and message pumping happen only once
            // every 1000 rows.
            int c = 0;
            int maxcnt = indexs.Length;
            // Application.DoEvents in the loop lets the window handle input, so the grid is
            // disabled until deletion ends.
            dataGridView1.Enabled = false;
            toolStripStatusLabel1.Text = "行削除中…";
            toolStripProgressBar1.Maximum = maxcnt;
            toolStripProgressBar1.Value = 0;
            toolStripProgressBar1.Visible = true;
            // The indexes arrive in ascending order, so walking backwards keeps the ones not yet
            // used valid. With rows 2 and 5 selected, removing 5 first leaves row 2 at index 2,
            // whereas removing 2 first would move the old row 5 to index 4.
            for (int i = indexs.Length - 1; i >= 0; i--)
            {
                // あたまの行から順に削除すると行数が減るので
                // 最後の行から削除する
                c++;
                dataGridView1.Rows.RemoveAt(indexs[i]);
                F_edit = true;
                // With 2500 selected rows, the bar updates at 1000 and 2000 and is then hidden
                // without reaching its maximum.
                if (c % 1000 == 0)
                {
                    toolStripProgressBar1.Value = (c > maxcnt) ? maxcnt : c;
                    Application.DoEvents();
                }
            }
            toolStripProgressBar1.Visible = false;
            if (dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Visible) > 0)
            {
                toolStripStatusLabel1.Text = "完了";
            }
            else
            {
                // An empty grid has nothing to save, so the edit flag is dropped.
                F_edit = false;
                toolStripStatusLabel1.Text = "データなし";
            }
            dataGridView1.Enabled = true;
        }

        
        /// <summary>
        /// データ編集ウィンドウの現在の表の内容を保存します。
        /// </summary>
        private void Save()
        {
            // Save writes through formMain.dataGolf, so without a main form it returns before
            // showing a dialog.
            if (formMain == null)
            {
                return;
            }
            using (var sv = new SaveFileDialog())
            {
                // ダイアログのタイトルを設定する
                sv.Title = "名前を付けて保存";
                // ダイアログが閉じる時にカレントディレクトリを復元するように設定する
                sv.RestoreDirectory = true;
                // Prefers the folder of the last file read. When no file has been read yet, or
                // that folder no longer exists, the configured data folder is used.
                if (Directory.Exists(Path.GetDirectoryName(dataFileName)))
                {
                    // すでにデータファイルを開いていればデータファイルフォルダを表示する
                    sv.InitialDirectory = Path.GetDirectoryName(dataFileName);
                }
                else
                {
                    // 初期表示フォルダを設定する
                    sv.InitialDirectory = Settings.Default.dataPath;
                }
                // ダイアログのフィルタを設定する
                sv.Filter = "GST3(*.gs3)|*.gs3|CSV(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
                // デフォルトのファイル名を設定する
                sv.FileName = "*.gs3";
                if (sv.ShowDialog() == DialogResult.OK)
                {
                    // ダイアログで OK ボタンが押された場合

                    // 編集表のデータを読み込み用データテーブルに反映する
                    int c = 0;
                    // The maximum counts only visible rows while the loop visits every row, so the
                    // bar value is clamped to stay within Maximum.
                    int maxcnt = dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Visible);
                    toolStripStatusLabel1.Text = "反映中…";
                    toolStripProgressBar1.Maximum = maxcnt;
                    toolStripProgressBar1.Value = 0;
                    toolStripProgressBar1.Visible = true;
                    // Replaces data with a fresh table from dataGolf. Cells are copied into it by
                    // position, so its column order must match the grid's nine columns, and it
                    // must not have more columns than the grid.
                    formMain.dataGolf.InitDataTable(ref data);
                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        c++;
                        DataRow d = data.NewRow();
                        int cn = data.Columns.Count;
                        for (int i = 0; i < cn; i++)
                        {
                            // Copies the cell by index and not by name. For example, column 0 of
                            // the table receives the 番号 cell.
                            d[i] = row.Cells[i].Value;
                        }
                        data.Rows.Add(d);
                        if (c % 1000 == 0)
                        {
                            toolStripProgressBar1.Value = (c > maxcnt) ? maxcnt : c;
                            Application.DoEvents();
                        }
                    }
                    toolStripProgressBar1.Visible = false;
                    toolStripStatusLabel1.Text = "完了";
                    
                    // プログレスバーを表示して書き込み用データテーブルのデーターを保存する。
                    using (var fm = new FormProgress())
                    {
                        // The two write calls are chosen by an exact string comparison between the
                        // chosen file's folder and the configured data folder. A difference in
                        // case or a trailing separator therefore selects BeginWrite.
                        if (Settings.Default.dataPath == (Path.GetDirectoryName(sv.FileName)))
                        {
                            fm.BeginWriteLoad(formMain.dataGolf, data, sv.FileName);
                        }
                        else
                        {
                            fm.BeginWrite(formMain.dataGolf, data, sv.FileName);
                        }
                        // FormProgress may finish before this check. If it has not, ShowDialog
                        // blocks until it closes.
                        if (!fm.IsCompleted)
                            fm.ShowDialog();
                        fm.Visible = false;
                    }
                    // After writing, the edits count as saved and the table built for the write is
                    // released.
                    F_edit = false;
                    data.Dispose();
                    data = null;
                }
            }
        }

        
        /// <summary>
        /// データファイルを開いてデータエディタ画面に表示します。
        /// </summary>
        private bool Read()
        {
            // Returns true only when the user picked a file and it was read through FormProgress.
            // It returns false when the main form is missing or the dialog is cancelled.
            if (formMain == null)
            {
                return false;
            }
            bool result = false;
            using (var ofd = new OpenFileDialog())
            {
                // ダイアログのタイトルを設定する
                ofd.Title = "ファイルを開く";
                // ダイアログが閉じる時にカレントディレクトリを復元するように設定する
                ofd.RestoreDirectory = true;
                // 初期表示フォルダを設定する
                ofd.InitialDirectory = Settings.Default.dataPath;
                // ダイアログのフィルタを設定する
                // gs3のほか、互換性のためgstにも対応
                ofd.Filter = "GST(*.gs3;*.gst)|*.gs3;*.gst|CSV(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // ダイアログで OK ボタンが押された場合
                    dataFileName = ofd.FileName;

                    using (FormProgress fm = new FormProgress())
                    {
                        fm.BeginRead(formMain.dataGolf, ofd.FileName);
                        if (!fm.IsCompleted)
                            fm.ShowDialog();
                        fm.Visible = false;
                        // Fills data with the rows that were read. The caller then runs Chart,
                        // which copies them into the grid and disposes the table.
                        fm.GetReadResult(ref data);
                        // Freshly loaded content counts as unchanged.
                        F_edit = false;
                        result = true;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// データエディタに表を表示します。
        /// </summary>
        private void Chart()
        {
            // Returns without work if the grid has already been disposed.
            if (dataGridView1.IsDisposed)
            {
                return;
            }

            dataGridView1.Clear();              // 表クリア

            // 列の初期化
            dataGridView1.MultiSelect = true;                                                                 // 複数選択可能
            dataGridView1.ColumnHeadersHeightSizeMode =                                                       // 列見出し(ヘッダー)の高さを縮小できるように調整する
                DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dataGridView1.ColumnHeadersHeight = 24;                                                           // 列のヘッダーの高さを縮める
            dataGridView1.ColumnHeadersHeightSizeMode =                                                       // 列見出し(ヘッダー)の高さを固定する
                DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; // 列のヘッダー中央揃えにする
            dataGridView1.DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            dataGridView1.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;           // 列幅手動調整にする
            // These six arrays are parallel by index and each has nine entries, so they must be
            // changed together. Save copies cells into the table by position, and ChgDate and
            // SortCompare find columns by these names, so the names and their order both matter.
            string[] Colum = new[] { "番号", "ヘッドスピード", "ボールスピード", "推定飛距離", "ミート率", "クラブ", "日付", "時分秒", "テンポ"};
            string[] titleDateGridview = new[] { "番号", "ヘッドスピード", "ボールスピード", "推定飛距離", "ミート率", "クラブ", "日付", "時分秒", "テンポ"};
            // Display formats by column. For example, a ミート率 value of 1.456 is shown as 1.46, and
            // a time just after nine in the morning is shown as 9:05:00 with no leading zero.
            string[] format = new[] { "0", "0.0", "0.0", "0", "0.00", "", "yyyy/MM/dd", "H:mm:ss", "0" };
            Type[] vt = new[] {typeof(int), typeof(double), typeof(double), typeof(double),
                            typeof(double), typeof(string), typeof(DateTime), typeof(DateTime), typeof(int) };
            int[] wid = new[] {64, 106, 111, 105, 79, 67, 91, 77, 68};
            DataGridViewTextBoxColumn[] col = new DataGridViewTextBoxColumn[Colum.Length];
            for (int i = 0; i < Colum.Length; i++)
            {
                col[i] = new DataGridViewTextBoxColumn();
                col[i].Name = titleDateGridview[i];                                  // 列の見出し
                col[i].Width = wid[i];                                               // 列の幅
                // SortCompare is raised only for automatically sorted columns, which lets the
                // custom comparers take effect.
                col[i].SortMode = DataGridViewColumnSortMode.Automatic;              //自己定義の比較関数を利用するためAutomaticにしておく
                col[i].DefaultCellStyle.Font =                                       // 列のフォント
                    dataGridView1.ColumnHeadersDefaultCellStyle.Font;
                col[i].DefaultCellStyle.Format = format[i];                          // 表示書式
                // Only the クラブ column is centered; every other column is right-aligned.
                col[i].DefaultCellStyle.Alignment =
                    (titleDateGridview[i] == "クラブ") ?
                        DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleRight;
                                                                                     // 表示位置
                col[i].DefaultCellStyle.NullValue = string.Empty;                    // NULL時は空白
                col[i].ValueType = vt[i];                                            // 値の型
            }
            dataGridView1.Columns.AddRange(col);

            // Without loaded data, only the empty columns are shown.
            if (data == null)
            {
                return;
            }

            dataGridView1.SuspendLayout();
            // Application.DoEvents in the loop lets the window handle input, so the grid stays
            // disabled until every row has been added.
            dataGridView1.Enabled = false;
            int c = 0;
            int cnt = data.Rows.Count;
            toolStripStatusLabel1.Text = "展開中…";
            toolStripProgressBar1.Maximum = cnt;
            toolStripProgressBar1.Value = 0;
            toolStripProgressBar1.Visible = true;

            for (int i = 0; i < data.Rows.Count; i++)
            {
                c++;
                var row = data.Rows[i];
                // Adds the row's values in table column order, so they land in the nine grid
                // columns by position.
                dataGridView1.Rows.Add(row.ItemArray);
                if (c % 1000 == 0)
                {
                    toolStripProgressBar1.Value = (c > cnt) ? cnt : c;
                    Application.DoEvents();
                }
            }
            toolStripProgressBar1.Visible = false;
            toolStripStatusLabel1.Text = "完了";
            dataGridView1.Enabled = true;
            dataGridView1.ResumeLayout();
            // From here on the grid is the only copy of the rows until Save builds a new table
            // from it.
            data.Dispose();
            data = null;
        }


        /// <summary>
        /// データエディタで選択した行のインデックス番号を取得します。
        /// </summary>
        /// <returns>データエディタで選択した行のインデックス番号を入れた配列</returns>
        private int[] GetSelectedIndexs()
        {
            var selectRowIndex = new List<int>();

            // 可視行のみを対象にする
            int visiblerows = dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Visible);
            for (int i = 0; i < visiblerows; i++)
            {
                // Tests the Selected bit with a mask, so a row whose state is Visible and Selected
                // together still counts as selected.
                if ((dataGridView1.Rows.GetRowState(i) & DataGridViewElementStates.Selected)
                    == DataGridViewElementStates.Selected)
                {
                    // 選択されてる行
                    selectRowIndex.Add(i);
                }
            }

            // 行を削除する場合、後ろから削除していかないと行番号がわからなくなるので
            // 行番号でソートしておく
            selectRowIndex.Sort();

            return selectRowIndex.ToArray();
        }


        /// <summary>
        /// データエディタのボタンの有効無効をセットする
        /// </summary>
        /// <param name="ena">trueなら有効</param>
        private void EnabledButtons(bool ena)
        {
            // Turns the whole strip and each button on or off together. Passing true enables every
            // button, whatever state it was in before.
            toolStrip1.Enabled = ena;
            toolStripButtonChgDate.Enabled = ena;
            toolStripButtonDelRow.Enabled = ena;
            toolStripButtonRead.Enabled = ena;
            toolStripButtonSave.Enabled = ena;
            toolStripButtonExit.Enabled = ena;
        }


        /// <summary>
        /// マウスがツールバーボタン上を移動したときの処理です。
        /// フォームにフォーカスを移します。
        /// </summary>
        private void toolStripButtonChgDate_MouseMove(object sender, MouseEventArgs e)
        {
            Focus();
        }
        private void toolStripButtonDelRow_MouseMove(object sender, MouseEventArgs e)
        {
            Focus();
        }
        private void toolStripButtonSave_MouseMove(object sender, MouseEventArgs e)
        {
            Focus();
        }
        private void toolStripButtonExit_MouseMove(object sender, MouseEventArgs e)
        {
            Focus();
        }
        private void toolStripButtonRead_MouseMove(object sender, MouseEventArgs e)
        {
            Focus();
        }


        /// <summary>
        /// データグリッドビューの列の見出しを押して列のデータをソートする時に呼ばれます。
        /// </summary>
        private void dataGridView1_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            int result;
            // Only these four columns get custom comparers. Setting Handled makes the grid use
            // SortResult; every other column falls through to the grid's own comparison.
            switch (e.Column.Name)
            {
                case "クラブ":
                    result = CompareClub(e.CellValue1, e.CellValue2);
                    e.SortResult = result;
                    e.Handled = true;
                    break;
                case "日付":
                    result = CompareDate(e.CellValue1, e.CellValue2);
                    e.SortResult = result;
                    e.Handled = true;
                    break;
                case "時分秒":
                    result = CompareTime(e.CellValue1, e.CellValue2);
                    e.SortResult = result;
                    e.Handled = true;
                    break;
                case "テンポ":
                    result = CompareTempo(e.CellValue1, e.CellValue2);
                    e.SortResult = result;
                    e.Handled = true;
                    break;
                default:
                    // 数値型など自動比較する場合は何もしない。
                    break;
            }
        }


        /// <summary>
        /// クラブ名で比較します。
        /// </summary>
        /// <param name="val1">比較項目１</param>
        /// <param name="val2">比較項目２</param>
        /// <returns>比較結果数値（文字列比較）</returns>
        private static int CompareClub(object val1, object val2)
        {
            int result;
            // The sort order of club names is the position of each name in this list. A name not
            // in the list, and a value that is not a string, which becomes an empty string, gets
            // position c.Length and so sorts after every listed name.
            string[] c = new[]{
                    "W1", "W2", "W3", "W4", "W5", "W6", "W7", "W8", "W9",
                    "U1", "U2", "U3", "U4", "U5", "U6", "U7", "U8", "U9",
                    "I1", "I2", "I3", "I4", "I5", "I6", "I7", "I8", "I9",
                    "PW", "AW", "W", "PS", "GW", "DW", "SW", "LW", "PT"};
            string str1;
            if (val1 is string)
            {
                str1 = (string) val1;
            }
            else
            {
                str1 = string.Empty;
            }

            string str2;
            if (val2 is string)
            {
                str2 = (string) val2;
            }
            else
            {
                str2 = string.Empty;
            }
            // Equal strings, including two empty or non-string cells, compare as 0 before the list
            // is searched.
            if (str1 == str2)
            {
                result = 0;
            }
            else
            {
                int strPos1 = c.Length;
                int strPos2 = c.Length;
                for (int i = 0; i < c.Length; i++)
                {
                    if (str1 == c[i])
                    {
                        strPos1 = i;
                    }
                    if (str2 == c[i])
                    {
                        strPos2 =i;
                    }
                }
                // Two names that are both missing from the list fall back to a case-sensitive
                // string comparison. Otherwise the positions decide: W1 at position 0 sorts before
                // I7 at position 24, and I7 sorts before any name that is not listed.
                if (strPos1 == c.Length && strPos2 == c.Length)
                {
                    result = String.Compare(str1, str2, false);
                }
                else if (strPos1 > strPos2)
                {
                    result = 1;
                }
                else
                {
                    result = -1;
                }
            }
            return result;
        }


        /// <summary>
        /// 日付で比較します。
        /// </summary>
        /// <param name="val1">比較項目１</param>
        /// <param name="val2">比較項目２</param>
        /// <returns>比較結果数値</returns>
        private static int CompareDate(object val1, object val2)
        {
            int result;
            DateTime cellValue1;
            // A value that is not a DateTime is treated as MinValue, so empty cells sort before
            // every date when sorting in ascending order.
            if (val1 is DateTime)
            {
                cellValue1 = (DateTime) val1;
            }
            else
            {
                cellValue1 = DateTime.MinValue;
            }

            DateTime cellValue2;
            if (val2 is DateTime)
            {
                cellValue2 = (DateTime) val2;
            }
            else
            {
                cellValue2 = DateTime.MinValue;
            }
            result = DateTime.Compare(cellValue1, cellValue2);
            return result;
        }


        /// <summary>
        /// 時刻で比較します。
        /// </summary>
        /// <param name="val1">比較項目１</param>
        /// <param name="val2">比較項目２</param>
        /// <returns>比較結果数値</returns>
        private static int CompareTime(object val1, object val2)
        {
            int result = 0;
            // Both values are moved onto the same fixed base date plus their time of day, so only
            // the time counts. For example, 23:10 on an earlier day sorts after 08:00 on a later
            // day.
            DateTime cellValue1 = new DateTime(2011, 1, 1);
            DateTime cellValue2 = new DateTime(2011, 1, 1);
            if (val1 is DateTime)
            {
                DateTime cv1 = (DateTime) val1;
                cellValue1 = cellValue1.Add(cv1.TimeOfDay);  // 日付情報を削除
            }
            else
            {
                // A value that is not a DateTime becomes MinValue, which is earlier than the base
                // date, so empty cells sort before every time.
                cellValue1 = DateTime.MinValue;
            }

            if (val2 is DateTime)
            {
                cellValue2 = cellValue2.Add(((DateTime) val2).TimeOfDay);  // 日付情報を削除
            }
            else
            {
                cellValue2 = DateTime.MinValue;
            }
            result = DateTime.Compare(cellValue1, cellValue2);
            return result;
        }


        /// <summary>
        /// テンポで比較します。
        /// </summary>
        /// <param name="val1">比較項目１</param>
        /// <param name="val2">比較項目２</param>
        /// <returns>比較結果数値</returns>
        private static int CompareTempo(object val1, object val2)
        {
            int result = 0;
            int cellValue1, cellValue2;
            // A value that is not an int counts as 0, so an empty cell compares equal to a tempo
            // of 0. The result is always -1, 0 or 1.
            if (val1 is int)
            {
                cellValue1 = (int) val1;
            }
            else
            {
                cellValue1 = 0;
            }

            if (val2 is int)
            {
                cellValue2 = (int) val2;
            }
            else
            {
                cellValue2 = 0;
            }
            if (cellValue1 == cellValue2)
            {
                result = 0;
            }
            else if (cellValue1 > cellValue2)
            {
                result = 1;
            }
            else
            {
                result = -1;
            }
            return result;
        }
    }
}
