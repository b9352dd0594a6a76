using System;
using System.Windows.Forms;

namespace Obvilia
{
    public partial class Form1
    {
        public void btnSearchOk_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("#6");
        }

        private void btnSearchCancel_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("#6");
        }

        private void txtQuickSearch_Enter(object sender, EventArgs e)
        {
            throw new NotImplementedException("#6");
        }

        private void txtQuickSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            throw new NotImplementedException("#6");
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("#6");
        }
    }
}
