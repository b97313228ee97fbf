namespace GST_Data_Manager
{
    partial class FormMain
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonRead = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonExit = new System.Windows.Forms.ToolStripButton();
            this.userControlPanel1 = new UserControlPanel();
            this.labelItem = new System.Windows.Forms.Label();
            this.comboBoxItem = new System.Windows.Forms.ComboBox();
            this.labelClub = new System.Windows.Forms.Label();
            this.comboBoxClub = new System.Windows.Forms.ComboBox();
            this.labelPeriod = new System.Windows.Forms.Label();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.labelTo = new System.Windows.Forms.Label();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.radioButtonDate = new System.Windows.Forms.RadioButton();
            this.radioButtonTempo = new System.Windows.Forms.RadioButton();
            this.userControlSplitContainer1 = new UserControlSplitContainer();
            this.plotSurface2D1 = new NPlot.Windows.PlotSurface2D();
            this.dataGridView1 = new UserControlDataGridView();
            this.userControlGraphMeet1 = new UserControlGraphMeet();
            this.userControlBall1 = new UserControlBall();
            this.toolStrip1.SuspendLayout();
            this.userControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userControlSplitContainer1)).BeginInit();
            this.userControlSplitContainer1.Panel1.SuspendLayout();
            this.userControlSplitContainer1.Panel2.SuspendLayout();
            this.userControlSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackgroundImage = global::GST_Data_Manager.Properties.Resources.back1;
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonRead,
            this.toolStripButtonEdit,
            this.toolStripButtonSetting,
            this.toolStripSeparator1,
            this.toolStripButtonExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 51);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonRead
            // 
            this.toolStripButtonRead.AutoSize = false;
            this.toolStripButtonRead.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRead.Name = "toolStripButtonRead";
            this.toolStripButtonRead.Size = new System.Drawing.Size(60, 48);
            this.toolStripButtonRead.Text = "読込";
            this.toolStripButtonRead.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButtonRead.Click += new System.EventHandler(this.toolStripButtonRead_Click);
            // 
            // toolStripButtonEdit
            // 
            this.toolStripButtonEdit.AutoSize = false;
            this.toolStripButtonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEdit.Name = "toolStripButtonEdit";
            this.toolStripButtonEdit.Size = new System.Drawing.Size(60, 48);
            this.toolStripButtonEdit.Text = "編集";
            this.toolStripButtonEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButtonEdit.Click += new System.EventHandler(this.toolStripButtonEdit_Click);
            // 
            // toolStripButtonSetting
            // 
            this.toolStripButtonSetting.AutoSize = false;
            this.toolStripButtonSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSetting.Name = "toolStripButtonSetting";
            this.toolStripButtonSetting.Size = new System.Drawing.Size(60, 48);
            this.toolStripButtonSetting.Text = "設定";
            this.toolStripButtonSetting.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButtonSetting.Click += new System.EventHandler(this.toolStripButtonSetting_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 51);
            // 
            // toolStripButtonExit
            // 
            this.toolStripButtonExit.AutoSize = false;
            this.toolStripButtonExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExit.Name = "toolStripButtonExit";
            this.toolStripButtonExit.Size = new System.Drawing.Size(60, 48);
            this.toolStripButtonExit.Text = "終了";
            this.toolStripButtonExit.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButtonExit.Click += new System.EventHandler(this.toolStripButtonExit_Click);
            // 
            // userControlPanel1
            // 
            this.userControlPanel1.Controls.Add(this.labelItem);
            this.userControlPanel1.Controls.Add(this.comboBoxItem);
            this.userControlPanel1.Controls.Add(this.labelClub);
            this.userControlPanel1.Controls.Add(this.comboBoxClub);
            this.userControlPanel1.Controls.Add(this.labelPeriod);
            this.userControlPanel1.Controls.Add(this.dateTimePickerStart);
            this.userControlPanel1.Controls.Add(this.labelTo);
            this.userControlPanel1.Controls.Add(this.dateTimePickerEnd);
            this.userControlPanel1.Controls.Add(this.radioButtonDate);
            this.userControlPanel1.Controls.Add(this.radioButtonTempo);
            this.userControlPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlPanel1.Location = new System.Drawing.Point(0, 51);
            this.userControlPanel1.Name = "userControlPanel1";
            this.userControlPanel1.Size = new System.Drawing.Size(1000, 36);
            this.userControlPanel1.TabIndex = 1;
            // 
            // labelItem
            // 
            this.labelItem.AutoSize = true;
            this.labelItem.Location = new System.Drawing.Point(12, 12);
            this.labelItem.Name = "labelItem";
            this.labelItem.Size = new System.Drawing.Size(29, 12);
            this.labelItem.TabIndex = 0;
            this.labelItem.Text = "項目";
            // 
            // comboBoxItem
            // 
            this.comboBoxItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxItem.Items.AddRange(new object[] {
            "ヘッドスピード",
            "ボールスピード",
            "推定飛距離",
            "ミート率"});
            this.comboBoxItem.Location = new System.Drawing.Point(48, 8);
            this.comboBoxItem.Name = "comboBoxItem";
            this.comboBoxItem.Size = new System.Drawing.Size(120, 20);
            this.comboBoxItem.TabIndex = 1;
            this.comboBoxItem.SelectedIndexChanged += new System.EventHandler(this.comboBoxItem_SelectedIndexChanged);
            // 
            // labelClub
            // 
            this.labelClub.AutoSize = true;
            this.labelClub.Location = new System.Drawing.Point(184, 12);
            this.labelClub.Name = "labelClub";
            this.labelClub.Size = new System.Drawing.Size(35, 12);
            this.labelClub.TabIndex = 2;
            this.labelClub.Text = "クラブ";
            // 
            // comboBoxClub
            // 
            this.comboBoxClub.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxClub.Location = new System.Drawing.Point(226, 8);
            this.comboBoxClub.Name = "comboBoxClub";
            this.comboBoxClub.Size = new System.Drawing.Size(64, 20);
            this.comboBoxClub.TabIndex = 3;
            this.comboBoxClub.SelectedIndexChanged += new System.EventHandler(this.comboBoxClub_SelectedIndexChanged);
            // 
            // labelPeriod
            // 
            this.labelPeriod.AutoSize = true;
            this.labelPeriod.Location = new System.Drawing.Point(306, 12);
            this.labelPeriod.Name = "labelPeriod";
            this.labelPeriod.Size = new System.Drawing.Size(29, 12);
            this.labelPeriod.TabIndex = 4;
            this.labelPeriod.Text = "期間";
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerStart.Location = new System.Drawing.Point(342, 8);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(110, 19);
            this.dateTimePickerStart.TabIndex = 5;
            this.dateTimePickerStart.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
            // 
            // labelTo
            // 
            this.labelTo.AutoSize = true;
            this.labelTo.Location = new System.Drawing.Point(458, 12);
            this.labelTo.Name = "labelTo";
            this.labelTo.Size = new System.Drawing.Size(17, 12);
            this.labelTo.TabIndex = 6;
            this.labelTo.Text = "～";
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(482, 8);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(110, 19);
            this.dateTimePickerEnd.TabIndex = 7;
            this.dateTimePickerEnd.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
            // 
            // radioButtonDate
            // 
            this.radioButtonDate.AutoSize = true;
            this.radioButtonDate.Checked = true;
            this.radioButtonDate.Location = new System.Drawing.Point(612, 10);
            this.radioButtonDate.Name = "radioButtonDate";
            this.radioButtonDate.Size = new System.Drawing.Size(47, 16);
            this.radioButtonDate.TabIndex = 8;
            this.radioButtonDate.TabStop = true;
            this.radioButtonDate.Text = "日付";
            this.radioButtonDate.UseVisualStyleBackColor = true;
            // 
            // radioButtonTempo
            // 
            this.radioButtonTempo.AutoSize = true;
            this.radioButtonTempo.Location = new System.Drawing.Point(672, 10);
            this.radioButtonTempo.Name = "radioButtonTempo";
            this.radioButtonTempo.Size = new System.Drawing.Size(53, 16);
            this.radioButtonTempo.TabIndex = 9;
            this.radioButtonTempo.Text = "テンポ";
            this.radioButtonTempo.UseVisualStyleBackColor = true;
            this.radioButtonTempo.CheckedChanged += new System.EventHandler(this.radioButtonTempo_CheckedChanged);
            // 
            // userControlSplitContainer1
            // 
            this.userControlSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlSplitContainer1.Location = new System.Drawing.Point(0, 87);
            this.userControlSplitContainer1.Name = "userControlSplitContainer1";
            // 
            // userControlSplitContainer1.Panel1
            // 
            this.userControlSplitContainer1.Panel1.Controls.Add(this.plotSurface2D1);
            this.userControlSplitContainer1.Panel1.Controls.Add(this.dataGridView1);
            // 
            // userControlSplitContainer1.Panel2
            // 
            this.userControlSplitContainer1.Panel2.Controls.Add(this.userControlGraphMeet1);
            this.userControlSplitContainer1.Panel2.Controls.Add(this.userControlBall1);
            this.userControlSplitContainer1.Size = new System.Drawing.Size(1000, 613);
            this.userControlSplitContainer1.SplitterDistance = 640;
            this.userControlSplitContainer1.TabIndex = 2;
            // 
            // plotSurface2D1
            // 
            this.plotSurface2D1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotSurface2D1.Location = new System.Drawing.Point(0, 160);
            this.plotSurface2D1.Name = "plotSurface2D1";
            this.plotSurface2D1.Size = new System.Drawing.Size(640, 453);
            this.plotSurface2D1.TabIndex = 1;
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeight = 26;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(640, 160);
            this.dataGridView1.TabIndex = 0;
            // 
            // userControlGraphMeet1
            // 
            this.userControlGraphMeet1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlGraphMeet1.Location = new System.Drawing.Point(0, 300);
            this.userControlGraphMeet1.Name = "userControlGraphMeet1";
            this.userControlGraphMeet1.Size = new System.Drawing.Size(356, 313);
            this.userControlGraphMeet1.TabIndex = 1;
            // 
            // userControlBall1
            // 
            this.userControlBall1.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlBall1.Location = new System.Drawing.Point(0, 0);
            this.userControlBall1.Name = "userControlBall1";
            this.userControlBall1.Size = new System.Drawing.Size(356, 300);
            this.userControlBall1.TabIndex = 0;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.userControlSplitContainer1);
            this.Controls.Add(this.userControlPanel1);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(804, 503);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GSTデータ管理";
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.userControlPanel1.ResumeLayout(false);
            this.userControlPanel1.PerformLayout();
            this.userControlSplitContainer1.Panel1.ResumeLayout(false);
            this.userControlSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.userControlSplitContainer1)).EndInit();
            this.userControlSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonRead;
        private System.Windows.Forms.ToolStripButton toolStripButtonEdit;
        private System.Windows.Forms.ToolStripButton toolStripButtonSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonExit;
        private UserControlPanel userControlPanel1;
        private System.Windows.Forms.Label labelItem;
        private System.Windows.Forms.ComboBox comboBoxItem;
        private System.Windows.Forms.Label labelClub;
        private System.Windows.Forms.ComboBox comboBoxClub;
        private System.Windows.Forms.Label labelPeriod;
        private System.Windows.Forms.DateTimePicker dateTimePickerStart;
        private System.Windows.Forms.Label labelTo;
        private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.RadioButton radioButtonDate;
        private System.Windows.Forms.RadioButton radioButtonTempo;
        private UserControlSplitContainer userControlSplitContainer1;
        private NPlot.Windows.PlotSurface2D plotSurface2D1;
        private UserControlDataGridView dataGridView1;
        private UserControlGraphMeet userControlGraphMeet1;
        private UserControlBall userControlBall1;
    }
}
