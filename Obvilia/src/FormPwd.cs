using System;
using System.Data;
using System.Windows.Forms;

namespace Obvilia
{
    /// <summary>
    /// Asks for the start-up password (pwd.xml) before the main window opens. The right one sets
    /// Form1._pwdAuthorized; closing the window without it says so, leaves the flag false, and
    /// Main ends the program. A forgotten password is shown again to whoever gives the stored
    /// answer to the stored question, or the stored e-mail when the user allowed recovery by it.
    /// </summary>
    public class FormPwd : Form
    {
        private DataRow _pwdRow;
        private Label lblPwd;
        private TextBox txtPwd;
        private Button btnOk;
        private Button btnCancel;
        private LinkLabel linkForget;
        private GroupBox groupBoxRecover;
        private Label lblQuestionTitle;
        private Label lblQuestion;
        private Label lblAnswer;
        private TextBox txtAnswer;
        private Button btnAnswer;
        private Label lblEmailTip;
        private Label lblEmail;
        private TextBox txtEmail;
        private Button btnEmail;

        public FormPwd()
        {
            this.InitializeComponent();
            DataSet dsPwd = new DataSet();
            dsPwd.ReadXml("../../data/pwd.xml");
            // Only the first row of pwd.xml is used. It holds the password, question, answer,
            // e-mail and the "authorized" flag.
            this._pwdRow = dsPwd.Tables[0].Rows[0];
        }

