using System;
using System.Data;
using System.Windows.Forms;

namespace Obvilia
{
    public class FormStat : Form
    {
        public FormStat(string stateUnfinished)
        {
            throw new NotImplementedException("#7");
        }
    }
}
