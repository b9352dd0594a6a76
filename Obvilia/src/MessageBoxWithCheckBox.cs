using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Obvilia
{
    /// <summary>
    /// A message box with up to two buttons and an optional check box ("do not show again"). An
    /// empty checkBoxText or button2Text leaves that control out. The choice is written into
    /// result: clickedBtn 1 or 2 (0 when the box is closed otherwise) and cbxState.
    /// </summary>
    public class MessageBoxWithCheckBox : Form
    {
        private Label lblText;
        private CheckBox checkBox;
        private Button button1;
        private Button button2;
        private MsgBoxWithCheckBoxReturn _result;

        /// <summary>
        /// result is the caller's object and is the only output. The caller reads clickedBtn and
        /// cbxState from it after the dialog closes.
        /// </summary>
        public MessageBoxWithCheckBox(string caption, string text, string checkBoxText, bool checkBoxChecked, string button1Text, string button2Text, MsgBoxWithCheckBoxReturn result)
        {
            InitializeComponent();
            _result = result;
            this.Text = caption;
            lblText.Text = text;
            checkBox.Text = checkBoxText;
            checkBox.Checked = checkBoxChecked;
            // Only an exactly empty text hides the check box. A hidden box still reports
            // checkBoxChecked through cbxState when a button is clicked.
            checkBox.Visible = checkBoxText != string.Empty;
            button1.Text = button1Text;
            button2.Text = button2Text;
            if (button2Text == string.Empty)
            {
                button2.Visible = false;
                // The lone button moves into the right-hand slot (260 rather than 170), so the
                // dialog stays right-aligned.
                button1.Location = button2.Location;
            }
        }

        private void InitializeComponent()
        {
            this.lblText = new Label();
            this.checkBox = new CheckBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();

            this.lblText.Location = new Point(20, 20);
            this.lblText.Size = new Size(320, 60);

            this.checkBox.Location = new Point(20, 88);
            this.checkBox.Size = new Size(320, 22);

            this.button1.Location = new Point(170, 118);
            this.button1.Size = new Size(80, 26);
            this.button1.Click += new EventHandler(this.button1_Click);

            this.button2.Location = new Point(260, 118);
            this.button2.Size = new Size(80, 26);
            this.button2.Click += new EventHandler(this.button2_Click);

            this.AcceptButton = this.button1;
            this.ClientSize = new Size(360, 160);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.checkBox);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            _result.clickedBtn = 1;
            _result.cbxState = checkBox.Checked;
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            _result.clickedBtn = 2;
            _result.cbxState = checkBox.Checked;
            this.Close();
        }
    }
}
