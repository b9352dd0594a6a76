using System;
using System.Data;

namespace Obvilia
{
    public partial class Form1
    {
        private void menuItem5_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("#5");
        }

        public static void groupParents(DataTable dt)
        {
            throw new NotImplementedException("#5");
        }

        private void txtQMissionTitle_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("#5");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("#5");
        }

        private void picBtnFreqMissionPageUp_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("#5");
        }

        private void picBtnFreqMissionPageDown_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("#5");
        }

        private void listViewFreqMission_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("#5");
        }

        private void listViewFreqMission_DoubleClick(object sender, EventArgs e)
        {
            throw new NotImplementedException("#5");
        }
    }
}
