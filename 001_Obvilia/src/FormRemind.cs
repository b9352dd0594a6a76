using System;
using System.Data;
using System.Windows.Forms;

namespace Obvilia
{
    public class FormRemind : Form
    {
        public FormRemind(DataTable remindTable)
        {
            throw new NotImplementedException("#10");
        }
    }
}
