using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Obvilia.Properties;

namespace Obvilia
{
    /// <summary>
    /// 建议反馈：用户写下建议，由系统默认的邮件程序（mailto:）发出。
    /// </summary>
    public class FormAdvice : Form
    {
        private const string adviceMailTo = "support@vendor.example";

        private Label lblTip;
        private TextBox txtAdvice;
        private Button btnSend;
        private Button btnCancel;

        public FormAdvice()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblTip = new Label();
            this.txtAdvice = new TextBox();
            this.btnSend = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblTip
            // 
            this.lblTip.Location = new Point(12, 12);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new Size(416, 20);
            this.lblTip.Text = "请写下您对本软件的意见或建议，点击“发送”后由邮件程序发出：";
            // 
            // txtAdvice
            // 
            this.txtAdvice.Location = new Point(12, 36);
            this.txtAdvice.Multiline = true;
            this.txtAdvice.Name = "txtAdvice";
            this.txtAdvice.ScrollBars = ScrollBars.Vertical;
            this.txtAdvice.Size = new Size(416, 180);
            // 
            // btnSend
            // 
            this.btnSend.Location = new Point(272, 226);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(75, 25);
            this.btnSend.Text = "发送";
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(353, 226);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "取消";
            // 
            // FormAdvice
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(440, 262);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.txtAdvice);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdvice";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "建议反馈";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // EscapeDataString percent-encodes the subject and body, so spaces, "&" and non-ASCII
            // text survive in the mailto URI. For example, a space becomes "%20".
            string mailTo = "mailto:" + adviceMailTo + "?subject=" + Uri.EscapeDataString(this.Text)
                + "&body=" + Uri.EscapeDataString(this.txtAdvice.Text);
            try
            {
                // Windows throws when no mail program is registered. On Linux the desktop's opener,
                // xdg-open, is started (Mono's shell execute opens only programs); it exits with an error
                // code, soon, when it finds none.
                Process p = Environment.OSVersion.Platform == PlatformID.Unix
                    ? Process.Start("xdg-open", "\"" + mailTo + "\"")
                    : Process.Start(mailTo);
                // The wait is at most 5000 ms. A null process or an opener still running then
                // counts as success. Only a non-zero exit within the wait counts as having no mail
                // program.
                if (p != null && p.WaitForExit(5000) && p.ExitCode != 0)
                {
                    MessageBox.Show(Resources.mbxNoEmailClient);
                    return;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.mbxNoEmailClient);
                return;
            }
            // This is shown once the launch was not refused; sending is left to the mail program.
            MessageBox.Show(Resources.mbxSuggestions);
            this.Close();
        }
    }
}
