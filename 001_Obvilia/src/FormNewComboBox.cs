using System;
using System.Data;
using System.Windows.Forms;

namespace Obvilia
{
    public class FormNewComboBox : Form
    {
        public static string _comboBoxNewValue = "";

        public FormNewComboBox(string kind)
        {
            throw new NotImplementedException("#8");
        }
    }
}
