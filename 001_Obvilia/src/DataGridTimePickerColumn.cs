using System;
using System.Windows.Forms;

namespace Obvilia
{
    public class DataGridTimePickerColumn : DataGridTextBoxColumn
    {
        /// <summary>
        /// True while the column's date picker panel is open.
        /// </summary>
        public bool selPanelDisplayed = false;

        public DataGridTimePickerColumn()
        {
            throw new NotImplementedException("#3");
        }
    }
}