        private void InitializeComponent()
        {
            this.lblPwd = new Label();
            this.txtPwd = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.linkForget = new LinkLabel();
            this.groupBoxRecover = new GroupBox();
            this.lblQuestionTitle = new Label();
            this.lblQuestion = new Label();
            this.lblAnswer = new Label();
            this.txtAnswer = new TextBox();
            this.btnAnswer = new Button();
            this.lblEmailTip = new Label();
            this.lblEmail = new Label();
            this.txtEmail = new TextBox();
            this.btnEmail = new Button();
            this.groupBoxRecover.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPwd
            // 
            this.lblPwd.AutoSize = true;
            this.lblPwd.Location = new System.Drawing.Point(12, 15);
            this.lblPwd.Text = "请输入启动口令：";
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(15, 38);
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(310, 21);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(169, 70);
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(250, 70);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "退出";
            // 
            // linkForget
            // 
            this.linkForget.AutoSize = true;
            this.linkForget.Location = new System.Drawing.Point(12, 75);
            this.linkForget.Text = "忘记口令？";
            this.linkForget.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkForget_LinkClicked);
            // 
            // groupBoxRecover
            // 
            this.groupBoxRecover.Controls.Add(this.lblQuestionTitle);
            this.groupBoxRecover.Controls.Add(this.lblQuestion);
            this.groupBoxRecover.Controls.Add(this.lblAnswer);
            this.groupBoxRecover.Controls.Add(this.txtAnswer);
            this.groupBoxRecover.Controls.Add(this.btnAnswer);
            this.groupBoxRecover.Controls.Add(this.lblEmailTip);
            this.groupBoxRecover.Controls.Add(this.lblEmail);
            this.groupBoxRecover.Controls.Add(this.txtEmail);
            this.groupBoxRecover.Controls.Add(this.btnEmail);
            this.groupBoxRecover.Location = new System.Drawing.Point(15, 105);
            this.groupBoxRecover.Size = new System.Drawing.Size(310, 190);
            this.groupBoxRecover.Text = "找回口令";
            this.groupBoxRecover.Visible = false;
            // 
            // lblQuestionTitle
            // 
            this.lblQuestionTitle.AutoSize = true;
            this.lblQuestionTitle.Location = new System.Drawing.Point(10, 24);
            this.lblQuestionTitle.Text = "提示问题：";
            // 
            // lblQuestion
            // 
            this.lblQuestion.Location = new System.Drawing.Point(80, 24);
            this.lblQuestion.Size = new System.Drawing.Size(220, 18);
            // 
            // lblAnswer
            // 
            this.lblAnswer.AutoSize = true;
            this.lblAnswer.Location = new System.Drawing.Point(10, 51);
            this.lblAnswer.Text = "答案：";
            // 
            // txtAnswer
            // 
            this.txtAnswer.Location = new System.Drawing.Point(80, 48);
            this.txtAnswer.Size = new System.Drawing.Size(220, 21);
            // 
            // btnAnswer
            // 
            this.btnAnswer.Location = new System.Drawing.Point(200, 75);
            this.btnAnswer.Size = new System.Drawing.Size(100, 23);
            this.btnAnswer.Text = "找回口令";
            this.btnAnswer.Click += new EventHandler(this.btnAnswer_Click);
            // 
            // lblEmailTip
            // 
            this.lblEmailTip.Location = new System.Drawing.Point(10, 108);
            this.lblEmailTip.Size = new System.Drawing.Size(290, 18);
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(10, 133);
            this.lblEmail.Text = "邮箱：";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(80, 130);
            this.txtEmail.Size = new System.Drawing.Size(220, 21);
            // 
            // btnEmail
            // 
            this.btnEmail.Location = new System.Drawing.Point(200, 157);
            this.btnEmail.Size = new System.Drawing.Size(100, 23);
            this.btnEmail.Click += new EventHandler(this.btnEmail_Click);
            // 
            // FormPwd
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, 105);
            this.Controls.Add(this.lblPwd);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.linkForget);
            this.Controls.Add(this.groupBoxRecover);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Obvilia - 启动口令";
            this.FormClosed += new FormClosedEventHandler(this.FormPwd_FormClosed);
            this.groupBoxRecover.ResumeLayout(false);
            this.groupBoxRecover.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Compared exactly, without trimming, unlike the recovery answers.
            if (this.txtPwd.Text == FormConfig.decryptPwd(this._pwdRow["pwd"].ToString()))
            {
                // The flag must be set before Close, because FormClosed reads it and would
                // otherwise report a cancelled start.
                Form1._pwdAuthorized = true;
                this.Close();
                return;
            }

            MessageBox.Show(Properties.Resources.mbxWrongPwd);
            this.txtPwd.Text = string.Empty;
            this.txtPwd.Focus();
        }

        private void FormPwd_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, whether by the exit button, Escape or the title bar.
            if (!Form1._pwdAuthorized)
            {
                MessageBox.Show(Properties.Resources.mbxCancelPwd);
            }
        }

        private void linkForget_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The text "null" marks an unset field; the question label then stays blank.
            if (this._pwdRow["question"].ToString() != "null")
            {
                this.lblQuestion.Text = FormConfig.decryptPwd(this._pwdRow["question"].ToString());
            }

            // E-mail recovery needs both the "authorized" flag and a stored address.
            // Convert.ToBoolean accepts only "True" or "False", in any case.
            bool byEmail = Convert.ToBoolean(this._pwdRow["authorized"].ToString()) && this._pwdRow["email"].ToString() != "null";
            this.lblEmailTip.Text = byEmail ? Properties.Resources.emailAuthorized : Properties.Resources.emailNotAuthorized;
            this.btnEmail.Text = Properties.Resources.emailPwd;
            this.txtEmail.Enabled = byEmail;
            this.btnEmail.Enabled = byEmail;
            this.groupBoxRecover.Visible = true;
            // Grows the window from 105 to 310 high so the group box (top 105, height 190) fits.
            this.ClientSize = new System.Drawing.Size(340, 310);
        }

        private void btnAnswer_Click(object sender, EventArgs e)
        {
            this.showPwdIfMatches("answer", this.txtAnswer.Text);
        }

        private void btnEmail_Click(object sender, EventArgs e)
        {
            this.showPwdIfMatches("email", this.txtEmail.Text);
        }

        /// <summary>
        /// Shows the password when the text given equals the stored (encrypted) field.
        /// </summary>
        private void showPwdIfMatches(string field, string text)
        {
            string stored = this._pwdRow[field].ToString();
            // Both sides are trimmed and blank input never matches, so leaving the box empty
            // cannot match an unset field.
            if (stored != "null" && text.Trim() != string.Empty && text.Trim() == FormConfig.decryptPwd(stored).Trim())
            {
                MessageBox.Show(Properties.Resources.pwdDisplay + FormConfig.decryptPwd(this._pwdRow["pwd"].ToString()));
            }
            else
            {
                MessageBox.Show(Properties.Resources.wrongPwd);
            }
        }
    }
}
