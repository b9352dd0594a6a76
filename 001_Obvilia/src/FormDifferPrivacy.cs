using System;
using System.Data;
using System.Windows.Forms;

namespace Obvilia
{
    public class FormDifferPrivacy : Form
    {
        public FormDifferPrivacy()
        {
            throw new NotImplementedException("#5");
        }
    }
}
