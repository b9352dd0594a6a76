/*
 * Runs the main window of a weekly task planner that keeps each week's tasks in an XML file named
 * after that week's Sunday under ../../data/assignments, with settings in other XML files under
 * ../../data. Main shows a cover form, reads the skin, asks for a password if pwd.xml enables one,
 * then runs Form1 and runs it again when _Restart is set. When a new week starts,
 * autoGenFromRepeatMission and loadLastWeekUnfinished fill the new week's file, and the quick-add,
 * frequent-task and reminder helpers read the same files to fill the UI. Every task row is written
 * through insertNewMission, which turns a DLL into a separate file, loads it in its own AppDomain
 * and calls its insertData method.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using AxSHDocVw;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Threading;
using System.Reflection;

namespace Obvilia
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        [STAThread]
        static void Main()
        {
            // Both cultures come from the shared _currentCulture, so resource strings and any date
            // or number formatting on this thread follow the same setting.
            System.Threading.Thread.CurrentThread.CurrentCulture = _currentCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = _currentCulture;
            // When the runtime's major version is below 2, a message is shown and a web page is
            // opened, but startup still goes on.
            if (Environment.Version.Major < 2)
            {
                MessageBox.Show(global::Obvilia.Properties.Resources.mbxLowFramework);
                commonLib.visitHypelinkWithDefaultBrowser( global::Obvilia.Properties.Resources.websiteFramework);
            }
            Application.EnableVisualStyles();

            // The running instance counts itself, so more than one process named "Obvilia" means
            // another copy is already open.
            if (Process.GetProcessesByName("Obvilia").Length > 1)
            {
                MessageBox.Show(global::Obvilia.Properties.Resources.mbxAlreadyRunning);
                return;
            }            
            // Setting the working directory to the application base makes every relative
            // "../../data/..." and "../../dll/..." path below resolve from the executable's
            // folder, however the process was launched.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.SetupInformation.ApplicationBase);
            _coverForm = new FormCover();
            _coverForm.Show();

            //读取皮肤
            DataSet dsTemp = new DataSet();
            // Only the first row of the first table is read, so userCustom.xml must hold at least
            // one row with a "skins" column or startup stops here, before the try block.
            dsTemp.ReadXml("../../data/userCustom.xml");
            _currSkin = dsTemp.Tables[0].Rows[0]["skins"].ToString();
            dsTemp.Dispose();
            try
            {
                //读取口令
                DataSet dsPwd = new DataSet();
                dsPwd.ReadXml("../../data/pwd.xml");
                // The pwdEnable text must parse as a boolean ("True"/"False"). FormPwd is expected
                // to set _pwdAuthorized to true on success, since the flag is cleared just before
                // the dialog opens.
                if (System.Convert.ToBoolean(dsPwd.Tables[0].Rows[0]["pwdEnable"].ToString()))
                {
                    _pwdAuthorized = false;
                    FormPwd fp = new FormPwd();
                    fp.ShowDialog();
                    if (!_pwdAuthorized)
                    {
                        Application.Exit();
                        return;
                    }                     
                }
                // Application.Run blocks until the main form closes; the code after it handles a
                // restart request or an update.
                Application.Run(new Form1());                

                // A restart is done by showing a new cover form and running a fresh Form1. The
                // nested checks allow at most two restarts in one process; a third _Restart
                // request is not acted on.
                if (_Restart)
                {                    
                    _Restart = false;
                    _coverForm = new FormCover();
                    _coverForm.Show();
                    Application.Run(new Form1());
                    if (_Restart)
                    {
                        _Restart = false;
                        _coverForm = new FormCover();
                        _coverForm.Show();
                        Application.Run(new Form1());                        
                    }
                }
                _WindowSwithingInner = true;
                // runUpdate[0] holds the text "true" when the update helper should be started once
                // the windows have closed.
                if (runUpdate[0] == "true")
                {
                    Process.Start("updatePatch.exe");
                }

            }
            catch (Exception exc)
            {
                _WindowSwithingInner = true;
                // An ObjectDisposedException leads to a quiet exit; any other exception shows its
                // message before the exit.
                if (exc is System.ObjectDisposedException)
                {               
                    Application.Exit();
                }
                else
                {
                    MessageBox.Show(global::Obvilia.Properties.Resources.mbxUnExpectedError + exc.Message);
                    Application.Exit();
                }
            }
        }

        //判断是否为新的一周，如果是，则自动生成新的以周日期为准的文件，并从重复任务列表中提取重复任务

        private bool autoGenFromRepeatMission()
        {
            // Returns true when this week's file did not exist on entry (whether or not any repeat
            // task was then added) and false when it already existed, so the caller can tell
            // whether a new week has started.
            DataSet dsTemp = new DataSet();
            dsTemp.ReadXml("../../data/weekendSettings.xml");
            string weekend = dsTemp.Tables[0].Rows[0][0].ToString();
            // The weekend setting is added to 5 days past Sunday: a setting of 0 makes the
            // deadline Friday and 1 makes it Saturday.
            int weekendOffset = 5 + Convert.ToInt32(weekend);
            // DayOfWeek counts Sunday as 0, so subtracting it gives this week's Sunday: on a
            // Wednesday (3) the date goes back three days.
            DateTime weekSunDay = DateTime.Today.AddDays( - Convert.ToDouble( DateTime.Today.DayOfWeek));
            string weekSunDayString = "../../data/assignments/" + weekSunDay.ToString("yyyy-MM-dd") + ".xml";
            // New ids are counted from 1, one per inserted row, and each is paired with the repeat
            // row's old id so that later rows can find their parent's new id.
            int taskIdStart = 1;
            if (!File.Exists(weekSunDayString))
            {
                //重复任务                
                DataSet dsRepeat = new DataSet();
                dsRepeat.ReadXml("../../data/repeatMissions.xml");
                // With no repeat tasks the method still reports a new week, but no file is written
                // for it here.
                if (dsRepeat.Tables.Count == 0 || dsRepeat.Tables[0].Rows.Count == 0)
                {
                    return true;
                }
                // Maps each repeat task's id to the id given to its copy in the new week; it grows
                // only as rows are inserted.
                DataTable idCorrespondTable = new DataTable();
                idCorrespondTable.Columns.Add("oldId");
                idCorrespondTable.Columns.Add("newId");
                for (int i = 0; i < dsRepeat.Tables[0].Rows.Count; i++)
                {
                    // "null" is the text the task files use for a row with no parent, and it stays
                    // unless the parent has already been copied.
                    string parentId = "null";
                    bool alreadyGen = false;
                    bool matchMonth = false;
                    //判断是否为月重复任务
                    if( dsRepeat.Tables[0].Rows[i]["repeatType"].ToString()!="Weekly"){
                        //月重复任务，已经日期和塞选周来判断
                        int repeatWeek = Convert.ToInt32(dsRepeat.Tables[0].Rows[i]["repeatType"].ToString().Substring(7, 1));
                        DateTime monthFirstDay = new DateTime( DateTime.Now.Year, DateTime.Now.Month, 1);
                        // Week of the month with Sunday-started weeks: if the 1st is a Wednesday
                        // (3) and today is the 10th, floor((10 + 3 - 1) / 7) + 1 = floor(12 / 7) +
                        // 1 = 2, so the second row of the month's calendar.
                        int monthCurWeek = Convert.ToInt32(Math.Floor( (  Convert.ToDouble(DateTime.Now.Day+ Convert.ToInt32(monthFirstDay.DayOfWeek) ) -1 ) / 7 )) + 1;
                        // The month's week is checked on the day this runs, not on the week's
                        // Sunday, so in a week that crosses two months the result depends on which
                        // day the first run happens.
                        if (repeatWeek == monthCurWeek && dsRepeat.Tables[0].Rows[i]["repeatType"].ToString().Substring(0, 7) == "Monthly")
                        {
                            matchMonth = true;
                        }
                        else
                        {
                            matchMonth = false;
                        }
                    }
                    //判断是否为周重复任务
                    if (dsRepeat.Tables[0].Rows[i]["repeatType"].ToString() == "Weekly" || matchMonth)
                    {
                        // The deadline is the week's Sunday plus weekendOffset, computed the same
                        // way as in the other methods here.
                        DateTime deadDay = DateTime.Today.AddDays(weekendOffset - Convert.ToDouble(DateTime.Today.DayOfWeek));
                        //检查是否已经生成过，检查依赖关系
                        for (int j = 0; j < idCorrespondTable.Rows.Count; j++)
                        {
                            if (idCorrespondTable.Rows[j]["oldId"].ToString() == dsRepeat.Tables[0].Rows[i]["id"].ToString())
                            {
                                alreadyGen = true;
                            }
                            if ( dsRepeat.Tables[0].Rows[i]["parentId"].ToString() == idCorrespondTable.Rows[j]["oldId"].ToString())
                            {
                                parentId = idCorrespondTable.Rows[j]["newId"].ToString();
                            }
                        }
                        if (!alreadyGen)
                        {
                            // The copy starts as _stateUnfinished, which initStateAndType assigns,
                            // with today's date as start, the computed deadline, and "null" as the
                            // alert time.
                            insertNewMission(weekSunDayString, dsRepeat.Tables[0].Rows[i]["title"].ToString(), dsRepeat.Tables[0].Rows[i]["content"].ToString(), dsRepeat.Tables[0].Rows[i]["priorityName"].ToString(), dsRepeat.Tables[0].Rows[i]["priorityValue"].ToString(), dsRepeat.Tables[0].Rows[i]["missionType"].ToString(), DateTime.Now.ToString("yyyy-MM-dd"), deadDay.ToString("yyyy-MM-dd"), parentId, _stateUnfinished, dsRepeat.Tables[0].Rows[i]["privacy"].ToString(), "null");
                            DataRow idCorrespondRow = idCorrespondTable.NewRow();
                            idCorrespondRow["oldId"] = dsRepeat.Tables[0].Rows[i]["id"].ToString();
                            idCorrespondRow["newId"] = taskIdStart.ToString();
                            idCorrespondTable.Rows.Add(idCorrespondRow);
                            taskIdStart++;
                        }
                    }
                }
                return true;
            }
            return false;
        }

        private void loadFreqMissions()
        {            
            // Fills the frequent-task list with one page of quick tasks, sorted by how often they
            // are used.
            DataSet dsQMission = new DataSet();
            dsQMission.ReadXml("../../data/quickMissions.xml");
            // No table or no rows leaves the list as it was and does not touch the page buttons.
            if (dsQMission.Tables.Count == 0 || dsQMission.Tables[0].Rows.Count == 0)
            {
                return;
            }
            DataTable dtQMission = dsQMission.Tables[0];
            //降序
            for (int i = 0; i < dtQMission.Rows.Count - 1; i++)
            {
                for (int j = 0; j < dtQMission.Rows.Count - i -1 ; j++)
                {
                    if (Convert.ToInt32(dtQMission.Rows[j]["frequency"]) < Convert.ToInt32(dtQMission.Rows[j + 1]["frequency"]))
                    {
                        exchangeRows(dtQMission, j, j + 1);
                    }
                }
            }
            listViewFreqMission.Items.Clear();
            // Each row is treated as 17 pixels high, so a 170-pixel list holds 10 rows, and page 1
            // shows rows 10 to 19.
            int curPageCapacity = listViewFreqMission.Height / 17;
            if (dtQMission.Rows.Count <= curPageCapacity)
            {
                panFreqMissionPageSwitch.Visible = false;
            }
            else
            {
                panFreqMissionPageSwitch.Visible = true;
                // The down button is hidden when the current page reaches the end: with 25 rows
                // and 10 per page it shows on pages 0 and 1 and hides on page 2.
                if (dtQMission.Rows.Count <= (_currFreqMissionDisplayedPageNum+1) * curPageCapacity)
                {
                    picBtnFreqMissionPageDown.Visible = false;
                }
                else
                {
                    picBtnFreqMissionPageDown.Visible = true;
                }
                if(_currFreqMissionDisplayedPageNum==0){
                    picBtnFreqMissionPageUp.Visible = false;
                }
                else
                {
                    picBtnFreqMissionPageUp.Visible = true;
                }
            }
            // Rows run from page × capacity up to the next page's start, stopped early by the row
            // count on the last page.
            for (int i = _currFreqMissionDisplayedPageNum * curPageCapacity; i < dtQMission.Rows.Count && i < (_currFreqMissionDisplayedPageNum + 1) * curPageCapacity; i++)
            {
                ListViewItem lvitem = new ListViewItem();
                lvitem.ImageIndex = 0;
                // The title is cut to fit the list width less 16 pixels in the list's font; the
                // source goes into a second column.
                lvitem.SubItems[0].Text = getStrWithFixedWidthInScreen(dtQMission.Rows[i]["title"].ToString(), listViewFreqMission.Width - 16, listViewFreqMission.Font); ;
                lvitem.SubItems.Add(dtQMission.Rows[i]["source"].ToString());
                listViewFreqMission.Items.Add(lvitem);
            }
        }
        
        /// <summary>
        /// Sets the quick-add controls to defaults: the placeholder title, the "Others" type, the
        /// common priority and a deadline near the end of the shown week.
        /// </summary>
        private void initQuickAddMission()
        {            
            //生成默认内容
            txtQMissionTitle.Text = global::Obvilia.Properties.Resources.txtQMissionTitle;
            DataSet dsType = new DataSet();
            dsType.ReadXml("../../data/types.xml");
            // A row holding the "click to add" text is appended as the last type choice; it is
            // added only to the bound table, not written back to types.xml.
            DataRow context = dsType.Tables[0].NewRow();
            context[0] = global::Obvilia.Properties.Resources.mbxClickToAdd;                        
            dsType.Tables[0].Rows.Add(context);
            cbxQmissionType.DataSource = dsType.Tables[0];            
            cbxQmissionType.DisplayMember = "typeName";
            cbxQmissionType.ValueMember = "typeName";
            // _typeOthers must match a typeName in types.xml for the selection to take;
            // initStateAndType sets it from the resources.
            cbxQmissionType.SelectedValue = _typeOthers;
            dsType.Dispose();


            DataSet dsPri = new DataSet();
            dsPri.ReadXml("../../data/priority.xml");
            context = dsPri.Tables[0].NewRow();
            context[0] = global::Obvilia.Properties.Resources.mbxClickToAdd;
            // The appended priority row uses "-1" as its priValue, so it can be told apart from a
            // real priority.
            context[1] = "-1";
            dsPri.Tables[0].Rows.Add(context);
            cbxQMissionPri.DataSource = dsPri.Tables[0];

            cbxQMissionPri.DisplayMember = "name";
            cbxQMissionPri.ValueMember = "priValue";
            // The priority is picked by its display text, so _priCommon has to equal a "name" in
            // priority.xml.
            cbxQMissionPri.Text = _priCommon;
            dsPri.Dispose();

            DataSet dsWeekend = new DataSet();
            dsWeekend.ReadXml("../../data/weekendSettings.xml");
            string weekend = dsWeekend.Tables[0].Rows[0][0].ToString();
            // currDisplayMission holds a date that is parsed and moved forward by 5 plus the
            // weekend setting, giving the shown week's deadline day.
            DateTime weekDDL = Convert.ToDateTime(currDisplayMission).AddDays(5+Convert.ToInt32(weekend));
            // A week that has already passed would give a deadline in the past, so today is used
            // instead.
            if (DateTime.Today > weekDDL)
            {
                dTimePickerQmission.Value = DateTime.Today;
            }
            else
            {
                dTimePickerQmission.Value = weekDDL;
            }            
        }

        /// <summary>
        /// When reminders are on, shows a modal list of this week's unfinished or in-progress tasks
        /// whose deadline is today.
        /// </summary>
        private void checkRemind()
        {
            DataSet dsRemind = new DataSet();
            dsRemind.ReadXml("../../data/remind.xml");
            // The first value in remind.xml is a boolean switch; "False" skips every check below.
            if (!Convert.ToBoolean(dsRemind.Tables[0].Rows[0][0].ToString()))
            {
                return;
            }
            dsRemind.Dispose();

            DateTime weekSunDay = DateTime.Today.AddDays(-Convert.ToDouble(DateTime.Today.DayOfWeek));
            string weekSunDayString = weekSunDay.ToString("yyyy-MM-dd");
            string weekSunDayPath = "../../data/assignments/" + weekSunDayString + ".xml";
            // No file for this week means nothing is due, so no reminder is shown.
            if (!File.Exists(weekSunDayPath))
            {
                return;
            }
            DataSet dsCur = new DataSet();
            dsCur.ReadXml(weekSunDayPath);
            if (dsCur.Tables.Count == 0)
            {
                return;
            }
            DataTable remindTable = new DataTable("remindTable");
            remindTable.Columns.Add("type");
            remindTable.Columns.Add("title");
            for (int i = 0; i < dsCur.Tables[0].Rows.Count; i++)
            {
                // The states are compared with the resource strings directly, so rows written with
                // another language's state text are not matched.
                if (dsCur.Tables[0].Rows[i]["state"].ToString() == global::Obvilia.Properties.Resources.stateUnfinished || dsCur.Tables[0].Rows[i]["state"].ToString() == global::Obvilia.Properties.Resources.stateDealing)
                {
                    DateTime deadLine = Convert.ToDateTime(dsCur.Tables[0].Rows[i]["deadLine"].ToString());
                    // Comparing yyyy-MM-dd strings drops the time part, so any deadline falling on
                    // today counts.
                    if (deadLine.ToString("yyyy-MM-dd") == DateTime.Today.ToString("yyyy-MM-dd"))
                    {
                        DataRow newRow = remindTable.NewRow();
                        newRow["type"] = dsCur.Tables[0].Rows[i]["type"].ToString();
                        newRow["title"] = dsCur.Tables[0].Rows[i]["title"].ToString();
                        remindTable.Rows.Add(newRow);
                    }
                }
            }
            if (remindTable.Rows.Count == 0)
            {
                return;
            }
            
            FormRemind formRemind = new FormRemind(remindTable);
            // The flag is set for as long as the modal dialog is open and cleared after it closes.
            _WindowSwitchingInnner = true;
            formRemind.ShowDialog();
            _WindowSwitchingInnner = false;
        }
        

        /// <summary>
        /// Fills the static state and type lists from their XML files and sets the state, type and
        /// priority texts the other methods compare against; autoGenFromRepeatMission and
        /// loadLastWeekUnfinished use these values.
        /// </summary>
        public static void initStateAndType()
        {            
            DataSet dsState = new DataSet();
            dsState.ReadXml("../../data/state.xml");
            // One entry per row of state.xml, taken from the first column, in file order.
            _stateArray = new string[dsState.Tables[0].Rows.Count];
            for (int i = 0; i < dsState.Tables[0].Rows.Count;i++ )
            {
                _stateArray[i] = dsState.Tables[0].Rows[i][0].ToString();
            }
            // The state constants come from the resources, not from state.xml, so both have to
            // stay in step for the comparisons to work.
            _stateUnfinished = global::Obvilia.Properties.Resources.stateUnfinished;
            _stateDealing = global::Obvilia.Properties.Resources.stateDealing;
            _stateFinished = global::Obvilia.Properties.Resources.stateFinished;
            _stateCancel = global::Obvilia.Properties.Resources.stateCancel;
            _stateAssigned = global::Obvilia.Properties.Resources.stateAssigned;
            _typeOthers = global::Obvilia.Properties.Resources.typeOther;
            _priCommon = global::Obvilia.Properties.Resources.priCommon;


                DataSet dsType = new DataSet();
            dsType.ReadXml("../../data/types.xml");
            // Types are read from the first column of types.xml in file order, without the
            // placeholder row initQuickAddMission appends.
            _typeArray = new string[dsType.Tables[0].Rows.Count];
            for (int i = 0; i < dsType.Tables[0].Rows.Count; i++)
            {
                _typeArray[i] = dsType.Tables[0].Rows[i][0].ToString();
            }
        }

        public static void initConfigs()
        {
            DataSet dsEmer = new DataSet();
            dsEmer.ReadXml("../../data/emergencySettings.xml");
            // The first value of emergencySettings.xml must be an integer, or Convert.ToInt32
            // throws.
            _emergencySettings = Convert.ToInt32(dsEmer.Tables[0].Rows[0][0].ToString());
            dsEmer.Dispose();
        }

        /// <summary>
        /// Copies tasks from the most recent earlier week's file into this week's file; config.xml
        /// decides whether overdue unfinished tasks are carried over with a moved deadline or
        /// dropped.
        /// </summary>
        private void loadLastWeekUnfinished()
        {
            DataSet dsWeekend = new DataSet();
            dsWeekend.ReadXml("../../data/weekendSettings.xml");
            string weekend = dsWeekend.Tables[0].Rows[0][0].ToString();
            int weekendOffset = 5 + Convert.ToInt32(weekend);

            DataSet dsPara = new DataSet();
            dsPara.ReadXml("../../data/config.xml");
            // When true, unfinished and in-progress tasks are always carried over, with overdue
            // ones moved to this week's deadline day; when false, only tasks with a deadline on or
            // after this week's Sunday are copied.
            bool unfinishedDealingAlwaysExists = Convert.ToBoolean(dsPara.Tables[0].Rows[0][0].ToString());
            dsPara.Dispose();

            DateTime weekSunDay = DateTime.Today.AddDays(-Convert.ToDouble(DateTime.Today.DayOfWeek));
            string weekSunDayString = "../../data/assignments/" + weekSunDay.ToString("yyyy-MM-dd") + ".xml";
            string curentWeekString = weekSunDayString;
            // The deadline day used for moved tasks: Sunday plus 5 plus the weekend setting, the
            // same as for repeat tasks.
            DateTime deadDay = DateTime.Today.AddDays(weekendOffset - Convert.ToDouble(DateTime.Today.DayOfWeek));
            if (Directory.GetFiles("../../data/assignments/").Length == 0)
            {
                return;
            }
            bool hasLastWeekend = false;
            DataSet dsSysInfo = new DataSet();
            dsSysInfo.ReadXml("../../data/sysInfo.xml");
            // The sixth column of sysInfo.xml's first row is the install date, used below as the
            // lower limit of the backward search.
            DateTime dateInstalled = Convert.ToDateTime(dsSysInfo.Tables[0].Rows[0][5].ToString());
            dsSysInfo.Dispose();
            // Steps back one week at a time and takes the first Sunday file found. The do-while
            // checks at least the previous week even if the install date is later, and stops once
            // the Sunday tried is on or before the install date.
            do
            {
                weekSunDay = weekSunDay.AddDays(-7);
                weekSunDayString = "../../data/assignments/" + weekSunDay.ToString("yyyy-MM-dd") + ".xml";
                if (File.Exists(weekSunDayString))
                {
                    hasLastWeekend = true;
                    break;
                }
            } while (weekSunDay > dateInstalled);
            if (!hasLastWeekend)
            {
                return;
            }

            DataSet ds = new DataSet();
            ds.ReadXml(weekSunDayString);
            if (ds.Tables.Count == 0)
            {
                return;
            }
            DataTable dt = ds.Tables[0];
            DataTable idCorrespondTable = new DataTable();
            idCorrespondTable.Columns.Add("oldId");
            idCorrespondTable.Columns.Add("newId");
            int taskId;
            // New rows are numbered after the last id already in this week's file, or from 1 when
            // the file does not exist yet; the last row is assumed to hold the highest id.
            if (!File.Exists(curentWeekString))
            {
                
                taskId = 0;
            }
            else
            {
                DataSet dsCur = new DataSet();
                dsCur.ReadXml(curentWeekString);
                taskId = Convert.ToInt32(dsCur.Tables[0].Rows[dsCur.Tables[0].Rows.Count - 1]["id"].ToString());
                dsCur.Dispose();
            }
            
            for (int i = 0; i < dt.Rows.Count; i++)
            {                
                // Both branches add 1 to taskId for each row they copy, so the newId stored in the
                // map follows the count of rows written after the file's last id.
                if (!unfinishedDealingAlwaysExists)
                {
                    // Without the carry-over setting, a row is copied only if its deadline is on
                    // or after this week's Sunday and it is neither finished nor cancelled; its
                    // deadline and alert time stay the same.
                    if (Convert.ToDateTime(dt.Rows[i]["deadLine"].ToString()) >= DateTime.Today.AddDays(-Convert.ToDouble(DateTime.Today.DayOfWeek)) && dt.Rows[i]["state"].ToString() != _stateFinished && dt.Rows[i]["state"].ToString() != _stateCancel)
                    {
                        taskId++;
                        // Only rows without a parent are added to the map, so a child can be
                        // linked only to a top-level parent that has been copied.
                        if (dt.Rows[i]["parentId"].ToString() == "null")
                        {
                            DataRow idCorrespondRow = idCorrespondTable.NewRow();
                            idCorrespondRow["oldId"] = dt.Rows[i]["id"].ToString();
                            idCorrespondRow["newId"] = taskId.ToString();
                            idCorrespondTable.Rows.Add(idCorrespondRow);
                            insertNewMission(curentWeekString, dt.Rows[i]["title"].ToString(), dt.Rows[i]["content"].ToString(), dt.Rows[i]["priorityName"].ToString(), dt.Rows[i]["priorityValue"].ToString(), dt.Rows[i]["type"].ToString(), DateTime.Now.ToString("yyyy-MM-dd"), dt.Rows[i]["deadLine"].ToString(), "null", dt.Rows[i]["state"].ToString(), dt.Rows[i]["privacy"].ToString(), dt.Rows[i]["alertTime"].ToString());
                        }
                        else
                        {
                            int j;
                            for (j = 0; j < idCorrespondTable.Rows.Count; j++)
                            {
                                if (idCorrespondTable.Rows[j]["oldId"].ToString() == dt.Rows[i]["parentId"].ToString())
                                {
                                    break;
                                }
                            }
                            // j equal to the map's size means the parent was not copied, so the
                            // child is written as a top-level row.
                            if (j == idCorrespondTable.Rows.Count)
                            {
                                insertNewMission(curentWeekString, dt.Rows[i]["title"].ToString(), dt.Rows[i]["content"].ToString(), dt.Rows[i]["priorityName"].ToString(), dt.Rows[i]["priorityValue"].ToString(), dt.Rows[i]["type"].ToString(), DateTime.Now.ToString("yyyy-MM-dd"), dt.Rows[i]["deadLine"].ToString(), "null", dt.Rows[i]["state"].ToString(), dt.Rows[i]["privacy"].ToString(), dt.Rows[i]["alertTime"].ToString());
                            }
                            else
                            {
                                insertNewMission(curentWeekString, dt.Rows[i]["title"].ToString(), dt.Rows[i]["content"].ToString(), dt.Rows[i]["priorityName"].ToString(), dt.Rows[i]["priorityValue"].ToString(), dt.Rows[i]["type"].ToString(), DateTime.Now.ToString("yyyy-MM-dd"), dt.Rows[i]["deadLine"].ToString(), idCorrespondTable.Rows[j]["newId"].ToString(), dt.Rows[i]["state"].ToString(), dt.Rows[i]["privacy"].ToString(), dt.Rows[i]["alertTime"].ToString());
                            }
                        }
                            
                    }
                }
                else
                {                    
                    // In carry-over mode, unfinished and in-progress rows are always copied,
                    // whatever their deadline.
                    if (dt.Rows[i]["state"].ToString() == _stateUnfinished || dt.Rows[i]["state"].ToString() == _stateDealing)
                    {
                        taskId++;
                        if (dt.Rows[i]["parentId"].ToString() == "null")
                        {
                            DataRow idCorrespondRow = idCorrespondTable.NewRow();
                            idCorrespondRow["oldId"] = dt.Rows[i]["id"].ToString();
                            idCorrespondRow["newId"] = taskId.ToString();
                            idCorrespondTable.Rows.Add(idCorrespondRow);
                            // A deadline still in this week keeps its date and alert time; an
                            // earlier one is moved to deadDay below.
                            if (Convert.ToDateTime(dt.Rows[i]["deadLine"].ToString()) >= DateTime.Today.AddDays(-Convert.ToDouble(DateTime.Today.DayOfWeek)))
                            {
                                insertNewMission(curentWeekString, dt.Rows[i]["title"].ToString(), dt.Rows[i]["content"].ToString(), dt.Rows[i]["priorityName"].ToString(), dt.Rows[i]["priorityValue"].ToString(), dt.Rows[i]["type"].ToString(), DateTime.Now.ToString("yyyy-MM-dd"), dt.Rows[i]["deadLine"].ToString(), "null", dt.Rows[i]["state"].ToString(), dt.Rows[i]["privacy"].ToString(), dt.Rows[i]["alertTime"].ToString());
  
                            }
                            else
                            {

                                string alertTime;
                                if (dt.Rows[i]["alertTime"].ToString() == "null")
                                {
                                    alertTime = "null";
                                }
                                else
                                {
                                    try
                                    {
                                        // The alert time is stored as an OLE Automation date
                                        // number. It is moved by the same amount as the deadline:
                                        // if the deadline was eight days before deadDay, the alert
                                        // moves eight days later.
                                        DateTime currAlertTime = DateTime.FromOADate(Convert.ToDouble(dt.Rows[i]["alertTime"].ToString()));
                                        TimeSpan offsetTime = deadDay.Subtract(Convert.ToDateTime(dt.Rows[i]["deadLine"].ToString()));
                                        DateTime newAlertTime = currAlertTime.Add(offsetTime);
                                        alertTime = newAlertTime.ToOADate().ToString();
                                    }
                                    catch
                                    {
                                        // An alert time that cannot be parsed or moved is dropped
                                        // to "null" and the task is still copied.
                                        alertTime = "null";
                                    }                                    
                                }
                                
                                insertNewMission(curentWeekString, dt.Rows[i]["title"].ToString(), dt.Rows[i]["content"].ToString(), dt.Rows[i]["priorityName"].ToString(), dt.Rows[i]["priorityValue"].ToString(), dt.Rows[i]["type"].ToString(), DateTime.Now.ToString("yyyy-MM-dd"), deadDay.ToString("yyyy-MM-dd"), "null", dt.Rows[i]["state"].ToString(), dt.Rows[i]["privacy"].ToString(), alertTime);
  
                            }
                        }
                        else
                        {
                            int j;
                            for (j = 0; j < idCorrespondTable.Rows.Count; j++)
                            {
                                if (idCorrespondTable.Rows[j]["oldId"].ToString() == dt.Rows[i]["parentId"].ToString())
                                {
                                    break;
                                }
                            }
                            // Child with no copied parent: it is written as a top-level row, with
                            // its deadline moved just like a top-level row's.
                            if (j == idCorrespondTable.Rows.Count)
                            {
                                if (Convert.ToDateTime(dt.Rows[i]["deadLine"].ToString()) >= DateTime.Today.AddDays(-Convert.ToDouble(DateTime.Today.DayOfWeek)))
                                {
                                    insertNewMission(curentWeekString, dt.Rows[i]["title"].ToString(), dt.Rows[i]["content"].ToString(), dt.Rows[i]["priorityName"].ToString(), dt.Rows[i]["priorityValue"].ToString(), dt.Rows[i]["type"].ToString(), DateTime.Now.ToString("yyyy-MM-dd"), dt.Rows[i]["deadLine"].ToString(), "null", dt.Rows[i]["state"].ToString(), dt.Rows[i]["privacy"].ToString(), dt.Rows[i]["alertTime"].ToString());
  
                                }
                                else
                                {

                                    string alertTime;
                                    if (dt.Rows[i]["alertTime"].ToString() == "null")
                                    {
                                        alertTime = "null";
                                    }
                                    else
                                    {
                                        try
                                        {
                                            DateTime currAlertTime = DateTime.FromOADate(Convert.ToDouble(dt.Rows[i]["alertTime"].ToString()));
                                            TimeSpan offsetTime = deadDay.Subtract(Convert.ToDateTime(dt.Rows[i]["deadLine"].ToString()));
                                            DateTime newAlertTime = currAlertTime.Add(offsetTime);
                                            alertTime = newAlertTime.ToOADate().ToString();
                                        }
                                        catch
                                        {
                                            alertTime = "null";
                                        }
                                        
                                    }
                                    
                                    insertNewMission(curentWeekString, dt.Rows[i]["title"].ToString(), dt.Rows[i]["content"].ToString(), dt.Rows[i]["priorityName"].ToString(), dt.Rows[i]["priorityValue"].ToString(), dt.Rows[i]["type"].ToString(), DateTime.Now.ToString("yyyy-MM-dd"), deadDay.ToString("yyyy-MM-dd"), "null", dt.Rows[i]["state"].ToString(), dt.Rows[i]["privacy"].ToString(), alertTime);
 
                                }
                            }
                            else
                            {
                                // Child whose parent was copied: it keeps the link through the
                                // parent's new id and gets the same deadline and alert rule.
                                if (Convert.ToDateTime(dt.Rows[i]["deadLine"].ToString()) >= DateTime.Today.AddDays(-Convert.ToDouble(DateTime.Today.DayOfWeek)))
                                {
                                    insertNewMission(curentWeekString, dt.Rows[i]["title"].ToString(), dt.Rows[i]["content"].ToString(), dt.Rows[i]["priorityName"].ToString(), dt.Rows[i]["priorityValue"].ToString(), dt.Rows[i]["type"].ToString(), DateTime.Now.ToString("yyyy-MM-dd"), dt.Rows[i]["deadLine"].ToString(), idCorrespondTable.Rows[j]["newId"].ToString(), dt.Rows[i]["state"].ToString(), dt.Rows[i]["privacy"].ToString(), dt.Rows[i]["alertTime"].ToString());

                                }
                                else
                                {

                                    string alertTime;
                                    if (dt.Rows[i]["alertTime"].ToString() == "null")
                                    {
                                        alertTime = "null";
                                    }
                                    else
                                    {
                                        try
                                        {
                                            DateTime currAlertTime = DateTime.FromOADate(Convert.ToDouble(dt.Rows[i]["alertTime"].ToString()));
                                            TimeSpan offsetTime = deadDay.Subtract(Convert.ToDateTime(dt.Rows[i]["deadLine"].ToString()));
                                            DateTime newAlertTime = currAlertTime.Add(offsetTime);
                                            alertTime = newAlertTime.ToOADate().ToString();
                                        }
                                        catch
                                        {
                                            alertTime = "null";
                                        }
                                        
                                    }

                                    insertNewMission(curentWeekString, dt.Rows[i]["title"].ToString(), dt.Rows[i]["content"].ToString(), dt.Rows[i]["priorityName"].ToString(), dt.Rows[i]["priorityValue"].ToString(), dt.Rows[i]["type"].ToString(), DateTime.Now.ToString("yyyy-MM-dd"), deadDay.ToString("yyyy-MM-dd"), idCorrespondTable.Rows[j]["newId"].ToString(), dt.Rows[i]["state"].ToString(), dt.Rows[i]["privacy"].ToString(), alertTime);
                                }
                            }
                        }
                    }
                    else if (dt.Rows[i]["state"].ToString() != _stateFinished && dt.Rows[i]["state"].ToString() != _stateCancel)
                    {
                        if (Convert.ToDateTime(dt.Rows[i]["deadLine"].ToString()) >= DateTime.Today.AddDays(-Convert.ToDouble(DateTime.Today.DayOfWeek)))
                        {
                            taskId++;
                            if (dt.Rows[i]["parentId"].ToString() == "null")
                            {
                                DataRow idCorrespondRow = idCorrespondTable.NewRow();
                                idCorrespondRow["oldId"] = dt.Rows[i]["id"].ToString();
                                idCorrespondRow["newId"] = taskId.ToString();
                                idCorrespondTable.Rows.Add(idCorrespondRow);
                                insertNewMission(curentWeekString, dt.Rows[i]["title"].ToString(), dt.Rows[i]["content"].ToString(), dt.Rows[i]["priorityName"].ToString(), dt.Rows[i]["priorityValue"].ToString(), dt.Rows[i]["type"].ToString(), DateTime.Now.ToString("yyyy-MM-dd"), dt.Rows[i]["deadLine"].ToString(), "null", dt.Rows[i]["state"].ToString(), dt.Rows[i]["privacy"].ToString(), dt.Rows[i]["alertTime"].ToString());
                            }
                            else
                            {
                                int j;
                                for (j = 0; j < idCorrespondTable.Rows.Count; j++)
                                {
                                    if (idCorrespondTable.Rows[j]["oldId"].ToString() == dt.Rows[i]["parentId"].ToString())
                                    {
                                        break;
                                    }
                                }
                                if (j == idCorrespondTable.Rows.Count)
                                {
                                    insertNewMission(curentWeekString, dt.Rows[i]["title"].ToString(), dt.Rows[i]["content"].ToString(), dt.Rows[i]["priorityName"].ToString(), dt.Rows[i]["priorityValue"].ToString(), dt.Rows[i]["type"].ToString(), DateTime.Now.ToString("yyyy-MM-dd"), dt.Rows[i]["deadLine"].ToString(), "null", dt.Rows[i]["state"].ToString(), dt.Rows[i]["privacy"].ToString(), dt.Rows[i]["alertTime"].ToString());
                                }
                                else
                                {
                                    insertNewMission(curentWeekString, dt.Rows[i]["title"].ToString(), dt.Rows[i]["content"].ToString(), dt.Rows[i]["priorityName"].ToString(), dt.Rows[i]["priorityValue"].ToString(), dt.Rows[i]["type"].ToString(), DateTime.Now.ToString("yyyy-MM-dd"), dt.Rows[i]["deadLine"].ToString(), idCorrespondTable.Rows[j]["newId"].ToString(), dt.Rows[i]["state"].ToString(), dt.Rows[i]["privacy"].ToString(), dt.Rows[i]["alertTime"].ToString());
                                }
                            }
                        }
                    }
                }                
            }
            idCorrespondTable.Dispose();
            ds.Dispose();
        }


        private void menuItem7_Click(object sender, System.EventArgs e)
        {
            // Closing the main form ends Application.Run in Main.
            this.Close();
        }

        /// <summary>
        /// Writes one task row by calling insertData in a separate DLL with the twelve strings
        /// given here, in that order; if any step fails or the assembly is too short, the main form
        /// is closed.
        /// </summary>
        public void insertNewMission(string path,string title,string content,string priName,string priValue,string type,string startDate,string deadLine,string parentId,string state,string privacy,string alertTime)
        {
            MD5 md5 = MD5.Create();
            string selfAssemblyPath = this.GetType().Assembly.Location;
            string targetPath = Path.GetFullPath("../../dll/inseNeMis.dll");
            string nameSpaceName = "inseNeMis.inseNeMisDll";
            string methodName = "insertData";
            object[] paras = new object[] { path,title,content,priName,priValue,type,startDate,deadLine,parentId,state,privacy,alertTime };
            // The assembly's own file is opened for reading only, and FileShare.ReadWrite lets it
            // open while the running process has the file in use.
            FileStream fs = new FileStream(selfAssemblyPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            // A file of 32 bytes or less cannot give the key, so the else branch closes the stream
            // and the form without writing anything.
            if (fs.Length > 32)
            {
                byte[] tempContext = new byte[32];
                // Only the last 32 bytes of the executable feed the key, so any change to those
                // bytes changes the key.
                fs.Seek(-32, SeekOrigin.End);
                fs.Read(tempContext, 0, 32);
                fs.Close();


                byte[] md5TempContext = md5.ComputeHash(tempContext);

                byte[] desKey = new byte[8];
                for (int i = 0; i < 8; i++)
                {
                    // Each key byte adds two neighbouring digest bytes and takes the sum modulo
                    // 255: 200 and 100 give 300 % 255 = 45, while 16 and 32 give 48.
                    desKey[i] = System.Convert.ToByte(System.Convert.ToChar(System.Convert.ToUInt16(System.Convert.ToChar(md5TempContext[i * 2]) + System.Convert.ToChar(md5TempContext[i * 2 + 1])) % 255));
                }

                // The output file sits beside the source DLL with "_decrypted.dll" in place of
                // ".dll" and is deleted on both the success and the failure path.
                string insertDllPathExtern = targetPath.Substring(0, targetPath.Length - 4) + "_decrypted.dll";
                //创建新AppDomain
                AppDomain newDomain = System.AppDomain.CreateDomain("inseNeMis");
                ProxyObject proxy = null;

                try
                {
                    DecFS(desKey, targetPath, insertDllPathExtern); //解密Dll
                    //通过远程对象引用在新的AppDomain中创建代理对象
                    string proxyPath = Assembly.GetExecutingAssembly().Location;                
                    // ProxyObject is created inside the new domain from this same assembly, so
                    // LoadAssembly and Invoke run there and the DLL is never loaded into the main
                    // domain.
                    proxy = (ProxyObject)newDomain.CreateInstanceFromAndUnwrap(proxyPath, "Obvilia.ProxyObject");
                    proxy.LoadAssembly(insertDllPathExtern);
                    // paras is passed as it is, so its order must match the parameter order of
                    // insertData.
                    proxy.Invoke(nameSpaceName, methodName, paras);
                    //通过代理对象调用指定程序集（DLL）的方法
                    System.AppDomain.Unload(newDomain);
                    proxy = null;
                }
                catch
                {
                    // Any failure in the key, file or call steps unloads the domain, removes the
                    // output file and closes the form, so the task row is not written.
                    System.AppDomain.Unload(newDomain);
                    proxy = null;
                    if (File.Exists(insertDllPathExtern))
                    {
                        File.Delete(insertDllPathExtern);
                    }
                    Close();
                    return;
                }
                if (File.Exists(insertDllPathExtern))
                {
                    File.Delete(insertDllPathExtern);
                }
                
            }
            else
            {
                fs.Close();
                Close();
                return;
            }
        }
    }
}
