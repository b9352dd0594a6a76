using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Obvilia
{
    /// <summary>
    /// 入门指南：使用本程序的最初几步。
    /// </summary>
    public class FormUserGuide : Form
    {
        private TextBox txtGuide;
        private Button btnClose;

        public FormUserGuide()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtGuide = new TextBox();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // txtGuide
            // 
            this.txtGuide.Location = new Point(12, 12);
            this.txtGuide.Multiline = true;
            this.txtGuide.Name = "txtGuide";
            this.txtGuide.ReadOnly = true;
            this.txtGuide.ScrollBars = ScrollBars.Vertical;
            this.txtGuide.Size = new Size(456, 300);
            this.txtGuide.TabStop = false;
            this.txtGuide.Text =
                "第一步  添加任务" + Environment.NewLine +
                "点击左侧的“新建任务”按钮（或“文件”菜单中的“新建任务”），填写标题、内容、类型、优先级、开始日期和截止日期，保存后任务出现在本周列表中。在列表上方的快速任务栏输入标题后回车，可以直接添加一条任务。" + Environment.NewLine + Environment.NewLine +
                "第二步  查看任务" + Environment.NewLine +
                "主窗口的标签页分别列出本周、本月的任务和尚未完成的任务；用“上一周/下一周”或日期选择切换时间，用“工作事务/个人事务”勾选框筛选任务。" + Environment.NewLine + Environment.NewLine +
                "第三步  处理任务" + Environment.NewLine +
                "双击任务或点击行中的修改按钮，可以修改任务、改变状态（如“已完成”）、添加子任务或设置提醒时间。到了提醒时间，程序会弹出提醒。" + Environment.NewLine + Environment.NewLine +
                "第四步  报表与统计" + Environment.NewLine +
                "“报表”菜单生成周报告、月报告和完成情况统计，报表可以导出为文件或打印。" + Environment.NewLine + Environment.NewLine +
                "第五步  按自己的习惯设置" + Environment.NewLine +
                "“工具”菜单中可以设置任务类型、优先级、状态、重复任务、隐私密码和皮肤，并可开启迷你便签和托盘图标。" + Environment.NewLine + Environment.NewLine +
                "更多帮助：“帮助”菜单中的“帮助文档”是完整的使用说明，“帮助助手”可以按关键字查找问题。";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Location = new Point(393, 322);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.Text = "关闭";
            // 
            // FormUserGuide
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(480, 360);
            this.Controls.Add(this.txtGuide);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUserGuide";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "入门指南";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
