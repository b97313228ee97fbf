/*
 * The application's single main window reads the golf swing data, lets the user narrow it by
 * period, item and club, and shows it as a table, a per-club graph and two images for the chosen
 * club. Changing a period picker runs SetPeriod, which rebuilds the club list and then calls
 * Redraw; the item, club and tempo controls call Redraw directly. The IsUpdating flag is shared by
 * these paths, so programmatic changes to the controls do not each trigger a redraw. Loading,
 * importing and editing all end in ResetView, which fits the pickers to the data's range.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GST_Data_Manager.Properties;

namespace GST_Data_Manager
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Holds the single form handed out by GetInstance.
        /// </summary>
        private static FormMain instance;

        /// <summary>
        /// メインフォームの唯一のインスタンスを取得します。
        /// </summary>
        public static FormMain GetInstance
        {
            get
            {
                // A closed form is disposed, so a new one is built rather than returning an
                // unusable window.
                if (instance == null || instance.IsDisposed)
                {
                    instance = new FormMain();
                }
                return instance;
            }
        }

        /// <summary>GSTデータ管理クラス</summary>
        public DataGolf dataGolf = new DataGolf();

        private PlotUtil plotUtil = new PlotUtil();

        /// <summary>
        /// True while the choices are being refilled, so their change events do not redraw.
        /// </summary>
        private bool IsUpdating = false;


        private FormMain()
        {
            InitializeComponent();
            // Setting this raises SelectedIndexChanged, so Redraw already runs once here, before
            // FormMain_Shown loads any data.
            comboBoxItem.SelectedIndex = 0;
        }


        /// <summary>
        /// 初回はデータ保存フォルダを設定し、データを読み込んで表示します。
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            // The data folder is settled first because LoadData reads from it.
            new DataGst4File().SetDataPath();
            LoadData();
        }


        /// <summary>
        /// データ保存フォルダのデータを読み込み、期間を読み込んだ期間に戻して表示します。
        /// </summary>
        private void LoadData()
        {
            using (FormProgress f = new FormProgress())
            {
                f.BeginLoad(dataGolf);
                // When BeginLoad has already finished, no progress dialog is shown.
                if (!f.IsCompleted)
                {
                    f.ShowDialog();
                }
                f.Visible = false;
            }
            ResetView();
        }


        /// <summary>
        /// 期間をデータの期間に戻して、すべて描き直します。
        /// </summary>
        private void ResetView()
        {
            // Without the flag, setting the start picker would run SetPeriod against the old end
            // date; with it, SetPeriod runs once after both pickers are set.
            IsUpdating = true;
            SetPicker(dateTimePickerStart, dataGolf.dateMin);
            SetPicker(dateTimePickerEnd, dataGolf.dateMax);
            IsUpdating = false;
            SetPeriod();
        }

        private void SetPicker(DateTimePicker picker, DateTime value)
        {
            // The old bounds are lifted first, so neither the value nor the new bounds are
            // refused on the way.
            picker.MinDate = DateTimePicker.MinimumDateTime;
            picker.MaxDate = DateTimePicker.MaximumDateTime;
            picker.Value = value;
            // The pickers are limited to the loaded data's range. If dateMin were later than
            // dateMax, setting MaxDate would throw.
            picker.MinDate = dataGolf.dateMin;
            picker.MaxDate = dataGolf.dateMax;
        }


        /// <summary>
        /// 期間を設定し、クラブの一覧を作り直して描き直します。
        /// </summary>
        private void SetPeriod()
        {
            if (IsUpdating)
            {
                return;
            }
            // Clearing and refilling the club list and checking radioButtonDate all raise change
            // events; the flag makes them return early, so only one Redraw runs at the end.
            IsUpdating = true;
            dataGolf.SetDateRange(dateTimePickerStart.Value, dateTimePickerEnd.Value);
            // The chosen club stays chosen while it is still in the period.
            string club = comboBoxClub.Text;
            comboBoxClub.Items.Clear();
            foreach (string c in dataGolf.GolfClub)
            {
                comboBoxClub.Items.Add(c);
            }
            // With no clubs, nothing is selected and comboBoxClub.Text stays empty.
            if (comboBoxClub.Items.Count > 0)
            {
                // IndexOf gives -1 for a club that is no longer in the period, so Max falls back
                // to the first club.
                comboBoxClub.SelectedIndex = Math.Max(0, comboBoxClub.Items.IndexOf(club));
            }
            radioButtonTempo.Enabled = dataGolf.isTempoEnabled;
            if (!dataGolf.isTempoEnabled)
            {
                // Tempo mode cannot stay selected once tempo is unavailable.
                radioButtonDate.Checked = true;
            }
            IsUpdating = false;
            Redraw();
        }


        /// <summary>
        /// 表、グラフ、ボールスピードとミート率の図を描き直します。
        /// </summary>
        private void Redraw()
        {
            if (IsUpdating)
            {
                return;
            }
            string item = comboBoxItem.Text;
            string club = comboBoxClub.Text;

            // 表
            dataGridView1.Clear();
            string[] headList = { "クラブ", "最大", "平均", "最小" };
            foreach (string h in headList)
            {
                dataGridView1.Columns.Add(h, h);
                // Every column, including the club name column, shows two decimals.
                dataGridView1.Columns[h].DefaultCellStyle.Format = "0.00";
            }
            DataSet ds = dataGolf.GetChartData();
            if (ds != null)
            {
                // The table is chosen by the item's display text, for example "推定飛距離".
                dataGridView1.SetSourceDataTable(ds.Tables[item], ref headList);
                dataGridView1.AutoResizeColumns();
            }

            // グラフ
            plotSurface2D1.Clear();
            int n = 0;
            foreach (string c in dataGolf.GolfClub)
            {
                // Hues are spread evenly in integer steps. With 4 clubs, n = 0..3 gives 0, 90, 180
                // and 270. Max keeps the divisor at 1 or more when there are no clubs.
                Color col = ColorHSVConverter.HSV2RGB(360 * n / Math.Max(1, dataGolf.GolfClubNum), 255, 224);
                if (radioButtonTempo.Checked)
                {
                    plotUtil.MaxAveMinPlot2(plotSurface2D1, dataGolf.GetPlotData_Tempo(item, c), c, col, n);
                }
                else
                {
                    plotUtil.MaxAveMinPlot(plotSurface2D1, dataGolf.GetPlotData_Date(item, c), c, col, n);
                }
                n++;
            }
            plotSurface2D1.Refresh();

            // The graph covers every club, but these two images follow only the selected club.
            userControlBall1.Draw(dataGolf.GetPlotData_Image("ボールスピード", club));
            userControlGraphMeet1.Draw(dataGolf.GetPlotData_Image("ミート率", club));
        }


        private void comboBoxItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            Redraw();
        }

        private void comboBoxClub_SelectedIndexChanged(object sender, EventArgs e)
        {
            Redraw();
        }

        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            SetPeriod();
        }

        private void radioButtonTempo_CheckedChanged(object sender, EventArgs e)
        {
            Redraw();
        }


        /// <summary>
        /// カードまたはフォルダのデータを取り込みます。
        /// </summary>
        private void toolStripButtonRead_Click(object sender, EventArgs e)
        {
            using (DataRead f = new DataRead())
            {
                f.formMain = this;
                f.dataPath = Settings.Default.dataPath;
                f.ShowDialog(this);
            }
            // The import may change the data and its dates, so the pickers and drawings are reset
            // afterwards.
            ResetView();
        }

        /// <summary>
        /// データ編集ウィンドウを表示します。
        /// </summary>
        private void toolStripButtonEdit_Click(object sender, EventArgs e)
        {
            using (DataEditor f = new DataEditor(this))
            {
                f.ShowDialog(this);
            }
            ResetView();
        }

        /// <summary>
        /// データ保存フォルダを設定し、そのデータを読み込みます。
        /// </summary>
        private void toolStripButtonSetting_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog f = new FolderBrowserDialog())
            {
                f.Description = "データを保存するフォルダを指定してください。";
                f.SelectedPath = Settings.Default.dataPath;
                // The folder is changed and the data reloaded only on OK.
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    new DataGst4File().SetDataPath2(f.SelectedPath);
                    LoadData();
                }
            }
        }

        private void toolStripButtonExit_Click(object sender, EventArgs e)
        {
            // Once closed, the form is disposed, and GetInstance would build a new one.
            Close();
        }
    }
}
