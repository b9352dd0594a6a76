using System;
using System.Data;
using System.Windows.Forms;

namespace Obvilia
{
    public class FormGeg : Form
    {
        public FormGeg(string lang, string statusText, string endDate, MsgBoxWithCheckBoxReturn ret)
        {
            throw new NotImplementedException("#12");
        }
    }
}
