using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Drawing;
using System.IO;

namespace Obvilia
{
	public class FormNewMission : Form
	{
        private Form1 _mainForm;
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
        private System.Windows.Forms.CheckBox cbxNextWeekMission;
        private System.Windows.Forms.Button btnNewCancel;
        private System.Windows.Forms.Button btnNewReturn;
        private System.Windows.Forms.Button btnNewOK;
        private System.Windows.Forms.LinkLabel linkLblAffairTypeExpain;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericRemindMin;
        private System.Windows.Forms.NumericUpDown numericReminderHour;

		public FormNewMission(Form1 mainForm,bool directAddSubMissions,DataRow drMainMission,bool fromConfigRepeatMission)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            _mainForm = mainForm;
            switchSkin();
            initMissionType();            
            initMissionPri();
            initMissionState();
            // Must follow initMissionState, which binds the data source that SelectedValue looks
            // up.
            cbxInsertState.SelectedValue = Properties.Resources.stateUnfinished;
            DateTime displayDate = Convert.ToDateTime(mainForm.currDisplayMission);
            // All data paths are relative to the process's current directory. Assignment files are
            // named by the displayed date, "yyyy-MM-dd".
            String strPath = "../../data/assignments/" + mainForm.currDisplayMission + ".xml";
            loadMainMissions(strPath);
            DateTime deadline;
            DataSet dsWeekend = new DataSet();
            dsWeekend.ReadXml("../../data/weekendSettings.xml");
            // The first cell of the first row must hold an integer, or Convert.ToInt32 throws.
            String weekendIndex = (dsWeekend.Tables[0].Rows[0][0]).ToString();
            if (!cbxNextWeekMission.Checked)
            {
                // The default deadline is the displayed date plus 5 plus weekendIndex days, but
                // never before today. With weekendIndex 1 it is six days after the displayed date.
                DateTime minFinTime = displayDate.AddDays(5 + Convert.ToInt32(weekendIndex));
                if (DateTime.Today > minFinTime)
                {
                    deadline = DateTime.Today;
                }
                else
                {
                    deadline = minFinTime;
                }
            }
            else
            {
                // When checked, the next week's 7 days are added and weekendIndex counts twice.
                // With weekendIndex 1 that is 7 + 5 + 2 = 14 days.
                deadline = displayDate.AddDays(7 + 5 + Convert.ToInt32(weekendIndex) * 2);
            }
            dTimeDeadline.Value = deadline;
            dTimeReminderDate.Value = deadline;
            if (directAddSubMissions&&drMainMission!=null)
            {
                this.Text = Properties.Resources.addSubMission;
                // Checking this fires its handler, which binds the parent list. So it must come
                // before SelectedValue is set below.
                checkBoxSubMission.Checked = true;
                checkBoxSubMission.Enabled = false;
                cbxMainMission.SelectedValue = drMainMission["id"].ToString();
                cbxMainMission.Enabled = false;
                String mainMissionType = drMainMission["types"].ToString();
                // These buttons were just built by initMissionType and initMissionPri, so those
                // calls must run before this branch.
                foreach (RadioButton item in mainForm.radButtonType)
                {
                    if (item.Text.ToString() == mainMissionType)
                    {
                        item.Checked = true;
                        break;
                    }
                }
                String mainMissionPri = drMainMission["priority"].ToString();
                foreach (RadioButton item in mainForm.radButtonPriority)
                {
                    if (item.Text.ToString() == mainMissionPri)
                    {
                        item.Checked = true;
                        break;
                    }
                }
                // Sub-missions take the parent's privacy, and the buttons are locked.
                if (drMainMission["privacy"].ToString() == "personal")
                {
                    radBtnPersonalAffair.Checked = true;
                }
                else
                {
                    radBtnWorkAffair.Checked = true;
                }
                radBtnPersonalAffair.Enabled = false;
                radBtnWorkAffair.Enabled = false;
                // In direct sub-mission mode the week cannot be changed, so the parent list stays
                // for the same file.
                cbxNextWeekMission.Visible = false;
            }
            else
            {
                this.Text = Properties.Resources.newPanTitle;
            }
            if (fromConfigRepeatMission)
            {
                checkBoxRepeatMission.Checked = true;
            }
		}
        public void switchSkin()
        {
            this.BackgroundImage = this.BackgroundImage = Image.FromFile("../../" + Form1._resolution._skinPath + Form1._currSkin + "/" + "panNewBack.jpg");
        }
        private void checkBoxRepeatMission_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxRepeatMission.Checked)
            {
                radButtonMonthly.Enabled = true;
                radButtonWeekly.Enabled = true;
            }
            else
            {
                // Unchecking Monthly fires its handler, which also clears the cbxEveryMonth
                // selection.
                radButtonMonthly.Checked = false;
                radButtonWeekly.Checked = false;
                radButtonMonthly.Enabled = false;
                radButtonWeekly.Enabled = false;
                cbxEveryMonth.Enabled = false;
            }
        }

        private void radButtonMonthly_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radButtonMonthly.Checked)
            {
                cbxEveryMonth.Enabled = true;
            }
            else
            {
                cbxEveryMonth.SelectedIndex = -1;
                cbxEveryMonth.Enabled = false;
            }
        }

        private void checkBoxSubMission_CheckedChanged(object sender, System.EventArgs e)
        {
            String path = "../../data/assignments/" + _mainForm.currDisplayMission + ".xml";
            loadMainMissions(path);
        }
        private void initMissionType()
        {
            String resultType = Form1._typeOthers;
            // The button arrays live on the main form and are read from there by
            // getSelectedControl. Buttons left from an earlier dialog are disposed before the
            // arrays are replaced.
            if (_mainForm.radButtonType != null)
            {
                foreach (RadioButton item in _mainForm.radButtonType)
                {
                    item.Dispose();
                }
                _mainForm.radButtonType = null;
            }
            DataSet dsTypes = new DataSet();
            dsTypes.ReadXml("../../data/types.xml");
            int i;
            int missionItemCnt = dsTypes.Tables[0].Rows.Count;
            _mainForm.radButtonType = new RadioButton[missionItemCnt];

            int x;
            int y = 15;
            int width = 0;

            for (i = 0; i < missionItemCnt; i++)
            {
                x = 0;
                y = 15;
                width = 0;
                // This sums the widths of all type names. If the total passes 600 px, the first
                // row starts at y 0 so that a second row at y 20 fits. Otherwise the single row
                // sits at y 15. Example: five 4-letter English names give 5 * (4 * 7 + 22) = 250,
                // which stays on one row.
                for (int j = 0; j < missionItemCnt; j++)
                {
                    if (Form1._LANGVersion == "CHS")
                    {
                        width += dsTypes.Tables["types"].Rows[j]["typeName"].ToString().Length * 15 + 22;
                    }
                    else
                    {
                        //english letter, average width:7pixel,each button has 22pixel spare width
                        
                        width += dsTypes.Tables["types"].Rows[j]["typeName"].ToString().Length * 7 + 22;
                    }
                    if (width > 600)
                    {
                        y = 0;
                        break;
                    }
                }
                _mainForm.radButtonType[i] = new RadioButton();
                panTypes.Controls.Add(_mainForm.radButtonType[i]);
                _mainForm.radButtonType[i].Text = dsTypes.Tables["types"].Rows[i]["typeName"].ToString();
                if (_mainForm.radButtonType[i].Text.ToString() == resultType)
                {
                    _mainForm.radButtonType[i].Checked = true;
                }
                if (Form1._LANGVersion == "CHS")
                {
                    _mainForm.radButtonType[i].Size = new Size(_mainForm.radButtonType[i].Text.ToString().Length * 15 + 22, 24);
                }
                else
                {
                    _mainForm.radButtonType[i].Size = new Size(_mainForm.radButtonType[i].Text.ToString().Length * 7 + 22, 24);
                }
                if (i <= 0)
                {
                    _mainForm.radButtonType[i].Location = new Point(x, y);
                }
                else
                {
                    _mainForm.radButtonType[i].Location = new Point(_mainForm.radButtonType[i - 1].Location.X + _mainForm.radButtonType[i - 1].Size.Width + 10, _mainForm.radButtonType[i - 1].Location.Y);

                    // Only one wrap is possible. Later buttons copy the previous Y, and once it is
                    // 20 this test never moves them again.
                    if (_mainForm.radButtonType[i].Location.X > 600)
                    {
                        if (_mainForm.radButtonType[i].Location.Y == 0)
                        {
                            _mainForm.radButtonType[i].Location = new Point(x, y + 20);
                        }
                    }
                }
            }           
            
        }
        private void initMissionPri()
        {
            String resultPri = Form1._priCommon;
            if (_mainForm.radButtonPriority != null)
            {
                foreach (RadioButton item in _mainForm.radButtonPriority)
                {
                    item.Dispose();
                }
                _mainForm.radButtonPriority = null;
            }
            DataSet dsSetts = new DataSet();
            dsSetts.ReadXml("../../data/priority.xml");
            int i;
            int x;
            int y;
            int priItemCnt = dsSetts.Tables[0].Rows.Count;
            _mainForm.radButtonPriority = new RadioButton[priItemCnt];
            for (i = 0; i < priItemCnt; i++)
            {
                x = 0;
                y = 5;
                _mainForm.radButtonPriority[i] = new RadioButton();
                panPriority.Controls.Add(_mainForm.radButtonPriority[i]);

                _mainForm.radButtonPriority[i].Text = dsSetts.Tables["priority"].Rows[i]["name"].ToString();
                if (_mainForm.radButtonPriority[i].Text.ToString() == resultPri)
                {
                    _mainForm.radButtonPriority[i].Checked = true;
                }
                if (Form1._LANGVersion == "CHS")
                {
                    _mainForm.radButtonPriority[i].Size = new Size(_mainForm.radButtonPriority[i].Text.ToString().Length * 15 + 22, 24);
                }
                else
                {
                    // English width is 8.8 px per character plus 20. Example: "High" gives
                    // Convert.ToInt32(35.2) + 20 = 55.
                    _mainForm.radButtonPriority[i].Size = new Size(Convert.ToInt32(_mainForm.radButtonPriority[i].Text.ToString().Length * 8.8) + 20, 24);
                }
                if (i <= 0)
                {
                    _mainForm.radButtonPriority[i].Location = new Point(x, y);
                }
                else
                {
                    _mainForm.radButtonPriority[i].Location = new Point(_mainForm.radButtonPriority[i - 1].Location.X + _mainForm.radButtonPriority[i - 1].Size.Width + 10, _mainForm.radButtonPriority[i - 1].Location.Y);
                }
            }
        }
        private void initMissionState()
        {
            DataSet dsSetts = new DataSet();
            dsSetts.ReadXml("../../data/state.xml");
            cbxInsertState.DisplayMember = "stateName";
            cbxInsertState.ValueMember  = "stateName";
            cbxInsertState.DataSource = dsSetts.Tables[0];
        }
        private void loadMainMissions(String path)
        {
            if (checkBoxSubMission.Checked)
            {
                cbxMainMission.Enabled = true;
                DataSet dsMission = new DataSet();
                if (File.Exists(path))
                {
                    cbxMainMission.Enabled = true;
                    checkBoxSubMission.Enabled = true;
                    dsMission.ReadXml(path);
                    if (dsMission.Tables.Count == 0)
                    {
                        MessageBox.Show(Properties.Resources.mbxMainMissionLoadFail);
                        cbxMainMission.Enabled = false;
                        // Unchecking re-fires checkBoxSubMission_CheckedChanged, which calls back
                        // here with the box unchecked and only disables the parent list, so the
                        // recursion stops.
                        checkBoxSubMission.Checked = false;
                        checkBoxSubMission.Enabled = false;
                        dsMission.Dispose();
                        cbxMainMission.Enabled = false;
                        return;
                    }
                    DataTable dtMainMission = new DataTable();
                    dtMainMission.Columns.Add("id", typeof(String));
                    dtMainMission.Columns.Add("title", typeof(String));

                    for (int i = 0; i < dsMission.Tables[0].Rows.Count; i++)
                    {
                        // Only top-level missions (parentId stored as the text "null") can be
                        // chosen as parents.
                        if (dsMission.Tables[0].Rows[i]["parentId"].ToString() == "null")
                        {
                            DateTime begin = Convert.ToDateTime(dsMission.Tables[0].Rows[i]["startDate"].ToString());
                            DateTime end = Convert.ToDateTime(dsMission.Tables[0].Rows[i]["deadLine"].ToString());
                            // Example label: a mission from 3/4 to 3/9 titled "Plan" shows as
                            // "3/4--3/9:  Plan".
                            String tmpTitle = begin.Month.ToString() + "/" + begin.Day.ToString() + "--" + end.Month.ToString() + "/" + end.Day.ToString() + ":  " + dsMission.Tables[0].Rows[i]["title"].ToString();
                            // Labels over 103 characters become the first 100 plus "...", so the
                            // result is at most 103. Labels of 101 to 103 characters are kept
                            // whole, since cutting them would not make them shorter.
                            if (tmpTitle.Length > 103)
                            {
                                tmpTitle = tmpTitle.Substring(0, 100) + "...";
                            }
                            DataRow dr = dtMainMission.NewRow();
                            dr["id"] = dsMission.Tables[0].Rows[i]["id"].ToString();
                            dr["title"] = tmpTitle;
                            dtMainMission.Rows.Add(dr);
                        }
                    }
                    cbxMainMission.DataSource = dtMainMission;
                    cbxMainMission.DisplayMember = "title";
                    cbxMainMission.ValueMember = "id";
                }
                else
                {
                    MessageBox.Show(Properties.Resources.mbxMainMissionLoadFail);
                    cbxMainMission.Enabled = false;
                    checkBoxSubMission.Checked = false;
                    checkBoxSubMission.Enabled = false;
                }
                dsMission.Dispose();
            }
            else
            {
                cbxMainMission.Enabled = false;
            }
        }
        /// <summary>
        /// type 0 saves and keeps the dialog open (OK); type 1 saves, refreshes the config form's
        /// repeat list, and is followed by Close (Return).
        /// </summary>
        private void newTaskSeri(int type)//type=0, stay;type=1,return
        {
            if (type == 0)//cont
            {
                // The change flags are set before inserting so the main window's grids reload the
                // new row on refresh.
                _mainForm.dGridHangChanged = true;
                _mainForm.dGridMonthChanged = true;
                _mainForm.dGridWeekChanged = true;
                DateTime displayDate = Convert.ToDateTime(_mainForm.currDisplayMission);

                String fileName = displayDate.ToString("yyyy-MM-dd");
                String path = "../../data/assignments/" + fileName + ".xml";

                insertMission(fileName, path);
                _mainForm.menuItem6_Click(new Object(), new EventArgs());

            }
            else if (type == 1)//return
            {
                // Turned off for the whole insert and config refresh and turned back on at the
                // end. An exception in between leaves it off.
                _mainForm._catchDataSourceChangeInView = false;
                _mainForm.dGridHangChanged = true;
                _mainForm.dGridMonthChanged = true;
                _mainForm.dGridWeekChanged = true;
                DateTime displayDate = Convert.ToDateTime(_mainForm.currDisplayMission);

                String fileName = displayDate.ToString("yyyy-MM-dd");
                String path = "../../data/assignments/" + fileName + ".xml";
                insertMission(fileName, path);
                _mainForm.menuItem6_Click(new Object(), new EventArgs());
                //update repeat mission config
                if (_mainForm._configFormState)
                {
                    // Tab page 2 is the repeat-mission page, the same page linkLabel1 opens. It is
                    // rebuilt only when the config form is open and that page is visible.
                    if (_mainForm._configForm.tabConfig.TabPages[2].Visible)
                    {
                        _mainForm._configForm.Show();
                        _mainForm._configForm.setActivePage(2);
                        _mainForm._configForm.Focus();
                        DataTable dtRepeatMission = new DataTable("repeatMissionTable");
                        _mainForm._configForm.initDgridRepeatMission(dtRepeatMission);
                        _mainForm._configForm.loadRepeatMissionData(dtRepeatMission);
                        Form1.groupParents(dtRepeatMission);
                    }

                }
                _mainForm._catchDataSourceChangeInView = true;
            }
        }
        private void insertMission(String fileName, String path)
        {
            XmlDocument xmdoc = new XmlDocument();
            xmdoc.Load("../../data/priority.xml");

            String priName = getSelectedControl(_mainForm.radButtonPriority).Text.ToString();
            // The priority name is matched by XPath. The value is read from the last child of the
            // matched node, so that child must hold the value.
            String nodeStr = "descendant::priority[name='" + priName + "']";
            XmlNode searchNode = xmdoc.SelectSingleNode(nodeStr);
            String priValue = searchNode.LastChild.InnerText.ToString();

            String privacy;
            if (radBtnWorkAffair.Checked)
            {
                privacy = "work";
            }
            else
            {
                privacy = "personal";
            }
            String reminderDate = "null"; 
            if (checkBoxReminder.Checked)
            {
                // Date from the picker, time from the two spinners, seconds 0. It is stored as an
                // OLE Automation date string, for example 9:30 adds 0.395833… to the day number.
                // The text "null" means no reminder.
                DateTime remindDate = new DateTime(dTimeReminderDate.Value.Year, dTimeReminderDate.Value.Month, dTimeReminderDate.Value.Day, Convert.ToInt32(numericReminderHour.Value), Convert.ToInt32(numericRemindMin.Value), 0);
                reminderDate = remindDate.ToOADate().ToString();
            }
            String parentId;
            if (checkBoxSubMission.Checked)
            {
                parentId = cbxMainMission.SelectedValue.ToString();
            }
            else 
            {
                parentId = "null";
            }
            _mainForm.insertNewMission(path, txtTitle.Text.ToString(), txtContent.Text.ToString(),
                                           priName, priValue, getSelectedControl(_mainForm.radButtonType).Text.ToString(),
                                           DateTime.Now.ToString("yyyy-MM-dd"), dTimeDeadline.Value.ToString("yyyy-MM-dd"),
                                           parentId, cbxInsertState.SelectedValue.ToString(),
                                           privacy,reminderDate);
            //save missionId and fileName if QuickMission checked
            DataSet dsInsertMission = new DataSet();
            dsInsertMission.ReadXml(path);
            // The new mission's id is taken from the last row of the file. This assumes the insert
            // leaves the new row at the end.
            String quickMissionId = dsInsertMission.Tables[0].Rows[dsInsertMission.Tables[0].Rows.Count - 1]["id"].ToString();
            saveQuickMission(path, fileName, quickMissionId);

            //deal with is RepeatMisson
            dealRepeatMission(path, fileName, quickMissionId, parentId, priName, priValue);
        }
        public void saveQuickMission(String path, String fileName, String quickMissionId)
        {
            if (checkBoxQuickMission.Checked)
            {
                XmlDocument xmdocQuickMission = new XmlDocument();
                xmdocQuickMission.Load("../../data/quickMissions.xml");
                
                DataSet dsMission = new DataSet();
                dsMission.ReadXml(path);

                XmlElement elmRoot = xmdocQuickMission.CreateElement("", "missions", "");
                XmlElement elmCurr = xmdocQuickMission.CreateElement("", "source", "");

                // The source is "<week file name>/<mission id>", the same key format used for
                // repeat entries.
                XmlText elmCurrText = xmdocQuickMission.CreateTextNode(fileName + "/" + quickMissionId);
                elmCurr.AppendChild(elmCurrText);
                elmRoot.AppendChild(elmCurr);


                elmCurr = xmdocQuickMission.CreateElement("", "title", "");
                elmCurrText = xmdocQuickMission.CreateTextNode(txtTitle.Text.ToString());
                elmCurr.AppendChild(elmCurrText);
                elmRoot.AppendChild(elmCurr);

                elmCurr = xmdocQuickMission.CreateElement("", "frequency", "");
                // A new quick-access entry starts with frequency "0".
                elmCurrText = xmdocQuickMission.CreateTextNode("0");
                elmCurr.AppendChild(elmCurrText);
                elmRoot.AppendChild(elmCurr);


                elmCurr = xmdocQuickMission.CreateElement("", "privacy", "");
                String privacy;
                if (radBtnPersonalAffair.Checked)
                {
                    privacy = "personal";
                }
                else
                {
                    privacy = "work";
                }
                elmCurrText = xmdocQuickMission.CreateTextNode(privacy);
                elmCurr.AppendChild(elmCurrText);
                elmRoot.AppendChild(elmCurr);


                elmCurr = xmdocQuickMission.CreateElement("", "type", "");
                elmCurrText = xmdocQuickMission.CreateTextNode(getSelectedControl(_mainForm.radButtonType).Text.ToString());
                elmCurr.AppendChild(elmCurrText);
                elmRoot.AppendChild(elmCurr);

                elmCurr = xmdocQuickMission.CreateElement("", "priority", "");
                elmCurrText = xmdocQuickMission.CreateTextNode(getSelectedControl(_mainForm.radButtonPriority).Text.ToString());
                elmCurr.AppendChild(elmCurrText);
                elmRoot.AppendChild(elmCurr);

                elmCurr = xmdocQuickMission.CreateElement("", "state", "");
                elmCurrText = xmdocQuickMission.CreateTextNode(cbxInsertState.SelectedValue.ToString());
                elmCurr.AppendChild(elmCurrText);
                elmRoot.AppendChild(elmCurr);

                xmdocQuickMission.DocumentElement.AppendChild(elmRoot);
                xmdocQuickMission.Save("../../data/quickMissions.xml");
            }
        }
        private void dealRepeatMission(String path, String fileName, String sourceId, String parentId,String priName,String priValue)
        {
            if (checkBoxRepeatMission.Checked)
            {
                // A repeating sub-mission also puts its parent into the repeat table, with the
                // same repeat type and parentId "null".
                if (checkBoxSubMission.Checked)//if repeat mission is a subMission, put the parent has been searched to repeat table
                {
                    DataSet parentDs = new DataSet();
                    parentDs.ReadXml(path);
                    int index = 0;
                    // The selected parent must be in this file. If no id matches, index equals
                    // Rows.Count and the row access below throws.
                    for (; index < parentDs.Tables[0].Rows.Count; index++)
                    {
                        if (parentDs.Tables[0].Rows[index]["id"].ToString() == cbxMainMission.SelectedValue.ToString())
                        {
                            break;
                        }
                    }
                    DataRow drParent = parentDs.Tables[0].Rows[index];                    
                    String parentSourceFile = fileName + "/" + drParent["id"].ToString();
                    if (radButtonWeekly.Checked)// parent generate repeat mission weekly
                    {
                        saveRepeatMission(parentSourceFile, "null",
                            drParent["title"].ToString(), drParent["content"].ToString(),
                            drParent["priorityName"].ToString(), drParent["priorityValue"].ToString(),
                            drParent["type"].ToString(), "Weekly");
                    }
                    else if (radButtonMonthly.Checked)
                    {
                        saveRepeatMission(parentSourceFile, "null",
                            drParent["title"].ToString(), drParent["content"].ToString(),
                            drParent["priorityName"].ToString(), drParent["priorityValue"].ToString(),
                            drParent["type"].ToString(), "Monthly" + (cbxEveryMonth.SelectedIndex + 1).ToString());
                    }
                }
                //load xml-dataset
                if (radButtonWeekly.Checked)
                {
                    DataSet dsCurrent = new DataSet();
                    dsCurrent.ReadXml(path);
                    String parentSource;
                    if (parentId == "null")
                    {
                        parentSource = "null";
                    }
                    else
                    {
                        parentSource = fileName + "/" + parentId;
                    }
                    String currSource = fileName + "/" + sourceId;
                    saveRepeatMission(currSource, parentSource,
                                      txtTitle.Text.ToString(), txtContent.Text.ToString(), priName, priValue,
                                      getSelectedControl(_mainForm.radButtonType).Text.ToString(), "Weekly");
                    return;
                }
                else if (radButtonMonthly.Checked)
                {
                    DataSet dsCurrent = new DataSet();
                    dsCurrent.ReadXml(path);
                    String parentSource;
                    if (parentId == "null")
                    {
                        parentSource = "null";
                    }
                    else
                    {
                        parentSource = fileName + "/" + parentId;
                    }
                    String currSource = fileName + "/" + sourceId;
                    saveRepeatMission(currSource, parentSource,
                                      txtTitle.Text.ToString(), txtContent.Text.ToString(), priName, priValue,
                                      getSelectedControl(_mainForm.radButtonType).Text.ToString(), "Monthly" + (cbxEveryMonth.SelectedIndex + 1).ToString());
                }
            }
        }
        private void saveRepeatMission(String currId, String parentid, String title, String content,
            String priName, String priValue, String missionType, String repeatType)
        {
            XmlDocument xmDocRepeat = new XmlDocument();
            xmDocRepeat.Load("../../data/repeatMissions.xml");

            XmlNode searchNode = xmDocRepeat.SelectSingleNode("descendant::missions[id='"+currId+"']");
            // Privacy always comes from this dialog's radio buttons, not from the arguments,
            // including when the parent's entry is written.
            String privacy;
            if(radBtnPersonalAffair.Checked)
            {
                privacy = "personal";
            }
            else{
                privacy = "work";
            }
            if (searchNode == null)
            {
                XmlElement elmRoot = xmDocRepeat.CreateElement("", "missions", "");
                XmlElement elmCurr = xmDocRepeat.CreateElement("", "id", ""); ;
                XmlText elmCurrText = xmDocRepeat.CreateTextNode(currId);
                elmCurr.AppendChild(elmCurrText);
                elmRoot.AppendChild(elmCurr);

                elmCurr = xmDocRepeat.CreateElement("", "parentId", "");
                elmCurrText = xmDocRepeat.CreateTextNode(parentid);
                elmCurr.AppendChild(elmCurrText);
                elmRoot.AppendChild(elmCurr);
                
                elmCurr = xmDocRepeat.CreateElement("", "title", "");
                elmCurrText = xmDocRepeat.CreateTextNode(title);
                elmCurr.AppendChild(elmCurrText);
                elmRoot.AppendChild(elmCurr);

                elmCurr = xmDocRepeat.CreateElement("", "content", "");
                elmCurrText = xmDocRepeat.CreateTextNode(content);
                elmCurr.AppendChild(elmCurrText);
                elmRoot.AppendChild(elmCurr);

                elmCurr = xmDocRepeat.CreateElement("", "priorityName", "");
                elmCurrText = xmDocRepeat.CreateTextNode(priName);
                elmCurr.AppendChild(elmCurrText);
                elmRoot.AppendChild(elmCurr);

                elmCurr = xmDocRepeat.CreateElement("", "priorityValue", "");
                elmCurrText = xmDocRepeat.CreateTextNode(priValue);
                elmCurr.AppendChild(elmCurrText);
                elmRoot.AppendChild(elmCurr);

                elmCurr = xmDocRepeat.CreateElement("", "missionType", "");
                elmCurrText = xmDocRepeat.CreateTextNode(missionType);
                elmCurr.AppendChild(elmCurrText);
                elmRoot.AppendChild(elmCurr);

                elmCurr = xmDocRepeat.CreateElement("", "repeatType", "");
                elmCurrText = xmDocRepeat.CreateTextNode(repeatType);
                elmCurr.AppendChild(elmCurrText);
                elmRoot.AppendChild(elmCurr);

                elmCurr = xmDocRepeat.CreateElement("", "privacy", "");
                elmCurrText = xmDocRepeat.CreateTextNode(privacy);
                elmCurr.AppendChild(elmCurrText);
                elmRoot.AppendChild(elmCurr);
                
                xmDocRepeat.DocumentElement.AppendChild(elmRoot);
                xmDocRepeat.Save("../../data/repeatMissions.xml");
            }
            else
            {
                // Existing entries are updated by child position, so the element order written in
                // the create branch (id, parentId, title, content, priorityName, priorityValue,
                // missionType, repeatType, privacy) must stay fixed.
                searchNode.ChildNodes[1].InnerText = parentid;
                searchNode.ChildNodes[2].InnerText = title;
                searchNode.ChildNodes[3].InnerText = content;
                searchNode.ChildNodes[4].InnerText = priName;
                searchNode.ChildNodes[5].InnerText = priValue;
                searchNode.ChildNodes[6].InnerText = missionType;
                searchNode.ChildNodes[7].InnerText = repeatType;
                searchNode.ChildNodes[8].InnerText = privacy;
                xmDocRepeat.Save("../../data/repeatMissions.xml");
            }


        }
        /// <summary>
        /// Returns null when no button is checked. Callers read .Text directly, so init must leave
        /// a default checked, which happens only if the default name appears in the XML.
        /// </summary>
        public Control getSelectedControl(RadioButton[] radButArray)
        {
            foreach (RadioButton item in radButArray)
            {
                if (item.Checked)
                {
                    return item;
                }
            }
            return null;
        }

        private void cbxNextWeekMission_CheckedChanged(object sender, EventArgs e)
        {
            DateTime displayDate = Convert.ToDateTime(_mainForm.currDisplayMission);
            if (cbxNextWeekMission.Checked)
            {
                
                displayDate = displayDate.AddDays(7);
            }
            else
            {
                displayDate = displayDate.AddDays(-7);
            }
            // This changes the main form's shared date, so unchecking must shift it back by the
            // same 7 days. Tasks are then saved into the file for the shifted week.
            _mainForm.currDisplayMission = displayDate.ToString("yyyy-MM-dd");
            String path = "../../data/assignments/" + _mainForm.currDisplayMission + ".xml";
            // A week without a file may have disabled the sub-mission box; the other week is
            // tried anew when the box is checked.
            checkBoxSubMission.Enabled = true;
            loadMainMissions(path);
            DateTime deadline;
            DataSet dsWeekend = new DataSet();
            dsWeekend.ReadXml("../../data/weekendSettings.xml");
            String weekendIndex = (dsWeekend.Tables[0].Rows[0][0]).ToString();
            DateTime minFinTime = displayDate.AddDays(5 + Convert.ToInt32(weekendIndex));
            if (DateTime.Today > minFinTime)
            {
                deadline = DateTime.Today;
            }
            else
            {
                deadline = minFinTime;
            }
            dTimeDeadline.Value = deadline;
            // Reloads the parent list again for the shifted week's file.
            if (checkBoxSubMission.Checked)
            {
                checkBoxSubMission_CheckedChanged(new Object(), new EventArgs()); 
            }
        }

        private void btnNewOK_Click(object sender, EventArgs e)
        {
            if (txtTitle.Text.ToString().Trim() == "")
            {
                MessageBox.Show(Properties.Resources.mbxBlankTitle);
                return;
            }
            if (checkBoxRepeatMission.Checked && !radButtonWeekly.Checked && !radButtonMonthly.Checked)
            {
                MessageBox.Show(Properties.Resources.mbxRepeatMissionUnSpecified);
                return;
            }
            // cbxEveryMonth is enabled only while Monthly is checked, so this requires a monthly
            // choice.
            if (cbxEveryMonth.Enabled && cbxEveryMonth.SelectedIndex == -1)
            {
                MessageBox.Show(Properties.Resources.mbxSelectMonthRepeatMission);
                return;
            }
            MessageBoxButtons messButton = MessageBoxButtons.YesNo;
            // Answering No skips the save, but the field reset below still runs.
            if (DateTime.Today > dTimeDeadline.Value)
            {
                if (MessageBox.Show(Properties.Resources.mbxLaterDeadline, "", messButton) == DialogResult.Yes)
                {
                    newTaskSeri(0);
                }
            }
            else
            {
                newTaskSeri(0);
            }
            // Unchecking also clears and disables weekly/monthly through
            // checkBoxRepeatMission_CheckedChanged.
            checkBoxRepeatMission.Checked = false;
            // In direct sub-mission mode this box is disabled, so the fixed parent stays selected
            // for the next entry.
            if (checkBoxSubMission.Enabled)
            {
                checkBoxSubMission.Checked = false;
            }
            txtContent.Text = "";
            txtTitle.Text = "";
            // This must run after the save. Its handler moves the main form's date back by 7 days,
            // so the next entry goes into the original week.
            cbxNextWeekMission.Checked = false;
            radBtnWorkAffair.Checked = true;
            checkBoxReminder.Checked = false;
        }

        private void btnNewReturn_Click(object sender, EventArgs e)
        {
            if (txtTitle.Text.ToString().Trim() == "")
            {
                MessageBox.Show(Properties.Resources.mbxBlankTitle);
                return;
            }
            if (checkBoxRepeatMission.Checked && !radButtonWeekly.Checked && !radButtonMonthly.Checked)
            {
                MessageBox.Show(Properties.Resources.mbxRepeatMissionUnSpecified);
                return;
            }
            if (cbxEveryMonth.Enabled && cbxEveryMonth.SelectedIndex == -1)
            {
                MessageBox.Show(Properties.Resources.mbxSelectMonthRepeatMission);
                return;
            }
            MessageBoxButtons messButton = MessageBoxButtons.YesNo;

            // Answering No skips the save, but the dialog still closes.
            if (DateTime.Today > dTimeDeadline.Value)
            {
                if (MessageBox.Show(Properties.Resources.mbxLaterDeadline, "", messButton) == DialogResult.Yes)
                {
                    newTaskSeri(1);
                }
            }
            else
            {
                newTaskSeri(1);
            }
            this.Close();
        }

        private void btnNewCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void FormNewMission_FormClosed(object sender, FormClosedEventArgs e)
        {
            // However the dialog closes, clearing the box moves the main form's shared date back
            // to the week it showed.
            cbxNextWeekMission.Checked = false;
        }

        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (_mainForm._configFormState)
            {
                _mainForm._configForm.Show();
                _mainForm._configForm.setActivePage(2);
                _mainForm._configForm.Focus();
            }
            else
            {
                // Opens on page 2, the repeat-mission page, as setActivePage(2) does for an
                // existing form.
                _mainForm._configForm = new FormConfig(2, _mainForm);
                _mainForm._configForm.Show();
                _mainForm._configFormState = true;
            }
        }

        private void checkBoxReminder_CheckedChanged(object sender, EventArgs e)
        {
            dTimeReminderDate.Enabled = checkBoxReminder.Checked;
            numericReminderHour.Enabled = checkBoxReminder.Checked;
            numericRemindMin.Enabled = checkBoxReminder.Checked;
        }

        private void radBtnWorkAffair_CheckedChanged(object sender, EventArgs e)
        {
            // Setting one button to false in code would leave neither checked. This keeps exactly
            // one checked, and the equality test stops the two handlers from calling each other
            // forever.
            if (radBtnPersonalAffair.Checked == radBtnWorkAffair.Checked)
            {
                radBtnPersonalAffair.Checked = !radBtnWorkAffair.Checked;
            }
        }

        private void radBtnPersonalAffair_CheckedChanged(object sender, EventArgs e)
        {
            if (radBtnPersonalAffair.Checked == radBtnWorkAffair.Checked)
            {
                radBtnWorkAffair.Checked = !radBtnPersonalAffair.Checked;
            }
        }

        private void linkLblAffairTypeExpain_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new FormDifferPrivacy().ShowDialog();
        }
        #region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNewMission));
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
            this.cbxNextWeekMission = new System.Windows.Forms.CheckBox();
            this.btnNewCancel = new System.Windows.Forms.Button();
            this.btnNewReturn = new System.Windows.Forms.Button();
            this.btnNewOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericRemindMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericReminderHour)).BeginInit();
            this.panRepeatMission.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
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
            // cbxNextWeekMission
            // 
            this.cbxNextWeekMission.AccessibleDescription = null;
            this.cbxNextWeekMission.AccessibleName = null;
            resources.ApplyResources(this.cbxNextWeekMission, "cbxNextWeekMission");
            this.cbxNextWeekMission.BackColor = System.Drawing.Color.Transparent;
            this.cbxNextWeekMission.BackgroundImage = null;
            this.cbxNextWeekMission.Font = null;
            this.cbxNextWeekMission.Name = "cbxNextWeekMission";
            this.cbxNextWeekMission.UseVisualStyleBackColor = false;
            this.cbxNextWeekMission.CheckedChanged += new System.EventHandler(this.cbxNextWeekMission_CheckedChanged);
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
            // btnNewReturn
            // 
            this.btnNewReturn.AccessibleDescription = null;
            this.btnNewReturn.AccessibleName = null;
            resources.ApplyResources(this.btnNewReturn, "btnNewReturn");
            this.btnNewReturn.BackgroundImage = null;
            this.btnNewReturn.Font = null;
            this.btnNewReturn.Name = "btnNewReturn";
            this.btnNewReturn.Click += new System.EventHandler(this.btnNewReturn_Click);
            // 
            // btnNewOK
            // 
            this.btnNewOK.AccessibleDescription = null;
            this.btnNewOK.AccessibleName = null;
            resources.ApplyResources(this.btnNewOK, "btnNewOK");
            this.btnNewOK.BackgroundImage = null;
            this.btnNewOK.Font = null;
            this.btnNewOK.Name = "btnNewOK";
            this.btnNewOK.Click += new System.EventHandler(this.btnNewOK_Click);
            // 
            // FormNewMission
            // 
            this.AcceptButton = this.btnNewReturn;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnNewCancel;
            this.Controls.Add(this.btnNewCancel);
            this.Controls.Add(this.btnNewReturn);
            this.Controls.Add(this.btnNewOK);
            this.Controls.Add(this.cbxNextWeekMission);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNewMission";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormNewMission_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericRemindMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericReminderHour)).EndInit();
            this.panRepeatMission.ResumeLayout(false);
            this.panRepeatMission.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
