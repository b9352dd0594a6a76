using System;
using System.Data;
using System.Windows.Forms;

namespace Obvilia
{
    public class FormAdvice : Form
    {
        public FormAdvice()
        {
            throw new NotImplementedException("#12");
        }
    }
}
