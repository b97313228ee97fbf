/*
 * Keeps the data folder path in the saved application setting dataPath and gets it from the user
 * through Windows Forms dialogs. SetDataPath acts only while the setting is empty: it offers a
 * default folder under the user's Personal folder, or else a folder browser. SetDataPath2 stores a
 * path the caller already has and offers to create it if it is missing. DataDirCheck tells whether
 * the saved setting names an existing folder. Each successful change saves the settings at once,
 * so the path persists across runs.
 */
using System;
using System.IO;

namespace GST_Data_Manager
{
    public class DataGst4File
    {
        public DataGst4File()
        {
        }

        public string GetDataPathDef()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "GST Data Manager", "data");
        }

        /// <summary>
        /// Returns true only when the setting was empty and the user then accepted the default or
        /// picked a folder. When a path is already saved, it returns false without showing
        /// anything, so false alone does not mean that no path is set.
        /// </summary>
        public bool SetDataPath()
        {
            string dataPath = Properties.Settings.Default.dataPath;
            bool ret = false;

            if (dataPath == "")
            {
                dataPath = GetDataPathDef();
                if (System.Windows.Forms.MessageBox.Show(dataPath + Environment.NewLine + "標準のフォルダで設定しますか？", "初期設定",
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (!DataDirCheck())
                    {
                        // CreateDirectory also creates any missing parent folders along the
                        // default path.
                        Directory.CreateDirectory(dataPath);
                    }
                    Properties.Settings.Default.dataPath = dataPath;
                    Properties.Settings.Default.Save();
                    ret = true;
                }
                else
                {
                    // The chosen folder is saved as it is, without an existence check. Cancelling
                    // leaves the setting empty and returns false.
                    using (System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog())
                    {
                        fbd.Description = "データを保存するフォルダを指定してください。";
                        if (fbd.ShowDialog() ==System.Windows.Forms.DialogResult.OK)
                        {
                            dataPath = fbd.SelectedPath;
                            Properties.Settings.Default.dataPath = dataPath;
                            Properties.Settings.Default.Save();
                            System.Windows.Forms.MessageBox.Show(dataPath + Environment.NewLine + "にデータ保存フォルダを設定しました。変更は設定でできます。","GSTデータ管理",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

                            ret = true;
                        }
                    }
                }
            }
            return ret;
   
        }


        /// <summary>
        /// An empty path returns false and shows the failure message, because cancel stays false.
        /// Exceptions from CreateDirectory or Save are caught and lead to the same message.
        /// Declining to create the folder sets cancel, which returns false with no message.
        /// </summary>
        public bool SetDataPath2(string path)
        {
            bool ret = false;
            bool cancel = false;
            try
            {
                if (path != "")
                {
                    if (Directory.Exists(path))
                    {
                        Properties.Settings.Default.dataPath = path;
                        Properties.Settings.Default.Save();
                        ret = true;
                    }
                    else if (System.Windows.Forms.MessageBox.Show(path + Environment.NewLine + "フォルダがありません作成しますか？", "設定",
                                System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                    {
                        Directory.CreateDirectory(path);
                        Properties.Settings.Default.dataPath = path;
                        Properties.Settings.Default.Save();
                        ret = true;
                    }
                    else
                    {
                        cancel = true;
                    }
                }
            }
            catch (Exception)
            {
            }
            if (!ret && !cancel)
            {
                System.Windows.Forms.MessageBox.Show("データ保存フォルダを設定できませんでした。", "GSTデータ管理",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            return ret;

        }

        /// <summary>
        /// True only for a non-empty saved setting that names an existing directory. Otherwise it
        /// returns false.
        /// </summary>
        public bool DataDirCheck()
        {
            bool ret = false;
            if (Properties.Settings.Default.dataPath != "" && Directory.Exists(Properties.Settings.Default.dataPath))
            {
                ret = true;
            }
            return ret;
        }
    }
}
