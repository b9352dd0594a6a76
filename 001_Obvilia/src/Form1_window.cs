using System;

namespace Obvilia
{
    public partial class Form1
    {
        private void toolStripMenuAutoRun_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("#9");
        }
    }
}
