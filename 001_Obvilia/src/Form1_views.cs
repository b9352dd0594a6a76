using System;
using System.Data;
using System.Windows.Forms;
using ImgDataGridControl;

namespace Obvilia
{
    public partial class Form1
    {
        public void tabConCheckMission_SelectedIndexChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException("#4");
        }

        private void loadMultiFileDataGrid(ImgDataGrid grid, DataTable namesDataTable)
        {
            throw new NotImplementedException("#4");
        }

        private void loadMultiFileMissionData(string path, string weekStart, DataTable namesDataTable)
        {
            throw new NotImplementedException("#4");
        }

        private void btnLastMission_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("#4");
        }

        private void btnNextMission_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("#4");
        }

        private void btnCurrMission_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            throw new NotImplementedException("#4");
        }

        private void dTimeSelected_CloseUp(object sender, EventArgs e)
        {
            throw new NotImplementedException("#4");
        }

        private void dTimePicker_DropDown(object sender, EventArgs e)
        {
            throw new NotImplementedException("#4");
        }

        private void dTimePicker_CloseUp(object sender, EventArgs e)
        {
            throw new NotImplementedException("#4");
        }

        private void cbxSortMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException("#4");
        }

        private void cbxWorks_CheckedChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException("#4");
        }

        private void cbxPersonalAffairs_CheckedChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException("#4");
        }

        private void menuItem14_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("#4");
        }
    }
}
