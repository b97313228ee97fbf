/*
 * Runs one DataGolf job on a BackgroundWorker while showing a small progress window. A caller
 * creates the form and calls one Begin method, which stores the DataGolf, path, buffer and delete
 * flag in fields and starts the worker. The caller then calls ShowDialog only if IsCompleted is
 * still false. The worker thread reads those fields and runs the requested steps, and progress
 * reports update the title and bar on the UI thread. Completion sets IsCompleted and a
 * DialogResult and hides the form. Close requests made during the work are deferred until
 * completion, and a read's result is fetched afterwards with GetReadResult.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GST_Data_Manager
{
    public class FormProgress : Form
    {
        #region 定義
        /// <summary>
        /// 実行するタスク
        /// </summary>
        /// <remarks>
        /// <list type="bullet">
        /// <item><description>Import: データファイルの読込みと保存</description></item>
        /// <item><description>Read: データファイルの読込み</description></item>
        /// <item><description>Write: 指定した配列への書込み</description></item>
        /// <item><description>Load: データファイルの読込み</description></item>
        /// </list>
        /// </remarks>
        [Flags()]
        private enum em_Task
        {
            /// <summary>
            /// Bit values let one task combine steps; DoWork tests each bit separately.
            /// </summary>
            Import = 1,
            Read = 2,
            Write = 4,
            Load = 8,
            /// <summary>
            /// WriteLoad is 12 and passes both the Write (4) and Load (8) tests, so the buffer is
            /// written and then the data is reloaded.
            /// </summary>
            WriteLoad = (Write | Load)
        };
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;

        /// <summary>
        /// GSTデータ管理クラス
        /// </summary>
        private DataGolf dataGolf;

        /// <summary>
        /// 空欄データの読み込み、または空欄データへの書き込みをするバッファ
        /// </summary>
        private DataTable dataBuf;

        /// <summary>
        /// 削除フラグ
        /// </summary>
        /// <remarks>
        /// <para>Import: データ読込み後読込元データを削除するか否かのフラグ</para>
        /// <para>Write: 空欄に書込まれるデータファイルを削除するか否かのフラグ</para>
        /// </remarks>
        private bool isDelete;

        /// <summary>
        /// フラグが真(True)の場合、処理終了時にフォームを閉じる。
        /// </summary>
        /// <remarks>
        /// <para>フォームを閉じる操作が行われた場合、タスク実行中ならば、閉じる操作を取り消し、
        /// このフラグを真(True)にして、処理終了のイベントでフォームを閉じる。</para>
        /// </remarks>
        private bool IsFormClosing;

        /// <summary>
        /// 終了フラグ
        /// </summary>
        public bool IsCompleted;

        /// <summary>
        /// 終了の処理を行う。
        /// </summary>
        /// <param name="disposing">マネージ状態のオブジェクトを解放する場合は true、そうでない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // Drops references to the shared data and buffer so the disposed form no longer holds
            // them.
            dataGolf = null;
            dataBuf = null;
            dataPath = "";
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// フォームの初期化を行う。
        /// </summary>
        /// <remarks>
        /// <para>このメソッドコードは、デザイナで調整。</para>
        /// </remarks>
        private void InitializeComponent()
        {

            this.labelCount = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // labelCount
            // 
            this.labelCount.AutoSize = true;
            this.labelCount.Location = new System.Drawing.Point(12, 54);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(33, 12);
            this.labelCount.TabIndex = 2;
            this.labelCount.Text = "count";
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Location = new System.Drawing.Point(12, 26);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(24, 12);
            this.labelInfo.TabIndex = 1;
            this.labelInfo.Text = "info";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 82);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(411, 10);
            this.progressBar1.TabIndex = 3;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // FormProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(431, 110);
            this.ControlBox = false;
            this.Controls.Add(this.labelCount);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProgress";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "title";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProgress_FormClosing);
            this.Load += new System.EventHandler(this.FormProgress_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        // 外部データ所在ディレクトリのパス
        private string dataPath = "";

        /// <summary>
        /// フォーム初期化処理。
        /// </summary>
        public FormProgress()
        {
            InitializeComponent();
            // Replaces the designer's placeholder texts.
            this.Text = "アクセス中･･･";
            this.labelInfo.Text = "";
            this.labelCount.Text = "";
        }

        /// <summary>　
        /// フォームがコントロールローダーで読み込まれる直前に発生するイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントに付随する情報を持つEventArgs型の引数</param>
        private void FormProgress_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// フォームが閉じようとするときに閉じる前に発生するイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントに付随する情報を持つEventArgs型の引数</param>
        private void FormProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close while the worker runs is cancelled and remembered, and RunWorkerCompleted
            // closes the form once the worker has stopped.
            if (this.backgroundWorker1.IsBusy) {
                IsFormClosing = true;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 外部データファイルの読込みと保存を始める
        /// </summary>
        /// <param name="data">GSTデータ管理クラス</param>
        /// <param name="path">外部データ所在ディレクトリのパス</param>
        /// <param name="isDelete">データファイル読込み後、データの削除をするか否かのフラグ</param>
        /// <remarks>
        /// <para>外部データ所在ディレクトリ内にあるデータファイルを読込み、その後、GSTデータ管理クラス内のデータ所在ディレクトリに保存する。</para>
        /// </remarks>
        public void BeginImport(DataGolf data, string path, bool isDelete)
        {
            // IsCompleted is cleared before starting so a caller checking it right after this call
            // sees the work as pending. With a null DataGolf nothing starts, and the form reports
            // itself complete and hidden so the caller skips ShowDialog. RunWorkerAsync throws
            // InvalidOperationException while the worker is busy, so one form runs one task at a
            // time.
            this.IsCompleted = false;
            if (data != null) {
                this.dataGolf = data;
                this.dataPath = path;
                this.isDelete = isDelete;

                // The task travels as the worker argument, and DoWork ignores any argument that is
                // not an em_Task.
                this.backgroundWorker1.RunWorkerAsync(em_Task.Import);
            } else {
                this.IsCompleted = true;
                this.Visible = false;
            }
        }

        /// <summary>
        /// 外部データファイルの読込みを行う
        /// </summary>
        /// <param name="data">GSTデータ管理クラス</param>
        /// <param name="path">外部データ所在ディレクトリのパス</param>
        public void BeginRead(DataGolf data, string path)
        {
            this.IsCompleted = false;
            if (data != null) {
                this.dataGolf = data;
                this.dataPath = path;
                this.backgroundWorker1.RunWorkerAsync(em_Task.Read);
            } else {
                this.IsCompleted = true;
                this.Visible = false;
            }
        }

        /// <summary>
        /// データファイルの読込み結果を得る
        /// </summary>
        /// <param name="buf">バッファ</param>
        public void GetReadResult(ref DataTable buf)
        {
            // Returns the field's current table, which ReadData may have replaced through its ref
            // argument; the value is only meaningful once IsCompleted is true, because the worker
            // thread writes the field.
            buf = this.dataBuf;
        }

        /// <summary>
        /// バッファへの書込みとデータファイルの保存を行う
        /// </summary>
        /// <param name="data">GSTデータ管理クラス</param>
        /// <param name="buf">バッファ</param>
        /// <param name="path">外部データ所在ディレクトリのパス</param>
        public void BeginWrite(DataGolf data, DataTable buf, string path)
        {
            this.IsCompleted = false;
            if (data != null) {
                this.dataGolf = data;
                // The caller's table is used by reference on the worker thread until the task
                // completes.
                this.dataBuf = buf;
                this.dataPath = path;
                this.backgroundWorker1.RunWorkerAsync(em_Task.Write);
            } else {
                this.IsCompleted = true;
                this.Visible = false;
            }
        }

        /// <summary>
        /// GSTデータ管理クラスのデータの読込みをする
        /// </summary>
        /// <param name="data">GSTデータ管理クラス</param>
        public void BeginLoad(DataGolf data)
        {
            this.IsCompleted = false;
            if (data != null) {
                this.dataGolf = data;
                // Load needs no path or buffer, so only the DataGolf is stored.
                this.backgroundWorker1.RunWorkerAsync(em_Task.Load);
            } else {
                this.IsCompleted = true;
                this.Visible = false;
            }
        }

        /// <summary>
        /// バッファへの書込みとGSTデータ管理クラスのデータの読込みをする
        /// </summary>
        /// <param name="data">GSTデータ管理クラス</param>
        /// <param name="buf">バッファ</param>
        /// <param name="path">外部データ所在ディレクトリのパス</param>
        public void BeginWriteLoad(DataGolf data, DataTable buf, string path)
        {
            this.IsCompleted = false;
            if (data != null) {
                this.dataGolf = data;
                this.dataBuf = buf;
                this.dataPath = path;
                this.backgroundWorker1.RunWorkerAsync(em_Task.WriteLoad);
            } else {
                this.IsCompleted = true;
                this.Visible = false;
            }
        }

        /// <summary>
        /// BackgroundWorker1のdoworkイベントを行う
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントに付随する情報を持つEventArgs型の引数</param>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. An early return still ends normally, so
            // RunWorkerCompleted reports success even though no work was done.
            if (this.dataGolf == null) {
                return;
            } else if (!(e.Argument is em_Task)) {
                return;
            }

            em_Task task = (em_Task)e.Argument;
            BackgroundWorker bgWorker = sender as BackgroundWorker;
            // Steps run in the fixed order Import, Read, Write, Load. An exception from any step
            // skips the rest and reaches RunWorkerCompleted as e.Error.
            if ((task & em_Task.Import) == em_Task.Import) {
                this.dataGolf.ImportData(this.dataPath, this.isDelete, bgWorker);
            }
            if ((task & em_Task.Read) == em_Task.Read) {
                // Passed by ref, so ReadData can fill or replace the buffer that GetReadResult
                // later returns.
                this.dataGolf.ReadData(ref this.dataBuf, this.dataPath, bgWorker);
            }
            if ((task & em_Task.Write) == em_Task.Write) {
                this.dataGolf.WriteData(this.dataBuf, this.dataPath, bgWorker);
            }
            if ((task & em_Task.Load) == em_Task.Load) {
                this.dataGolf.LoadData(bgWorker);
            }
        }

        /// <summary>
        /// BackgroundWorker1のprogresschangedイベントを行う
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントに付随する情報を持つEventArgs型の引数</param>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the UI thread, so controls can be updated here; a string user state
            // becomes the window title, and anything else restores the default title.
            if (e.UserState is string) {
                this.Text = (string)e.UserState;
            } else {
                this.Text = "アクセス中･･･";
            }
            // ProgressBar.Value throws ArgumentOutOfRangeException outside its default 0..100
            // range, so reported percentages must stay in that range.
            this.progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// BackgroundWorker1のruncompletedイベントを行う
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントに付随する情報を持つEventArgs型の引数</param>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Set before the message box below, so the flag is true on both the success and the
            // error path.
            this.IsCompleted = true;
            // An error thrown by the task is reported here, and the form ends with Abort.
            if (e.Error != null) {
                MessageBox.Show("アクセスに失敗しました。", "GSTデータ管理",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Hiding the form ends ShowDialog in the caller. IsCompleted tells a caller that has
            // not shown the form yet to skip ShowDialog. The DialogResult ends a modal form as a
            // closed one, so Mono enables again the windows that ShowDialog disabled.
            this.DialogResult = (e.Error == null) ? DialogResult.OK : DialogResult.Abort;
            this.Visible = false;
            // The worker is no longer busy, so this Close passes FormClosing without being
            // cancelled.
            if (this.IsFormClosing) {
                this.Close();
            }
        }

    }
}
