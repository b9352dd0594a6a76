using System;
using System.Windows.Forms;

namespace Obvilia
{
    public class FormCover : Form
    {
        public ProgressBar progressBar1;

        public FormCover()
        {
            throw new NotImplementedException("#3");
        }
    }
}
