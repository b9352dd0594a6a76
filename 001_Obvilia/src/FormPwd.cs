using System;
using System.Data;
using System.Windows.Forms;

namespace Obvilia
{
    public class FormPwd : Form
    {
        public FormPwd()
        {
            throw new NotImplementedException("#8");
        }
    }
}
