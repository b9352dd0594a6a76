using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using Obvilia.Properties;

namespace Obvilia
{
    /// <summary>
    /// Edit dialog for one task stored in a per-day assignment file. Saving also keeps the quick
    /// mission and repeat mission files in step.
    /// </summary>
    public class FormModifyMission : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbxInsertState;
        private System.Windows.Forms.RadioButton radBtnPersonalAffair;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.RadioButton radBtnWorkAffair;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.DateTimePicker dTimeDeadline;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panPriority;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panTypes;
        private System.Windows.Forms.CheckBox checkBoxQuickMission;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dTimeReminderDate;
        private System.Windows.Forms.CheckBox checkBoxReminder;
        private System.Windows.Forms.ComboBox cbxMainMission;
        private System.Windows.Forms.Panel panRepeatMission;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ComboBox cbxEveryMonth;
        private System.Windows.Forms.RadioButton radButtonWeekly;
        private System.Windows.Forms.RadioButton radButtonMonthly;
        private System.Windows.Forms.CheckBox checkBoxRepeatMission;
        private System.Windows.Forms.CheckBox checkBoxSubMission;
        private System.Windows.Forms.TextBox txtContent;
        private System.Windows.Forms.Button btnNewCancel;
        private LinkLabel linkLblAffairTypeExpain;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericRemindMin;
        private System.Windows.Forms.NumericUpDown numericReminderHour;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnUpdateOk;
        private Form1 _mainForm;
        //用来记录查询任务时选择的tab页标签,查询任务时将任务都看作未完成的
        private int _tabMissionSelIndex;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormModifyMission));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.linkLblAffairTypeExpain = new System.Windows.Forms.LinkLabel();
            this.cbxInsertState = new System.Windows.Forms.ComboBox();
            this.radBtnPersonalAffair = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            this.radBtnWorkAffair = new System.Windows.Forms.RadioButton();
            this.label19 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.dTimeDeadline = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panPriority = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.panTypes = new System.Windows.Forms.Panel();
            this.checkBoxQuickMission = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericRemindMin = new System.Windows.Forms.NumericUpDown();
            this.numericReminderHour = new System.Windows.Forms.NumericUpDown();
            this.cbxMainMission = new System.Windows.Forms.ComboBox();
            this.panRepeatMission = new System.Windows.Forms.Panel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.cbxEveryMonth = new System.Windows.Forms.ComboBox();
            this.radButtonWeekly = new System.Windows.Forms.RadioButton();
            this.radButtonMonthly = new System.Windows.Forms.RadioButton();
            this.checkBoxRepeatMission = new System.Windows.Forms.CheckBox();
            this.checkBoxSubMission = new System.Windows.Forms.CheckBox();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dTimeReminderDate = new System.Windows.Forms.DateTimePicker();
            this.checkBoxReminder = new System.Windows.Forms.CheckBox();
            this.btnNewCancel = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnUpdateOk = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.numericRemindMin.BeginInit();
            this.numericReminderHour.BeginInit();
            this.panRepeatMission.SuspendLayout();
            this.SuspendLayout();

            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.linkLblAffairTypeExpain);
            this.groupBox1.Controls.Add(this.cbxInsertState);
            this.groupBox1.Controls.Add(this.radBtnPersonalAffair);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.radBtnWorkAffair);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtTitle);
            this.groupBox1.Controls.Add(this.dTimeDeadline);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.panPriority);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.panTypes);
            this.groupBox1.Controls.Add(this.checkBoxQuickMission);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // linkLblAffairTypeExpain
            // 
            this.linkLblAffairTypeExpain.AccessibleDescription = null;
            this.linkLblAffairTypeExpain.AccessibleName = null;
            resources.ApplyResources(this.linkLblAffairTypeExpain, "linkLblAffairTypeExpain");
            this.linkLblAffairTypeExpain.Font = null;
            this.linkLblAffairTypeExpain.Name = "linkLblAffairTypeExpain";
            this.linkLblAffairTypeExpain.TabStop = true;
            this.linkLblAffairTypeExpain.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblAffairTypeExpain_LinkClicked);
            // 
            // cbxInsertState
            // 
            this.cbxInsertState.AccessibleDescription = null;
            this.cbxInsertState.AccessibleName = null;
            resources.ApplyResources(this.cbxInsertState, "cbxInsertState");
            this.cbxInsertState.BackColor = System.Drawing.SystemColors.Window;
            this.cbxInsertState.BackgroundImage = null;
            this.cbxInsertState.Font = null;
            this.cbxInsertState.Name = "cbxInsertState";
            // 
            // radBtnPersonalAffair
            // 
            this.radBtnPersonalAffair.AccessibleDescription = null;
            this.radBtnPersonalAffair.AccessibleName = null;
            resources.ApplyResources(this.radBtnPersonalAffair, "radBtnPersonalAffair");
            this.radBtnPersonalAffair.BackgroundImage = null;
            this.radBtnPersonalAffair.Font = null;
            this.radBtnPersonalAffair.Name = "radBtnPersonalAffair";
            this.radBtnPersonalAffair.UseVisualStyleBackColor = true;
            this.radBtnPersonalAffair.CheckedChanged += new System.EventHandler(this.radBtnPersonalAffair_CheckedChanged);
            // 
            // label18
            // 
            this.label18.AccessibleDescription = null;
            this.label18.AccessibleName = null;
            resources.ApplyResources(this.label18, "label18");
            this.label18.Font = null;
            this.label18.Name = "label18";
            // 
            // radBtnWorkAffair
            // 
            this.radBtnWorkAffair.AccessibleDescription = null;
            this.radBtnWorkAffair.AccessibleName = null;
            resources.ApplyResources(this.radBtnWorkAffair, "radBtnWorkAffair");
            this.radBtnWorkAffair.BackgroundImage = null;
            this.radBtnWorkAffair.Checked = true;
            this.radBtnWorkAffair.Font = null;
            this.radBtnWorkAffair.Name = "radBtnWorkAffair";
            this.radBtnWorkAffair.TabStop = true;
            this.radBtnWorkAffair.UseVisualStyleBackColor = true;
            this.radBtnWorkAffair.CheckedChanged += new System.EventHandler(this.radBtnWorkAffair_CheckedChanged);
            // 
            // label19
            // 
            this.label19.AccessibleDescription = null;
            this.label19.AccessibleName = null;
            resources.ApplyResources(this.label19, "label19");
            this.label19.Font = null;
            this.label19.Name = "label19";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // txtTitle
            // 
            this.txtTitle.AccessibleDescription = null;
            this.txtTitle.AccessibleName = null;
            resources.ApplyResources(this.txtTitle, "txtTitle");
            this.txtTitle.BackColor = System.Drawing.SystemColors.Window;
            this.txtTitle.BackgroundImage = null;
            this.txtTitle.Font = null;
            this.txtTitle.Name = "txtTitle";
            // 
            // dTimeDeadline
            // 
            this.dTimeDeadline.AccessibleDescription = null;
            this.dTimeDeadline.AccessibleName = null;
            resources.ApplyResources(this.dTimeDeadline, "dTimeDeadline");
            this.dTimeDeadline.BackgroundImage = null;
            this.dTimeDeadline.CalendarFont = null;
            this.dTimeDeadline.CustomFormat = null;
            this.dTimeDeadline.Font = null;
            this.dTimeDeadline.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTimeDeadline.Name = "dTimeDeadline";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // panPriority
            // 
            this.panPriority.AccessibleDescription = null;
            this.panPriority.AccessibleName = null;
            resources.ApplyResources(this.panPriority, "panPriority");
            this.panPriority.BackgroundImage = null;
            this.panPriority.Font = null;
            this.panPriority.Name = "panPriority";
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // panTypes
            // 
            this.panTypes.AccessibleDescription = null;
            this.panTypes.AccessibleName = null;
            resources.ApplyResources(this.panTypes, "panTypes");
            this.panTypes.BackgroundImage = null;
            this.panTypes.Font = null;
            this.panTypes.Name = "panTypes";
            // 
            // checkBoxQuickMission
            // 
            this.checkBoxQuickMission.AccessibleDescription = null;
            this.checkBoxQuickMission.AccessibleName = null;
            resources.ApplyResources(this.checkBoxQuickMission, "checkBoxQuickMission");
            this.checkBoxQuickMission.BackgroundImage = null;
            this.checkBoxQuickMission.Font = null;
            this.checkBoxQuickMission.Name = "checkBoxQuickMission";
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.numericRemindMin);
            this.groupBox2.Controls.Add(this.numericReminderHour);
            this.groupBox2.Controls.Add(this.cbxMainMission);
            this.groupBox2.Controls.Add(this.panRepeatMission);
            this.groupBox2.Controls.Add(this.checkBoxRepeatMission);
            this.groupBox2.Controls.Add(this.checkBoxSubMission);
            this.groupBox2.Controls.Add(this.txtContent);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.dTimeReminderDate);
            this.groupBox2.Controls.Add(this.checkBoxReminder);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // numericRemindMin
            // 
            this.numericRemindMin.AccessibleDescription = null;
            this.numericRemindMin.AccessibleName = null;
            resources.ApplyResources(this.numericRemindMin, "numericRemindMin");
            this.numericRemindMin.Font = null;
            this.numericRemindMin.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericRemindMin.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericRemindMin.Name = "numericRemindMin";
            // 
            // numericReminderHour
            // 
            this.numericReminderHour.AccessibleDescription = null;
            this.numericReminderHour.AccessibleName = null;
            resources.ApplyResources(this.numericReminderHour, "numericReminderHour");
            this.numericReminderHour.Font = null;
            this.numericReminderHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericReminderHour.Name = "numericReminderHour";
            this.numericReminderHour.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            // 
            // cbxMainMission
            // 
            this.cbxMainMission.AccessibleDescription = null;
            this.cbxMainMission.AccessibleName = null;
            resources.ApplyResources(this.cbxMainMission, "cbxMainMission");
            this.cbxMainMission.BackColor = System.Drawing.SystemColors.Window;
            this.cbxMainMission.BackgroundImage = null;
            this.cbxMainMission.Font = null;
            this.cbxMainMission.Name = "cbxMainMission";
            // 
            // panRepeatMission
            // 
            this.panRepeatMission.AccessibleDescription = null;
            this.panRepeatMission.AccessibleName = null;
            resources.ApplyResources(this.panRepeatMission, "panRepeatMission");
            this.panRepeatMission.BackgroundImage = null;
            this.panRepeatMission.Controls.Add(this.linkLabel1);
            this.panRepeatMission.Controls.Add(this.cbxEveryMonth);
            this.panRepeatMission.Controls.Add(this.radButtonWeekly);
            this.panRepeatMission.Controls.Add(this.radButtonMonthly);
            this.panRepeatMission.Font = null;
            this.panRepeatMission.Name = "panRepeatMission";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AccessibleDescription = null;
            this.linkLabel1.AccessibleName = null;
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Font = null;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // cbxEveryMonth
            // 
            this.cbxEveryMonth.AccessibleDescription = null;
            this.cbxEveryMonth.AccessibleName = null;
            resources.ApplyResources(this.cbxEveryMonth, "cbxEveryMonth");
            this.cbxEveryMonth.BackColor = System.Drawing.SystemColors.Window;
            this.cbxEveryMonth.BackgroundImage = null;
            this.cbxEveryMonth.Font = null;
            this.cbxEveryMonth.Items.AddRange(new object[] {
            resources.GetString("cbxEveryMonth.Items"),
            resources.GetString("cbxEveryMonth.Items1"),
            resources.GetString("cbxEveryMonth.Items2"),
            resources.GetString("cbxEveryMonth.Items3"),
            resources.GetString("cbxEveryMonth.Items4")});
            this.cbxEveryMonth.Name = "cbxEveryMonth";
            // 
            // radButtonWeekly
            // 
            this.radButtonWeekly.AccessibleDescription = null;
            this.radButtonWeekly.AccessibleName = null;
            resources.ApplyResources(this.radButtonWeekly, "radButtonWeekly");
            this.radButtonWeekly.BackColor = System.Drawing.Color.Transparent;
            this.radButtonWeekly.BackgroundImage = null;
            this.radButtonWeekly.Font = null;
            this.radButtonWeekly.Name = "radButtonWeekly";
            this.radButtonWeekly.UseVisualStyleBackColor = false;
            // 
            // radButtonMonthly
            // 
            this.radButtonMonthly.AccessibleDescription = null;
            this.radButtonMonthly.AccessibleName = null;
            resources.ApplyResources(this.radButtonMonthly, "radButtonMonthly");
            this.radButtonMonthly.BackgroundImage = null;
            this.radButtonMonthly.Font = null;
            this.radButtonMonthly.Name = "radButtonMonthly";
            this.radButtonMonthly.CheckedChanged += new System.EventHandler(this.radButtonMonthly_CheckedChanged);
            // 
            // checkBoxRepeatMission
            // 
            this.checkBoxRepeatMission.AccessibleDescription = null;
            this.checkBoxRepeatMission.AccessibleName = null;
            resources.ApplyResources(this.checkBoxRepeatMission, "checkBoxRepeatMission");
            this.checkBoxRepeatMission.BackgroundImage = null;
            this.checkBoxRepeatMission.Font = null;
            this.checkBoxRepeatMission.Name = "checkBoxRepeatMission";
            this.checkBoxRepeatMission.CheckedChanged += new System.EventHandler(this.checkBoxRepeatMission_CheckedChanged);
            // 
            // checkBoxSubMission
            // 
            this.checkBoxSubMission.AccessibleDescription = null;
            this.checkBoxSubMission.AccessibleName = null;
            resources.ApplyResources(this.checkBoxSubMission, "checkBoxSubMission");
            this.checkBoxSubMission.BackgroundImage = null;
            this.checkBoxSubMission.Font = null;
            this.checkBoxSubMission.Name = "checkBoxSubMission";
            this.checkBoxSubMission.CheckedChanged += new System.EventHandler(this.checkBoxSubMission_CheckedChanged);
            // 
            // txtContent
            // 
            this.txtContent.AccessibleDescription = null;
            this.txtContent.AccessibleName = null;
            resources.ApplyResources(this.txtContent, "txtContent");
            this.txtContent.BackColor = System.Drawing.SystemColors.Window;
            this.txtContent.BackgroundImage = null;
            this.txtContent.Font = null;
            this.txtContent.Name = "txtContent";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // dTimeReminderDate
            // 
            this.dTimeReminderDate.AccessibleDescription = null;
            this.dTimeReminderDate.AccessibleName = null;
            resources.ApplyResources(this.dTimeReminderDate, "dTimeReminderDate");
            this.dTimeReminderDate.BackgroundImage = null;
            this.dTimeReminderDate.CalendarFont = null;
            this.dTimeReminderDate.CustomFormat = null;
            this.dTimeReminderDate.Font = null;
            this.dTimeReminderDate.Name = "dTimeReminderDate";
            // 
            // checkBoxReminder
            // 
            this.checkBoxReminder.AccessibleDescription = null;
            this.checkBoxReminder.AccessibleName = null;
            resources.ApplyResources(this.checkBoxReminder, "checkBoxReminder");
            this.checkBoxReminder.BackgroundImage = null;
            this.checkBoxReminder.Font = null;
            this.checkBoxReminder.Name = "checkBoxReminder";
            this.checkBoxReminder.UseVisualStyleBackColor = true;
            this.checkBoxReminder.CheckedChanged += new System.EventHandler(this.checkBoxReminder_CheckedChanged);
            // 
            // btnNewCancel
            // 
            this.btnNewCancel.AccessibleDescription = null;
            this.btnNewCancel.AccessibleName = null;
            resources.ApplyResources(this.btnNewCancel, "btnNewCancel");
            this.btnNewCancel.BackgroundImage = null;
            this.btnNewCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnNewCancel.Font = null;
            this.btnNewCancel.Name = "btnNewCancel";
            this.btnNewCancel.Click += new System.EventHandler(this.btnNewCancel_Click);
            // 
            // btnDel
            // 
            this.btnDel.AccessibleDescription = null;
            this.btnDel.AccessibleName = null;
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.BackgroundImage = null;
            this.btnDel.Font = null;
            this.btnDel.Name = "btnDel";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnUpdateOk
            // 
            this.btnUpdateOk.AccessibleDescription = null;
            this.btnUpdateOk.AccessibleName = null;
            resources.ApplyResources(this.btnUpdateOk, "btnUpdateOk");
            this.btnUpdateOk.BackgroundImage = null;
            this.btnUpdateOk.Font = null;
            this.btnUpdateOk.Name = "btnUpdateOk";
            this.btnUpdateOk.Click += new System.EventHandler(this.btnUpdateOk_Click);
            // 
            // FormModifyMission
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnNewCancel;
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnNewCancel);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnUpdateOk);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormModifyMission";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.numericRemindMin.EndInit();
            this.numericReminderHour.EndInit();
            this.panRepeatMission.ResumeLayout(false);
            this.panRepeatMission.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// fileName is the day file name without extension, and currId is the task's id inside it.
        /// Data paths are relative to the working directory.
        /// </summary>
        public FormModifyMission(Form1 mainForm, int tabMissionSelectedIndex, string fileName, string currId)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            this._mainForm = mainForm;
            this._tabMissionSelIndex = tabMissionSelectedIndex;
            this.switchSkin();
            DataSet _ds = new DataSet();
            string _path;
            _path =  "../../data/assignments/" + fileName + ".xml";
            // The type and priority buttons must be rebuilt before the loops below check the
            // matching ones, and the state list must be bound before its SelectedValue is set.
            this.initMissionType();
            this.initMissionPri();
            this.initMissionState();
            _ds.ReadXml(_path);
            DataRow _dr;
            // This unattached new row is replaced by the stored row whose id matches currId.
            _dr = _ds.Tables[0].NewRow();
            //根据id找到此行数据
            for (int i = 0; i < _ds.Tables[0].Rows.Count; i++)
            {
                if (_ds.Tables[0].Rows[i]["id"].ToString() == currId)
                {
                    _dr = _ds.Tables[0].Rows[i];
                    break;
                }
            }
            //设置表单内容
            this.txtTitle.Text = _dr["title"].ToString();
            // The state list's ValueMember is stateName, so the stored state text selects the
            // item.
            this.cbxInsertState.SelectedValue = _dr["state"].ToString();
            foreach (RadioButton type in mainForm.radButtonType)
            {
                if (type.Text.ToString() == _dr["type"].ToString())
                {
                    type.Checked = true;
                }
            }
            foreach(RadioButton pri in mainForm.radButtonPriority)
            {
                if (pri.Text.ToString() == _dr["priorityName"].ToString())
                {
                    pri.Checked = true;
                }
            }
            this.dTimeDeadline.Value = Convert.ToDateTime(_dr["deadLine"].ToString());
            //加载快速任务
            DataSet _dsQM = new DataSet();
            _dsQM.ReadXml("../../data/quickMissions.xml");
            if (_dsQM.Tables.Count == 0 || _dsQM.Tables[0].Rows.Count == 0)
                this.checkBoxQuickMission.Checked = false;
            else
            {
                int m;
                for (m = 0; m < _dsQM.Tables[0].Rows.Count; m++)
                {
                    // Quick missions are matched by source, which has the form fileName/id.
                    if (_dsQM.Tables[0].Rows[m]["source"].ToString() == fileName + "/" + _dr["id"].ToString())
                        break;
                }
                if (_dsQM.Tables[0].Rows.Count == m)
                    this.checkBoxQuickMission.Checked = false;
                else
                    this.checkBoxQuickMission.Checked = true;
            }
            //加载子任务查询框
            if (_dr["parentId"].ToString() == "null")
            { 
                // A task that has children cannot itself become a subtask, so only one level of
                // nesting is ever offered.
                if (this.hasChild(_ds.Tables[0], currId))//如果有子任务则不允许指定为子任务
                {
                    this.checkBoxSubMission.Checked = false;
                    this.checkBoxSubMission.Enabled = false;
                }
                else//没有子任务，则下拉框不可用
                {
                    this.checkBoxSubMission.Checked = false;
                    this.cbxMainMission.Enabled = false;
                }
            }
            else//原来为子任务则加载主任务
            {
                this.cbxMainMission.Enabled = true;
                // The box must be checked before loadMainMissions runs, because that method only
                // fills the list when it is checked. Checking it also raises CheckedChanged, which
                // loads the list from currDisplayMission.
                this.checkBoxSubMission.Checked = true;
                this.loadMainMissions(_path);
                // This can only be set after loadMainMissions has bound the list with id as
                // ValueMember.
                this.cbxMainMission.SelectedValue = _dr["parentId"].ToString();
            }
            //加载循环任务查询框
            DataSet _dsRM = new DataSet();
            _dsRM.ReadXml("../../data/repeatMissions.xml");
            if (_dsRM.Tables.Count == 0 || _dsRM.Tables[0].Rows.Count == 0)
                this.checkBoxRepeatMission.Checked = false;
            else
            {
                int n;
                for (n = 0; n < _dsRM.Tables[0].Rows.Count; n++)
                {
                    if (_dsRM.Tables[0].Rows[n]["id"].ToString() == fileName + "/" + _dr["id"].ToString())
                        break;
                }
                if (_dsRM.Tables[0].Rows.Count == n)
                    this.checkBoxRepeatMission.Checked = false;
                else
                {
                    this.checkBoxRepeatMission.Checked = true;
                    if (_dsRM.Tables[0].Rows[n]["repeatType"].ToString() == "Weekly")
                        this.radButtonWeekly.Checked = true;
                    else
                    {
                        this.radButtonMonthly.Checked = true;
                        // The repeat type is stored as "Monthly" plus one digit, so index 7 is
                        // that digit. For example "Monthly3" selects item index 2. This matches
                        // the save side, which writes SelectedIndex + 1. One digit covers the five
                        // list items.
                        this.cbxEveryMonth.SelectedIndex = Convert.ToInt32(_dsRM.Tables[0].Rows[n]["repeatType"].ToString().Substring(7, 1)) - 1;
                    }
                }
            }
            //加载内容查询框
            this.txtContent.Text = _dr["content"].ToString();
            //查询提醒
            if (_dr["alertTime"].ToString() == "null")
                this.checkBoxReminder.Checked = false;
            else
            {
                // alertTime is either "null" or an OLE Automation date stored as a number.
                DateTime _reminderDate = DateTime.FromOADate(Convert.ToDouble(_dr["alertTime"].ToString()));
                this.checkBoxReminder.Checked = true;
                this.dTimeReminderDate.Value = _reminderDate;
                this.numericReminderHour.Value = _reminderDate.Hour;
                this.numericRemindMin.Value = _reminderDate.Minute;
            }
            //查询私密性
            if (_dr["privacy"].ToString() == "personal")
                this.radBtnPersonalAffair.Checked = true;
            else
                this.radBtnWorkAffair.Checked = true;
            // A subtask's privacy is set through its parent, so the buttons are locked here.
            if (_dr["parentId"].ToString() != "null")//子任务默认隐私属性不可修改
            {
                this.radBtnPersonalAffair.Enabled = false;
                this.radBtnWorkAffair.Enabled = false;
            }
        }

        public void switchSkin()
        {
            this.BackgroundImage = this.BackgroundImage = Image.FromFile("../../" + Form1._resolution._skinPath + Form1._currSkin + "/panNewBack.jpg");
        }

        private void checkBoxRepeatMission_CheckedChanged(object sender, System.EventArgs e)
        {
            if(this.checkBoxRepeatMission.Checked)
            {
                this.radButtonMonthly.Enabled = true;
                this.radButtonWeekly.Enabled = true;
            }
            else
            {
                // Clearing the monthly button raises its handler, which also resets the month
                // list.
                this.radButtonMonthly.Checked = false;
                this.radButtonWeekly.Checked = false;
                this.radButtonMonthly.Enabled = false;
                this.radButtonWeekly.Enabled = false;
                this.cbxEveryMonth.Enabled = false;
            }
        }

        private void radButtonMonthly_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radButtonMonthly.Checked)
            {
                this.cbxEveryMonth.Enabled = true;
            }
            else
            {
                // Clearing the selection keeps an old month from being saved, since validation
                // only runs while the list is enabled.
                this.cbxEveryMonth.SelectedIndex = -1;
                this.cbxEveryMonth.Enabled = false;
            }
        }

        private void checkBoxSubMission_CheckedChanged(object sender, System.EventArgs e)
        {
            string _path =  "../../data/assignments/" + this._mainForm.currDisplayMission + ".xml";
            this.loadMainMissions(_path);
        }
        
        private void initMissionType()
        {
            string currType= Form1._typeOthers;
            // The button arrays belong to the main form and are disposed and rebuilt each time
            // this dialog opens.
            if (this._mainForm.radButtonType != null)
            {
                foreach (RadioButton rad in this._mainForm.radButtonType)
                {
                    rad.Dispose();
                }
                this._mainForm.radButtonType = null;
                
            }
            //读取radiobutton的name存取
            DataSet _dsType = new DataSet();
            _dsType.ReadXml("../../data/types.xml");
            int _btnTypeCount;
            _btnTypeCount = _dsType.Tables[0].Rows.Count;
            this._mainForm.radButtonType = new RadioButton[_btnTypeCount];
            //初始化任务类型座标
            int X; int Y; int currX;
            for (int i = 0; i < _btnTypeCount; i++)
            {
                X = 0; Y = 15; currX = 0;
                for (int k = 0; k < _btnTypeCount; k++)
                {
                    if (Form1._LANGVersion == "CHS")
                    {
                        // Width estimate: 15 px per character plus 22 for CHS, 7 px plus 22
                        // otherwise. A 4-character CHS name gives 82 px. When the total width of
                        // all types exceeds 600, Y becomes 0 so a second row at Y + 20 fits.
                        currX += (_dsType.Tables["types"].Rows[k]["typeName"].ToString().Length * 15 + 22);
                    }
                    else
                    {
                        currX += (_dsType.Tables["types"].Rows[k]["typeName"].ToString().Length * 7 + 22);
                    }
                    if (currX > 600)
                        {
                            Y = 0; break;
                        }
                }
                this._mainForm.radButtonType[i] = new RadioButton();
                this.panTypes.Controls.Add(this._mainForm.radButtonType[i]);
                this._mainForm.radButtonType[i].Text = _dsType.Tables["types"].Rows[i]["typeName"].ToString();
                if (this._mainForm.radButtonType[i].Text.ToString() == currType)
                {
                    this._mainForm.radButtonType[i].Checked = true;
                }
                if (Form1._LANGVersion == "CHS")
                {
                    this._mainForm.radButtonType[i].Size = new Size(this._mainForm.radButtonType[i].Text.ToString().Length * 15 + 22, 24);
                }
                else
                {
                    this._mainForm.radButtonType[i].Size = new Size(this._mainForm.radButtonType[i].Text.ToString().Length * 7 + 22, 24);
                }
                if (i == 0)
                {
                    this._mainForm.radButtonType[i].Location = new Point(X,Y);
                    continue;
                }
                else
                {
                    this._mainForm.radButtonType[i].Location = new Point(this._mainForm.radButtonType[i - 1].Location.X + this._mainForm.radButtonType[i - 1].Size.Width + 10, this._mainForm.radButtonType[i - 1].Location.Y);
                }
                // A button that starts past x 600 on the top row moves to the start of the second
                // row. The buttons after it follow it there.
                if (this._mainForm.radButtonType[i].Location.X > 600)
                {
                    if (this._mainForm.radButtonType[i].Location.Y == 0)
                        this._mainForm.radButtonType[i].Location = new Point(X, Y + 20);
                }
            }

        }

        private void initMissionPri()
        {
            string _currPri = Form1._priCommon;

            if (this._mainForm.radButtonPriority != null)
            {
                foreach (RadioButton rad in this._mainForm.radButtonPriority)
                {
                    rad.Dispose();
                }
                this._mainForm.radButtonPriority = null;
            }

            DataSet _dsPri = new DataSet();
            _dsPri.ReadXml("../../data/priority.xml");
            int _btnPriCount;
            _btnPriCount = _dsPri.Tables[0].Rows.Count;
            this._mainForm.radButtonPriority = new RadioButton[_btnPriCount];

            //初始化任务优先级座标
            int X; int Y;
            for (int i = 0; i < _btnPriCount; i++)
            {
                X = 0; Y = 5;


                this._mainForm.radButtonPriority[i] = new RadioButton();
                this.panPriority.Controls.Add(this._mainForm.radButtonPriority[i]);
                this._mainForm.radButtonPriority[i].Text = _dsPri.Tables["priority"].Rows[i]["name"].ToString();
                if (this._mainForm.radButtonPriority[i].Text.ToString() == _currPri)
                {
                    this._mainForm.radButtonPriority[i].Checked = true;
                }
                if (Form1._LANGVersion == "CHS")
                {
                    this._mainForm.radButtonPriority[i].Size = new Size(this._mainForm.radButtonPriority[i].Text.ToString().Length * 15 + 22, 24);
                }
                else
                {
                    // 8.8 px per character plus 20, rounded. A 6-character name gives 52.8,
                    // rounded to 53, plus 20 = 73 px.
                    this._mainForm.radButtonPriority[i].Size = new Size(Convert.ToInt32(this._mainForm.radButtonPriority[i].Text.ToString().Length * 8.8) + 20, 24);
                }

                if (i == 0)
                {
                    this._mainForm.radButtonPriority[i].Location = new Point(X, Y);
                    continue;
                }
                else
                {
                    this._mainForm.radButtonPriority[i].Location = new Point(this._mainForm.radButtonPriority[i - 1].Location.X + this._mainForm.radButtonPriority[i - 1].Size.Width + 10, this._mainForm.radButtonPriority[i - 1].Location.Y);
                }
            }

        }



        private void initMissionState()
        {
            DataSet _dsState = new DataSet();
            _dsState.ReadXml("../../data/state.xml");
            //加载任务状态
            this.cbxInsertState.DisplayMember = "stateName";
            // The members are set before DataSource, so the list binds once with the right
            // columns.
            this.cbxInsertState.ValueMember = "stateName";
            this.cbxInsertState.DataSource = _dsState.Tables[0];
        }



        private void loadMainMissions(string path)
        {
            if (this.checkBoxSubMission.Checked)
            {
                this.cbxMainMission.Enabled = true;
                DataSet _ds = new DataSet();
                DataTable _dt = new DataTable();
                if (System.IO.File.Exists(path))
                {
                    this.cbxMainMission.Enabled = true;
                    this.checkBoxSubMission.Enabled = true;
                    _ds.ReadXml(path);
                    // A file with no task rows gives no tables. In that case the subtask option is
                    // turned off.
                    if (_ds.Tables.Count == 0)
                    {
                        MessageBox.Show(Obvilia.Properties.Resources.mbxMainMissionLoadFail);
                        this.cbxMainMission.Enabled = false;
                        this.checkBoxSubMission.Checked = false;
                        this.checkBoxSubMission.Enabled = false;
                        _ds.Dispose();
                        this.cbxMainMission.Enabled = false;
                        return;
                    }
                    else
                    {
                        _dt.Columns.Add("id", typeof(string));
                        _dt.Columns.Add("title", typeof(string));
                    }
                    for (int i = 0; i < _ds.Tables[0].Rows.Count; i++)
                    {
                        // Only top-level tasks other than the one being edited are offered as
                        // parents.
                        if (_ds.Tables[0].Rows[i]["parentId"].ToString() == "null" && _ds.Tables[0].Rows[i]["id"].ToString() != this._mainForm.currDealId)
                        {
                            DateTime _startDate = Convert.ToDateTime(_ds.Tables[0].Rows[i]["startDate"].ToString());
                            DateTime _deadline = Convert.ToDateTime(_ds.Tables[0].Rows[i]["deadLine"].ToString());
                            // The display form is "M/D--M/D:  title". A text over 103 characters
                            // is cut to 100 plus "...", so 110 characters become 103.
                            string _title = _startDate.Month.ToString() + "/" + _startDate.Day.ToString() + "--" + _deadline.Month.ToString() + "/" + _deadline.Day.ToString() + ":  " + _ds.Tables[0].Rows[i]["title"].ToString();
                            if (_title.Length > 103)
                            {
                                _title = _title.Substring(0, 100) + "...";
                            }
                            DataRow _dr = _dt.NewRow();
                            _dr["id"] = _ds.Tables[0].Rows[i]["id"].ToString();
                            _dr["title"] = _title;
                            _dt.Rows.Add(_dr);
                        }
                    }
                    // With no other top-level task there is no parent to offer.
                    if (_dt.Rows.Count == 0)
                    {
                        MessageBox.Show(Obvilia.Properties.Resources.mbxMainMissionLoadFail);
                        this.checkBoxSubMission.Checked = false;
                        _ds.Dispose();
                        return;
                    }
                    this.cbxMainMission.DataSource = _dt;
                    this.cbxMainMission.DisplayMember = "title";
                    this.cbxMainMission.ValueMember = "id";
                }
                else
                {
                    MessageBox.Show(Obvilia.Properties.Resources.mbxMainMissionLoadFail);
                    this.cbxMainMission.Enabled = false;
                    this.checkBoxSubMission.Checked = false;
                    this.checkBoxSubMission.Enabled = false;
                }
                _ds.Dispose();
            }
            else
            {
                this.cbxMainMission.Enabled = false;
            }
        }
        //保存快速任务
        public void saveQuickMission(string path, string fileName, string quickMissionId)
        {
            // A new entry starts with frequency "0".
            if (this.checkBoxQuickMission.Checked)
            {
                XmlDocument _xmlDoc = new XmlDocument();
                _xmlDoc.Load("../../data/quickMissions.xml");
                DataSet _ds = new DataSet();
                _ds.ReadXml(path);
                XmlElement _xmlMission = _xmlDoc.CreateElement("", "missions", "");
                //source
                XmlElement _xmlElement = _xmlDoc.CreateElement("", "source", "");
                XmlText _xmlText = _xmlDoc.CreateTextNode(fileName + "/" + quickMissionId);
                _xmlElement.AppendChild(_xmlText);
                _xmlMission.AppendChild(_xmlElement);
                //title
                _xmlElement = _xmlDoc.CreateElement("", "title", "");
                _xmlText = _xmlDoc.CreateTextNode(this.txtTitle.Text.ToString());
                _xmlElement.AppendChild(_xmlText);
                _xmlMission.AppendChild(_xmlElement);
                //frequency
                _xmlElement = _xmlDoc.CreateElement("", "frequency", "");
                _xmlText = _xmlDoc.CreateTextNode("0");
                _xmlElement.AppendChild(_xmlText);
                _xmlMission.AppendChild(_xmlElement);
                //privacy
                string _currPrivacy;
                if (this.radBtnPersonalAffair.Checked)
                {
                    _currPrivacy = "personal";
                }
                else
                {
                    _currPrivacy = "work";
                }
                _xmlElement = _xmlDoc.CreateElement("", "privacy", "");
                _xmlText = _xmlDoc.CreateTextNode(_currPrivacy);
                _xmlElement.AppendChild(_xmlText);
                _xmlMission.AppendChild(_xmlElement);
                //类别
                _xmlElement = _xmlDoc.CreateElement("", "type", "");
                _xmlText = _xmlDoc.CreateTextNode(this.getSelectedControl(this._mainForm.radButtonType).Text.ToString());
                _xmlElement.AppendChild(_xmlText);
                _xmlMission.AppendChild(_xmlElement);
                //优先权
                _xmlElement = _xmlDoc.CreateElement("", "priority", "");
                _xmlText = _xmlDoc.CreateTextNode(this.getSelectedControl(this._mainForm.radButtonPriority).Text.ToString());
                _xmlElement.AppendChild(_xmlText);
                _xmlMission.AppendChild(_xmlElement);
                //状态
                _xmlElement = _xmlDoc.CreateElement("", "state", "");
                _xmlText = _xmlDoc.CreateTextNode(this.cbxInsertState.SelectedValue.ToString());
                _xmlElement.AppendChild(_xmlText);
                _xmlMission.AppendChild(_xmlElement);
                _xmlDoc.DocumentElement.AppendChild(_xmlMission);
                _xmlDoc.Save("../../data/quickMissions.xml");
            }
        }

        //处理循环任务
        private void dealRepeatMission(string path,string fileName,string sourceId,string parentId,string priName,string priValue)
        {
            if (this.checkBoxRepeatMission.Checked)
            {
                string _path;
                string _selId;
                //是子任务则改父任务的查找
                if (this.checkBoxSubMission.Checked)
                {
                    DataSet _ds = new DataSet();
                    _ds.ReadXml(path);
                    int i;
                    for (i = 0; i < _ds.Tables[0].Rows.Count; i++)
                    {
                        if (_ds.Tables[0].Rows[i]["id"].ToString() == this.cbxMainMission.SelectedValue.ToString())
                            break;
                    }
                    DataRow _dr = _ds.Tables[0].Rows[i];
                    _selId = fileName + "/" + _dr["id"].ToString();
                    //无论父任务子任务是否是循环任务都应该在查找到的子任务文件中设为空  [_type][parentId]
                    //如果这个任务是子任务那么父任务在此处理，如果是父任务，那么在这同样处理父任务
                    if (this.radButtonWeekly.Checked)
                    {
                        this.saveRepeatMission(_selId, "null", _dr["title"].ToString(), _dr["content"].ToString(), _dr["priorityName"].ToString(), _dr["priorityValue"].ToString(), _dr["type"].ToString(), "Weekly");
                    }
                    else if (this.radButtonMonthly.Checked)
                    {
                        this.saveRepeatMission(_selId, "null", _dr["title"].ToString(), _dr["content"].ToString(), _dr["priorityName"].ToString(), _dr["priorityValue"].ToString(), _dr["type"].ToString(), "Monthly" + (this.cbxEveryMonth.SelectedIndex + 1).ToString());
                    }
                }
                if (this.radButtonWeekly.Checked)
                {
                    DataSet _ds = new DataSet();
                    _ds.ReadXml(path);
                    string _parentId;
                    // Every id in repeatMissions.xml has the form fileName/id, so a parent id is
                    // qualified the same way before it is stored. "null" stays as it is.
                    if (parentId == "null")
                        _parentId = "null";
                    else
                        _parentId = fileName + "/" + parentId;
                    _path = fileName + "/" + sourceId;
                    this.saveRepeatMission(_path, _parentId, this.txtTitle.Text.ToString(), this.txtContent.Text.ToString(), priName, priValue, this.getSelectedControl(this._mainForm.radButtonType).Text.ToString(), "Weekly");
                }
                else if (this.radButtonMonthly.Checked)
                {
                    DataSet _ds = new DataSet();
                    _ds.ReadXml(path);
                    string _parentId;
                    if (parentId == "null")
                        _parentId = "null";
                    else
                        _parentId = fileName + "/" + parentId;
                    _path = fileName + "/" + sourceId;
                    this.saveRepeatMission(_path, _parentId, this.txtTitle.Text.ToString(), this.txtContent.Text.ToString(), priName, priValue, this.getSelectedControl(this._mainForm.radButtonType).Text.ToString(), "Monthly" + (this.cbxEveryMonth.SelectedIndex + 1).ToString());
                }
            }
            else
            {
                // A task whose repeat box was cleared loses its repeat entry.
                this.delRepeatMission(sourceId, fileName);
            }
        }

        //保存循环任务
        private void saveRepeatMission(string currId,string parentid, string title, string content,string priName, string priValue,string missionType,string repeatType)
        {
            XmlDocument _xmlDoc = new XmlDocument();
            _xmlDoc.Load("../../data/repeatMissions.xml");
            // Repeat entries are keyed by "fileName/id". The entry is added when missing and
            // updated in place when it exists.
            string _xPath = "descendant::missions[id='" + currId + "']";
            XmlNode _oriData = _xmlDoc.SelectSingleNode(_xPath);
            string _currPrivacy;
            if (this.radBtnPersonalAffair.Checked)
            {
                _currPrivacy = "personal";
            }
            else
            {
                _currPrivacy = "work";
            }
            if (_oriData == null)//判断此文档的XML节点是否存在   id查找第一行时也可以使用
            {
                //id
                XmlElement _xmlMission = _xmlDoc.CreateElement("", "missions", "");
                XmlElement _xmlElement = _xmlDoc.CreateElement("", "id", "");
                XmlText _xmlText = _xmlDoc.CreateTextNode(currId);
                _xmlElement.AppendChild(_xmlText);
                _xmlMission.AppendChild(_xmlElement);
                //parentid
                _xmlElement = _xmlDoc.CreateElement("", "parentId", "");
                _xmlText = _xmlDoc.CreateTextNode(parentid);
                _xmlElement.AppendChild(_xmlText);
                _xmlMission.AppendChild(_xmlElement);
                //标题
                _xmlElement = _xmlDoc.CreateElement("", "title", "");
                _xmlText = _xmlDoc.CreateTextNode(title);
                _xmlElement.AppendChild(_xmlText);
                _xmlMission.AppendChild(_xmlElement);
                //内容******************此处的事件非修改过的可以修改
                _xmlElement = _xmlDoc.CreateElement("", "content", "");
                _xmlText = _xmlDoc.CreateTextNode(content);
                _xmlElement.AppendChild(_xmlText);
                _xmlMission.AppendChild(_xmlElement);
                //优先权名称
                _xmlElement = _xmlDoc.CreateElement("", "priorityName", "");
                _xmlText = _xmlDoc.CreateTextNode(priName);
                _xmlElement.AppendChild(_xmlText);
                _xmlMission.AppendChild(_xmlElement);
                //优先权值
                _xmlElement = _xmlDoc.CreateElement("", "priorityValue", "");
                _xmlText = _xmlDoc.CreateTextNode(priValue);
                _xmlElement.AppendChild(_xmlText);
                _xmlMission.AppendChild(_xmlElement);
                //类型
                _xmlElement = _xmlDoc.CreateElement("", "missionType", "");
                _xmlText = _xmlDoc.CreateTextNode(missionType);
                _xmlElement.AppendChild(_xmlText);
                _xmlMission.AppendChild(_xmlElement);
                //重复类型
                _xmlElement = _xmlDoc.CreateElement("", "repeatType", "");
                _xmlText = _xmlDoc.CreateTextNode(repeatType);
                _xmlElement.AppendChild(_xmlText);
                _xmlMission.AppendChild(_xmlElement);
                //私密性
                _xmlElement = _xmlDoc.CreateElement("", "privacy", "");
                _xmlText = _xmlDoc.CreateTextNode(_currPrivacy);
                _xmlElement.AppendChild(_xmlText);
                _xmlMission.AppendChild(_xmlElement);
                //保存
                _xmlDoc.DocumentElement.AppendChild(_xmlMission);
                _xmlDoc.Save("../../data/repeatMissions.xml");
            }
            else
            {
                // Indexes follow the element order written in the branch above: 0 id, 1 parentId,
                // 2 title, 3 content, 4 priorityName, 5 priorityValue, 6 missionType, 7
                // repeatType, 8 privacy. Changing that order breaks these updates for entries
                // already on disk.
                _oriData.ChildNodes[1].InnerText = parentid;//父id
                _oriData.ChildNodes[2].InnerText = title;//标题
                _oriData.ChildNodes[3].InnerText = content;//内容
                _oriData.ChildNodes[4].InnerText = priName;//优先权名称
                _oriData.ChildNodes[5].InnerText = priValue;//优先权值
                _oriData.ChildNodes[6].InnerText = missionType;//类型
                _oriData.ChildNodes[7].InnerText = repeatType;//重复类型
                _oriData.ChildNodes[8].InnerText = _currPrivacy;//私密性
                _xmlDoc.Save("../../data/repeatMissions.xml");
            }
        }

        /// <summary>
        /// Returns the first checked button, or null when none is checked.
        /// </summary>
        public Control getSelectedControl(RadioButton[] radButArray)
        {
            foreach (RadioButton rad in radButArray)
            {
                if (rad.Checked)
                {
                    return rad;
                }
            }
            return null;
        }

        /// <summary>
        /// 修改任务，保存用户所做的修改
        /// </summary>
        /// <returns></returns>
        private bool updateModifyMission()
        {
            // Views stop reacting to data source changes while the files are rewritten. The three
            // flags mark the grids for reload. Reacting is switched back on at the end of a
            // completed save, and by btnUpdateOk_Click after a refused one.
            this._mainForm._catchDataSourceChangeInView = false;
            this._mainForm.dGridHangChanged = true;
            this._mainForm.dGridMonthChanged = true;
            this._mainForm.dGridWeekChanged = true;
            // currDisplayMission must parse as a date. It is normalised to yyyy-MM-dd to build the
            // file name.
            DateTime _dateDisplaydate = Convert.ToDateTime(this._mainForm.currDisplayMission);
            string fileName = _dateDisplaydate.ToString("yyyy-MM-dd");
            string filePath =  "../../data/assignments/" + fileName + ".xml";
            //受否指定为循环任务检测
            if (this.checkBoxRepeatMission.Checked)
            {
                // All checks run before any file is written.
                if (!this.radButtonWeekly.Checked && !this.radButtonMonthly.Checked)
                {
                    MessageBox.Show(Obvilia.Properties.Resources.mbxRepeatMissionUnSpecified);
                    return false;
                }
            }
            //每月循环任务必须指定时间检测
            if (this.cbxEveryMonth.Enabled)
            {
                if (this.cbxEveryMonth.SelectedIndex == -1)
                {
                    MessageBox.Show(Obvilia.Properties.Resources.mbxSelectMonthRepeatMission);
                    return false;
                }
            }
            //是否指定状态检测
            if (this.cbxInsertState.SelectedIndex == -1)
            {
                MessageBox.Show(Obvilia.Properties.Resources.mbxStateError);
                return false;
            }
            
            XmlDocument _xmlDocStatus = new XmlDocument();
            _xmlDocStatus.Load(filePath);
            // The assignment files use the element name "Missions", while the quick and repeat
            // files use "missions". XPath matches names case-sensitively.
            string _xPathStatus = "descendant::Missions[id='" + this._mainForm.currDealId + "']";
            XmlNode _oriDataStatus = _xmlDocStatus.SelectSingleNode(_xPathStatus);

            //若为修改完成，则要判断此任务的子任务是否都已完成，如果没有完成，那么提示用户
            if (this.cbxInsertState.SelectedValue.ToString() == Form1._stateFinished && _oriDataStatus.ChildNodes[1].FirstChild.Value.ToString() == "null")
            {
                    // LastChild is the document's root element. The loop stops at the first direct
                    // child of this task whose state is neither finished nor cancelled, so an
                    // index below Count means at least one child is still open.
                    XmlNodeList _xmlNodeList = _xmlDocStatus.LastChild.ChildNodes;
                    int _xmlNodeListIndexStatus;
                    for (_xmlNodeListIndexStatus = 0; _xmlNodeListIndexStatus < _xmlNodeList.Count; _xmlNodeListIndexStatus++)
                    {
                        XmlNodeList _oriData = _xmlNodeList[_xmlNodeListIndexStatus].ChildNodes;
                        if (_oriData[1].InnerXml.ToString() == this._mainForm.currDealId && _oriData[9].InnerXml.ToString() != Form1._stateFinished && _oriData[9].InnerXml.ToString() != Form1._stateCancel)
                        {
                            break;
                        }
                    }
                    if (_xmlNodeListIndexStatus != _xmlNodeList.Count)
                    {
                        MsgBoxWithCheckBoxReturn _checkChosed = new MsgBoxWithCheckBoxReturn();
                        MessageBoxWithCheckBox _mbxwcb = new MessageBoxWithCheckBox (Obvilia.Properties.Resources.tipTiptitle, Obvilia.Properties.Resources.mbxFinishAllSons_Confirm, string.Empty, false, Obvilia.Properties.Resources.tipCancel, Obvilia.Properties.Resources.tipSave, _checkChosed);
                        _mbxwcb.ShowDialog();
                        // Only clickedBtn 2 updates the children and goes on saving. Any other
                        // answer returns false, so the dialog stays open and nothing else is
                        // written.
                        if (_checkChosed.clickedBtn == 2)//是
                        {
                            for (_xmlNodeListIndexStatus = 0; _xmlNodeListIndexStatus < _xmlNodeList.Count; _xmlNodeListIndexStatus++)
                            {
                                XmlNodeList _oriData = _xmlNodeList[_xmlNodeListIndexStatus].ChildNodes;
                                // Children already cancelled keep that state when the parent is
                                // finished.
                                if (_oriData[1].InnerXml.ToString() == this._mainForm.currDealId && _oriData[9].InnerXml.ToString() != Form1._stateCancel)
                                {
                                    _xmlNodeList[_xmlNodeListIndexStatus].ChildNodes[9].ReplaceChild(_xmlDocStatus.CreateTextNode(Form1._stateFinished), _xmlNodeList[_xmlNodeListIndexStatus].ChildNodes[9].FirstChild);
                                }
                            }
                            _xmlDocStatus.Save(filePath);
                        }
                        else
                        {
                            return false;
                        }
                    }
            }
            //若为修改取消，则要判断此任务的子任务是否都已取消，如果没有，那么提示用户
            if (this.cbxInsertState.SelectedValue.ToString() == Form1._stateCancel && _oriDataStatus.ChildNodes[1].FirstChild.Value.ToString() == "null")
            {
                    XmlNodeList _xmlNodeList = _xmlDocStatus.LastChild.ChildNodes;
                    int _xmlNodeListIndexStatus;
                    for (_xmlNodeListIndexStatus = 0; _xmlNodeListIndexStatus < _xmlNodeList.Count; _xmlNodeListIndexStatus++)
                    {
                        XmlNodeList _oriData = _xmlNodeList[_xmlNodeListIndexStatus].ChildNodes;
                        if (_oriData[1].InnerXml.ToString() == this._mainForm.currDealId && _oriData[9].InnerXml.ToString() != Form1._stateFinished && _oriData[9].InnerXml.ToString() != Form1._stateCancel)
                        {
                            break;
                        }
                    }
                    if (_xmlNodeListIndexStatus != _xmlNodeList.Count)
                    {
                        MsgBoxWithCheckBoxReturn _checkChosed = new MsgBoxWithCheckBoxReturn();
                        MessageBoxWithCheckBox _mbxwcb = new MessageBoxWithCheckBox (Obvilia.Properties.Resources.tipTiptitle , Obvilia.Properties.Resources.mbxCancelAllSons_Confirm, string.Empty, false, Obvilia.Properties.Resources.tipCancel, Obvilia.Properties.Resources.tipSave, _checkChosed);
                        _mbxwcb.ShowDialog();
                        if (_checkChosed.clickedBtn == 2)//是
                        {
                            for (_xmlNodeListIndexStatus = 0; _xmlNodeListIndexStatus < _xmlNodeList.Count; _xmlNodeListIndexStatus++)
                            {
                                XmlNodeList _oriData = _xmlNodeList[_xmlNodeListIndexStatus].ChildNodes;
                                // Children already finished keep that state when the parent is
                                // cancelled.
                                if (_oriData[1].InnerXml.ToString() == this._mainForm.currDealId && _oriData[9].InnerXml.ToString() != Form1._stateFinished)
                                {
                                    _xmlNodeList[_xmlNodeListIndexStatus].ChildNodes[9].ReplaceChild(_xmlDocStatus.CreateTextNode(Form1._stateCancel), _xmlNodeList[_xmlNodeListIndexStatus].ChildNodes[9].FirstChild);
                                }
                            }
                            _xmlDocStatus.Save(filePath);
                        }
                        else
                        {
                            return false;
                        }
                    }
            }
            //若更改私密性，则要改变文档中为此任务父任务的任务项的私密性。
            string _selPrivacy;
            if (this.radBtnPersonalAffair.Checked)
            {
                _selPrivacy = "personal";
            }
            else
            {
                _selPrivacy = "work";
            }
            if (_oriDataStatus.ChildNodes[10].FirstChild.Value.ToString() != _selPrivacy)
            {
                // Only a top-level task passes a privacy change down. Its direct children are
                // found by parentId (index 1) equal to this task's id (index 0).
                if (_oriDataStatus.ChildNodes[1].FirstChild.Value.ToString() == "null")
                {
                    XmlNodeList _xmlNodeList = _xmlDocStatus.LastChild.ChildNodes;
                    for (int _xmlNodeListIndexStatus = 0; _xmlNodeListIndexStatus < _xmlNodeList.Count; _xmlNodeListIndexStatus++)
                    {
                        //关键2
                        if (_xmlNodeList[_xmlNodeListIndexStatus].ChildNodes[1].FirstChild.Value.ToString() == _oriDataStatus.ChildNodes[0].FirstChild.Value.ToString())
                        {
                            _xmlNodeList[_xmlNodeListIndexStatus].ChildNodes[10].ReplaceChild(_xmlDocStatus.CreateTextNode(_selPrivacy), _xmlNodeList[_xmlNodeListIndexStatus].ChildNodes[10].FirstChild);
                        }
                    }
                }
            }
            //修改该任务的相关信息
            //关键3
            XmlDocument _xmlDoc = new XmlDocument();
            _xmlDoc.Load("../../data/priority.xml");
            string _selPri = this.getSelectedControl(this._mainForm.radButtonPriority).Text.ToString();//获取优先权名称
            // The priority's numeric value is the last child of the priority node whose name
            // matches the selected button.
            string _xPath = "descendant::priority[name='" + _selPri + "']";
            XmlNode _nodeValue = _xmlDoc.SelectSingleNode(_xPath);
            string _selValue = _nodeValue.LastChild.InnerText.ToString();
            ////是否子任务进行检查选择
            string _parentId;
            if (this.checkBoxSubMission.Checked)
            {
                // Inside an assignment file, parentId holds the plain id, without the fileName
                // prefix.
                _parentId = this.cbxMainMission.SelectedValue.ToString();
            }
            else
            {
                _parentId = "null";
            }
            // Assignment children are read by position: 1 parentId, 2 title, 3 content, 4
            // priorityName, 5 priorityValue, 6 type, 8 deadLine, 9 state, 10 privacy, 11
            // alertTime. Index 7 is never written here.
            _oriDataStatus.ChildNodes[1].ReplaceChild(_xmlDocStatus.CreateTextNode(_parentId), _oriDataStatus.ChildNodes[1].FirstChild);
            _oriDataStatus.ChildNodes[2].ReplaceChild(_xmlDocStatus.CreateTextNode(this.txtTitle.Text.ToString()), _oriDataStatus.ChildNodes[2].FirstChild);
            // An empty element has no text child, so there is nothing to replace and a new text
            // node is appended instead.
            if (_oriDataStatus.ChildNodes[3].ChildNodes.Count == 0)
            {
                _oriDataStatus.ChildNodes[3].AppendChild(_xmlDocStatus.CreateTextNode(this.txtContent.Text.ToString()));//必须的，因为每个空课程不会有此节点  7.9
            }
            else
            {
                _oriDataStatus.ChildNodes[3].ReplaceChild(_xmlDocStatus.CreateTextNode(this.txtContent.Text.ToString()), _oriDataStatus.ChildNodes[3].FirstChild);
            }
            _oriDataStatus.ChildNodes[4].ReplaceChild(_xmlDocStatus.CreateTextNode(_selPri), _oriDataStatus.ChildNodes[4].FirstChild);
            _oriDataStatus.ChildNodes[5].ReplaceChild(_xmlDocStatus.CreateTextNode(_selValue), _oriDataStatus.ChildNodes[5].FirstChild);
            _oriDataStatus.ChildNodes[6].ReplaceChild(_xmlDocStatus.CreateTextNode(this.getSelectedControl(this._mainForm.radButtonType).Text.ToString()), _oriDataStatus.ChildNodes[6].FirstChild);
            // Only the date of the deadline is kept. The time of day is dropped.
            _oriDataStatus.ChildNodes[8].ReplaceChild(_xmlDocStatus.CreateTextNode(this.dTimeDeadline.Value.ToString("yyyy-MM-dd")), _oriDataStatus.ChildNodes[8].FirstChild);
            _oriDataStatus.ChildNodes[9].ReplaceChild(_xmlDocStatus.CreateTextNode(this.cbxInsertState.SelectedValue.ToString()), _oriDataStatus.ChildNodes[9].FirstChild);
            string _privacy;
            if (this.radBtnPersonalAffair.Checked)
            {
                _privacy = "personal";
            }
            else
            {
                _privacy = "work";
            }
            _oriDataStatus.ChildNodes[10].ReplaceChild(_xmlDocStatus.CreateTextNode(_privacy), _oriDataStatus.ChildNodes[10].FirstChild);
            string _alertTime = "null";
            if (this.checkBoxReminder.Checked)
            {
                // Year, month and day come from the picker, hour and minute from the two spinners,
                // and seconds are 0. ToOADate gives days as a double, so 09:30 adds a fraction of
                // 9.5 / 24 = 0.395833. The constructor reads the value back with FromOADate.
                DateTime _alertDtm = new DateTime(dTimeReminderDate.Value.Year, dTimeReminderDate.Value.Month, dTimeReminderDate.Value.Day, Convert.ToInt32(this.numericReminderHour.Value), Convert.ToInt32(this.numericRemindMin.Value), 0);
                _alertTime = _alertDtm.ToOADate().ToString();
            }
            _oriDataStatus.ChildNodes[11].ReplaceChild(_xmlDocStatus.CreateTextNode(_alertTime), _oriDataStatus.ChildNodes[11].FirstChild);
            _xmlDocStatus.Save(filePath);
            //要改快速任务内容
            XmlDocument _xmlDocQM = new XmlDocument();
            _xmlDocQM.Load("../../data/quickMissions.xml");
            string _currIdQM = fileName + "/" + this._mainForm.currDealId;
            // There are three cases. With no entry yet, saveQuickMission adds one only if the box
            // is checked. With an entry and the box checked, the entry is updated. With an entry
            // and the box cleared, the entry is deleted.
            if (_xmlDocQM.SelectSingleNode("descendant::missions[source='" + _currIdQM + "']") == null)//原来为非快速任务
            {
                saveQuickMission(filePath, fileName, this._mainForm.currDealId);//如果是快速任务的话会添加
            }
            else if (this.checkBoxQuickMission.Checked)//原来为快速任务，现在也为快速任务，已改变最初快速任务的内容
            {
                XmlNode _ori = _xmlDocQM.SelectSingleNode("descendant::missions[source='" + _currIdQM + "']");
                // Quick mission children are source 0, title 1, frequency 2, privacy 3, type 4,
                // priority 5, state 6, the order saveQuickMission writes them in. Frequency is
                // left as it is.
                _ori.ChildNodes[1].ReplaceChild(_xmlDocQM.CreateTextNode(this.txtTitle.Text.ToString()),_ori.ChildNodes[1].FirstChild);//标题
                _ori.ChildNodes[3].ReplaceChild(_xmlDocQM.CreateTextNode(_privacy), _ori.ChildNodes[3].FirstChild);
                _ori.ChildNodes[4].ReplaceChild(_xmlDocQM.CreateTextNode(this.getSelectedControl(this._mainForm.radButtonType).Text.ToString()), _ori.ChildNodes[4].FirstChild);//类型
                _ori.ChildNodes[5].ReplaceChild(_xmlDocQM.CreateTextNode(_selPri), _ori.ChildNodes[5].FirstChild);//优先权
                _ori.ChildNodes[6].ReplaceChild(_xmlDocQM.CreateTextNode(this.cbxInsertState.SelectedValue.ToString()), _ori.ChildNodes[6].FirstChild);//状态
                _xmlDocQM.Save("../../data/quickMissions.xml");
            }
            else//原来为快速任务，现在却不为快速了，则删除这一项
            {
                XmlNode _xmlNodeQM = _xmlDocQM.SelectSingleNode("descendant::missions[source='" + _currIdQM + "']");
                _xmlDocQM.DocumentElement.RemoveChild(_xmlNodeQM);
                _xmlDocQM.Save("../../data/quickMissions.xml");
            }
            //处理循环任务
            this.dealRepeatMission(filePath,fileName,this._mainForm.currDealId,_parentId,_selPri,_selValue);

            //加载tabcontent，第一个参数是为了防止文件不存在（并没有什么用，只是为了在程序中传入一个该引用）所添加的，没意义
            if (this._tabMissionSelIndex == 0)
            {
                this._mainForm.menuItem6_Click(new object(), new EventArgs());//更新工作视图
            }
            else if (_tabMissionSelIndex == 1 || _tabMissionSelIndex == 2)//选择的是查看已安排-未完成tab或已安排-已完成tab
            {
                this._mainForm.tabConCheckMission_SelectedIndexChanged(new object(), new EventArgs());
            }
            else if (_tabMissionSelIndex == 3)
            {
                this._mainForm.btnSearchOk_Click(new object(), new EventArgs());
            }
            this._mainForm._catchDataSourceChangeInView = true;
            return true;
        }

        private void btnNewCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // An open config form is reused and switched to page 2 rather than created again.
            if (this._mainForm._configFormState)
            {
                this._mainForm._configForm.Show();
                this._mainForm._configForm.setActivePage(2);//设置活动页面
                //设置子窗体置顶（但不锁死）
                this._mainForm._configForm.Focus();
            }
            else
            {
                this._mainForm._configForm = new FormConfig(2, this._mainForm);
                this._mainForm._configForm.Show();
                this._mainForm._configFormState = true;
            }
        }
        /// <summary>
        /// 检查是否跟子任务
        /// </summary>
        /// <param name="dt">id和parentId两列的数据表</param>
        /// <param name="currId">当前检查的任务id</param>
        /// <returns></returns>
        private bool hasChild(DataTable dt, string currId)
        {
            // Only direct children are found, those whose parentId equals currId.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["parentId"].ToString() == currId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 保存修改任务所作出的修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdateOk_Click(object sender, System.EventArgs e)
        {
            // The dialog closes only when the save returned true.
            if (this.updateModifyMission())
                this.Close();
            else
                this._mainForm._catchDataSourceChangeInView = true;
        }
        /// <summary>
        /// 删除循环任务
        /// </summary>
        /// <param name="currId"></param>
        /// <param name="fileName">要删除的日期如：2009-03-07</param>
        private void delRepeatMission(string currId, string fileName)
        {
            // A task with no repeat entry is ignored, and the file is saved only when an entry was
            // removed.
            XmlDocument _xmlDoc = new XmlDocument();
            _xmlDoc.Load("../../data/repeatMissions.xml");
            string _currId = fileName + "/" + currId;
            XmlNode _oriData = _xmlDoc.SelectSingleNode("descendant::missions[id='" + _currId + "']");
            if (_oriData != null)
            {
                _oriData.ParentNode.RemoveChild(_oriData);
                _xmlDoc.Save("../../data/repeatMissions.xml");
            }
        }
        /// <summary>
        /// Removes the quick mission entry whose source is this task, if there is one.
        /// </summary>
        private void delQuickMission(string currId, string fileName)
        {
            XmlDocument _xmlDoc = new XmlDocument();
            _xmlDoc.Load("../../data/quickMissions.xml");
            XmlNode _oriData = _xmlDoc.SelectSingleNode("descendant::missions[source='" + fileName + "/" + currId + "']");
            if (_oriData != null)
            {
                _oriData.ParentNode.RemoveChild(_oriData);
                _xmlDoc.Save("../../data/quickMissions.xml");
            }
        }
        /// <summary>
        /// 删除当前任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, System.EventArgs e)
        {
            //删除任务确认
            System.Windows.Forms.MessageBoxButtons messButton = System.Windows.Forms.MessageBoxButtons.YesNo; 
            if (MessageBox.Show(Obvilia.Properties.Resources.mbxDelMission, "", messButton) == DialogResult.Yes)
            {
                this._mainForm._catchDataSourceChangeInView = false;
                _mainForm.dGridHangChanged = true;
                _mainForm.dGridMonthChanged = true;
                _mainForm.dGridWeekChanged = true;
                DateTime _dateDisplayMission = Convert.ToDateTime(this._mainForm.currDisplayMission);
                string fileName = _dateDisplayMission.ToString("yyyy-MM-dd");
                string filePath =  "../../data/assignments/" + fileName + ".xml";

                //判断是否为父任务检查
                XmlDocument _xmlDoc = new XmlDocument();
                _xmlDoc.Load(filePath);
                string _xPath = "descendant::Missions[id='" + this._mainForm.currDealId + "']";
                XmlNode _oriData = _xmlDoc.SelectSingleNode(_xPath);
                //若为父任务，则还得将子任务一并删除,同时，删除循环任务中的此任务
                delRepeatMission(this._mainForm.currDealId, fileName);
                delQuickMission(this._mainForm.currDealId, fileName);
                string _parentId = _oriData.ChildNodes[1].InnerText.ToString();
                _oriData.ParentNode.RemoveChild(_oriData);
                // Children are removed only when the deleted task was top-level. The count is
                // taken after the parent is gone, and the next sibling is saved before each
                // removal, so the walk goes on past removed nodes.
                if (_parentId == "null")
                {
                    XmlNode _root = _xmlDoc.DocumentElement;//最顶层的根的引用
                    _oriData = _root.FirstChild;
                    int _nodeCount = _xmlDoc.DocumentElement.ChildNodes.Count;
                    for (int i = 0; i < _nodeCount; i++)
                    {
                        XmlNode _nextNode = _oriData.NextSibling;//具有曾添加到此节点之前的同级的 XmlNode
                        if (_oriData.ChildNodes[1].InnerText.ToString() == this._mainForm.currDealId)
                        {
                            //删除循环任务相关的子任务
                            delRepeatMission(_oriData.ChildNodes[0].InnerText.ToString(), fileName);
                            delQuickMission(_oriData.ChildNodes[0].InnerText.ToString(), fileName);
                            _oriData.ParentNode.RemoveChild(_oriData);
                        }
                        _oriData = _nextNode;
                    }
                }
                _xmlDoc.Save(filePath);
                //加载tabcontent
                if (this._tabMissionSelIndex == 3)//搜索任务
                {
                    this._mainForm.btnSearchOk_Click(new object(), new EventArgs());
                }
                else
                {
                    this._mainForm.tabConCheckMission_SelectedIndexChanged(new object(), new EventArgs());
                }
                this._mainForm._catchDataSourceChangeInView = true;
                this.Close();
            }
        }


        private void checkBoxReminder_CheckedChanged(object sender, EventArgs e)
        {
            this.dTimeReminderDate.Enabled = this.checkBoxReminder.Checked;
            this.numericReminderHour.Enabled = this.checkBoxReminder.Checked;
            this.numericRemindMin.Enabled = this.checkBoxReminder.Checked;
        }

        private void radBtnWorkAffair_CheckedChanged(object sender, EventArgs e)
        {
            // When both buttons end up with the same state after a programmatic change, the other
            // one is set to the opposite, so exactly one stays checked.
            if (this.radBtnPersonalAffair.Checked == this.radBtnWorkAffair.Checked)
            {
                this.radBtnPersonalAffair.Checked = !this.radBtnWorkAffair.Checked;
            }
        }

        private void radBtnPersonalAffair_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radBtnPersonalAffair.Checked == this.radBtnWorkAffair.Checked)
            {
                this.radBtnWorkAffair.Checked = !this.radBtnPersonalAffair.Checked;
            }
        }

        private void linkLblAffairTypeExpain_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new FormDifferPrivacy().ShowDialog();
        }
    
    }
}
