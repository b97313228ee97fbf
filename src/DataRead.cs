/*
 * Imports data files from a folder the user picks into the program's data folder. The caller sets
 * dataPath and formMain before showing the form; a click on the button disables it, runs Exec and
 * closes the form. Exec asks GetSrcPath for a source folder, which must exist and must not lie
 * inside dataPath, then passes it and the delete checkbox to a FormProgress import on
 * formMain.dataGolf. GetDstPath builds a unique dated folder name under dataPath, and GetSrcFiles
 * lists the .gs3 files in a folder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace GST_Data_Manager
{
    /// <summary>
    /// 外部ファイルのデータを読み込むためのフォーム．
    /// </summary>
    public class DataRead : Form
    {
        #region 定義

        private const string DATA_EXTENSION_NAME1 = "gs3";
        private const string DATA_EXTENSION_NAME2 = "gst";

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonExec;
        private System.Windows.Forms.CheckBox checkBoxDel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

        /// <summary>
        /// データ保存フォルダのパス．
        /// </summary>
        public string dataPath = "";

        /// <summary>
        /// メインフォームへの参照．
        /// </summary>
        public FormMain formMain;

        /// <summary>
        /// 終了の処理を行う．
        /// </summary>
        /// <param name="disposing">マネージ状態のオブジェクトを解放する場合は true、そうでない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // Drops the reference to the main form before base disposal.
            formMain = null;
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// フォームの初期化を行う．
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonExec = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.checkBoxDel = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // buttonExec
            // 
            this.buttonExec.Location = new System.Drawing.Point(265, 32);
            this.buttonExec.Name = "buttonExec";
            this.buttonExec.Size = new System.Drawing.Size(95, 80);
            this.buttonExec.TabIndex = 3;
            this.buttonExec.Text = "実行";
            this.buttonExec.UseVisualStyleBackColor = true;
            this.buttonExec.Click += new System.EventHandler(this.buttonExec_Click);
            // 
            // checkBoxDel
            // 
            this.checkBoxDel.AutoSize = true;
            this.checkBoxDel.Checked = true;
            this.checkBoxDel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDel.Location = new System.Drawing.Point(14, 12);
            this.checkBoxDel.Name = "checkBoxDel";
            this.checkBoxDel.Size = new System.Drawing.Size(151, 16);
            this.checkBoxDel.TabIndex = 2;
            this.checkBoxDel.Text = "読込み元データを削除する";
            this.checkBoxDel.UseVisualStyleBackColor = true;
            // 
            // DataRead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 130);
            this.Controls.Add(this.checkBoxDel);
            this.Controls.Add(this.buttonExec);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataRead";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "データ読込";
            this.Load += new System.EventHandler(this.DataRead_Load);
            this.Shown += new System.EventHandler(this.DataRead_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// DataReadクラスのコンストラクタ．
        /// </summary>
        public DataRead()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームが読み込まれる直前に発生するイベント．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataRead_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// フォームがメッセージループで表示されている時に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataRead_Shown(object sender, EventArgs e)
        {
            // Focusing the button lets Enter start the import at once.
            buttonExec.Focus();
        }

        /// <summary>
        /// コントロールボタンがクリックされた時に発生するイベント．
        /// </summary>
        /// <param name="sender">イベント発生原．</param>
        /// <param name="e">イベント付属情報．</param>
        private void buttonExec_Click(object sender, EventArgs e)
        {
            // Disabled first so a second click cannot start another import while Exec runs; the
            // form closes whatever Exec does.
            buttonExec.Enabled = false;
            Exec();
            Close();
        }

        /// <summary>
        /// 読込処理を実行する．
        /// </summary>
        private void Exec()
        {
            // Without a main form there is no DataGolf to import into, so nothing happens.
            if (formMain == null) {
                return;
            }

            //	読み込み元パス取得
            string srcPath = GetSrcPath();
            // An empty path means the user cancelled or the folder was rejected, and GetSrcPath
            // has already shown any message.
            if (srcPath == "") {
                return;
            }


            //	読込開始

            using (FormProgress f = new FormProgress()) {
                // BeginImport can finish at once, for example with a null dataGolf, and set
                // IsCompleted; the modal dialog is shown only while work is still pending.
                f.BeginImport(formMain.dataGolf, srcPath, checkBoxDel.Checked);
                if (!f.IsCompleted) {
                    f.ShowDialog();
                }
                f.Visible = false;
            }

            return;
        }

        /// <summary>
        /// 読込み元フォルダのパスを選択するフォルダブラウザダイアログを表示する．
        /// </summary>
        /// <returns>選択された読み込み元フォルダのパス．</returns>
        private string GetSrcPath()
        {
            string srcPath = "";
            using (FolderBrowserDialog f = new FolderBrowserDialog()) {
                f.ShowNewFolderButton = false;
                f.RootFolder = System.Environment.SpecialFolder.MyComputer;
                f.Description = "microSDカードまたはフォルダを選択してください。";
                // Cancelling returns the empty path silently, while OK on a folder that does not
                // exist leaves it empty and leads to the no-data message below.
                if (f.ShowDialog() == DialogResult.OK) {
                    string path = f.SelectedPath;
                    if (System.IO.Directory.Exists(path)) {
                        srcPath = path;
                    }
                } else {
                    return srcPath;
                }
            }

            if (srcPath != "") {
                // Both paths end in exactly one separator before the prefix compare, so a source
                // equal to or under the data folder is refused while a sibling sharing a prefix is
                // not: with dataPath C:\Data, C:\Data\sub\ matches but C:\DataX\ differs at the
                // separator. CompareOrdinal is case-sensitive, and the check is skipped when
                // dataPath is empty.
                string dataDir = dataPath.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                int result = string.CompareOrdinal(dataDir, 0, srcPath + Path.DirectorySeparatorChar, 0, dataDir.Length);
                if (result == 0 && dataPath != "") {
                    srcPath = "";
                    MessageBox.Show("データ保存フォルダを読込むことはできません。", "GSTデータ管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            } else {
                MessageBox.Show("データがありません。", "GSTデータ管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return srcPath;
        }

        /// <summary>
        /// 書き出し先のフォルダパスを取得する．
        /// </summary>
        /// <param name="date">書き出し先フォルダのデータ日</param>
        /// <returns>読み込み先のフォルダパス</returns>
        private string GetDstPath(DateTime date)
        {
            string destPath = "";
            if (dataPath != "") {
                //	サブフォルダにユニークな名前を指定する．
                bool blResult = false;
                // Tries the bare yyyyMMdd name, then _01 through _99; the _100 name built on the
                // last pass is never checked, so if all 100 candidates exist, or dataPath is
                // empty, the result is an empty string.
                string name = date.ToString("yyyyMMdd");
                for (int i = 1; i <= 100; ++i) {
                    if (Directory.Exists(Path.Combine(dataPath, name))) {
                        name = date.ToString("yyyyMMdd_") + i.ToString("00");
                    } else {
                        blResult = true;
                        break;
                    }
                }
                if (blResult) {
                    destPath = Path.Combine(dataPath, name);
                }
            }

            return destPath;
        }

        /// <summary>
        /// 読込データファイル名リストを取得する．
        /// </summary>
        /// <param name="path">データファイル名リストを取得するディレクトリのパス．</param>
        /// <returns>指定されたディレクトリに存在するデータファイルのファイル名リスト</returns>
        private List<string> GetSrcFiles(string path)
        {
            List<string> list = new List<string>();
            try {
                // Windows wildcard matching lets a three-letter extension pattern also match
                // longer extensions such as .gs3x, so each hit is checked again against the exact
                // extension, ignoring case.
                string[] files = Directory.GetFiles(path, "*." + DATA_EXTENSION_NAME1);
                for (int i = 0; i < files.Length; ++i) {
                    if (string.Compare(System.IO.Path.GetExtension(files[i]), "." + DATA_EXTENSION_NAME1, true) == 0) {
                        list.Add(files[i]);
                    }
                }
            } catch (Exception) { }    // UnauthorizedAccessException, PathTooLongException
            // Any failure while listing the folder yields an empty list rather than an exception.
            return list;
        }
    }
}
