using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Obvilia
{
    /// <summary>
    /// Row of the cell whose button was clicked.
    /// </summary>
    public class DataGridCellButtonClickEventArgs : EventArgs
    {
        private int _rowIndex;

        public DataGridCellButtonClickEventArgs(int rowIndex)
        {
            this._rowIndex = rowIndex;
        }

        public int RowIndex
        {
            get { return this._rowIndex; }
        }
    }

    public delegate void DataGridCellButtonClickEventHandler(DataGrid sender, DataGridCellButtonClickEventArgs e);

    /// <summary>
    /// Column that draws an image button in every cell. The caller hooks HandleMouseDown and
    /// HandleMouseUp to the grid's MouseDown and MouseUp; a click released on the pressed cell
    /// raises CellButtonClicked with the grid as sender. colNum is the column's index in its
    /// table style (hidden columns included), so several button columns can share one grid.
    /// </summary>
    public class DataGridButtonColumn : DataGridColumnStyle
    {
        public event DataGridCellButtonClickEventHandler CellButtonClicked;

        /// <summary>
        /// Index of this column in the table style, compared with HitTest's Column to pick this
        /// column's clicks.
        /// </summary>
        protected int _columnNum;
        /// <summary>
        /// -1 means no press is in progress; otherwise it holds the row pressed but not yet
        /// released.
        /// </summary>
        protected int _pressedRow = -1;
        private Image _image;
        private Image _pressedImage;

        public DataGridButtonColumn(int colNum, string image, string pressedImage)
        {
            this._columnNum = colNum;
            // Image.FromFile throws if the file is missing or is not an image, so a bad path fails
            // the constructor.
            this._image = Image.FromFile(image);
            this._pressedImage = Image.FromFile(pressedImage);
        }

        /// <summary>
        /// No images are loaded here, so the base cellImage returns null and draws nothing; a
        /// subclass supplies images by overriding cellImage.
        /// </summary>
        protected DataGridButtonColumn(int colNum)
        {
            this._columnNum = colNum;
        }

        public void HandleMouseDown(object sender, MouseEventArgs e)
        {
            DataGrid grid = (DataGrid)sender;
            DataGrid.HitTestInfo hti = grid.HitTest(e.X, e.Y);
            // Only a left-button press on a cell of this column starts a press, so several button
            // columns sharing one grid's events each take only their own.
            if (e.Button != MouseButtons.Left || hti.Type != DataGrid.HitTestType.Cell || hti.Column != this._columnNum)
            {
                return;
            }

            this._pressedRow = hti.Row;
            // Only the pressed cell is repainted, which is enough to swap in the pressed image.
            grid.Invalidate(grid.GetCellBounds(hti.Row, hti.Column));
        }

        public void HandleMouseUp(object sender, MouseEventArgs e)
        {
            // A release with no press from this column is ignored, including releases after
            // presses on other columns.
            if (this._pressedRow == -1)
            {
                return;
            }

            DataGrid grid = (DataGrid)sender;
            int row = this._pressedRow;
            // The press is cleared and the whole grid repainted before the hit test, so the
            // pressed image goes away even when the release lands elsewhere.
            this._pressedRow = -1;
            grid.Invalidate();
            DataGrid.HitTestInfo hti = grid.HitTest(e.X, e.Y);
            // The click fires only when released on the same row and column it was pressed on;
            // dragging off the cell cancels it.
            if (hti.Type == DataGrid.HitTestType.Cell && hti.Column == this._columnNum && hti.Row == row && this.CellButtonClicked != null)
            {
                this.CellButtonClicked(grid, new DataGridCellButtonClickEventArgs(row));
            }
        }

        /// <summary>
        /// Image drawn in the given row; null draws nothing.
        /// </summary>
        protected virtual Image cellImage(CurrencyManager source, int rowNum)
        {
            // Only the row is compared, since this column's cells are the only ones that ever call
            // it.
            return rowNum == this._pressedRow ? this._pressedImage : this._image;
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            g.FillRectangle(backBrush, bounds);
            Image img = this.cellImage(source, rowNum);
            if (img != null)
            {
                // Centres the image in the cell: a 16x16 image in a 40x20 cell is drawn at X+12,
                // Y+2.
                g.DrawImage(img, bounds.X + (bounds.Width - img.Width) / 2, bounds.Y + (bounds.Height - img.Height) / 2, img.Width, img.Height);
            }
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
        {
            this.Paint(g, bounds, source, rowNum, Brushes.White, Brushes.Black, alignToRight);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
        {
            this.Paint(g, bounds, source, rowNum, false);
        }

        // The cell holds no value to edit: a click is a button press.
        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            return true;
        }

        protected override void Abort(int rowNum)
        {
        }

        protected override int GetMinimumHeight()
        {
            // Rows are a fixed 20 pixels high whatever the image size.
            return 20;
        }

        protected override int GetPreferredHeight(Graphics g, object value)
        {
            return 20;
        }

        protected override Size GetPreferredSize(Graphics g, object value)
        {
            return new Size(this.Width, 20);
        }
    }

    /// <summary>
    /// Column that shows the display text of its value and edits it with a drop-down list of
    /// the rows of list; the cell stores the chosen row's valueMember.
    /// </summary>
    public class DataGridComboBoxColumn : DataGridColumnStyle
    {
        private ComboBox _comboBox;
        private DataTable _list;
        private string _displayMember;
        private string _valueMember;
        private CurrencyManager _source;
        private int _rowNum;

        public DataGridComboBoxColumn(string name, DataTable list, string displayMember, string valueMember, DataGrid grid)
        {
            this._list = list;
            this._displayMember = displayMember;
            this._valueMember = valueMember;
            this._comboBox = new ComboBox();
            this._comboBox.Name = name;
            // DropDownList allows only values from list, never typed text.
            this._comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this._comboBox.Visible = false;
            // The combo is a child of the grid, so the cell bounds passed to Edit can be used as
            // its Bounds directly.
            grid.Controls.Add(this._comboBox);
            this._comboBox.DataSource = list;
            this._comboBox.DisplayMember = displayMember;
            this._comboBox.ValueMember = valueMember;
            this._comboBox.SelectionChangeCommitted += this.comboBox_SelectionChangeCommitted;
            // Hidden on scroll, as it would otherwise stay over the old cell position.
            grid.Scroll += delegate { this._comboBox.Visible = false; };
        }

        private void comboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Skips the write when Edit has not run yet, nothing is selected, or the edited row
            // has gone since Edit.
            if (this._source != null && this._comboBox.SelectedValue != null && this._rowNum < this._source.Count)
            {
                this.SetColumnValueAtRow(this._source, this._rowNum, this._comboBox.SelectedValue);
                // Tells the grid the cell changed, so the grid goes on to commit the row.
                this.ColumnStartedEditing(this._comboBox);
            }
        }

        private string displayText(object value)
        {
            // Values are compared as text, so an int 1 in the cell matches "1" in the list; with
            // no match the raw text is shown.
            string text = value == null ? string.Empty : value.ToString();
            foreach (DataRow row in this._list.Rows)
            {
                // Deleted rows are skipped because reading their fields throws.
                if (row.RowState != DataRowState.Deleted && row[this._valueMember].ToString() == text)
                {
                    return row[this._displayMember].ToString();
                }
            }

            return text;
        }

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
            this._source = source;
            this._rowNum = rowNum;
            // Read-only cells, hidden cells and the new-row line past the end of the list get no
            // combo.
            if (readOnly || !cellIsVisible || rowNum >= source.Count)
            {
                this._comboBox.Visible = false;
                return;
            }

            this._comboBox.Bounds = bounds;
            this._comboBox.SelectedValue = this.GetColumnValueAtRow(source, rowNum).ToString();
            this._comboBox.Visible = true;
            this._comboBox.BringToFront();
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            this._comboBox.Visible = false;
            return true;
        }

        protected override void Abort(int rowNum)
        {
            this._comboBox.Visible = false;
        }

        protected override void ConcedeFocus()
        {
            this._comboBox.Visible = false;
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            g.FillRectangle(backBrush, bounds);
            // The new-row line past the end of the list has no value, so only its background is
            // drawn.
            if (rowNum >= source.Count)
            {
                return;
            }

            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.NoWrap;
            if (this.Alignment == HorizontalAlignment.Center)
            {
                format.Alignment = StringAlignment.Center;
            }
            else if ((this.Alignment == HorizontalAlignment.Right) != alignToRight)
            {
                format.Alignment = StringAlignment.Far;
            }

            g.DrawString(this.displayText(this.GetColumnValueAtRow(source, rowNum)), this.DataGridTableStyle.DataGrid.Font, foreBrush, bounds, format);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
        {
            this.Paint(g, bounds, source, rowNum, Brushes.White, Brushes.Black, alignToRight);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
        {
            this.Paint(g, bounds, source, rowNum, false);
        }

        protected override int GetMinimumHeight()
        {
            // Row height follows the combo's preferred height so the overlaid combo fits the cell.
            return this._comboBox.PreferredHeight;
        }

        protected override int GetPreferredHeight(Graphics g, object value)
        {
            return this._comboBox.PreferredHeight;
        }

        protected override Size GetPreferredSize(Graphics g, object value)
        {
            return new Size(this.Width, this._comboBox.PreferredHeight);
        }
    }
}

namespace ObbeRio
{
    using Obvilia;

    /// <summary>
    /// Column that marks a row's place in the mission tree from the row's "expandable" value:
    /// "fatherUnexpandable" (a parent whose sub-missions are shown) draws fatherImage,
    /// "fatherExpandable" (sub-missions folded away) fatherAfterClickImage, "son" sonImage.
    /// A click on the mark raises CellButtonClicked as in DataGridButtonColumn, so a grid can
    /// fold or unfold the parent's sub-missions. tip1 and tip2 are hint texts for a caller that
    /// wants them; the grids show their own hints (Form1 dGrid_MouseMove), so the column keeps none.
    /// </summary>
    public class DataGridTipButtonColumn : DataGridButtonColumn
    {
        private Image _fatherImage;
        private Image _sonImage;
        private Image _fatherAfterClickImage;

        public DataGridTipButtonColumn(int colNum, string fatherImage, string sonImage, string fatherAfterClickImage, string tip1, string tip2)
            : base(colNum)
        {
            this._fatherImage = Image.FromFile(fatherImage);
            this._sonImage = Image.FromFile(sonImage);
            this._fatherAfterClickImage = Image.FromFile(fatherAfterClickImage);
        }

        protected override Image cellImage(System.Windows.Forms.CurrencyManager source, int rowNum)
        {
            // The new-row line past the end of the list shows no mark.
            if (rowNum >= source.Count)
            {
                return null;
            }

            // The row must have an "expandable" column; any other value shows no mark, and a
            // pressed mark looks the same as an unpressed one.
            string kind = ((System.Data.DataRowView)source.List[rowNum])["expandable"].ToString();
            if (kind == "fatherUnexpandable")
            {
                return this._fatherImage;
            }
            else if (kind == "fatherExpandable")
            {
                return this._fatherAfterClickImage;
            }
            else if (kind == "son")
            {
                return this._sonImage;
            }

            return null;
        }
    }
}
