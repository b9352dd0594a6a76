using System;
using System.Data;
using System.Windows.Forms;

namespace Obvilia
{
    public class AboutBox : Form
    {
        public AboutBox()
        {
            throw new NotImplementedException("#12");
        }
    }
}
