using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Obvilia
{
    /// <summary>
    /// 用户指南：使用本程序的最初几步。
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
                "点击右侧的“新建任务”按钮（或“文件”菜单中的“新建任务”），填写标题、内容、类型、优先级和截止日期，保存后任务出现在周任务列表中。也可以在窗口下方的快速添加任务栏选择类型、输入标题，再点“添加”。" + Environment.NewLine + Environment.NewLine +
                "第二步  查看任务" + Environment.NewLine +
                "“周任务”“月任务”“未完成任务”标签页分别列出本周、本月的任务和尚未完成的任务；用“<< 向前”“向后 >>”或日期选择切换时间，用“工作任务”“个人事务”勾选框筛选任务。" + Environment.NewLine + Environment.NewLine +
                "第三步  处理任务" + Environment.NewLine +
                "点击行中的修改按钮，可以修改任务、改变状态（如“已完成”）；点击子任务按钮添加子任务；修改任务时还可以设置提醒时间，到时程序会弹出提醒。" + Environment.NewLine + Environment.NewLine +
                "第四步  报表与统计" + Environment.NewLine +
                "“报表”菜单生成周报表、月报表和任务完成率统计；“文件”菜单中的“导出/打印当前视图”把列表导出为文件或打印。" + Environment.NewLine + Environment.NewLine +
                "第五步  按自己的习惯设置" + Environment.NewLine +
                "“设置”菜单中的“系统设置”可以设置任务类型、优先级、状态、快捷任务和重复任务；还可以设置启动密码、更换皮肤、显示今日任务便签、最小化到系统托盘。别忘了用“文件”菜单中的“备份”保存您的任务。" + Environment.NewLine + Environment.NewLine +
                "更多帮助：“帮助”菜单中的“帮助文档”是完整的使用说明，“帮助助手”可以按关键字查找问题。";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Location = new Point(393, 322);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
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
            this.Text = "用户指南";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // A modal dialog is already closed by the button's DialogResult. Close is what ends a
            // dialog opened with Show.
            this.Close();
        }
    }
}
