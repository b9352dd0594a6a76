using System;
using System.Drawing;
using System.Windows.Forms;

namespace Obvilia
{
    /// <summary>
    /// A grid column of dates (yyyy-MM-dd text) edited with a date picker laid over the cell.
    /// </summary>
    public class DataGridTimePickerColumn : DataGridColumnStyle
    {
        /// <summary>
        /// True while the column's date picker panel is open.
        /// </summary>
        public bool selPanelDisplayed = false;

        private DateTimePicker _picker = new DateTimePicker();
        private bool _isEditing = false;
        /// <summary>
        /// Set while Edit loads the cell's value, so that load is not taken as a user change.
        /// </summary>
        private bool _settingValue = false;

        public DataGridTimePickerColumn()
        {
            _picker.Visible = false;
            _picker.Format = DateTimePickerFormat.Custom;
            _picker.CustomFormat = "yyyy-MM-dd";
            _picker.ValueChanged += new EventHandler(picker_ValueChanged);
            _picker.DropDown += new EventHandler(picker_DropDown);
            _picker.CloseUp += new EventHandler(picker_CloseUp);
        }

        private void picker_ValueChanged(object sender, EventArgs e)
        {
            // Only a user change starts an edit; programmatic loads are ignored.
            if (!_settingValue)
            {
                _isEditing = true;
                base.ColumnStartedEditing(_picker);
            }
        }

        private void picker_DropDown(object sender, EventArgs e)
        {
            selPanelDisplayed = true;
        }

        private void picker_CloseUp(object sender, EventArgs e)
        {
            selPanelDisplayed = false;
        }

        protected override void Abort(int rowNum)
        {
            _isEditing = false;
            _picker.Visible = false;
            Invalidate();
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            _picker.Visible = false;
            // Without a user change nothing is written, so an empty or unparseable cell is not
            // replaced with today's date.
            if (!_isEditing)
            {
                return true;
            }
            _isEditing = false;
            // The value is stored as yyyy-MM-dd text, so the bound column must accept a string.
            SetColumnValueAtRow(dataSource, rowNum, _picker.Value.ToString("yyyy-MM-dd"));
            Invalidate();
            return true;
        }

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string displayText, bool cellIsVisible)
        {
            DateTime value;
            _settingValue = true;
            // Empty or unparseable cells open the picker at today.
            _picker.Value = DateTime.TryParse(GetColumnValueAtRow(source, rowNum).ToString(), out value) ? value : DateTime.Today;
            _settingValue = false;
            // Disabled when either the cell edit or the whole column is read-only.
            _picker.Enabled = !readOnly && !ReadOnly;
            if (cellIsVisible)
            {
                _picker.Bounds = new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height);
                _picker.Visible = true;
                _picker.BringToFront();
            }
            else
            {
                _picker.Visible = false;
            }
        }

        protected override void ConcedeFocus()
        {
            _picker.Visible = false;
        }

        protected override void SetDataGridInColumn(DataGrid value)
        {
            // Moves the picker to the grid that now holds the column; with a null grid it is left
            // with no parent.
            base.SetDataGridInColumn(value);
            if (_picker.Parent != null)
            {
                _picker.Parent.Controls.Remove(_picker);
            }
            if (value != null)
            {
                value.Controls.Add(_picker);
            }
        }

        protected override Size GetPreferredSize(Graphics g, object value)
        {
            // Width is fixed at 100 pixels; height follows the picker.
            return new Size(100, _picker.PreferredHeight);
        }

        protected override int GetMinimumHeight()
        {
            return _picker.PreferredHeight;
        }

        protected override int GetPreferredHeight(Graphics g, object value)
        {
            return _picker.PreferredHeight;
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
        {
            Paint(g, bounds, source, rowNum, false);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
        {
            Paint(g, bounds, source, rowNum, Brushes.White, Brushes.Black, alignToRight);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            DateTime value;
            string text = GetColumnValueAtRow(source, rowNum).ToString();
            // Text that does not parse as a date is drawn as stored.
            if (DateTime.TryParse(text, out value))
            {
                text = value.ToString("yyyy-MM-dd");
            }
            g.FillRectangle(backBrush, bounds);
            g.DrawString(text, DataGridTableStyle.DataGrid.Font, foreBrush, new RectangleF(bounds.X + 2, bounds.Y + 2, bounds.Width - 2, bounds.Height - 2));
        }
    }
}
