using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Obvilia
{
    public class DataGridCellButtonClickEventArgs : EventArgs
    {
        public int RowIndex
        {
            get { throw new NotImplementedException("#8"); }
        }
    }

    public delegate void DataGridCellButtonClickEventHandler(DataGrid sender, DataGridCellButtonClickEventArgs e);

    public class DataGridButtonColumn : DataGridTextBoxColumn
    {
        public event DataGridCellButtonClickEventHandler CellButtonClicked;

        public DataGridButtonColumn(int colNum, string image, string pressedImage)
        {
            throw new NotImplementedException("#8");
        }

        public void HandleMouseDown(object sender, MouseEventArgs e)
        {
            throw new NotImplementedException("#8");
        }

        public void HandleMouseUp(object sender, MouseEventArgs e)
        {
            throw new NotImplementedException("#8");
        }
    }

    public class DataGridComboBoxColumn : DataGridTextBoxColumn
    {
        public DataGridComboBoxColumn(string name, DataTable list, string displayMember, string valueMember, DataGrid grid)
        {
            throw new NotImplementedException("#8");
        }
    }
}

namespace ObbeRio
{
    public class DataGridTipButtonColumn : System.Windows.Forms.DataGridTextBoxColumn
    {
        public DataGridTipButtonColumn(int colNum, string fatherImage, string sonImage, string fatherAfterClickImage, string tip1, string tip2)
        {
            throw new NotImplementedException("#8");
        }
    }
}
