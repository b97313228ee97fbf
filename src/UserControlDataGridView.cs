/*
 * A DataGridView preset as read-only, single full-row selection, no row headers and orange column
 * headers. It can show a DataTable in virtual mode. SetSourceDataTable stores the table and the
 * column names, and CellValueNeeded fetches each cell on demand, mapping grid column i to
 * headList[i]. UpdateCountDataTable resyncs the row count. Sort re-sorts through the SortCompare
 * handlers when the base sort did not raise that event. The focus rectangle is hidden while
 * ShowCellFocus is false.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace GST_Data_Manager
{
    public class UserControlDataGridView : System.Windows.Forms.DataGridView
    {
        DataTable data;
        /// <summary>
        /// headList[i] is the DataTable column read for grid column i. It needs at least one entry
        /// for every grid column.
        /// </summary>
        string[] headList;
        /// <summary>
        /// Set when the grid raises SortCompare during a column sort.
        /// </summary>
        bool isSortCompareRaised;

        public bool ShowCellFocus
        {
            get { return ShowCellFocus_; }
            set { ShowCellFocus_ = value; }
        }
        bool ShowCellFocus_ = true;


        public UserControlDataGridView()
        {
            this.DoubleBuffered = true;

            Font headerFont = new Font(Font.FontFamily, 11);

            this.AutoGenerateColumns = false;
            this.AutoSize = false;

            this.AllowUserToResizeColumns = false;
            this.AllowUserToResizeRows = false;
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.ShowRowErrors = false;
            this.ShowCellErrors = false;
            // With this false, RowPrePaint removes the Focus part from every row's painting.
            this.ShowCellFocus = false;
            this.ReadOnly = true;
            this.MultiSelect = false;

            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BackgroundColor = System.Drawing.Color.White;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;


            this.EnableHeadersVisualStyles = false;
            this.RowHeadersVisible = false;
            this.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.ColumnHeadersVisible = true;
            this.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.ColumnHeadersDefaultCellStyle.Font = headerFont;
            this.ColumnHeadersDefaultCellStyle.BackColor = Color.Orange;
            AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;

            RowPrePaint += new DataGridViewRowPrePaintEventHandler(UserControlDataGridView_RowPrePaint);
        }

        public void Clear()
        {
            // The fields data and headList are kept, and the CellValueNeeded subscription stays in
            // place.
            this.DataSource = null;
            this.VirtualMode = false;
            this.Rows.Clear();
            this.Columns.Clear();
        }

        void UserControlDataGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (!ShowCellFocus_)
            {
                e.PaintParts = e.PaintParts & ~(DataGridViewPaintParts.Focus);
            }
        }
        /// <summary>
        /// Columns must already exist, because AutoGenerateColumns is off. The array reference is
        /// stored, so later edits to that array change which columns are read. Each call subscribes
        /// CellValueNeeded again.
        /// </summary>
        public void SetSourceDataTable(DataTable data, ref string[] headList)
        {

            if (data == null || headList == null)
                return;

            this.RowCount = data.Rows.Count;
            this.data = data;
            this.headList = headList;

            this.CellValueNeeded += new DataGridViewCellValueEventHandler(UserControlDataGridView_CellValueNeeded);
            this.VirtualMode = true;
        }

        /// <summary>
        /// Only the row count is taken from the argument, and cells are still read from the table
        /// stored earlier. Outside virtual mode this does nothing. With no table stored, the count
        /// becomes 0.
        /// </summary>
        public void UpdateCountDataTable(DataTable data)
        {
            if (VirtualMode)
            {
                if (this.data != null)
                {
                    this.RowCount = data.Rows.Count;
                }
                else
                {
                    RowCount = 0;
                }
            }
        }

        void UserControlDataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Rows beyond the stored table's count get no value. A DBNull cell leaves e.Value
            // unset, so the cell shows blank.
            if (VirtualMode && e.RowIndex < data.Rows.Count)
            {
                object value = data.Rows[e.RowIndex][headList[e.ColumnIndex]];
                if (value != System.DBNull.Value)
                {
                    e.Value = value;
                }
            }
        }

        /// <summary>
        /// The flag lets Sort tell whether the base sort consulted the SortCompare handlers.
        /// </summary>
        protected override void OnSortCompare(DataGridViewSortCompareEventArgs e)
        {
            isSortCompareRaised = true;
            base.OnSortCompare(e);
        }

        /// <summary>
        /// Mono's grid sorts a column by its cells alone and never raises SortCompare. Where the
        /// base sort raised none, the rows are put in the order that the SortCompare handlers give;
        /// a column that no handler takes keeps the base order.
        /// </summary>
        public override void Sort(DataGridViewColumn dataGridViewColumn, System.ComponentModel.ListSortDirection direction)
        {
            isSortCompareRaised = false;
            base.Sort(dataGridViewColumn, direction);
            // With fewer than two rows there is nothing to reorder.
            if (isSortCompareRaised || Rows.Count < 2)
            {
                return;
            }
            int col = dataGridViewColumn.Index;
            int sign = (direction == System.ComponentModel.ListSortDirection.Ascending) ? 1 : -1;
            Func<DataGridViewRow, DataGridViewRow, DataGridViewSortCompareEventArgs> compare = (x, y) =>
            {
                var e = new DataGridViewSortCompareEventArgs(dataGridViewColumn, x.Cells[col].Value, y.Cells[col].Value, x.Index, y.Index);
                OnSortCompare(e);
                return e;
            };
            // The first two rows serve as a probe. If no handler marks the event Handled, the
            // column keeps the base order.
            if (!compare(Rows[0], Rows[1]).Handled)
            {
                return;
            }
            var rows = Rows.Cast<DataGridViewRow>().ToList();
            // Descending flips each handler result. For example, a SortResult of −1 (x before y)
            // becomes 1.
            rows.Sort((x, y) => sign * compare(x, y).SortResult);
            // The same row objects are removed and added back in sorted order.
            Rows.Clear();
            Rows.AddRange(rows.ToArray());
        }

        protected override void Dispose(bool disposing)
        {
            // The grid disposes the DataTable given to SetSourceDataTable, so the caller should
            // not use that table after the grid is disposed.
            if (data != null) data.Dispose();
            data = null;
            headList = null;

            base.Dispose(disposing);
        }
    }
}
