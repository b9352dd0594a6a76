using System;

namespace Obvilia
{
    public partial class Form1
    {
        private void ExportAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("#11");
        }

        private void ExportDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("#11");
        }

        private void ExportConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("#11");
        }
    }
}
