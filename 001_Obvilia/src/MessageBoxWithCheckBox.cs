using System;
using System.Data;
using System.Windows.Forms;

namespace Obvilia
{
    public class MessageBoxWithCheckBox : Form
    {
        public MessageBoxWithCheckBox(string caption, string text, string checkBoxText, bool checkBoxChecked, string button1Text, string button2Text, MsgBoxWithCheckBoxReturn result)
        {
            throw new NotImplementedException("#5");
        }
    }
}
