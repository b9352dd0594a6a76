using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Obvilia
{
    /// <summary>
    /// Explains the two kinds of missions, work and personal.
    /// </summary>
    public class FormDifferPrivacy : Form
    {
        private Label lblExplain;
        /// <summary>
        /// Serves as both accept and cancel button, so Enter and Esc both close with
        /// DialogResult.OK.
        /// </summary>
        private Button btnClose;

        public FormDifferPrivacy()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblExplain = new Label();
            this.btnClose = new Button();
            this.SuspendLayout();

            this.lblExplain.Location = new Point(20, 20);
            this.lblExplain.Size = new Size(380, 150);
            this.lblExplain.Text = "工作任务：与工作有关的任务，例如会议、文档、出差。\n\n"
                + "个人事务：私人的事情，例如购物、缴费、家人的生日。\n\n"
                + "主窗口右侧的“工作任务”和“个人事务”两个勾选框可分别显示或隐藏这两类任务，"
                + "例如在同事面前只显示工作任务。子任务的属性总与它的主任务相同。";

            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Location = new Point(320, 180);
            this.btnClose.Size = new Size(80, 26);
            this.btnClose.Text = "关闭";

            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(420, 220);
            this.Controls.Add(this.lblExplain);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "工作任务与个人事务";
            this.ResumeLayout(false);
        }
    }
}
