using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Obvilia.Properties;

namespace Obvilia
{
    /// <summary>
    /// 关于：产品名称与版本。
    /// </summary>
    public class AboutBox : Form
    {
        private Label lblAbout;
        private Label lblVersion;
        private Button btnOk;

        public AboutBox()
        {
            InitializeComponent();
            // The labels exist only after InitializeComponent, so the resource texts are set here
            // and not inside it.
            this.lblAbout.Text = Resources.aboutBoxAbout;
            this.lblVersion.Text = Resources.aboutBoxVersion;
        }

        private void InitializeComponent()
        {
            this.lblAbout = new Label();
            this.lblVersion = new Label();
            this.btnOk = new Button();
            this.SuspendLayout();
            // 
            // lblAbout
            // 
            this.lblAbout.Font = new Font(this.Font.FontFamily, 12F, FontStyle.Bold);
            this.lblAbout.Location = new Point(20, 20);
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Size = new Size(300, 50);
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new Point(20, 80);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(300, 40);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(245, 130);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // AboutBox
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnOk;
            this.ClientSize = new Size(340, 170);
            this.Controls.Add(this.lblAbout);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "关于";
            this.ResumeLayout(false);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
