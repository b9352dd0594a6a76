using System;
using System.Data;
using System.Windows.Forms;

namespace Obvilia
{
    public class FormUserGuide : Form
    {
        public FormUserGuide()
        {
            throw new NotImplementedException("#12");
        }
    }
}
