/*
 * A fixed-size dialog that lets the user pick a date and time to the second and hands it back
 * through selectDateTime. OK closes with DialogResult.OK after its click handler copies the picker
 * value. Cancel or Escape closes without touching the field, so callers should read selectDateTime
 * only after an OK result.
 */
using System;
using System.Windows.Forms;

namespace GST_Data_Manager
{
    /// <summary>
    /// データ編集で選択した行の日付と時刻を指定するダイアログ．
    /// </summary>
    public class DataEditor_DateSelect : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        /// <summary>
        /// OKで閉じた時に選択された日付と時刻．
        /// </summary>
        public DateTime selectDateTime;

        /// <summary>
        /// 終了の処理を行う．
        /// </summary>
        /// <param name="disposing">マネージ状態のオブジェクトを解放する場合は true、そうでない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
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
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(14, 16);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(200, 19);
            this.dateTimePicker1.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(58, 52);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(139, 52);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // DataEditor_DateSelect
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(228, 88);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataEditor_DateSelect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "日付変更";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// DataEditor_DateSelectクラスのコンストラクタ．
        /// </summary>
        public DataEditor_DateSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OKボタンで選択された日付と時刻を保持する．
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Enter also arrives here, because buttonOK is the AcceptButton, and the form closes
            // only after this copy is made.
            selectDateTime = dateTimePicker1.Value;
        }
    }
}
