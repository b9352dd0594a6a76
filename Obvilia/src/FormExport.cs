/*
 * Builds printable and savable exports of task lists and reports. Each constructor loads rows into
 * _dtSource and sets _type, and every later step branches on _type. With a printer installed, a
 * print builder turns the filtered rows into a UTF-16 text stream of lines that end in style
 * markers, and printPage draws that stream page by page for both the preview control and the
 * printer. Without a printer, an RTF builder writes into a memory stream that is loaded into
 * rtxBoxPreview, and the same RTF builders also save files. btnReload_Click reruns the matching
 * builder after the filters change, and FormExport_Closing writes the export choices back to
 * userCustom.xml.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using System.Xml;

using System.Diagnostics;
using System.Management;

namespace Obvilia
{
	/// <summary>
	/// Summary description for FormExport.
	/// </summary>
	public class FormExport : System.Windows.Forms.Form
	{
        #region 初始化部分
        //打印所用字体
        System.Drawing.Font printFont;
        //打印流用于保存要打印的内容
        StreamReader streamToPrint;

        //包含打印数据的数据表
        private DataTable _dtSource;
        //记录当前正导出的数据类型
        private string _type;
        //记录打印文档的最后一页的页号
        private int totalPageNum;

        public static string resStr;

        /// <summary>
        /// Used for the "week", "month", "hang" and "searchResult" lists. dtSource must hold the
        /// columns the builders read: id, parentId, title, deadLine, priority, state, content and
        /// privacy.
        /// </summary>
        public FormExport(DataTable dtSource, string title)
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            //初始化界面背景
            switchSkin(Form1._currSkin);
            // Turned off before adjustByResolution adds the offsets from Form1._resolution.
            this.AutoScaleMode = AutoScaleMode.None;
            adjustByResolution();

            // _dtSource refers to the caller's table and is not a copy, and every builder reads
            // it. initState must fill the state list before any builder runs below, because
            // inSelectedState looks up each row's state in that list. With an empty list the
            // lookup finds nothing, so every row would pass.
            _dtSource = dtSource;

            //初始化状态栏
            initState(title);
            //设置打印所用字体
            printFont = new Font("Arial", 10);

            //初始化复选框
            DataSet tmpSetting = new DataSet();
            // The relative path resolves against the current working directory. The file's first
            // table row holds the remembered export choices.
            tmpSetting.ReadXml(".." + "/" + ".." + "/" + "data/userCustom.xml");

            // Stored as "True"/"False" text. The task-property value must lie between -1 and 2,
            // the combo's range.
            checkBoxMemo.Checked = Convert.ToBoolean(tmpSetting.Tables[0].Rows[0]["exportContainsMemo"].ToString());
            // exportContainsOthers decides whether the builders add the details line with
            // deadline, priority and state. exportContainsMemo decides whether a non-empty content
            // text is printed under each title. Convert.ToBoolean accepts "True" and "False" in
            // any letter case and throws FormatException on any other text.
            checkBoxOthers.Checked = Convert.ToBoolean(tmpSetting.Tables[0].Rows[0]["exportContainsOthers"].ToString());
            // Every non-search builder reads this index the same way: 0 keeps only rows whose
            // privacy is "work", 1 keeps only "personal", and 2 or -1 keeps every row.
            comboBoxTaskProperty.SelectedIndex = Convert.ToInt32(tmpSetting.Tables[0].Rows[0]["exportTaskProperty"].ToString());
            tmpSetting.Dispose();

            // With no installed printer, panel1 shows an RTF preview in place of the print
            // preview, and every page, zoom and print button is disabled.
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                // Form1._WindowSwithingInner is raised only while the message box is open.
                Form1._WindowSwithingInner = true;
                MessageBox.Show(Properties.Resources.mbxNoPrinter);
                Form1._WindowSwithingInner = false;

                // panel1 contains rtxBoxPreview and three white labels, so showing it puts the RTF
                // preview where the hidden print preview would be. Nothing in the no-printer path
                // turns the disabled buttons back on.
                panel1.Visible = true;
                printPreviewDoc.Enabled = false;
                printPreviewDoc.Visible = false;
                btnLastPage.Enabled = false;
                btnNextPage.Enabled = false;
                btnFirstPage.Enabled = false;
                btnEndPage.Enabled = false;
                btnResizeB.Enabled = false;
                btnResizeS.Enabled = false;
                //打印按钮失效
                btnPrint.Enabled = false;

                // Each list title sets the caption and hides the date picker and its label, which
                // only the report constructor shows.
                if (title == "week")
                {
                    this.Text = Properties.Resources.titleExportWeekList;
                    dTime.Visible = false;
                    lblSelectTime.Visible = false;
                    //初始化当前查看的日志的类型为导出周计划列表及导出显示在预览图上的文档数据
                    _type = "week";
                    // An empty path together with true sends the RTF into a new
                    // _streamRtfBoxToPreview instead of a file. The stream is left rewound for
                    // LoadFile below.
                    saveToFile("", true);
                }
                else if (title == "month")
                {
                    this.Text = Properties.Resources.titleExportMonthList;
                    dTime.Visible = false;
                    lblSelectTime.Visible = false;
                    _type = "month";
                    saveToFile("", true);
                }
                else if (title == "hang")
                {
                    this.Text = Properties.Resources.titleHangList;
                    dTime.Visible = false;
                    lblSelectTime.Visible = false;
                    _type = "hang";
                    saveToFile("", true);
                }
                else if (title == "searchResult")
                {
                    this.Text = Properties.Resources.titleSearchResultList;
                    dTime.Visible = false;
                    lblSelectTime.Visible = false;
                    // Search results ignore the privacy filter. A value of -1 also keeps
                    // FormExport_Closing from saving over the stored index.
                    comboBoxTaskProperty.SelectedIndex = -1;
                    comboBoxTaskProperty.Enabled = false;
                    _type = "searchResult";
                    // Search results use their own RTF builder. It applies only the state filter
                    // and numbers results straight through.
                    saveSearchResultToFile("", true);
                }
                // saveToFile rewound the memory stream, so LoadFile reads from the start; the
                // stream is closed once loaded.
                this.rtxBoxPreview.LoadFile(_streamRtfBoxToPreview, RichTextBoxStreamType.RichText);
                _streamRtfBoxToPreview.Close();
            }
            else
            {
                // Each branch builds streamToPrint from _dtSource with the current filters. The
                // builder closes any earlier reader before it creates the new one.
                if (title == "week")
                {
                    this.Text = Properties.Resources.titleExportWeekList;
                    dTime.Visible = false;
                    lblSelectTime.Visible = false;

                    //初始化当前查看的日志的类型为导出周计划列表及预览对应的内容
                    _type = "week";
                    setPrintSource();
                }
                else if (title == "month")
                {
                    this.Text = Properties.Resources.titleExportMonthList;
                    dTime.Visible = false;
                    lblSelectTime.Visible = false;

                    _type = "month";
                    setPrintSource();
                }
                else if (title == "hang")
                {
                    this.Text = Properties.Resources.titleHangList;
                    dTime.Visible = false;
                    lblSelectTime.Visible = false;

                    _type = "hang";
                    setPrintSource();
                }
                else if (title == "searchResult")
                {
                    this.Text = Properties.Resources.titleSearchResultList;
                    dTime.Visible = false;
                    lblSelectTime.Visible = false;

                    // As in the no-printer branch, -1 turns the privacy filter off, and disabling
                    // the combo stops the user from choosing a filter again.
                    comboBoxTaskProperty.SelectedIndex = -1;
                    comboBoxTaskProperty.Enabled = false;
                    _type = "searchResult";
                    //设置打印数据源
                    setSearchPrintSource();
                }

                //当开始打印时会触发该事件
                printDoc.PrintPage +=
                    new PrintPageEventHandler(this.printPage);

                // Setting Document makes the preview render pages through printPage. That reads
                // streamToPrint to the end and sets totalPageNum.
                printPreviewDoc.Document = printDoc;
            }
        }

        /// <summary>
        /// 用于导出周报告和月报告
        /// </summary>
        public FormExport(string title)
        {
            // Used for "weekReport" and "monthReport". Loads the tasks of the current week or
            // month from the assignment files and uses the report* settings.
            InitializeComponent();
            //初始化界面背景
            switchSkin(Form1._currSkin);
            this.AutoScaleMode = AutoScaleMode.None;
            adjustByResolution();

            //初始化状态栏
            initState(title);
            //设置打印所用字体
            printFont = new Font("Arial", 10);

            //初始化复选框
            DataSet tmpSetting = new DataSet();
            // This is the same settings file as the list constructor reads. Reports read the
            // report* entries, so list and report choices are stored and restored separately.
            tmpSetting.ReadXml("../../data/userCustom.xml");

            checkBoxMemo.Checked = Convert.ToBoolean(tmpSetting.Tables[0].Rows[0]["reportContainsMemo"].ToString());
            checkBoxOthers.Checked = Convert.ToBoolean(tmpSetting.Tables[0].Rows[0]["reportContainsOthers"].ToString());
            comboBoxTaskProperty.SelectedIndex = Convert.ToInt32(tmpSetting.Tables[0].Rows[0]["reportTaskProperty"].ToString());
            tmpSetting.Dispose();

            // Only "weekReport" and "monthReport" are handled. Both show the date picker, so
            // another week or month can be chosen and then loaded with btnReload.
            if (title == "weekReport")
            {
                this.Text = Properties.Resources.titleWeekReport;
                dTime.Visible = true;
                lblSelectTime.Visible = true;

                //以本周的周日作为周报告的起始日期
                DateTime fixedDate = DateTime.Today.AddDays(-Convert.ToInt32(DateTime.Today.DayOfWeek));
                // DayOfWeek counts from Sunday as 0, so on a Wednesday (3) the date moves back
                // three days. Assigning a different dTime.Value raises ValueChanged, which is
                // wired to dTime_CloseUp and sets _reportDataSourceChanged, so the first reload
                // reads the files again.
                dTime.Value = fixedDate;
                DataSet fTempDataSet = new DataSet();
                // Week files are named after their Sunday in yyyy-MM-dd form under
                // data/assignments, and the path is resolved from the current directory.
                string inDataFilePath = Path.GetFullPath(@"../../data/assignments/" + fixedDate.ToString("yyyy-MM-dd") + ".xml");
                if (File.Exists(inDataFilePath))
                {
                    fTempDataSet.ReadXml(inDataFilePath);
                }
                // A missing week file, or one with no table, gives an empty table with the same
                // columns as transferWeekTable, so the builders find every column they read.
                if (fTempDataSet.Tables.Count == 0)
                {
                    DataTable fDataTable = new DataTable();
                    fDataTable.Columns.Add("id");
                    fDataTable.Columns.Add("parentId");
                    //记录该记录是否可扩展
                    fDataTable.Columns.Add("expandable");
                    fDataTable.Columns.Add("types");
                    fDataTable.Columns.Add("title");
                    fDataTable.Columns.Add("deadLine");
                    fDataTable.Columns.Add("priority");
                    //用于记录优先级的具体值，以方便按此字段排序
                    fDataTable.Columns.Add("priValue");
                    fDataTable.Columns.Add("state");
                    fDataTable.Columns.Add("startDate");
                    fDataTable.Columns.Add("content");
                    fDataTable.Columns.Add("privacy");
                    fDataTable.Columns.Add("alertTime");
                    _dtSource = fDataTable;
                }
                else
                {
                    // transferWeekTable renames the file's columns to the names that the builders
                    // and the sort read.
                    _dtSource = transferWeekTable(fTempDataSet.Tables[0]);
                }
                fTempDataSet.Dispose();
                // The builders walk rows in table order and expect each parent to be followed by
                // its children, so the table is sorted before any output.
                Form1.sortInterface("singleSort", -10, _dtSource);
                // _type is set only for the two handled titles. setReportPrintSource and
                // saveReportToFile read it to choose between the week and the month heading.
                _type = "weekReport";
            }
            else if (title == "monthReport")
            {
                this.Text = Properties.Resources.titleMonthReport;
                dTime.Visible = true;
                lblSelectTime.Visible = true;

                //以本月的第一天作为月报告的起始日期
                DateTime fixedDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                // This has the same ValueChanged effect as the week branch. The month report
                // always starts on day 1 of the current month.
                dTime.Value = fixedDate;
                // The month report takes every week file that overlaps the month; see
                // transferMonthTable.
                _dtSource = transferMonthTable(fixedDate.ToString("yyyy-MM-dd"));
                Form1.sortInterface("multiSort", -10, _dtSource);
                _type = "monthReport";
            }
            else
            {
                // Any other title returns here, before print setup, leaving _type null.
                return;
            }

            // The no-printer fallback follows the list constructor's, except that it uses the
            // report RTF builder.
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                MessageBox.Show(Properties.Resources.mbxNoPrinter);

                panel1.Visible = true;
                printPreviewDoc.Enabled = false;
                printPreviewDoc.Visible = false;
                btnLastPage.Enabled = false;
                btnNextPage.Enabled = false;
                btnFirstPage.Enabled = false;
                btnEndPage.Enabled = false;
                btnResizeB.Enabled = false;
                btnResizeS.Enabled = false;
                btnPrint.Enabled = false;

                saveReportToFile("", true);
                this.rtxBoxPreview.LoadFile(_streamRtfBoxToPreview, RichTextBoxStreamType.RichText);
                _streamRtfBoxToPreview.Close();
            }
            else
            {
                // _type can only be "weekReport" or "monthReport" here, because any other title
                // returned before the printer check.
                setReportPrintSource(_type);

                //当开始打印时会触发该事件
                printDoc.PrintPage +=
                    new PrintPageEventHandler(this.printPage);

                printPreviewDoc.Document = printDoc;
            }
        }

        /// <summary>
        /// Renames file columns to the names the builders read: type→types, priorityName→priority,
        /// priorityValue→priValue.
        /// </summary>
        private DataTable transferWeekTable(DataTable dtSource)
        {
            // A fresh table is built and filled, and the source table is only read. The column
            // list matches the empty table the report constructor builds, so both sources feed the
            // same builders.
            DataTable dtResource = new DataTable();
            dtResource.Columns.Add("id");
            dtResource.Columns.Add("parentId");
            //记录该记录是否可扩展
            dtResource.Columns.Add("expandable");
            dtResource.Columns.Add("types");
            dtResource.Columns.Add("title");
            dtResource.Columns.Add("deadLine");
            dtResource.Columns.Add("priority");
            //用于记录优先级的具体值，以方便按此字段排序
            dtResource.Columns.Add("priValue");
            dtResource.Columns.Add("state");
            dtResource.Columns.Add("startDate");
            //添加content用于导出备忘内容给打印小月历界面调用
            dtResource.Columns.Add("content");
            //添加privacy用于导出备忘内容给打印小月历界面调用
            dtResource.Columns.Add("privacy");
            //添加prealer用于打印时输出日志提醒时间内容
            dtResource.Columns.Add("alertTime");
            //提取相应的数据填充dataTable
            for (int i = 0; i < dtSource.Rows.Count; i++)
            {
                DataRow dr = dtResource.NewRow();
                dr["id"] = dtSource.Rows[i]["id"];
                dr["parentId"] = dtSource.Rows[i]["parentId"];
                //设置是否可扩展
                if (dtSource.Rows[i]["parentId"].ToString() == "null")
                {
                    // expandable is set to "fatherUnexpandable" for parents and "son" for
                    // children.
                    dr["expandable"] = "fatherUnexpandable";
                }
                else
                {
                    dr["expandable"] = "son";
                }
                dr["types"] = dtSource.Rows[i]["type"];
                dr["title"] = dtSource.Rows[i]["title"];
                dr["deadLine"] = dtSource.Rows[i]["deadLine"];
                dr["priority"] = dtSource.Rows[i]["priorityName"];
                dr["priValue"] = dtSource.Rows[i]["priorityValue"];
                dr["state"] = dtSource.Rows[i]["state"];
                dr["startDate"] = dtSource.Rows[i]["startDate"];
                dr["content"] = dtSource.Rows[i]["content"];
                dr["privacy"] = dtSource.Rows[i]["privacy"];
                // Every source column read here must exist in the week file. If one is absent,
                // such as alertTime, the row indexer throws ArgumentException and the load stops.
                dr["alertTime"] = dtSource.Rows[i]["alertTime"];
                dtResource.Rows.Add(dr);
            }
            // AcceptChanges leaves all rows Unchanged.
            dtResource.AcceptChanges();

            return dtResource;
        }

        /// <summary>
        /// Builds one table from all week files that touch the month. It starts with the week whose
        /// Sunday is on or before the 1st and stops once a Sunday falls in a later month. Example:
        /// if the 1st is a Thursday, DayOfWeek 4 puts the first Sunday four days earlier, in the
        /// previous month. The do-while still reads that file once before it steps forward seven
        /// days at a time.
        /// </summary>
        private DataTable transferMonthTable(string monthHeadString)
        {
            DataTable dtResource = new DataTable();
            dtResource.Columns.Add("id");
            dtResource.Columns.Add("parentId");
            //记录该记录是否可扩展
            dtResource.Columns.Add("expandable");
            dtResource.Columns.Add("types");
            dtResource.Columns.Add("title");
            dtResource.Columns.Add("deadLine");
            dtResource.Columns.Add("priority");
            //用于记录优先级的具体值，以方便按此字段排序
            dtResource.Columns.Add("priValue");
            dtResource.Columns.Add("state");
            dtResource.Columns.Add("startDate");
            //添加fileName用于标记不同的周计划列表
            dtResource.Columns.Add("fileName");
            //添加content用于导出备忘内容给打印小月历界面调用
            dtResource.Columns.Add("content");
            //添加privacy用于导出备忘内容给打印小月历界面调用
            dtResource.Columns.Add("privacy");
            //添加prealer用于打印时输出日志提醒时间内容
            dtResource.Columns.Add("alertTime");
            //转换当前月份记录的起始时刻
            DateTime monthStart = Convert.ToDateTime(monthHeadString);
            //转换当前月份记录的起始日期
            DateTime weekDateTime = monthStart.AddDays(-Convert.ToInt32(monthStart.DayOfWeek));
            //输入周计划列表的文件名设置
            string inDataFilePath = @"../../data/assignments/" + weekDateTime.ToString("yyyy-MM-dd") + ".xml";
            //限制本月数据的转换范围
            do
            {
                //如果该周计划列表文件存在则读取相应的数据表
                if (File.Exists(inDataFilePath))
                {
                    //定义当前数据集变量
                    DataSet ds = new DataSet();
                    //设置数据源
                    ds.ReadXml(inDataFilePath);
                    //有些文件是不含表格的，需要进行判断
                    if (ds.Tables.Count == 0)
                    {
                        // In a do-while, continue jumps straight to the condition, so this path
                        // must advance the week itself.
                        weekDateTime = weekDateTime.AddDays(7);
                        inDataFilePath = @"../../data/assignments/" + weekDateTime.ToString("yyyy-MM-dd") + ".xml";
                        continue;
                    }
                    // Only the first table of each week file is read.
                    DataTable dtSource = ds.Tables[0];
                    //提取相应的数据填充dataTable
                    for (int i = 0; i < dtSource.Rows.Count; i++)
                    {
                        DataRow dr = dtResource.NewRow();
                        dr["id"] = dtSource.Rows[i]["id"];
                        dr["parentId"] = dtSource.Rows[i]["parentId"];
                        //设置是否可扩展
                        if (dtSource.Rows[i]["parentId"].ToString() == "null")
                        {
                            dr["expandable"] = "fatherUnexpandable";
                        }
                        else
                        {
                            dr["expandable"] = "son";
                        }
                        dr["types"] = dtSource.Rows[i]["type"];
                        dr["title"] = dtSource.Rows[i]["title"];
                        dr["deadLine"] = dtSource.Rows[i]["deadLine"];
                        dr["priority"] = dtSource.Rows[i]["priorityName"];
                        dr["priValue"] = dtSource.Rows[i]["priorityValue"];
                        dr["state"] = dtSource.Rows[i]["state"];
                        dr["startDate"] = dtSource.Rows[i]["startDate"];
                        // Rows from different week files are told apart by that week's Sunday.
                        dr["fileName"] = weekDateTime.ToString("yyyy-MM-dd");
                        dr["content"] = dtSource.Rows[i]["content"];
                        dr["privacy"] = dtSource.Rows[i]["privacy"];
                        dr["alertTime"] = dtSource.Rows[i]["alertTime"];
                        dtResource.Rows.Add(dr);
                    }
                    dtResource.AcceptChanges();
                    //释放资源
                    ds.Dispose();
                }
                //设置下一周对应的周计划列表数据表
                weekDateTime = weekDateTime.AddDays(7);
                // The loop condition tests the Sunday after the advance, so a week that starts
                // inside the month is read even when it ends in the next month.
                inDataFilePath = @"../../data/assignments/" + weekDateTime.ToString("yyyy-MM-dd") + ".xml";
            } while (weekDateTime.Month == monthStart.Month);
            // Absent week files are skipped without notice. A month with no files therefore
            // returns an empty table that still has every column.
            return dtResource;
        }

        /// <summary>
        /// 设置周计划和月计划打印的数据源
        /// </summary>
        private void setReportPrintSource(string type)
        {
            // "-1" is a sentinel, so the first printed row opens a heading unless its types value
            // is literally "-1".
            string preType = "-1";
            // Every printed line is text followed by "#freemanStream#N#" and "\n", written as
            // UTF-16 bytes into one MemoryStream. printPage later strips the marker and styles the
            // line according to N.
            string returnValue;
            // The stream is not disposed here. It becomes the base of streamToPrint and stays open
            // until the next builder closes that reader.
            MemoryStream fStream = new MemoryStream();
            // Example: two top-level tasks under one heading print "1" and "2", each padded to
            // four characters. The first task's children print "1)" and "2)", and the second
            // task's children start again at "1)".
            int addressID = 1;
            int subID = 1;
            string appendStr;
            byte[] appendBytes;
            //用判断是否需要添加用于分割记录的空格行
            bool addLine = false;
            //对周计划数据源可以进行标题提取等编辑
            if (type == "weekReport")
            {
                // The header is built from the picker date, so after a reload it shows the snapped
                // Sunday instead of the date the form opened with.
                DateTime fixedDate = dTime.Value;
                appendStr = fixedDate.ToString("yyyy/MM/dd") + "--";
                //读取周末设置XML数据集合
                DataSet tempSettingDataSet = new DataSet();
                tempSettingDataSet.ReadXml(@"../../data/weekendSettings.xml");
                // The first cell of weekendSettings.xml is added to 5 days. With 1, a Sunday start
                // ends on the following Saturday.
                string dateString = dTime.Value.AddDays(5 + Convert.ToInt32(tempSettingDataSet.Tables[0].Rows[0][0].ToString())).ToString("yyyy-MM-dd");
                tempSettingDataSet.Dispose();
                // Title line and a blank line both carry marker 1, so the header prints large and
                // centred with a gap below it.
                appendStr += dateString + Properties.Resources.titleWeekReport + '#' + "freemanStream" + '#' + "1" + '#' + '\n' + '#' + "freemanStream" + '#' + "1" + '#' + '\n';
                appendBytes = ConvertStringToByteArray(appendStr);
                fStream.Write(appendBytes, 0, appendBytes.Length);
            }
            else if (type == "monthReport")
            {
                //月计划数据源数据表是后续制作的，可以直接设置
                DateTime fixedDate = dTime.Value;
                // The month header holds the year and month, the month-report title, and the same
                // marker-1 blank line as the week header.
                appendStr = fixedDate.ToString("yyyy/MM") + Properties.Resources.titleMonthReport + '#' + "freemanStream" + '#' + "1" + '#' + '\n' + '#' + "freemanStream" + '#' + "1" + '#' + '\n';
                appendBytes = ConvertStringToByteArray(appendStr);
                fStream.Write(appendBytes, 0, appendBytes.Length);
            }
            //开始制作打印数据源
            for (int k = 0; k < _dtSource.Rows.Count; k++)
            {
                //预筛选记录
                if (comboBoxTaskProperty.SelectedIndex == 0 && _dtSource.Rows[k]["privacy"].ToString() != "work")
                {
                    continue;
                }
                // The privacy filter runs before the state test. A parent dropped here never
                // prints, but its children are judged on their own rows. They can still print
                // later through the child path, with their type appended when no matching heading
                // is open.
                if (comboBoxTaskProperty.SelectedIndex == 1 && _dtSource.Rows[k]["privacy"].ToString() != "personal")
                {
                    continue;
                }

                // A row whose state is not selected is left out. A top-level row is still printed,
                // title only, when one of its own children is selected, so that child keeps its
                // parent.
                if (!inSelectedState(_dtSource.Rows[k]["state"].ToString()))
                //当主任务所处状态与指定状态不同时需要对子任务进行处理
                {
                    //当主任务节点处于不受指定状态筛选的状态下时需要查看其子节点,遍历子节点,主任务节点在dataTable中的编号(索引)
                    if (_dtSource.Rows[k]["parentId"].ToString() == "null")//首先保证主任务节点的parentId为"null"
                    {
                        // Children are expected right after their parent. The scan stops at the
                        // next top-level row, and only the first selected child matters. Children
                        // are tested for state only here, not for privacy.
                        for (int j = k + 1; j < _dtSource.Rows.Count; j++)//用于筛选从属于当前主任务节点且需要导出的子任务节点
                        {
                            //将下一主任务节点作为当前有效子任务的终点
                            if (_dtSource.Rows[j]["parentId"].ToString() == "null")
                            {
                                break;
                            }
                            //如果子任务的从属关系与当前主任务节点的关系一致并且子任务的状态需要导出
                            if ((_dtSource.Rows[j]["parentId"].ToString() == _dtSource.Rows[k]["id"].ToString()) && inSelectedState(_dtSource.Rows[j]["state"].ToString()))
                            {
                                // This row prints as a parent, so the type-suffix flag is cleared.
                                addLine = false;
                                //类型变化时先输出新的分类标题
                                if (_dtSource.Rows[k]["types"].ToString() != preType)
                                {
                                    // Heading line: "*" padded to four characters, then the type
                                    // with marker 2 (bold), then a blank marker-0 line.
                                    returnValue = '*'.ToString().PadRight(4, ' ');
                                    returnValue += _dtSource.Rows[k]["types"].ToString() + '#' + "freemanStream" + '#' + "2" + '#' + '\n' + '#' + "freemanStream" + '#' + "0" + '#' + '\n';
                                    preType = _dtSource.Rows[k]["types"].ToString();
                                    appendBytes = ConvertStringToByteArray(returnValue);
                                    fStream.Write(appendBytes, 0, appendBytes.Length);
                                    // Numbering restarts under each heading: addressID counts
                                    // top-level tasks and subID the children of the current one.
                                    addressID = subID = 1;
                                }
                                // The rescued parent's number is followed by its title, which
                                // autoChangeLine gives a four-space pad. A selected parent's title
                                // gets no pad.
                                returnValue = addressID.ToString().PadRight(4, ' ');
                                appendBytes = ConvertStringToByteArray(returnValue);
                                fStream.Write(appendBytes, 0, appendBytes.Length);
                                returnValue = _dtSource.Rows[k]["title"].ToString();
                                // Looks at the next row in the table, whether filtered or not.
                                // When that row is top-level, an extra "#freemanStream#0#" line
                                // separates the groups.
                                if (k + 1 < _dtSource.Rows.Count && _dtSource.Rows[k + 1]["parentId"].ToString() == "null")//对导出数据流进行处理
                                {
                                    // When the next table row is a child, no gap is added here. A
                                    // later child adds the gap: with Others checked, its details
                                    // line does so when a top-level row follows it, and with
                                    // Others unchecked every child ends with an empty line anyway.
                                    returnValue = autoChangeLine(returnValue, 0, 4, 600, ' ', '#' + "freemanStream" + '#' + "3" + '#') + '#' + "freemanStream" + '#' + "0" + '#' + '\n';
                                }
                                else
                                {
                                    returnValue = autoChangeLine(returnValue, 0, 4, 600, ' ', '#' + "freemanStream" + '#' + "3" + '#');
                                }
                                appendBytes = ConvertStringToByteArray(returnValue);
                                fStream.Write(appendBytes, 0, appendBytes.Length);
                                // The counter moves on as it does for any parent, and subID
                                // restarts so that the selected child prints "1)".
                                addressID++;
                                subID = 1;
                                // The break stops the child scan at the first match, so the parent
                                // prints once however many of its children are selected.
                                break;
                            }
                        }
                    }
                    // The unselected row itself is skipped after the rescue. Its selected children
                    // come up later in the outer loop and print through the child path.
                    continue;
                }
                //只有当父任务节点的状态和子任务节点的状态下此语句才可以执行
                //对日志数据进行处理
                //需处理:1.子任务的父任务缺失或不满足导出条件时添加新的分类记录语句---以及子任务需要修改的语句
                addLine = false;
                // A new category heading starts only from a top-level row. A child whose type
                // differs from the current heading, because its parent was filtered out, instead
                // gets its type appended after its title.
                if (_dtSource.Rows[k]["types"].ToString() != preType)
                {
                    //增加前需要判断是否源数据已不连续缺失父记录类型
                    if (_dtSource.Rows[k]["parentId"].ToString() == "null")
                    {
                        returnValue = '*'.ToString().PadRight(4, ' ');
                        returnValue += _dtSource.Rows[k]["types"].ToString() + '#' + "freemanStream" + '#' + "2" + '#' + '\n' + '#' + "freemanStream" + '#' + "0" + '#' + '\n';
                        preType = _dtSource.Rows[k]["types"].ToString();
                        appendBytes = ConvertStringToByteArray(returnValue);
                        fStream.Write(appendBytes, 0, appendBytes.Length);
                        addressID = subID = 1;
                    }
                    else
                    {
                        // A child whose type differs from the open heading cannot start a heading,
                        // so addLine makes its title carry its type instead.
                        addLine = true;
                    }
                }
                //对主任务节点日志正常处理---页面编号需保持连续性,子节点页面编号需要修订
                if (_dtSource.Rows[k]["parentId"].ToString() == "null")
                {
                    // A selected parent prints its number and then its title with no extra pad.
                    // The title wraps at 600 units through autoChangeLine.
                    returnValue = addressID.ToString().PadRight(4, ' ');
                    appendBytes = ConvertStringToByteArray(returnValue);
                    fStream.Write(appendBytes, 0, appendBytes.Length);
                    returnValue = _dtSource.Rows[k]["title"].ToString();
                    returnValue = autoChangeLine(returnValue, 0, 0, 600, ' ', '#' + "freemanStream" + '#' + "3" + '#');
                    appendBytes = ConvertStringToByteArray(returnValue);
                    fStream.Write(appendBytes, 0, appendBytes.Length);
                    if (checkBoxMemo.Checked)
                    {
                        string temp = _dtSource.Rows[k]["content"].ToString().Trim();
                        // Blank or whitespace-only content adds no memo line, because the content
                        // is trimmed before the test.
                        if (temp != string.Empty)
                        {
                            returnValue = Properties.Resources.tipExportMemoTitle;
                            returnValue += temp;
                            // The memo line starts with the resource label and carries marker 4,
                            // so it prints in italics. Each wrapped line gets a four-space pad.
                            returnValue = autoChangeLine(returnValue, 0, 4, 600, ' ', '#' + "freemanStream" + '#' + "4" + '#');
                            appendBytes = ConvertStringToByteArray(returnValue);
                            fStream.Write(appendBytes, 0, appendBytes.Length);
                        }
                    }
                    if (checkBoxOthers.Checked)
                    {
                        // Needs parseable startDate and deadLine values; an empty one makes
                        // Convert.ToDateTime throw. The "MM/dd--MM/dd" range is padded to 25
                        // characters, then priority and state to 15 each.
                        appendStr = Convert.ToDateTime(_dtSource.Rows[k]["startDate"].ToString()).ToString("MM/dd") + "--" + Convert.ToDateTime(_dtSource.Rows[k]["deadLine"].ToString()).ToString("MM/dd");
                        // "MM/dd--MM/dd" is always 12 characters, so PadRight(25) adds 13 spaces
                        // before the priority label.
                        returnValue = appendStr.PadRight(25, ' ');
                        returnValue = returnValue + Properties.Resources.priority + ": " + _dtSource.Rows[k]["priority"].ToString().PadRight(15, ' ');
                        returnValue = returnValue + Properties.Resources.state + ": " + _dtSource.Rows[k]["state"].ToString().PadRight(15, ' ');
                        // The details line ends the entry. It carries the marker-0 gap when the
                        // next table row is top-level, whether or not that row passes the filters.
                        if (k + 1 < _dtSource.Rows.Count && _dtSource.Rows[k + 1]["parentId"].ToString() == "null")
                        {
                            returnValue = autoChangeLine(returnValue, 0, 4, 600, ' ', '#' + "freemanStream" + '#' + "4" + '#') + '#' + "freemanStream" + '#' + "0" + '#' + '\n';
                        }
                        else
                        {
                            returnValue = autoChangeLine(returnValue, 0, 4, 600, ' ', '#' + "freemanStream" + '#' + "4" + '#');
                        }
                        appendBytes = ConvertStringToByteArray(returnValue);
                        fStream.Write(appendBytes, 0, appendBytes.Length);
                    }
                    //没有附加信息的话就添加一空行
                    else
                    {
                        // With Others unchecked, each report entry ends with a marker-0 line,
                        // which prints as an empty line in the default style.
                        returnValue = '#' + "freemanStream" + '#' + "0" + '#' + '\n';
                        appendBytes = ConvertStringToByteArray(returnValue);
                        fStream.Write(appendBytes, 0, appendBytes.Length);
                    }
                    // addressID advances and subID restarts, so the next child of this parent
                    // prints "1)".
                    addressID++;
                    subID = 1;
                }
                else
                {
                    //对子节点日志正常处理
                    returnValue = (subID.ToString() + ')').PadRight(4, ' ').PadLeft(12, ' ');
                    appendBytes = ConvertStringToByteArray(returnValue);
                    fStream.Write(appendBytes, 0, appendBytes.Length);
                    returnValue = _dtSource.Rows[k]["title"].ToString();
                    if (addLine)
                    {
                        //添加父任务类型信息
                        returnValue = returnValue + "(" + Properties.Resources.type + ":\t" + _dtSource.Rows[k]["types"] + ")";
                    }
                    // startPosBlank 12 makes autoChangeLine add tab characters until their
                    // measured width reaches 12. lineHeadBlank 12 puts twelve pad spaces in front
                    // of every wrapped line.
                    returnValue = autoChangeLine(returnValue, 12, 12, 600, ' ', '#' + "freemanStream" + '#' + "3" + '#');
                    appendBytes = ConvertStringToByteArray(returnValue);
                    fStream.Write(appendBytes, 0, appendBytes.Length);
                    if (checkBoxMemo.Checked)
                    {
                        string temp = _dtSource.Rows[k]["content"].ToString().Trim();
                        if (temp != string.Empty)
                        {
                            returnValue = Properties.Resources.tipExportMemoTitle;
                            returnValue += temp;
                            returnValue = autoChangeLine(returnValue, 12, 12, 600, ' ', '#' + "freemanStream" + '#' + "4" + '#');
                            appendBytes = ConvertStringToByteArray(returnValue);
                            fStream.Write(appendBytes, 0, appendBytes.Length);
                        }
                    }
                    if (checkBoxOthers.Checked)
                    {
                        appendStr = Convert.ToDateTime(_dtSource.Rows[k]["startDate"].ToString()).ToString("MM/dd") + "--" + Convert.ToDateTime(_dtSource.Rows[k]["deadLine"].ToString()).ToString("MM/dd");
                        returnValue = appendStr.PadRight(25, ' ');
                        returnValue = returnValue + Properties.Resources.priority + ": " + _dtSource.Rows[k]["priority"].ToString().PadRight(15, ' ');
                        returnValue = returnValue + Properties.Resources.state + ": " + _dtSource.Rows[k]["state"].ToString().PadRight(15, ' ');
                        if (k + 1 < _dtSource.Rows.Count && _dtSource.Rows[k + 1]["parentId"].ToString() == "null")
                        {
                            // Child details get no tabs because startPosBlank is 0, but they keep
                            // the twelve-space pad on every line.
                            returnValue = autoChangeLine(returnValue, 0, 12, 600, ' ', '#' + "freemanStream" + '#' + "4" + '#') + '#' + "freemanStream" + '#' + "0" + '#' + '\n';
                        }
                        else
                        {
                            returnValue = autoChangeLine(returnValue, 0, 12, 600, ' ', '#' + "freemanStream" + '#' + "4" + '#');
                        }
                        appendBytes = ConvertStringToByteArray(returnValue);
                        fStream.Write(appendBytes, 0, appendBytes.Length);
                    }
                    else
                    {
                        returnValue = '#' + "freemanStream" + '#' + "0" + '#' + '\n';
                        appendBytes = ConvertStringToByteArray(returnValue);
                        fStream.Write(appendBytes, 0, appendBytes.Length);
                    }
                    // subID counts only the children that print, since skipped rows never reach
                    // this point.
                    subID++;
                }
            }
            // Flush does nothing for a MemoryStream. The rewind below is what lets the reader
            // start at the header.
            fStream.Flush();
            //调整流数据使得数据流能够正常完整地提供给打印函数读取
            fStream.Position = 0;
            // Closing the previous reader also closes the MemoryStream it wrapped.
            if (streamToPrint != null)
            {
                streamToPrint.Close();
            }
            // Decodes with the same UTF-16 encoding the bytes were written in; the two must change
            // together.
            streamToPrint = new StreamReader(fStream, System.Text.Encoding.Unicode);
        }

        /// <summary>
        /// 设置周、月、挂起任务打印的数据源
        /// </summary>
        private void setPrintSource()
        {
            //定义本地变量
            MemoryStream fStream = new MemoryStream();
            //存储每个状态内的序号
            int addressID = 1;
            // In plain lists addressID numbers top-level rows straight through, with no category
            // headings.
            int subID = 1;
            //定义数值变量
            string returnValue;


            //产生内容头
            if (_type == "week")
            {
                // Same two-line header as the reports: title, then a blank line, both with marker
                // 1.
                returnValue = Properties.Resources.listWeekName + '#' + "freemanStream" + '#' + "1" + '#' + '\n' + '#' + "freemanStream" + '#' + "1" + '#' + '\n';
            }
            else if (_type == "month")
            {
                returnValue = Properties.Resources.listMonthName + '#' + "freemanStream" + '#' + "1" + '#' + '\n' + '#' + "freemanStream" + '#' + "1" + '#' + '\n';
            }
            else if (_type == "hang")
            {
                returnValue = Properties.Resources.listHangName + '#' + "freemanStream" + '#' + "1" + '#' + '\n' + '#' + "freemanStream" + '#' + "1" + '#' + '\n';
            }
            else
            {
                //查询分类
                returnValue = Properties.Resources.listName + '#' + "freemanStream" + '#' + "1" + '#' + '\n' + '#' + "freemanStream" + '#' + "1" + '#' + '\n';
            }

            // The header goes into the stream first, so printPage meets the title before any task.
            byte[] appendBytes = ConvertStringToByteArray(returnValue);
            fStream.Write(appendBytes, 0, appendBytes.Length);

            //开始制作打印数据源
            for (int k = 0; k < _dtSource.Rows.Count; k++)
            {
                //预筛选记录
                if (comboBoxTaskProperty.SelectedIndex == 0 && _dtSource.Rows[k]["privacy"].ToString() != "work")
                {
                    continue;
                }
                // This is the same privacy filter as in the reports: index 0 keeps "work", 1 keeps
                // "personal", and any other index keeps every row.
                if (comboBoxTaskProperty.SelectedIndex == 1 && _dtSource.Rows[k]["privacy"].ToString() != "personal")
                {
                    continue;
                }

                // This is the same parent rescue as in the reports, but without headings. An
                // unselected parent still prints its number and title when one of its own selected
                // children follows it.
                if (!inSelectedState(_dtSource.Rows[k]["state"].ToString()))
                //当主任务所处状态与指定状态不同时需要对子任务进行处理
                {
                    //当主任务节点处于不受指定状态筛选的状态下时需要查看其子节点,遍历子节点,主任务节点在dataTable中的编号(索引)
                    if (_dtSource.Rows[k]["parentId"].ToString() == "null")//首先保证主任务节点的parentId为"null"
                    {
                        for (int j = k + 1; j < _dtSource.Rows.Count; j++)//用于筛选从属于当前主任务节点且需要导出的子任务节点
                        {
                            //将下一主任务节点作为当前有效子任务的终点
                            if (_dtSource.Rows[j]["parentId"].ToString() == "null")
                            {
                                break;
                            }
                            //如果子任务的从属关系与当前主任务节点的关系一致并且子任务的状态需要导出
                            if ((_dtSource.Rows[j]["parentId"].ToString() == _dtSource.Rows[k]["id"].ToString()) && inSelectedState(_dtSource.Rows[j]["state"].ToString()))
                            {
                                returnValue = addressID.ToString().PadRight(4, ' ');
                                appendBytes = ConvertStringToByteArray(returnValue);
                                fStream.Write(appendBytes, 0, appendBytes.Length);
                                returnValue = _dtSource.Rows[k]["title"].ToString();
                                if (k + 1 < _dtSource.Rows.Count && _dtSource.Rows[k + 1]["parentId"].ToString() == "null")
                                {
                                    returnValue = autoChangeLine(returnValue, 0, 4, 600, ' ', '#' + "freemanStream" + '#' + "3" + '#') + '#' + "freemanStream" + '#' + "0" + '#' + '\n';
                                }
                                else
                                {
                                    returnValue = autoChangeLine(returnValue, 0, 4, 600, ' ', '#' + "freemanStream" + '#' + "3" + '#');
                                }
                                appendBytes = ConvertStringToByteArray(returnValue);
                                fStream.Write(appendBytes, 0, appendBytes.Length);
                                // The rescued parent takes the next number, and subID restarts for
                                // its children.
                                addressID++;
                                subID = 1;
                                break;
                            }
                        }
                    }
                    continue;//如果子任务需要输出那么父任务不会触发此语句

                }

                //对主任务节点日志正常处理
                if (_dtSource.Rows[k]["parentId"].ToString() == "null")
                {
                    returnValue = addressID.ToString().PadRight(4, ' ');
                    appendBytes = ConvertStringToByteArray(returnValue);
                    fStream.Write(appendBytes, 0, appendBytes.Length);
                    returnValue = _dtSource.Rows[k]["title"].ToString();
                    // No pad is added, so the title starts straight after the four-character
                    // number.
                    returnValue = autoChangeLine(returnValue, 0, 0, 600, ' ', '#' + "freemanStream" + '#' + "3" + '#');
                    appendBytes = ConvertStringToByteArray(returnValue);
                    fStream.Write(appendBytes, 0, appendBytes.Length);
                    if (checkBoxMemo.Checked)
                    {
                        string temp = _dtSource.Rows[k]["content"].ToString().Trim();
                        if (temp != string.Empty)
                        {
                            returnValue = Properties.Resources.tipExportMemoTitle;
                            returnValue += temp;
                            returnValue = autoChangeLine(returnValue, 0, 4, 600, ' ', '#' + "freemanStream" + '#' + "4" + '#');
                            appendBytes = ConvertStringToByteArray(returnValue);
                            fStream.Write(appendBytes, 0, appendBytes.Length);
                        }
                    }
                    if (checkBoxOthers.Checked)
                    {
                        // Lists show only the deadline, as yyyy/MM/dd padded to 15, where reports
                        // show a start--deadline range. Convert.ToDateTime throws on an empty or
                        // unparsable deadLine.
                        returnValue = Properties.Resources.deadline + ": " + Convert.ToDateTime(_dtSource.Rows[k]["deadLine"].ToString()).ToString("yyyy/MM/dd").PadRight(15, ' ');
                        returnValue = returnValue + Properties.Resources.priority + ": " + _dtSource.Rows[k]["priority"].ToString().PadRight(15, ' ');
                        returnValue = returnValue + Properties.Resources.state + ": " + _dtSource.Rows[k]["state"].ToString().PadRight(15, ' ');
                        if (k + 1 < _dtSource.Rows.Count && _dtSource.Rows[k + 1]["parentId"].ToString() == "null")
                        {
                            // When the next table row is top-level, a marker-0 line follows and
                            // leaves a gap between groups.
                            returnValue = autoChangeLine(returnValue, 0, 4, 600, ' ', '#' + "freemanStream" + '#' + "4" + '#') + '#' + "freemanStream" + '#' + "0" + '#' + '\n';
                        }
                        else
                        {
                            returnValue = autoChangeLine(returnValue, 0, 4, 600, ' ', '#' + "freemanStream" + '#' + "4" + '#');
                        }
                        appendBytes = ConvertStringToByteArray(returnValue);
                        fStream.Write(appendBytes, 0, appendBytes.Length);
                    }
                    else
                    {
                        // Without the Others line a bare "\n" ends the entry, which prints as an
                        // empty default-style line.
                        returnValue = '\n'.ToString();
                        appendBytes = ConvertStringToByteArray(returnValue);
                        fStream.Write(appendBytes, 0, appendBytes.Length);
                    }
                    addressID++;
                    subID = 1;
                }
                else
                {
                    //对子节点日志正常处理
                    returnValue = (subID.ToString() + ')').PadRight(4, ' ').PadLeft(12, ' ');
                    appendBytes = ConvertStringToByteArray(returnValue);
                    fStream.Write(appendBytes, 0, appendBytes.Length);
                    returnValue = _dtSource.Rows[k]["title"].ToString();
                    // Each wrapped line of a child title keeps its twelve pad spaces ahead of the
                    // tab run.
                    returnValue = autoChangeLine(returnValue, 12, 12, 600, ' ', '#' + "freemanStream" + '#' + "3" + '#');
                    appendBytes = ConvertStringToByteArray(returnValue);
                    fStream.Write(appendBytes, 0, appendBytes.Length);
                    if (checkBoxMemo.Checked)
                    {
                        string temp = _dtSource.Rows[k]["content"].ToString().Trim();
                        if (temp != string.Empty)
                        {
                            returnValue = Properties.Resources.tipExportMemoTitle;
                            returnValue += temp;
                            returnValue = autoChangeLine(returnValue, 12, 12, 600, ' ', '#' + "freemanStream" + '#' + "4" + '#');
                            appendBytes = ConvertStringToByteArray(returnValue);
                            fStream.Write(appendBytes, 0, appendBytes.Length);
                        }
                    }
                    if (checkBoxOthers.Checked)
                    {
                        returnValue = Properties.Resources.deadline + ": " + Convert.ToDateTime(_dtSource.Rows[k]["deadLine"].ToString()).ToString("yyyy/MM/dd").PadRight(15, ' ');
                        returnValue = returnValue + Properties.Resources.priority + ": " + _dtSource.Rows[k]["priority"].ToString().PadRight(15, ' ');
                        returnValue = returnValue + Properties.Resources.state + ": " + _dtSource.Rows[k]["state"].ToString().PadRight(15, ' ');
                        if (k + 1 < _dtSource.Rows.Count && _dtSource.Rows[k + 1]["parentId"].ToString() == "null")
                        {
                            // The details use the same format as for parents, with the
                            // twelve-space pad on every wrapped line.
                            returnValue = autoChangeLine(returnValue, 0, 12, 600, ' ', '#' + "freemanStream" + '#' + "4" + '#') + '#' + "freemanStream" + '#' + "0" + '#' + '\n';
                        }
                        else
                        {
                            returnValue = autoChangeLine(returnValue, 0, 12, 600, ' ', '#' + "freemanStream" + '#' + "4" + '#');
                        }
                        appendBytes = ConvertStringToByteArray(returnValue);
                        fStream.Write(appendBytes, 0, appendBytes.Length);
                    }
                    else
                    {
                        returnValue = '\n'.ToString();
                        appendBytes = ConvertStringToByteArray(returnValue);
                        fStream.Write(appendBytes, 0, appendBytes.Length);
                    }
                    subID++;
                }
            }
            fStream.Flush();
            //调整流数据使得数据流能够正常完整地提供给打印函数读取
            fStream.Position = 0;
            if (streamToPrint != null)
            {
                streamToPrint.Close();
            }
            // The new reader starts at the header, because the stream was rewound above.
            streamToPrint = new StreamReader(fStream, System.Text.Encoding.Unicode);
        }

        /// <summary>
        /// 设置任务查询打印的数据源
        /// </summary>
        private void setSearchPrintSource()
        {
            //定义本地变量
            MemoryStream fStream = new MemoryStream();

            //定义字符串变量
            string returnValue = Properties.Resources.listSearchResultName + '#' + "freemanStream" + '#' + "1" + '#' + '\n' + '#' + "freemanStream" + '#' + "1" + '#' + '\n';
            // The header uses the search-result resource title with two marker-1 lines, like the
            // other print builders.
            byte[] appendBytes = ConvertStringToByteArray(returnValue);
            fStream.Write(appendBytes, 0, appendBytes.Length);

            int reNumbering = 1;

            //开始制作打印数据源
            for (int k = 0; k < _dtSource.Rows.Count; k++)
            {
                // Search results are numbered straight through, with no privacy filter and no
                // parent/child handling. reNumbering rises only for printed rows.
                if (inSelectedState(_dtSource.Rows[k]["state"].ToString()))
                {
                    //产生编号
                    returnValue = (reNumbering++).ToString().PadRight(4, ' ');
                    appendBytes = ConvertStringToByteArray(returnValue);
                    fStream.Write(appendBytes, 0, appendBytes.Length);
                    returnValue = _dtSource.Rows[k]["title"].ToString();
                    // Search titles print like list parents, with no pad after the number.
                    returnValue = autoChangeLine(returnValue, 0, 0, 600, ' ', '#' + "freemanStream" + '#' + "3" + '#');
                    appendBytes = ConvertStringToByteArray(returnValue);
                    fStream.Write(appendBytes, 0, appendBytes.Length);
                    if (checkBoxMemo.Checked)
                    {
                        string temp = _dtSource.Rows[k]["content"].ToString().Trim();
                        if (temp != string.Empty)
                        {
                            returnValue = Properties.Resources.tipExportMemoTitle;
                            returnValue += temp;
                            // The memo line gets a four-space pad and marker 4, as in the lists.
                            returnValue = autoChangeLine(returnValue, 0, 4, 600, ' ', '#' + "freemanStream" + '#' + "4" + '#');
                            appendBytes = ConvertStringToByteArray(returnValue);
                            fStream.Write(appendBytes, 0, appendBytes.Length);
                        }
                    }
                    if (checkBoxOthers.Checked)
                    {
                        returnValue = Properties.Resources.deadline + ": " + Convert.ToDateTime(_dtSource.Rows[k]["deadLine"].ToString()).ToString("yyyy/MM/dd").PadRight(15, ' ');
                        returnValue = returnValue + Properties.Resources.priority + ": " + _dtSource.Rows[k]["priority"].ToString().PadRight(15, ' ');
                        returnValue = returnValue + Properties.Resources.state + ": " + _dtSource.Rows[k]["state"].ToString().PadRight(15, ' ');
                        // The gap test reads the next table row's parentId, although search
                        // results are not grouped.
                        if (k + 1 < _dtSource.Rows.Count && _dtSource.Rows[k + 1]["parentId"].ToString() == "null")
                        {
                            // Here the extra empty line carries marker 1, so printPage draws it in
                            // the large centred style.
                            returnValue = autoChangeLine(returnValue, 0, 4, 600, ' ', '#' + "freemanStream" + '#' + "4" + '#') + '#' + "freemanStream" + '#' + "1" + '#' + '\n';
                        }
                        else
                        {
                            returnValue = autoChangeLine(returnValue, 0, 4, 600, ' ', '#' + "freemanStream" + '#' + "4" + '#');
                        }
                        appendBytes = ConvertStringToByteArray(returnValue);
                        fStream.Write(appendBytes, 0, appendBytes.Length);
                    }
                    else
                    {
                        // Without details, a bare "\n" ends each result, and printPage reads it as
                        // an empty unmarked line.
                        returnValue = '\n'.ToString();
                        appendBytes = ConvertStringToByteArray(returnValue);
                        fStream.Write(appendBytes, 0, appendBytes.Length);
                    }
                }
            }
            fStream.Flush();
            //调整流数据使得数据流能够正常完整地提供给打印函数读取
            fStream.Position = 0;
            if (streamToPrint != null)
            {
                streamToPrint.Close();
            }
            streamToPrint = new StreamReader(fStream, System.Text.Encoding.Unicode);
        }
        #endregion

        #region 界面控件触发的函数

        /// <summary>
        /// All three print builders use this helper, so its output must stay in the encoding their
        /// StreamReader decodes.
        /// </summary>
        public byte[] ConvertStringToByteArray(string s)
        {
            // UnicodeEncoding is UTF-16 little-endian, and GetBytes adds no byte order mark. This
            // matches the Encoding.Unicode reader built over the same stream. Each character takes
            // two bytes, so "7   " is 8 bytes.
            UnicodeEncoding encoding = new UnicodeEncoding();
            return encoding.GetBytes(s);
        }

        /// <summary>
        /// 提供自动换行功能
        /// </summary>
        /// <param name="source">原始字符串</param>
        /// <param name="startPosBlank">打印起始点距离空格数</param>
        /// <param name="lineHeadBlank">行前空格</param>
        /// <param name="lineLength">行长度(限>0的整数)</param>
        /// <param name="padChar">用于填补的字符</param>
        /// <param name="lineEndFormat">行尾添加格式</param>
        /// <returns></returns>
        private string autoChangeLine(string source, float startPosBlank, int lineHeadBlank, float lineLength, char padChar, string lineEndFormat)
        {
            // Widths are measured with printFont on the form's screen Graphics. lineLength (600 at
            // every call) is therefore in that surface's units, not the printer's.
            Graphics tempVertifyObj = this.CreateGraphics();
            //自动添加表迹
            string flagChar = "";
            // Adds tabs until the tab run is at least startPosBlank wide. Callers pass 0, which
            // adds none, or 12.
            while (tempVertifyObj.MeasureString(flagChar, printFont).Width < startPosBlank)
            {
                // MeasureString returns zero width for an empty string, so with startPosBlank 0
                // this loop never runs.
                flagChar += '\t';
            }
            // The tabs become part of source, so they are measured, wrapped and returned with the
            // text.
            source = flagChar + source;
            // The width test covers the pad, the tabs and the text together, as they would appear
            // on one line.
            SizeF totalSize = tempVertifyObj.MeasureString(source.PadLeft(source.Length + lineHeadBlank, padChar), printFont);
            // Text that fits is returned as one line: lineHeadBlank pad characters, the text,
            // lineEndFormat and "\n".
            if (totalSize.Width < lineLength)
            {
                tempVertifyObj.Dispose();
                // Example: source "Plan", lineHeadBlank 4, padChar ' ' and lineEndFormat
                // "#freemanStream#3#" give "    Plan#freemanStream#3#\n" when the width stays
                // under lineLength.
                return source.PadLeft(lineHeadBlank + source.Length, padChar) + lineEndFormat + "\n";
            }
            else
            {
                string sourceString = "";
                int intervalIndex = 0;
                // The first wrapped line starts with the pad; the tab run comes with source.
                // testString mirrors it, so the indent counts toward the width.
                sourceString = sourceString.PadLeft(lineHeadBlank, padChar);
                string testString = sourceString;
                // Loops while the unconsumed rest, with its indent, is still wider than
                // lineLength. The last piece is appended after the loop.
                while (tempVertifyObj.MeasureString(source.Substring(intervalIndex).PadLeft(source.Substring(intervalIndex).Length + lineHeadBlank, padChar), printFont).Width > lineLength)
                {
                    // Characters are added one at a time until the line reaches lineLength. Each
                    // wrapped line therefore ends at or just past the limit, and breaks may fall
                    // inside words.
                    while (tempVertifyObj.MeasureString(testString, printFont).Width < lineLength)
                    {
                        sourceString += source.Substring(intervalIndex, 1);
                        testString += source.Substring(intervalIndex, 1);
                        // intervalIndex marks the first character of source not yet placed on a
                        // line, and it only moves forward.
                        intervalIndex++;
                    }
                    // Every wrapped line gets lineEndFormat, so printPage restyles each physical
                    // line. Continuation lines start with lineHeadBlank pad characters.
                    sourceString += lineEndFormat + "\n";
                    // The next line's pad is appended right after the newline. testString restarts
                    // as the same pad, so the next width count includes it.
                    sourceString = sourceString.PadRight(sourceString.Length + lineHeadBlank, padChar);
                    testString = "";
                    testString = testString.PadRight(lineHeadBlank, padChar);
                }
                // The remaining text is now narrow enough, so it closes the result with its own
                // end marker and newline.
                sourceString += source.Substring(intervalIndex) + lineEndFormat + '\n';
                tempVertifyObj.Dispose();
                return sourceString;
            }
        }
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // totalPageNum is the running page index that printPage raises. Resetting it to 0
            // makes the printed labels count from 1 again instead of continuing from the preview's
            // count.
            totalPageNum = 0;
            // The preview has already read streamToPrint to the end and counted its pages.
            // Printing therefore rewinds the stream and restarts the count.
            streamToPrint.BaseStream.Seek(0, SeekOrigin.Begin);

            PrintDialog printDialog = new PrintDialog();
            printDialog.AllowSomePages = true;
            printDialog.ShowHelp = true;
            // The dialog edits printDoc's printer settings, so the printer and options chosen
            // there apply to the Print call below.
            printDialog.Document = printDoc;

            DialogResult result = printDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                try
                {
                    // Print raises PrintPage once for each page and keeps calling printPage until
                    // it sets HasMorePages to false.
                    printDoc.Print();
                }
                catch (Exception exc)
                {
                    // The exception text is shown under a caption taken from the resources.
                    MessageBox.Show(exc.Message, Properties.Resources.mbxPrintFail, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Ends the print run on the controller by hand after the exception.
                    printDoc.PrintController.OnEndPrint
                       (printDoc, new PrintEventArgs());
                }
            }
        }

        /// <summary>  
        /// 开始打印文档中的页内容 
        /// </summary>  
        private void printPage(object sender, PrintPageEventArgs ev)
        {
            //指定当前打印行数
            float linesPerPage = 0;
            //定义当前打印的位置
            float yPos = 0;
            //计当前页打印行数  
            int count = 0;
            // Rows are placed from the top-left corner of the margin bounds.
            float leftMargin = ev.MarginBounds.Left;
            float topMargin = ev.MarginBounds.Top;

            // After the loop, temp tells whether the stream ran out: null means all data has been
            // printed.
            string temp = null;

            //定义打印样式
            StringFormat strFormatLeft = new StringFormat();
            StringFormat strFormatCenter = new StringFormat();
            strFormatCenter.Alignment = StringAlignment.Center;

            Font tempFont = new Font("Arial", 10);
            Font largeFont = new Font("Arial", 18, FontStyle.Bold);
            Font titleFont = new Font("Arial", 10, FontStyle.Bold);
            Font italicFont = new Font("Arial", 10, FontStyle.Italic);
            // Fresh fonts are created for every page: the default font, an 18 pt bold heading
            // font, a bold category font, an italic detail font and the page-label font.
            Font footFont = new Font("Arial", 10);

            StringFormat sf = strFormatLeft;
            // linesPerPage divides the margin height by printFont's height on the page Graphics.
            // For example, a 900-unit margin and a 16-unit line give 56.25 rows.
            Font fontType = tempFont;

            //指定打印其中一行的范围的结束位置
            linesPerPage = ev.MarginBounds.Height / printFont.GetHeight(ev.Graphics);

            //开始打印
            while (count < linesPerPage)
            {
                // The last row of each page is kept for the page number. Convert.ToInt32 rounds:
                // with 56.25 rows per page, text fills rows 0 to 54 and the number goes on row 55.
                if (count == Convert.ToInt32(linesPerPage - 1))
                {
                    temp = Properties.Resources.page + " " + (totalPageNum + 1);
                    // The label row uses the same row spacing as text, so it lands right after the
                    // last text row.
                    yPos = topMargin + (count * printFont.GetHeight(ev.Graphics));

                    //指定打印区域为一个与指定的文本格式匹配的矩形区域
                    PointF tempPoint = new PointF(leftMargin, yPos);
                    // Rows are drawn into a box 650 units wide and one line high. DrawString wraps
                    // text inside that box and clips whatever falls outside it.
                    SizeF tempSize = new SizeF(650, footFont.GetHeight(ev.Graphics));
                    RectangleF rect = new RectangleF(tempPoint, tempSize);

                    ev.Graphics.DrawString(temp, footFont, Brushes.Black,
                    rect, strFormatCenter);
                    ++count;
                    // After this break temp holds the page label, not null. A page filled down to
                    // its number therefore always asks for another page. If the stream ran out
                    // exactly there, that next page shows only its number.
                    break;
                }
                                    
                //读取提交的视图并附带样式
                temp = streamToPrint.ReadLine();
                if (temp == null)
                {
                    break;
                }
                
                // Each print line may end with a style marker "#freemanStream#N#". It is 17
                // characters long and N is a single digit. A line counts as marked only if it is
                // at least that long and the 15 characters before the digit read
                // "#freemanStream#". Unmarked lines print in the default style.
                if (temp.Length >= ("#" + "freemanStream" + '#' + "N" + '#').Length && temp.Substring(temp.Length - ("#" + "freemanStream" + '#' + "N" + '#').Length, ("#" + "freemanStream" + '#').Length) == '#' + "freemanStream" + '#')
                {
                    // The digit sits second from the end, just before the closing '#'. Only
                    // one-digit style codes can be read this way.
                    string styleCode = temp.Substring(temp.Length - 2, 1);
                    //去除样式符
                    temp = temp.Substring(0, temp.Length - ("#" + "freemanStream" + '#' + "N" + '#').Length);
                    // Codes 1 (18 pt bold, centred), 2 (bold) and 4 (italic) change the style.
                    // Codes 0, 3 and any other digit keep the default font, left aligned.
                    switch (styleCode)
                    {
                        case "1":
                            {
                                sf = strFormatCenter;
                                fontType = largeFont;
                            }
                            break;
                        case "2":
                            {
                                sf = strFormatLeft;
                                fontType = titleFont;
                            }
                            break;
                        case "4":
                            {
                                sf = strFormatLeft;
                                fontType = italicFont;
                            }
                            break;
                        default:
                            break;
                    }
                }
                //打印一行
                yPos = topMargin + (count * printFont.GetHeight(ev.Graphics));
                // Rows are spaced by printFont's height whatever font is drawn, while the
                // rectangle's height follows the font actually drawn.
                PointF tempPoint2 = new PointF(leftMargin, yPos);
                SizeF tempSize2 = new SizeF(650, fontType.GetHeight(ev.Graphics));
                RectangleF rect2 = new RectangleF(tempPoint2, tempSize2);

                ev.Graphics.DrawString(temp, fontType, Brushes.Black, rect2, sf);
                ++count;
                //恢复打印样式
                sf = strFormatLeft;
                fontType = tempFont;
            }

            //　如果temp不为空那么当前打印物理页还有内容需要打印因而触发后面的内容,而如果temp为空也就是streamToPrint对应的
            //内容已经打印完那么触发前面的内容,
            if (temp != null)
            {
                //为了打印时能够处理多页
                ev.HasMorePages = true;
                // totalPageNum ends as the zero-based index of the last page. Labels show it plus
                // one, and preview navigation treats it as the last StartPage.
                totalPageNum++;
            }
            else
            {
                // This is the last page, so HasMorePages false stops any further PrintPage calls.
                ev.HasMorePages = false;
                // The final page puts its number on row Convert.ToInt32(linesPerPage), one row
                // lower than on full pages (row 56 for 56.25). It skips the number when count
                // already equals that row.
                if (Convert.ToInt32(linesPerPage) != count)
                {
                    // The label uses totalPageNum + 1, because totalPageNum still holds this
                    // page's zero-based index.
                    temp = Properties.Resources.page + " " + (totalPageNum + 1);
                    yPos = topMargin + (Convert.ToInt32(linesPerPage) * printFont.GetHeight(ev.Graphics));

                    //指定打印区域为一个与指定的文本格式匹配的矩形区域
                    PointF tempPoint = new PointF(leftMargin, yPos);
                    SizeF tempSize = new SizeF(650, footFont.GetHeight(ev.Graphics));
                    RectangleF rect = new RectangleF(tempPoint, tempSize);

                    ev.Graphics.DrawString(temp, footFont, Brushes.Black,
                    rect, strFormatCenter);
                    ++count;
                }
            }
            //每打印同一物理页中的一行时触发此函数以协调预览界面上的按钮
            printPreviewDoc_StartPageChanged(new Object(), new EventArgs());
        }

        /// <summary>
        /// Holds the RTF built for rtxBoxPreview. Each RTF builder replaces it, and the callers
        /// that load it into the box close it afterwards.
        /// </summary>
        MemoryStream _streamRtfBoxToPreview;

        /// <summary>
        /// With rtfBoxPreview the RTF goes into a fresh MemoryStream for the preview box; otherwise
        /// it goes to path. Any earlier preview stream is closed first.
        /// </summary>
        private void saveToFile(string path, bool rtfBoxPreview)
        {
            //设置显示在界面上文本框里的临时变量及编号计数器,该部分包括页码与数据项编号
            int addressID = 1;
            // addressID numbers top-level entries through the whole list, and subID numbers the
            // children of the latest entry. This builder writes no category headings.
            int subID = 1;
            //将导出的信息重定向到界面编辑框中
            if (_streamRtfBoxToPreview != null)
            {
                // Closing an already closed MemoryStream has no effect, so a stream that was
                // closed after LoadFile can be closed again here.
                _streamRtfBoxToPreview.Close();
            }
            // A new stream is created even for file export, where it stays empty.
            _streamRtfBoxToPreview = new MemoryStream();
            RTFWriter rtfFileWriter;
            if (rtfBoxPreview)
            {
                // The resource holds a code page number; Encoding.GetEncoding throws if it names
                // no usable code page.
                rtfFileWriter = new RTFWriter(new StreamWriter(_streamRtfBoxToPreview, System.Text.Encoding.GetEncoding(Convert.ToInt32(Properties.Resources.rtfExportEncoding))));
            }
            else
            {
                // The path overload writes straight to the chosen file, and that writer is
                // disposed at the end of the method.
                rtfFileWriter = new RTFWriter(path);
            }
            //设置编码格式
            rtfFileWriter.Encoding = System.Text.Encoding.GetEncoding(Convert.ToInt32(Properties.Resources.rtfExportEncoding));
            // \rtf1 and \ansi begin the RTF header.
            rtfFileWriter.WriteStartGroup();//开始写入信息,即"{"
            rtfFileWriter.WriteKeyword("rtf1");
            rtfFileWriter.WriteKeyword("ansi");
            // \ansicpg declares the same code page the text is written in, so RTF readers decode
            // it with that page.
            rtfFileWriter.WriteKeyword("ansicpg" + rtfFileWriter.Encoding.CodePage);
            //产生头
            {
                string returnValue;
                if (_type == "week")
                {
                    returnValue = Properties.Resources.listWeekName + "\n\n";

                }
                else if (_type == "month")
                {
                    returnValue = Properties.Resources.listMonthName + "\n\n";
                }
                else if (_type == "hang")
                {
                    returnValue = Properties.Resources.listHangName + "\n\n";
                }
                else
                {
                    returnValue = Properties.Resources.listName + "\n\n";
                }
                // rtfWriteTitle sets centred, bold, 18 pt text, and that formatting lasts until
                // the first entry calls rtfClearFormat.
                rtfWriteTitle(rtfFileWriter);
                rtfFileWriter.WriteText(returnValue);
                // \par closes the heading paragraph before the entries begin.
                rtfFileWriter.WriteKeyword("par");
                for (int k = 0; k < _dtSource.Rows.Count; k++)
                {
                    //预筛选记录
                    if (comboBoxTaskProperty.SelectedIndex == 0 && _dtSource.Rows[k]["privacy"].ToString() != "work")
                    {
                        continue;
                    }
                    if (comboBoxTaskProperty.SelectedIndex == 1 && _dtSource.Rows[k]["privacy"].ToString() != "personal")
                    {
                        continue;
                    }

                    // This is the same rescue of an unselected parent with a selected child as in
                    // the print builders.
                    if (!inSelectedState(_dtSource.Rows[k]["state"].ToString()))
                    //当主任务所处状态与指定状态不同时需要对子任务进行处理
                    {
                        //当主任务节点处于不受指定状态筛选的状态下时需要查看其子节点,遍历子节点,主任务节点在dataTable中的编号(索引)
                        if (_dtSource.Rows[k]["parentId"].ToString() == "null")//首先保证主任务节点的parentId为"null"
                        {
                            for (int j = k + 1; j < _dtSource.Rows.Count; j++)//用于筛选从属于当前主任务节点且需要导出的子任务节点
                            {
                                //将下一主任务节点作为当前有效子任务的终点
                                if (_dtSource.Rows[j]["parentId"].ToString() == "null")
                                {
                                    break;
                                }
                                //如果子任务的从属关系与当前主任务节点的关系一致并且子任务的状态需要导出
                                if ((_dtSource.Rows[j]["parentId"].ToString() == _dtSource.Rows[k]["id"].ToString()) && inSelectedState(_dtSource.Rows[j]["state"].ToString()))
                                {
                                    // When only a child is selected, the parent appears with its
                                    // number and title, without memo or details.
                                    returnValue = addressID.ToString() + "\t";
                                    returnValue += _dtSource.Rows[k]["title"].ToString() + "\n";
                                    rtfClearFormat(rtfFileWriter);
                                    rtfFileWriter.WriteText(returnValue);

                                    addressID++;
                                    subID = 1;
                                    break;
                                }
                            }
                        }
                        continue;//如果子任务需要输出那么父任务不会触发此语句

                    }

                    //对主任务节点日志正常处理
                    if (_dtSource.Rows[k]["parentId"].ToString() == "null")
                    {
                        // Every top-level entry except the first gets a blank line before it. In
                        // reports addressID restarts under each heading, whose text already begins
                        // with "\n".
                        if (addressID != 1)
                        {
                            returnValue = "\n";
                            rtfFileWriter.WriteText(returnValue);
                        }
                        returnValue = addressID.ToString() + "\t";
                        returnValue += _dtSource.Rows[k]["title"].ToString() + "\n";
                        // Each entry starts with rtfClearFormat, so the previous entry's italic
                        // and underline do not carry over.
                        rtfClearFormat(rtfFileWriter);
                        rtfFileWriter.WriteText(returnValue);
                        if (checkBoxMemo.Checked)
                        {
                            string temp = _dtSource.Rows[k]["content"].ToString().Trim();
                            if (temp != string.Empty)
                            {
                                rtfFileWriter.WriteKeyword("i");
                                returnValue = "\t";
                                rtfFileWriter.WriteText(returnValue);
                                rtfFileWriter.WriteKeyword("ul");
                                returnValue = Properties.Resources.tipExportMemoTitle;
                                rtfFileWriter.WriteText(returnValue);
                                rtfFileWriter.WriteKeyword("ul0");
                                returnValue = temp + "\n";
                                rtfFileWriter.WriteText(returnValue);
                                rtfClearFormat(rtfFileWriter);
                            }
                        }
                        if (checkBoxOthers.Checked)
                        {
                            // The details line opens with a tab, then turns italics on and
                            // underlines each label: deadline, priority and state, separated by
                            // tabs.
                            returnValue = "\t";
                            rtfFileWriter.WriteText(returnValue);
                            returnValue = Properties.Resources.deadline;
                            rtfFileWriter.WriteKeyword("i");
                            rtfFileWriter.WriteKeyword("ul");
                            rtfFileWriter.WriteText(returnValue);

                            // The deadline is parsed with Convert.ToDateTime and written as
                            // yyyy/MM/dd. An empty value throws.
                            returnValue = ": " + Convert.ToDateTime(_dtSource.Rows[k]["deadLine"].ToString()).ToString("yyyy/MM/dd") + "\t";
                            rtfFileWriter.WriteKeyword("ul0");
                            rtfFileWriter.WriteText(returnValue);

                            returnValue = Properties.Resources.priority;
                            rtfFileWriter.WriteKeyword("ul");
                            rtfFileWriter.WriteText(returnValue);

                            returnValue = ": " + _dtSource.Rows[k]["priority"].ToString() + "\t";
                            rtfFileWriter.WriteKeyword("ul0");
                            rtfFileWriter.WriteText(returnValue);

                            returnValue = Properties.Resources.state;
                            rtfFileWriter.WriteKeyword("ul");
                            rtfFileWriter.WriteText(returnValue);

                            returnValue = ": " + _dtSource.Rows[k]["state"].ToString() + "\n";
                            rtfFileWriter.WriteKeyword("ul0");
                            rtfFileWriter.WriteText(returnValue);
                        }
                        addressID++;
                        subID = 1;
                    }
                    else
                    {
                        //对子节点日志正常处理
                        returnValue = "\t" + subID.ToString() + ")\t";
                        returnValue += _dtSource.Rows[k]["title"].ToString() + "\n";
                        rtfClearFormat(rtfFileWriter);
                        rtfFileWriter.WriteText(returnValue);
                        if (checkBoxMemo.Checked)
                        {
                            string temp = _dtSource.Rows[k]["content"].ToString().Trim();
                            if (temp != string.Empty)
                            {
                                rtfFileWriter.WriteKeyword("i");
                                // Child memo lines and details lines start with two tabs so that
                                // they line up under the child title.
                                returnValue = "\t\t";
                                rtfFileWriter.WriteText(returnValue);
                                rtfFileWriter.WriteKeyword("ul");
                                returnValue = Properties.Resources.tipExportMemoTitle;
                                rtfFileWriter.WriteText(returnValue);
                                rtfFileWriter.WriteKeyword("ul0");
                                returnValue = temp + "\n";
                                rtfFileWriter.WriteText(returnValue);
                                rtfClearFormat(rtfFileWriter);
                            }
                        }
                        if (checkBoxOthers.Checked)
                        {
                            returnValue = "\t\t";
                            rtfFileWriter.WriteText(returnValue);
                            returnValue = Properties.Resources.deadline;
                            rtfFileWriter.WriteKeyword("i");
                            rtfFileWriter.WriteKeyword("ul");
                            rtfFileWriter.WriteText(returnValue);

                            returnValue = ": " + Convert.ToDateTime(_dtSource.Rows[k]["deadLine"].ToString()).ToString("yyyy/MM/dd") + "\t";
                            rtfFileWriter.WriteKeyword("ul0");
                            rtfFileWriter.WriteText(returnValue);

                            returnValue = Properties.Resources.priority;
                            rtfFileWriter.WriteKeyword("ul");
                            rtfFileWriter.WriteText(returnValue);

                            returnValue = ": " + _dtSource.Rows[k]["priority"].ToString() + "\t";
                            rtfFileWriter.WriteKeyword("ul0");
                            rtfFileWriter.WriteText(returnValue);

                            returnValue = Properties.Resources.state;
                            rtfFileWriter.WriteKeyword("ul");
                            rtfFileWriter.WriteText(returnValue);

                            returnValue = ": " + _dtSource.Rows[k]["state"].ToString() + "\n";
                            rtfFileWriter.WriteKeyword("ul0");
                            rtfFileWriter.WriteText(returnValue);
                        }
                        subID++;
                    }
                }
            }
            rtfFileWriter.WriteEndGroup();//得到"}"
            // The file writer is disposed to finish the file. The preview writer is left open and
            // its stream rewound for LoadFile.
            if (!rtfBoxPreview)
            {
                rtfFileWriter.Dispose();
            }
            else
            {
                _streamRtfBoxToPreview.Seek(0, SeekOrigin.Begin);
            }
        }

        /// <summary>
        /// 用于保存查询信息结果且设置状态栏对应的提示信息
        /// </summary>
        /// <param name="path">用以向其中写入查询结果的文件路径</param>
        /// <param name="rtfBoxPreview">是否是向导出预览界面中写入查询结果</param>
        private void saveSearchResultToFile(string path, bool rtfBoxPreview)
        {
            if (_streamRtfBoxToPreview != null)
            {
                _streamRtfBoxToPreview.Close();
            }
            // This stream replaces any earlier preview stream, as in saveToFile.
            _streamRtfBoxToPreview = new MemoryStream();
            RTFWriter rtfFileWriter;
            if (rtfBoxPreview)
            {
                rtfFileWriter = new RTFWriter(new StreamWriter(_streamRtfBoxToPreview, System.Text.Encoding.GetEncoding(Convert.ToInt32(Properties.Resources.rtfExportEncoding))));
            }
            else
            {
                rtfFileWriter = new RTFWriter(path);
            }
            rtfFileWriter.Encoding = System.Text.Encoding.GetEncoding(Convert.ToInt32(Properties.Resources.rtfExportEncoding));
            rtfFileWriter.WriteStartGroup();//开始写入信息,即"{"
            rtfFileWriter.WriteKeyword("rtf1");
            rtfFileWriter.WriteKeyword("ansi");
            rtfFileWriter.WriteKeyword("ansicpg" + rtfFileWriter.Encoding.CodePage);
            {
                //产生头
                string returnValue = Properties.Resources.listSearchResultName + "\n\n";
                rtfWriteTitle(rtfFileWriter);
                rtfFileWriter.WriteText(returnValue);
                rtfFileWriter.WriteKeyword("par");
                // reNumbering counts printed results only.
                int reNumbering = 1;
                for (int k = 0; k < _dtSource.Rows.Count; k++)
                {
                    // Only the state filter applies. The privacy combo, which is disabled for
                    // search results, is not consulted.
                    if (inSelectedState(_dtSource.Rows[k]["state"].ToString()))
                    {
                        // Puts a blank line before every result except the first.
                        if (reNumbering != 1)
                        {
                            returnValue = "\n";
                            rtfFileWriter.WriteText(returnValue);
                        }
                        //产生编号
                        if (checkBoxOthers.Checked)
                        {
                            // reNumbering++ yields the current number and then advances it. The
                            // first result therefore prints 1, and from the next result on the
                            // blank-line test sees 2 or more.
                            returnValue = (reNumbering++).ToString() + "\t";
                            // With Others checked the title line ends in "\n\t", so the memo and
                            // details start indented on the next line.
                            returnValue += _dtSource.Rows[k]["title"].ToString() + "\n\t";
                            rtfClearFormat(rtfFileWriter);
                            rtfFileWriter.WriteText(returnValue);
                            if (checkBoxMemo.Checked)
                            {
                                string temp = _dtSource.Rows[k]["content"].ToString().Trim();
                                if (temp != string.Empty)
                                {
                                    rtfFileWriter.WriteKeyword("i");
                                    rtfFileWriter.WriteKeyword("ul");
                                    returnValue = Properties.Resources.tipExportMemoTitle;
                                    rtfFileWriter.WriteText(returnValue);
                                    rtfFileWriter.WriteKeyword("ul0");
                                    returnValue = temp + "\n\t";
                                    rtfFileWriter.WriteText(returnValue);
                                    rtfClearFormat(rtfFileWriter);
                                }
                            }
                            // The details follow on the tab-indented line opened by the title or
                            // the memo, in italics with underlined labels.
                            rtfFileWriter.WriteKeyword("i");
                            returnValue = Properties.Resources.deadline;
                            rtfFileWriter.WriteKeyword("ul");
                            rtfFileWriter.WriteText(returnValue);

                            returnValue = ": " + Convert.ToDateTime(_dtSource.Rows[k]["deadLine"].ToString()).ToString("yyyy/MM/dd") + "\t";
                            rtfFileWriter.WriteKeyword("ul0");
                            rtfFileWriter.WriteText(returnValue);

                            returnValue = Properties.Resources.priority;
                            rtfFileWriter.WriteKeyword("ul");
                            rtfFileWriter.WriteText(returnValue);

                            returnValue = ": " + _dtSource.Rows[k]["priority"].ToString() + "\t";
                            rtfFileWriter.WriteKeyword("ul0");
                            rtfFileWriter.WriteText(returnValue);

                            returnValue = Properties.Resources.state;
                            rtfFileWriter.WriteKeyword("ul");
                            rtfFileWriter.WriteText(returnValue);

                            returnValue = ": " + _dtSource.Rows[k]["state"].ToString() + "\n";
                            rtfFileWriter.WriteKeyword("ul0");
                            rtfFileWriter.WriteText(returnValue);
                        }
                        else
                        {
                            // Without Others, the title ends its own line. A memo line still ends
                            // in "\n\t", which leaves a tab before the next result's blank line.
                            returnValue = (reNumbering++).ToString() + "\t";
                            returnValue += _dtSource.Rows[k]["title"].ToString() + "\n";
                            rtfClearFormat(rtfFileWriter);
                            rtfFileWriter.WriteText(returnValue);
                            if (checkBoxMemo.Checked)
                            {
                                string temp = _dtSource.Rows[k]["content"].ToString().Trim();
                                if (temp != string.Empty)
                                {
                                    rtfFileWriter.WriteKeyword("i");
                                    rtfFileWriter.WriteKeyword("ul");
                                    returnValue = Properties.Resources.tipExportMemoTitle;
                                    rtfFileWriter.WriteText(returnValue);
                                    rtfFileWriter.WriteKeyword("ul0");
                                    returnValue = temp + "\n\t";
                                    rtfFileWriter.WriteText(returnValue);
                                    rtfClearFormat(rtfFileWriter);
                                }
                            }
                        }
                    }
                }
            }
            rtfFileWriter.WriteEndGroup();//得到"}"
            if (!rtfBoxPreview)
            {
                rtfFileWriter.Dispose();
            }
            else
            {
                _streamRtfBoxToPreview.Seek(0, SeekOrigin.Begin);//保证能够正常将信息输交给界面使用
            }
        }

        /// <summary>
        /// Writes the week or month report as RTF, either into _streamRtfBoxToPreview for the
        /// preview box or into the file at path. It uses the same filters and grouping as the print
        /// version.
        /// </summary>
        private void saveReportToFile(string path, bool rtfBoxPreview)
        {
            // Same grouping as setReportPrintSource, written as RTF: prefixType and addReturn play
            // the roles of preType and addLine.
            string prefixType = "-1";
            //设置显示在界面上文本框里的临时变量及编号计数器,该部分包括页码与数据项编号
            int addressID = 1;
            int subID = 1;
            bool addReturn = false;
            //将导出的信息重定向到界面编辑框中
            if (_streamRtfBoxToPreview != null)
            {
                _streamRtfBoxToPreview.Close();
            }
            _streamRtfBoxToPreview = new MemoryStream();
            RTFWriter rtfFileWriter;
            if (rtfBoxPreview)
            {
                rtfFileWriter = new RTFWriter(new StreamWriter(_streamRtfBoxToPreview, System.Text.Encoding.GetEncoding(Convert.ToInt32(Properties.Resources.rtfExportEncoding))));
            }
            else
            {
                rtfFileWriter = new RTFWriter(path);
            }
            //设置编码格式
            rtfFileWriter.Encoding = System.Text.Encoding.GetEncoding(Convert.ToInt32(Properties.Resources.rtfExportEncoding));
            rtfFileWriter.WriteStartGroup();//开始写入信息,即"{"
            rtfFileWriter.WriteKeyword("rtf1");
            rtfFileWriter.WriteKeyword("ansi");
            rtfFileWriter.WriteKeyword("ansicpg" + rtfFileWriter.Encoding.CodePage);
            //产生头
            {
                string returnValue;
                if (_type == "weekReport")
                {
                    DateTime fixedDate = dTime.Value;
                    // The week heading runs from the picked Sunday to a date five days later plus
                    // the first value in weekendSettings.
                    returnValue = fixedDate.ToString("yyyy/MM/dd") + "--";
                    //读取周末设置XML数据集合
                    DataSet tempSettingDataSet = new DataSet();
                    tempSettingDataSet.ReadXml(@"../../data/weekendSettings.xml");
                    // The end date here is formatted yyyy/MM/dd, while the print header writes it
                    // as yyyy-MM-dd.
                    string dateString = dTime.Value.AddDays(5 + Convert.ToInt32(tempSettingDataSet.Tables[0].Rows[0][0].ToString())).ToString("yyyy/MM/dd");
                    tempSettingDataSet.Dispose();
                    returnValue += dateString + Properties.Resources.titleWeekReport + "\n";
                    rtfWriteTitle(rtfFileWriter);
                    rtfFileWriter.WriteText(returnValue);
                }
                else if (_type == "monthReport")
                {
                    //月计划数据源数据表是后续制作的，可以直接设置
                    DateTime fixedDate = dTime.Value;
                    returnValue = fixedDate.ToString("yyyy/MM") + Properties.Resources.titleMonthReport + "\n";
                    rtfWriteTitle(rtfFileWriter);
                    rtfFileWriter.WriteText(returnValue);
                }

                // \par ends the title paragraph for both the week and the month heading.
                rtfFileWriter.WriteKeyword("par");

                for (int k = 0; k < _dtSource.Rows.Count; k++)
                {
                    //依据筛选项预先筛选
                    if (comboBoxTaskProperty.SelectedIndex == 0 && _dtSource.Rows[k]["privacy"].ToString() != "work")
                    {
                        continue;
                    }
                    if (comboBoxTaskProperty.SelectedIndex == 1 && _dtSource.Rows[k]["privacy"].ToString() != "personal")
                    {
                        continue;
                    }

                    // An unselected parent still prints its number and title when one of its own
                    // selected children follows it. If needed, a heading for its type is opened
                    // first.
                    if (!inSelectedState(_dtSource.Rows[k]["state"].ToString()))
                    //当主任务所处状态与指定状态不同时需要对子任务进行处理
                    {
                        //当主任务节点处于不受指定状态筛选的状态下时需要查看其子节点,遍历子节点,主任务节点在dataTable中的编号(索引)
                        if (_dtSource.Rows[k]["parentId"].ToString() == "null")//首先保证主任务节点的parentId为"null"
                        {
                            for (int j = k + 1; j < _dtSource.Rows.Count; j++)//用于筛选从属于当前主任务节点且需要导出的子任务节点
                            {
                                //将下一主任务节点作为当前有效子任务的终点
                                if (_dtSource.Rows[j]["parentId"].ToString() == "null")
                                {
                                    break;
                                }
                                //如果子任务的从属关系与当前主任务节点的关系一致并且子任务的状态需要导出
                                if ((_dtSource.Rows[j]["parentId"].ToString() == _dtSource.Rows[k]["id"].ToString()) && inSelectedState(_dtSource.Rows[j]["state"].ToString()))
                                {
                                    addReturn = false;
                                    if (_dtSource.Rows[k]["types"].ToString() != prefixType)
                                    {
                                        // The heading is bold, with a blank line before it: "*"
                                        // padded to four characters, then the type.
                                        returnValue = "\n" + '*'.ToString().PadRight(4, ' ');
                                        returnValue += _dtSource.Rows[k]["types"].ToString() + "\n";
                                        prefixType = _dtSource.Rows[k]["types"].ToString();
                                        // The heading text is bold because it follows
                                        // rtfClearFormat and \b. The next entry's rtfClearFormat
                                        // ends the bold.
                                        rtfClearFormat(rtfFileWriter);
                                        rtfFileWriter.WriteKeyword("b");
                                        rtfFileWriter.WriteText(returnValue);
                                        addressID = subID = 1;
                                    }
                                    returnValue = addressID.ToString() + "\t";
                                    returnValue += _dtSource.Rows[k]["title"].ToString() + "\n";
                                    rtfClearFormat(rtfFileWriter);
                                    rtfFileWriter.WriteText(returnValue);
                                    addressID++;
                                    subID = 1;
                                    break;
                                }
                            }
                        }
                        continue;//如果子任务需要输出那么父任务不会触发此语句

                    }
                    //只有当父任务节点的状态和子任务节点的状态下此语句才可以执行
                    //对日志数据进行处理
                    //需处理:1.子任务的父任务缺失或不满足导出条件时添加新的分类记录语句---以及子任务需要修改的语句
                    addReturn = false;
                    if (_dtSource.Rows[k]["types"].ToString() != prefixType)
                    {
                        //增加前需要判断是否源数据已不连续缺失父记录类型
                        if (_dtSource.Rows[k]["parentId"].ToString() == "null")
                        {
                            // Each heading starts with "\n", which puts a blank line before every
                            // new type, and it restarts both counters.
                            returnValue = "\n" + '*'.ToString().PadRight(4, ' ');
                            returnValue += _dtSource.Rows[k]["types"].ToString() + "\n";
                            prefixType = _dtSource.Rows[k]["types"].ToString();
                            rtfClearFormat(rtfFileWriter);
                            rtfFileWriter.WriteKeyword("b");
                            rtfFileWriter.WriteText(returnValue);
                            addressID = subID = 1;
                        }
                        else
                        {
                            // This child's type has no open heading, so its title gets a "(type:
                            // ...)" suffix below.
                            addReturn = true;
                        }
                    }
                    //对主任务节点日志正常处理---页面编号需保持连续性,子节点页面编号需要修订
                    if (_dtSource.Rows[k]["parentId"].ToString() == "null")
                    {
                        // addressID is 1 right after a heading, so the first entry under a heading
                        // follows it directly without a blank line.
                        if (addressID != 1)
                        {
                            returnValue = "\n";
                            rtfFileWriter.WriteText(returnValue);
                        }
                        returnValue = addressID.ToString() + "\t";
                        returnValue += _dtSource.Rows[k]["title"].ToString() + "\n";
                        rtfClearFormat(rtfFileWriter);
                        rtfFileWriter.WriteText(returnValue);
                        if (checkBoxMemo.Checked)
                        {
                            string temp = _dtSource.Rows[k]["content"].ToString().Trim();
                            if (temp != string.Empty)
                            {
                                rtfFileWriter.WriteKeyword("i");
                                returnValue = "\t";
                                rtfFileWriter.WriteText(returnValue);
                                rtfFileWriter.WriteKeyword("ul");
                                returnValue = Properties.Resources.tipExportMemoTitle;
                                rtfFileWriter.WriteText(returnValue);
                                rtfFileWriter.WriteKeyword("ul0");
                                returnValue = temp + "\n";
                                rtfFileWriter.WriteText(returnValue);
                                rtfClearFormat(rtfFileWriter);
                            }
                        }
                        if (checkBoxOthers.Checked)
                        {
                            rtfFileWriter.WriteKeyword("i");
                            // Report details show the start and deadline dates as MM/dd--MM/dd,
                            // then two tabs, then the underlined priority and state labels. Either
                            // date throws if it cannot be parsed.
                            returnValue = "\t" + Convert.ToDateTime(_dtSource.Rows[k]["startDate"].ToString()).ToString("MM/dd") + "--" + Convert.ToDateTime(_dtSource.Rows[k]["deadLine"].ToString()).ToString("MM/dd");
                            returnValue += "\t\t";
                            rtfFileWriter.WriteText(returnValue);

                            returnValue = Properties.Resources.priority;
                            rtfFileWriter.WriteKeyword("ul");
                            rtfFileWriter.WriteText(returnValue);

                            returnValue = ": " + _dtSource.Rows[k]["priority"].ToString() + "\t";
                            rtfFileWriter.WriteKeyword("ul0");
                            rtfFileWriter.WriteText(returnValue);

                            returnValue = Properties.Resources.state;
                            rtfFileWriter.WriteKeyword("ul");
                            rtfFileWriter.WriteText(returnValue);

                            returnValue = ": " + _dtSource.Rows[k]["state"].ToString() + "\n";
                            rtfFileWriter.WriteKeyword("ul0");
                            rtfFileWriter.WriteText(returnValue);
                        }
                        addressID++;
                        subID = 1;
                    }
                    else
                    {
                        //对子节点日志正常处理
                        returnValue = "\t" + subID.ToString() + ")\t";
                        if (addReturn)
                        {
                            // The type suffix puts a tab after the label, the same as the print
                            // version.
                            returnValue += _dtSource.Rows[k]["title"].ToString() + "(" + Properties.Resources.type + ":\t" + _dtSource.Rows[k]["types"] + ")\n";
                        }
                        else
                        {
                            returnValue += _dtSource.Rows[k]["title"].ToString() + "\n";
                        }
                        rtfClearFormat(rtfFileWriter);
                        rtfFileWriter.WriteText(returnValue);
                        if (checkBoxMemo.Checked)
                        {
                            string temp = _dtSource.Rows[k]["content"].ToString().Trim();
                            if (temp != string.Empty)
                            {
                                rtfFileWriter.WriteKeyword("i");
                                returnValue = "\t\t";
                                rtfFileWriter.WriteText(returnValue);
                                rtfFileWriter.WriteKeyword("ul");
                                returnValue = Properties.Resources.tipExportMemoTitle;
                                rtfFileWriter.WriteText(returnValue);
                                rtfFileWriter.WriteKeyword("ul0");
                                returnValue = temp + "\n";
                                rtfFileWriter.WriteText(returnValue);
                                rtfClearFormat(rtfFileWriter);
                            }
                        }
                        if (checkBoxOthers.Checked)
                        {
                            rtfFileWriter.WriteKeyword("i");
                            // Child details start with two tabs so that they line up under the
                            // child title.
                            returnValue = "\t\t" + Convert.ToDateTime(_dtSource.Rows[k]["startDate"].ToString()).ToString("MM/dd") + "--" + Convert.ToDateTime(_dtSource.Rows[k]["deadLine"].ToString()).ToString("MM/dd");
                            returnValue += "\t\t";
                            rtfFileWriter.WriteText(returnValue);

                            returnValue = Properties.Resources.priority;
                            rtfFileWriter.WriteKeyword("ul");
                            rtfFileWriter.WriteText(returnValue);

                            returnValue = ": " + _dtSource.Rows[k]["priority"].ToString() + "\t";
                            rtfFileWriter.WriteKeyword("ul0");
                            rtfFileWriter.WriteText(returnValue);

                            returnValue = Properties.Resources.state;
                            rtfFileWriter.WriteKeyword("ul");
                            rtfFileWriter.WriteText(returnValue);

                            returnValue = ": " + _dtSource.Rows[k]["state"].ToString() + "\n";
                            rtfFileWriter.WriteKeyword("ul0");
                            rtfFileWriter.WriteText(returnValue);
                        }
                        subID++;
                    }
                }
            }
            rtfFileWriter.WriteEndGroup();//得到"}"
            if (!rtfBoxPreview)
            {
                rtfFileWriter.Dispose();
            }
            else
            {
                _streamRtfBoxToPreview.Seek(0, SeekOrigin.Begin);
            }
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog fExportFileDialog = new SaveFileDialog();
            // Filter index 1 selects the first entry, RTF files.
            fExportFileDialog.Filter = "rtf files (*.rtf)|*.rtf|All files (*.*)|*.*";
            fExportFileDialog.FilterIndex = 1;
            // RestoreDirectory sets the current directory back after the dialog. Every data path
            // in this form is relative to it, so a changed directory would send later loads and
            // saves to another folder.
            fExportFileDialog.RestoreDirectory = true;

            toolTip1.SetToolTip(this.btnSave, Properties.Resources.msgExporting);
            // Disabled while exporting and re-enabled afterwards, also after a failure. The catch
            // reports any failure with one generic message.
            btnSave.Enabled = false;

            try
            {
                // Cancelling the dialog writes nothing and shows no message.
                if (fExportFileDialog.ShowDialog() == DialogResult.OK)
                {
                    //保存周计划和月计划
                    if (_type == "week" || _type == "month" || _type == "hang")
                    {
                        // File export uses the same RTF builder as the preview, called with
                        // rtfBoxPreview false.
                        saveToFile(fExportFileDialog.FileName, false);
                    }
                    else if (_type == "searchResult")
                    {
                        saveSearchResultToFile(fExportFileDialog.FileName, false);
                    }
                    else if (_type == "weekReport")
                    {
                        saveReportToFile(fExportFileDialog.FileName, false);
                    }
                    else if (_type == "monthReport")
                    {
                        saveReportToFile(fExportFileDialog.FileName, false);
                    }
                    // The success message is built from two resource parts around the full path,
                    // and answering Yes opens the file.
                    if (MessageBox.Show(Properties.Resources.mbxExportSucc1 + Path.GetFullPath(fExportFileDialog.FileName) + Properties.Resources.mbxExportSucc2, "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // The file opens with the program the desktop has for its extension.
                        commonLib.visitHypelinkWithDefaultBrowser(Path.GetFullPath(fExportFileDialog.FileName));
                    }
                }
            }
            catch
            {
                MessageBox.Show(Properties.Resources.mbxExportFail);
            }
            btnSave.Enabled = true;
            toolTip1.SetToolTip(this.btnSave, string.Empty);
        }

        /// <summary>
        /// This button moves one page back. StartPage is zero-based, and totalPageNum is the last
        /// page's index.
        /// </summary>
        private void btnLastPage_Click(object sender, System.EventArgs e)
        {
            // Page 0 is already the first page, so the click only disables the back and first
            // buttons.
            if (printPreviewDoc.StartPage == 0)
            {
                btnLastPage.Enabled = false;
                btnFirstPage.Enabled = false;
            }
            else
            {
                // Stepping from page 1 to page 0 reaches the first page, so back and first are
                // disabled and the forward buttons are enabled.
                if (printPreviewDoc.StartPage == 1)
                {
                    btnLastPage.Enabled = false;
                    btnFirstPage.Enabled = false;
                    btnNextPage.Enabled = true;
                    btnEndPage.Enabled = true;
                }
                else if (printPreviewDoc.StartPage == totalPageNum)
                {
                    // Leaving the last page turns next and end back on.
                    btnNextPage.Enabled = true;
                    btnEndPage.Enabled = true;
                }
                // Setting StartPage raises StartPageChanged, which updates the page tooltips.
                printPreviewDoc.StartPage = printPreviewDoc.StartPage - 1;
            }
        }

        private void btnNextPage_Click(object sender, System.EventArgs e)
        {
            // At the last page nothing moves. From the second-to-last page, next and end are
            // disabled after the step.
            if (printPreviewDoc.StartPage == totalPageNum)
            {
                btnNextPage.Enabled = false;
                btnEndPage.Enabled = false;
            }
            else
            {
                // From the second-to-last page the step reaches the last page. From page 0 the
                // step leaves the first page, so back and first are enabled.
                if (printPreviewDoc.StartPage == totalPageNum - 1)
                {
                    btnNextPage.Enabled = false;
                    btnEndPage.Enabled = false;
                    btnLastPage.Enabled = true;
                    btnFirstPage.Enabled = true;
                }
                else if (printPreviewDoc.StartPage == 0)
                {
                    btnLastPage.Enabled = true;
                    btnFirstPage.Enabled = true;
                }
                printPreviewDoc.StartPage = printPreviewDoc.StartPage + 1;
            }
        }

        private void btnFirstPage_Click(object sender, System.EventArgs e)
        {
            // First and end jump straight to page 0 or to totalPageNum and set all four buttons to
            // match that end.
            printPreviewDoc.StartPage = 0;

            btnLastPage.Enabled = false;
            btnNextPage.Enabled = true;
            btnFirstPage.Enabled = false;
            btnEndPage.Enabled = true;
        }

        private void btnEndPage_Click(object sender, System.EventArgs e)
        {
            printPreviewDoc.StartPage = totalPageNum;

            btnNextPage.Enabled = false;
            btnLastPage.Enabled = true;
            btnEndPage.Enabled = false;
            btnFirstPage.Enabled = true;
        }

        /// <summary>
        /// printPage also calls this after every page, so the tooltips follow totalPageNum while
        /// the preview counts pages.
        /// </summary>
        private void printPreviewDoc_StartPageChanged(object sender, System.EventArgs e)
        {
            // Tooltips show 1-based numbers out of totalPageNum + 1 pages. With StartPage 2 of
            // five pages, back shows "2/5" and next "4/5".
            toolTip1.SetToolTip(this.btnLastPage, (printPreviewDoc.StartPage).ToString() + '/' + (totalPageNum + 1).ToString());
            if (printPreviewDoc.StartPage < totalPageNum)
            {
                toolTip1.SetToolTip(this.btnNextPage, (printPreviewDoc.StartPage + 2).ToString() + '/' + (totalPageNum + 1).ToString());
            }
            else
            {
                // On the last page, the next button shows the last page number itself.
                toolTip1.SetToolTip(this.btnNextPage, (totalPageNum + 1).ToString() + '/' + (totalPageNum + 1).ToString());
            }
            // The end button shows only the total page count.
            toolTip1.SetToolTip(this.btnEndPage, (totalPageNum + 1).ToString());
        }

        private void btnResizeB_Click(object sender, System.EventArgs e)
        {
            // No upper limit; the shrink button is re-enabled.
            printPreviewDoc.Zoom = printPreviewDoc.Zoom + 0.2;
            if (btnResizeS.Enabled == false)
            {
                btnResizeS.Enabled = true;
            }
        }

        private void btnResizeS_Click(object sender, System.EventArgs e)
        {
            // Steps down by 0.2 only while that still leaves more than 0.2. Otherwise the button
            // is disabled if the zoom is still above 0.2.
            if (printPreviewDoc.Zoom - 0.4 > 0)
            {
                // Example: a zoom of 0.5 steps down to 0.3. At 0.3, subtracting 0.4 gives a
                // negative value while subtracting 0.2 still leaves more than zero, so the button
                // is disabled instead.
                printPreviewDoc.Zoom = printPreviewDoc.Zoom - 0.2;
            }
            else if (printPreviewDoc.Zoom - 0.2 > 0)
            {
                btnResizeS.Enabled = false;
            }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Close raises Closing, which is wired to FormExport_Closing and saves the export
            // choices.
            this.Close();
        }

        /// <summary>
        /// Writes the choices back by child position, not by name. Positions 5, 6 and 7 hold the
        /// list memo, property and others settings; 8, 9 and 10 hold the report ones. The element
        /// order in userCustom.xml must keep those positions.
        /// </summary>
        private void FormExport_Closing(object sender, CancelEventArgs e)
        {
            //更新XML中的复选按钮设置
            if (_type == "week" || _type == "month" || _type == "hang" || _type == "searchResult")
            {
                // XmlDocument drops insignificant whitespace by default. The ChildNodes positions
                // therefore count element nodes, provided the file holds no comments or other
                // nodes between them.
                XmlDocument settingXml = new XmlDocument();
                // The file is read again at close, so only the three target nodes change and every
                // other entry keeps its current value.
                settingXml.Load(@"../../data/userCustom.xml");

                // GetElementsByTagName takes the first Obvilia_userCustom element found anywhere
                // in the document.
                XmlNode keyLocate = settingXml.GetElementsByTagName("Obvilia_userCustom")[0];

                // Each target element must already contain a text node, because its FirstChild is
                // replaced.
                keyLocate.ChildNodes[5].ReplaceChild(settingXml.CreateTextNode(checkBoxMemo.Checked.ToString()), keyLocate.ChildNodes[5].FirstChild);
                // -1 (search results) is not saved, so the stored index survives.
                if (comboBoxTaskProperty.SelectedIndex != -1)
                {
                    keyLocate.ChildNodes[6].ReplaceChild(settingXml.CreateTextNode(comboBoxTaskProperty.SelectedIndex.ToString()), keyLocate.ChildNodes[6].FirstChild);
                }
                // Checked.ToString() writes "True" or "False", the text the constructors read back
                // with Convert.ToBoolean.
                keyLocate.ChildNodes[7].ReplaceChild(settingXml.CreateTextNode(checkBoxOthers.Checked.ToString()), keyLocate.ChildNodes[7].FirstChild);

                // Saving overwrites the file through the same relative path it was loaded from.
                settingXml.Save(@"../../data/userCustom.xml");
            }
            else if (_type == "weekReport" || _type == "monthReport")
            {
                // Report forms write positions 8 to 10. A form whose _type stayed null matches
                // neither branch and writes nothing.
                XmlDocument settingXml = new XmlDocument();
                settingXml.Load(@"../../data/userCustom.xml");

                XmlNode keyLocate = settingXml.GetElementsByTagName("Obvilia_userCustom")[0];

                keyLocate.ChildNodes[8].ReplaceChild(settingXml.CreateTextNode(checkBoxMemo.Checked.ToString()), keyLocate.ChildNodes[8].FirstChild);
                if (comboBoxTaskProperty.SelectedIndex != -1)
                {
                    keyLocate.ChildNodes[9].ReplaceChild(settingXml.CreateTextNode(comboBoxTaskProperty.SelectedIndex.ToString()), keyLocate.ChildNodes[9].FirstChild);
                }
                keyLocate.ChildNodes[10].ReplaceChild(settingXml.CreateTextNode(checkBoxOthers.Checked.ToString()), keyLocate.ChildNodes[10].FirstChild);

                settingXml.Save(@"../../data/userCustom.xml");
            }
        }

        /// <summary>
        /// btnReload_Click reads this flag for the two report types and clears it after the files
        /// have been read again.
        /// </summary>
        bool _reportDataSourceChanged;
        private void dTime_CloseUp(object sender, EventArgs e)
        {
            // Set on CloseUp and whenever the date changes (Mono raises no CloseUp), so the
            // next reload reads the chosen date's data; otherwise reload only re-sorts.
            _reportDataSourceChanged = true;
        }
        #endregion

        #region 处理界面资源
        
        private void adjustControlPos(Control adjustControl, int xPos, int yPos)
        {
            // Offsets are added to the current position and size, so adjustByResolution must run
            // only once per form.
            adjustControl.Location = new Point(adjustControl.Location.X + xPos, adjustControl.Location.Y + yPos);
        }

        /// <summary>
        /// Negative width or height values shrink the control.
        /// </summary>
        private void adjustControlSize(Control adjustControl, int width, int height)
        {
            adjustControl.Size = new Size(adjustControl.Width + width, adjustControl.Height + height);
        }

        private void adjustByResolution()
        {
            int escapePixel;
            // Screen height outside the working area, beyond 32 pixels. A 1080-pixel screen with a
            // 1040-pixel working area gives 8, and the preview is made 8 pixels shorter.
            escapePixel = SystemInformation.PrimaryMonitorSize.Height - Screen.PrimaryScreen.WorkingArea.Height - 32;

            // printPreviewDoc is made shorter by escapePixel, while panel1 takes the same offsets
            // without that reduction.
            adjustControlPos(printPreviewDoc, Form1._resolution.preViewDocX, Form1._resolution.preViewDocY);
            adjustControlSize(printPreviewDoc, Form1._resolution.preViewDocWidth, Form1._resolution.previewDocHeight - escapePixel);

            adjustControlPos(panel1, Form1._resolution.preViewDocX, Form1._resolution.preViewDocY);
            adjustControlSize(panel1, Form1._resolution.preViewDocWidth, Form1._resolution.previewDocHeight);

            // The control panel, date picker, state list and their labels all move by the export
            // offsets, so they keep their places relative to one another.
            adjustControlPos(gbxControlPanel, Form1._resolution.btnExportX, Form1._resolution.btnExportY);
            adjustControlPos(dTime, Form1._resolution.btnExportX, Form1._resolution.btnExportY);
            adjustControlPos(lblSelectState, Form1._resolution.btnExportX, Form1._resolution.btnExportY);
            adjustControlPos(lblSelectTime, Form1._resolution.btnExportX, Form1._resolution.btnExportY);
            adjustControlPos(cbxListBoxState, Form1._resolution.btnExportX, Form1._resolution.btnExportY);
            adjustControlPos(gbxExportContents, Form1._resolution.btnExportX, Form1._resolution.btnExportY);

            adjustControlPos(label1, Form1._resolution.preViewDocX, Form1._resolution.preViewDocY);
            adjustControlPos(label2, Form1._resolution.preViewDocX, Form1._resolution.preViewDocY);
            // label3 also moves down by noPrintPreviewHeight, the amount by which label1 and
            // rtxBoxPreview grow, so it stays below them.
            adjustControlPos(label3, Form1._resolution.preViewDocX, Form1._resolution.preViewDocY + Form1._resolution.noPrintPreviewHeight);

            adjustControlPos(rtxBoxPreview, Form1._resolution.preViewDocX, Form1._resolution.preViewDocY);
            adjustControlSize(label1, 0, Form1._resolution.noPrintPreviewHeight);
            // label2 and label3 widen by the same amount as rtxBoxPreview.
            adjustControlSize(label2, Form1._resolution.noPrintPreviewWidth, 0);
            adjustControlSize(label3, Form1._resolution.noPrintPreviewWidth, 0);

            adjustControlSize(rtxBoxPreview, Form1._resolution.noPrintPreviewWidth, Form1._resolution.noPrintPreviewHeight);
        }

        private void initState(string stateType)
        {
            // Items follow Form1._stateArray. Their text must match the "state" column values for
            // filtering to work.
            for (int k = 0; k < Form1._stateArray.Length; k++)
            {
                cbxListBoxState.Items.Add(Form1._stateArray[k]);
            }

            // CheckOnClick lets a single click toggle an item. The designer sets it as well.
            cbxListBoxState.CheckOnClick = true;
            for (int k = 0; k < cbxListBoxState.Items.Count; k++)
            {
                // The title decides the initial selection, and every builder then reads that
                // selection through inSelectedState.
                switch (stateType)
                {
                    //设置导出周、月及挂起计划的状态并初次引起打印预览的刷新
                    case "week":
                        {
                            // Week, month and search lists start with every state checked.
                            cbxListBoxState.SetItemChecked(k, true);
                        }
                        break;
                    case "month":
                        {
                            cbxListBoxState.SetItemChecked(k, true);
                        }
                        break;
                    case "hang":
                        {
                            // For "hang", cancelled and finished states are set Indeterminate
                            // rather than unchecked. Because GetItemChecked reports Indeterminate
                            // as checked, inSelectedState still passes these states.
                            if (cbxListBoxState.Items[k].ToString() != Form1._stateCancel && cbxListBoxState.Items[k].ToString() != Form1._stateFinished)
                            {
                                cbxListBoxState.SetItemChecked(k, true);
                            }
                            else
                            {
                                cbxListBoxState.SetItemCheckState(k, System.Windows.Forms.CheckState.Indeterminate);
                            }
                        }
                        break;
                    case "searchResult":
                        {
                            cbxListBoxState.SetItemChecked(k, true);
                        }
                        break;
                    case "weekReport":
                        {

                            // Reports start with every state checked except Form1._stateCancel.
                            if (cbxListBoxState.Items[k].ToString() != Form1._stateCancel)
                            {
                                cbxListBoxState.SetItemChecked(k, true);
                            }
                        }
                        break;
                    case "monthReport":
                        {

                            if (cbxListBoxState.Items[k].ToString() != Form1._stateCancel)
                            {
                                cbxListBoxState.SetItemChecked(k, true);
                            }
                        }
                        break;
                    // Any other title leaves every item unchecked.
                    default:
                        break;
                }
            }
        }
        
        /// <summary>
        /// A state missing from the list counts as selected. FindString returns the first item
        /// whose text starts with the given value, ignoring case. GetItemChecked also returns true
        /// for an Indeterminate item.
        /// </summary>
        private bool inSelectedState(string currStateValue)
        {
            // Every builder filters through this call. An index of -1 makes a row pass, so a state
            // that is not in Form1._stateArray always prints.
            int index = cbxListBoxState.FindString(currStateValue);
            if (index == -1)
            {
                return true;
            }
            else
            {
                return cbxListBoxState.GetItemChecked(index);
            }
        }

        #endregion

        private void btnReload_Click(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.btnReload, Properties.Resources.msgReloading);
            // The button and its tooltip are restored at the end of the handler.
            btnReload.Enabled = false;
            // Without a printer this regenerates the RTF preview; with one, it regenerates the
            // print stream and preview. Report data is reloaded only after the date picker
            // changed.
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                // Each type reruns the RTF builder it was opened with, so the output picks up the
                // current checkboxes, combo and state list.
                switch (_type)
                {
                    case "week":
                        saveToFile("", true);
                        break;
                    case "month":
                        saveToFile("", true);
                        break;
                    case "hang":
                        saveToFile("", true);
                        break;
                    case "searchResult":
                        saveSearchResultToFile("", true);
                        break;
                    case "weekReport":
                        if (_reportDataSourceChanged)
                        {
                            // Snaps the picked date back to its Sunday before loading, so the
                            // picker shows the week's first day.
                            DateTime fixedDate = dTime.Value.AddDays(-Convert.ToInt32(dTime.Value.DayOfWeek));
                            // Assigning Value can raise ValueChanged and set
                            // _reportDataSourceChanged again. The flag is cleared only after this
                            // step, so that event does not leave it set.
                            dTime.Value = fixedDate;
                            DataSet fTempDataSet = new DataSet();
                            // GetFullPath resolves the relative path against the current
                            // directory.
                            string inDataFilePath = Path.GetFullPath(@"../../data/assignments/" + fixedDate.ToString("yyyy-MM-dd") + ".xml");
                            if (File.Exists(inDataFilePath))
                            {
                                fTempDataSet.ReadXml(inDataFilePath);
                                if (fTempDataSet.Tables.Count == 0)
                                {
                                    // This empty table stops at startDate, with no content,
                                    // privacy or alertTime column. It has no rows, so those
                                    // columns are never read.
                                    DataTable fDataTable = new DataTable();
                                    fDataTable.Columns.Add("id");
                                    fDataTable.Columns.Add("parentId");
                                    //记录该记录是否可扩展
                                    fDataTable.Columns.Add("expandable");
                                    fDataTable.Columns.Add("types");
                                    fDataTable.Columns.Add("title");
                                    fDataTable.Columns.Add("deadLine");
                                    fDataTable.Columns.Add("priority");
                                    //用于记录优先级的具体值，以方便按此字段排序
                                    fDataTable.Columns.Add("priValue");
                                    fDataTable.Columns.Add("state");
                                    fDataTable.Columns.Add("startDate");

                                    fTempDataSet.Dispose();
                                    _dtSource = fDataTable;
                                }
                                else
                                {
                                    // Only tables read from a file are sorted. The empty tables
                                    // have no rows to order.
                                    _dtSource = transferWeekTable(fTempDataSet.Tables[0]);
                                    fTempDataSet.Dispose();
                                    Form1.sortInterface("singleSort", -10, _dtSource);
                                }
                            }
                            else
                            {
                                DataTable fDataTable = new DataTable();
                                fDataTable.Columns.Add("id");
                                fDataTable.Columns.Add("parentId");
                                //记录该记录是否可扩展
                                fDataTable.Columns.Add("expandable");
                                fDataTable.Columns.Add("types");
                                fDataTable.Columns.Add("title");
                                fDataTable.Columns.Add("deadLine");
                                fDataTable.Columns.Add("priority");
                                //用于记录优先级的具体值，以方便按此字段排序
                                fDataTable.Columns.Add("priValue");
                                fDataTable.Columns.Add("state");
                                fDataTable.Columns.Add("startDate");

                                fTempDataSet.Dispose();
                                _dtSource = fDataTable;
                            }
                            _reportDataSourceChanged = false;
                        }
                        else
                        {
                            // Without a date change, the loaded rows are sorted again, so filter
                            // changes take effect without reading the files again.
                            Form1.sortInterface("singleSort", -10, _dtSource);
                        }
                        saveReportToFile("", true);
                        break;
                    case "monthReport":
                        {
                            if (_reportDataSourceChanged)
                            {
                                // Snaps the picker to the 1st of the picked month.
                                DateTime fixedDate = new DateTime(dTime.Value.Year, dTime.Value.Month, 1);
                                dTime.Value = fixedDate;

                                // transferMonthTable reads every week file that touches the new
                                // month again.
                                _dtSource = transferMonthTable(fixedDate.ToString("yyyy-MM-dd"));
                                Form1.sortInterface("multiSort", -10, _dtSource);
                                _reportDataSourceChanged = false;
                            }
                            else
                            {
                                Form1.sortInterface("multiSort", -10, _dtSource);
                            }
                            saveReportToFile("", true);
                        }
                        break;
                    default:
                        break;
                }
                // Clear empties the box before LoadFile replaces its content with the new RTF.
                rtxBoxPreview.Clear();
                this.rtxBoxPreview.LoadFile(_streamRtfBoxToPreview, RichTextBoxStreamType.RichText);
                _streamRtfBoxToPreview.Close();
            }
            else
            {
                // Rewinds the old reader before it is replaced; the set*Source call below closes
                // it and builds a new one.
                streamToPrint.BaseStream.Seek(0, SeekOrigin.Begin);

                // totalPageNum restarts at 0 because the preview renders the new stream from its
                // first page and printPage counts the pages again.
                totalPageNum = 0;
                // Back to the first page with forward navigation enabled, matching the fresh
                // render.
                printPreviewDoc.StartPage = 0;
                btnNextPage.Enabled = true;
                btnEndPage.Enabled = true;
                btnLastPage.Enabled = false;
                btnFirstPage.Enabled = false;

                // Each type rebuilds streamToPrint with the builder it was opened with.
                switch (_type)
                {
                    case "week":
                        setPrintSource();
                        break;
                    case "month":
                        setPrintSource();
                        break;
                    case "hang":
                        setPrintSource();
                        break;
                    case "searchResult":
                        setSearchPrintSource();
                        break;
                    case "weekReport":
                        if (_reportDataSourceChanged)
                        {
                            // This is the same Sunday snap and reload as in the no-printer branch,
                            // but it ends in the print builder.
                            DateTime fixedDate = dTime.Value.AddDays(-Convert.ToInt32(dTime.Value.DayOfWeek));
                            dTime.Value = fixedDate;
                            DataSet fTempDataSet = new DataSet();
                            string inDataFilePath = Path.GetFullPath(@"../../data/assignments/" + fixedDate.ToString("yyyy-MM-dd") + ".xml");
                            if (File.Exists(inDataFilePath))
                            {
                                fTempDataSet.ReadXml(inDataFilePath);
                                if (fTempDataSet.Tables.Count == 0)
                                {
                                    DataTable fDataTable = new DataTable();
                                    fDataTable.Columns.Add("id");
                                    fDataTable.Columns.Add("parentId");
                                    //记录该记录是否可扩展
                                    fDataTable.Columns.Add("expandable");
                                    fDataTable.Columns.Add("types");
                                    fDataTable.Columns.Add("title");
                                    fDataTable.Columns.Add("deadLine");
                                    fDataTable.Columns.Add("priority");
                                    //用于记录优先级的具体值，以方便按此字段排序
                                    fDataTable.Columns.Add("priValue");
                                    fDataTable.Columns.Add("state");
                                    fDataTable.Columns.Add("startDate");

                                    fTempDataSet.Dispose();
                                    _dtSource = fDataTable;
                                }
                                else
                                {
                                    _dtSource = transferWeekTable(fTempDataSet.Tables[0]);
                                    fTempDataSet.Dispose();
                                    Form1.sortInterface("singleSort", -10, _dtSource);
                                }
                            }
                            else
                            {
                                DataTable fDataTable = new DataTable();
                                fDataTable.Columns.Add("id");
                                fDataTable.Columns.Add("parentId");
                                //记录该记录是否可扩展
                                fDataTable.Columns.Add("expandable");
                                fDataTable.Columns.Add("types");
                                fDataTable.Columns.Add("title");
                                fDataTable.Columns.Add("deadLine");
                                fDataTable.Columns.Add("priority");
                                //用于记录优先级的具体值，以方便按此字段排序
                                fDataTable.Columns.Add("priValue");
                                fDataTable.Columns.Add("state");
                                fDataTable.Columns.Add("startDate");

                                fTempDataSet.Dispose();
                                _dtSource = fDataTable;
                            }
                            _reportDataSourceChanged = false;
                        }
                        else
                        {
                            Form1.sortInterface("singleSort", -10, _dtSource);
                        }
                        // The report type is passed as a literal, and it equals _type in this
                        // case.
                        setReportPrintSource("weekReport");
                        break;
                    case "monthReport":
                        {
                            if (_reportDataSourceChanged)
                            {
                                DateTime fixedDate = new DateTime(dTime.Value.Year, dTime.Value.Month, 1);
                                dTime.Value = fixedDate;

                                _dtSource = transferMonthTable(fixedDate.ToString("yyyy-MM-dd"));
                                Form1.sortInterface("multiSort", -10, _dtSource);
                                _reportDataSourceChanged = false;
                            }
                            else
                            {
                                Form1.sortInterface("multiSort", -10, _dtSource);
                            }
                            setReportPrintSource("monthReport");
                        }
                        break;
                    default:
                        break;
                }
                printPreviewDoc.Document = printDoc;
                // Forces a fresh render of the new stream. totalPageNum was reset above, so the
                // count starts again from the first page.
                printPreviewDoc.InvalidatePreview();
            }
            btnReload.Enabled = true;
            toolTip1.SetToolTip(this.btnReload, string.Empty);
        }

        /// <summary>
        /// Sets only formatting. The caller writes the heading text right after it.
        /// </summary>
        private void rtfWriteTitle(RTFWriter rtfFileWriter)
        {
            // \qc centres, \b bolds and \fs36 sets 18 pt, since \fs counts half-points.
            rtfFileWriter.WriteKeyword("qc");
            // \f0 selects font number 0.
            rtfFileWriter.WriteKeyword("f0");
            rtfFileWriter.WriteKeyword("b");
            rtfFileWriter.WriteKeyword("fs36");
        }

        private void rtfClearFormat(RTFWriter rtfFileWriter)
        {
            // \pard and \plain reset paragraph and character formatting; \fs24 is 12 pt and \cf1
            // selects colour 1.
            rtfFileWriter.WriteKeyword("pard");
            rtfFileWriter.WriteKeyword("plain");
            rtfFileWriter.WriteKeyword("f0");
            rtfFileWriter.WriteKeyword("fs24");
            rtfFileWriter.WriteKeyword("cf1");
        }

        /// <summary>
        /// Loads the form background from the skin folder, joining ../../,
        /// Form1._resolution._skinPath, the skin name and otherFormBack.jpg. Image.FromFile throws
        /// FileNotFoundException when that file is absent.
        /// </summary>
        private void switchSkin(string skins)
        {
            // Image.FromFile keeps the file open while the image is in use.
            System.Drawing.Image backImage = Image.FromFile(@"../../" + Form1._resolution._skinPath + skins + "/otherFormBack.jpg");
            this.BackgroundImage = backImage;
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnResizeB;
        private System.Windows.Forms.Button btnResizeS;
        /// <summary>
        /// printDoc's PrintPage event is wired to printPage only when a printer is installed. Both
        /// the preview and the print dialog use printDoc.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDoc;
        /// <summary>
        /// printPreviewDoc renders printDoc. Its zero-based StartPage drives the navigation
        /// buttons, and the zoom buttons change its Zoom, which starts at 1.
        /// </summary>
        private System.Windows.Forms.PrintPreviewControl printPreviewDoc;
        private System.Windows.Forms.Button btnLastPage;
        private System.Windows.Forms.Button btnNextPage;
        private System.Windows.Forms.Button btnFirstPage;
        private System.Windows.Forms.Button btnEndPage;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// dTime's CloseUp and ValueChanged events both call dTime_CloseUp.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dTime;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// rtxBoxPreview starts with text from a resource string, and LoadFile replaces that text
        /// with the RTF preview.
        /// </summary>
        private System.Windows.Forms.RichTextBox rtxBoxPreview;
        /// <summary>
        /// panel1 holds rtxBoxPreview and the three white labels. It is made visible when no
        /// printer is installed.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblSelectTime;
        private System.Windows.Forms.Label lblSelectState;
        /// <summary>
        /// cbxListBoxState lists the task states, and its checked items decide which rows print.
        /// </summary>
        private System.Windows.Forms.CheckedListBox cbxListBoxState;
        private System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.GroupBox gbxExportContents;
        private System.Windows.Forms.CheckBox checkBoxOthers;
        private System.Windows.Forms.CheckBox checkBoxMemo;
        /// <summary>
        /// comboBoxTaskProperty gets its three items from the form resources. Indexes 0 and 1
        /// select the work and personal filters.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxTaskProperty;
        private System.Windows.Forms.GroupBox gbxControlPanel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// toolTip1 also shows page numbers and progress messages that are set at run time.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds toolTip1, the only component that InitializeComponent creates with
            // the container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires every button's Click, both dTime events, the preview's
        /// StartPageChanged and the form's Closing to the handlers above, and it opens the form
        /// maximised.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExport));
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnResizeB = new System.Windows.Forms.Button();
            this.btnResizeS = new System.Windows.Forms.Button();
            this.printDoc = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDoc = new System.Windows.Forms.PrintPreviewControl();
            this.btnLastPage = new System.Windows.Forms.Button();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.btnFirstPage = new System.Windows.Forms.Button();
            this.btnEndPage = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dTime = new System.Windows.Forms.DateTimePicker();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.rtxBoxPreview = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSelectTime = new System.Windows.Forms.Label();
            this.lblSelectState = new System.Windows.Forms.Label();
            this.cbxListBoxState = new System.Windows.Forms.CheckedListBox();
            this.btnReload = new System.Windows.Forms.Button();
            this.gbxExportContents = new System.Windows.Forms.GroupBox();
            this.comboBoxTaskProperty = new System.Windows.Forms.ComboBox();
            this.checkBoxOthers = new System.Windows.Forms.CheckBox();
            this.checkBoxMemo = new System.Windows.Forms.CheckBox();
            this.gbxControlPanel = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.gbxExportContents.SuspendLayout();
            this.gbxControlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.Name = "btnPrint";
            this.toolTip1.SetToolTip(this.btnPrint, resources.GetString("btnPrint.ToolTip"));
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Name = "btnSave";
            this.toolTip1.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnResizeB
            // 
            resources.ApplyResources(this.btnResizeB, "btnResizeB");
            this.btnResizeB.BackColor = System.Drawing.Color.Transparent;
            this.btnResizeB.Name = "btnResizeB";
            this.toolTip1.SetToolTip(this.btnResizeB, resources.GetString("btnResizeB.ToolTip"));
            this.btnResizeB.UseVisualStyleBackColor = false;
            this.btnResizeB.Click += new System.EventHandler(this.btnResizeB_Click);
            // 
            // btnResizeS
            // 
            resources.ApplyResources(this.btnResizeS, "btnResizeS");
            this.btnResizeS.BackColor = System.Drawing.Color.Transparent;
            this.btnResizeS.Name = "btnResizeS";
            this.toolTip1.SetToolTip(this.btnResizeS, resources.GetString("btnResizeS.ToolTip"));
            this.btnResizeS.UseVisualStyleBackColor = false;
            this.btnResizeS.Click += new System.EventHandler(this.btnResizeS_Click);
            // 
            // printPreviewDoc
            // 
            resources.ApplyResources(this.printPreviewDoc, "printPreviewDoc");
            this.printPreviewDoc.AutoZoom = false;
            this.printPreviewDoc.Name = "printPreviewDoc";
            this.toolTip1.SetToolTip(this.printPreviewDoc, resources.GetString("printPreviewDoc.ToolTip"));
            this.printPreviewDoc.Zoom = 1D;
            this.printPreviewDoc.StartPageChanged += new System.EventHandler(this.printPreviewDoc_StartPageChanged);
            // 
            // btnLastPage
            // 
            resources.ApplyResources(this.btnLastPage, "btnLastPage");
            this.btnLastPage.BackColor = System.Drawing.Color.Transparent;
            this.btnLastPage.Name = "btnLastPage";
            this.toolTip1.SetToolTip(this.btnLastPage, resources.GetString("btnLastPage.ToolTip"));
            this.btnLastPage.UseVisualStyleBackColor = false;
            this.btnLastPage.Click += new System.EventHandler(this.btnLastPage_Click);
            // 
            // btnNextPage
            // 
            resources.ApplyResources(this.btnNextPage, "btnNextPage");
            this.btnNextPage.BackColor = System.Drawing.Color.Transparent;
            this.btnNextPage.Name = "btnNextPage";
            this.toolTip1.SetToolTip(this.btnNextPage, resources.GetString("btnNextPage.ToolTip"));
            this.btnNextPage.UseVisualStyleBackColor = false;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnFirstPage
            // 
            resources.ApplyResources(this.btnFirstPage, "btnFirstPage");
            this.btnFirstPage.BackColor = System.Drawing.Color.Transparent;
            this.btnFirstPage.Name = "btnFirstPage";
            this.toolTip1.SetToolTip(this.btnFirstPage, resources.GetString("btnFirstPage.ToolTip"));
            this.btnFirstPage.UseVisualStyleBackColor = false;
            this.btnFirstPage.Click += new System.EventHandler(this.btnFirstPage_Click);
            // 
            // btnEndPage
            // 
            resources.ApplyResources(this.btnEndPage, "btnEndPage");
            this.btnEndPage.BackColor = System.Drawing.Color.Transparent;
            this.btnEndPage.Name = "btnEndPage";
            this.toolTip1.SetToolTip(this.btnEndPage, resources.GetString("btnEndPage.ToolTip"));
            this.btnEndPage.UseVisualStyleBackColor = false;
            this.btnEndPage.Click += new System.EventHandler(this.btnEndPage_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.toolTip1.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip"));
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dTime
            // 
            resources.ApplyResources(this.dTime, "dTime");
            this.dTime.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTime.Name = "dTime";
            this.toolTip1.SetToolTip(this.dTime, resources.GetString("dTime.ToolTip"));
            this.dTime.CloseUp += new System.EventHandler(this.dTime_CloseUp);
            this.dTime.ValueChanged += new System.EventHandler(this.dTime_CloseUp);
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // rtxBoxPreview
            // 
            resources.ApplyResources(this.rtxBoxPreview, "rtxBoxPreview");
            this.rtxBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxBoxPreview.Name = "rtxBoxPreview";
            this.rtxBoxPreview.Text = Properties.Resources.mbxDuplicatePriority;
            this.toolTip1.SetToolTip(this.rtxBoxPreview, resources.GetString("rtxBoxPreview.ToolTip"));
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.rtxBoxPreview);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Name = "panel1";
            this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // lblSelectTime
            // 
            resources.ApplyResources(this.lblSelectTime, "lblSelectTime");
            this.lblSelectTime.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectTime.ForeColor = System.Drawing.Color.FromArgb(0, 70, 213);
            this.lblSelectTime.Name = "lblSelectTime";
            this.toolTip1.SetToolTip(this.lblSelectTime, resources.GetString("lblSelectTime.ToolTip"));
            // 
            // lblSelectState
            // 
            resources.ApplyResources(this.lblSelectState, "lblSelectState");
            this.lblSelectState.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectState.ForeColor = System.Drawing.Color.FromArgb(0, 70, 213);
            this.lblSelectState.Name = "lblSelectState";
            this.toolTip1.SetToolTip(this.lblSelectState, resources.GetString("lblSelectState.ToolTip"));
            // 
            // cbxListBoxState
            // 
            resources.ApplyResources(this.cbxListBoxState, "cbxListBoxState");
            this.cbxListBoxState.CheckOnClick = true;
            this.cbxListBoxState.Name = "cbxListBoxState";
            this.toolTip1.SetToolTip(this.cbxListBoxState, resources.GetString("cbxListBoxState.ToolTip"));
            // 
            // btnReload
            // 
            resources.ApplyResources(this.btnReload, "btnReload");
            this.btnReload.BackColor = System.Drawing.Color.Transparent;
            this.btnReload.Name = "btnReload";
            this.toolTip1.SetToolTip(this.btnReload, resources.GetString("btnReload.ToolTip"));
            this.btnReload.UseVisualStyleBackColor = false;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // gbxExportContents
            // 
            resources.ApplyResources(this.gbxExportContents, "gbxExportContents");
            this.gbxExportContents.BackColor = System.Drawing.Color.Transparent;
            this.gbxExportContents.Controls.Add(this.comboBoxTaskProperty);
            this.gbxExportContents.Controls.Add(this.checkBoxOthers);
            this.gbxExportContents.Controls.Add(this.checkBoxMemo);
            this.gbxExportContents.Name = "gbxExportContents";
            this.gbxExportContents.TabStop = false;
            this.toolTip1.SetToolTip(this.gbxExportContents, resources.GetString("gbxExportContents.ToolTip"));
            // 
            // comboBoxTaskProperty
            // 
            resources.ApplyResources(this.comboBoxTaskProperty, "comboBoxTaskProperty");
            this.comboBoxTaskProperty.FormattingEnabled = true;
            this.comboBoxTaskProperty.Items.AddRange(new object[] {
            resources.GetString("comboBoxTaskProperty.Items"),
            resources.GetString("comboBoxTaskProperty.Items1"),
            resources.GetString("comboBoxTaskProperty.Items2")});
            this.comboBoxTaskProperty.Name = "comboBoxTaskProperty";
            this.toolTip1.SetToolTip(this.comboBoxTaskProperty, resources.GetString("comboBoxTaskProperty.ToolTip"));
            // 
            // checkBoxOthers
            // 
            resources.ApplyResources(this.checkBoxOthers, "checkBoxOthers");
            this.checkBoxOthers.Name = "checkBoxOthers";
            this.toolTip1.SetToolTip(this.checkBoxOthers, resources.GetString("checkBoxOthers.ToolTip"));
            this.checkBoxOthers.UseVisualStyleBackColor = true;
            // 
            // checkBoxMemo
            // 
            resources.ApplyResources(this.checkBoxMemo, "checkBoxMemo");
            this.checkBoxMemo.Name = "checkBoxMemo";
            this.toolTip1.SetToolTip(this.checkBoxMemo, resources.GetString("checkBoxMemo.ToolTip"));
            this.checkBoxMemo.UseVisualStyleBackColor = true;
            // 
            // gbxControlPanel
            // 
            resources.ApplyResources(this.gbxControlPanel, "gbxControlPanel");
            this.gbxControlPanel.BackColor = System.Drawing.Color.Transparent;
            this.gbxControlPanel.Controls.Add(this.label10);
            this.gbxControlPanel.Controls.Add(this.label11);
            this.gbxControlPanel.Controls.Add(this.label13);
            this.gbxControlPanel.Controls.Add(this.label14);
            this.gbxControlPanel.Controls.Add(this.label8);
            this.gbxControlPanel.Controls.Add(this.label9);
            this.gbxControlPanel.Controls.Add(this.label6);
            this.gbxControlPanel.Controls.Add(this.label7);
            this.gbxControlPanel.Controls.Add(this.btnLastPage);
            this.gbxControlPanel.Controls.Add(this.label5);
            this.gbxControlPanel.Controls.Add(this.label4);
            this.gbxControlPanel.Controls.Add(this.btnReload);
            this.gbxControlPanel.Controls.Add(this.btnPrint);
            this.gbxControlPanel.Controls.Add(this.btnSave);
            this.gbxControlPanel.Controls.Add(this.btnClose);
            this.gbxControlPanel.Controls.Add(this.btnNextPage);
            this.gbxControlPanel.Controls.Add(this.btnFirstPage);
            this.gbxControlPanel.Controls.Add(this.btnEndPage);
            this.gbxControlPanel.Controls.Add(this.btnResizeB);
            this.gbxControlPanel.Controls.Add(this.btnResizeS);
            this.gbxControlPanel.Name = "gbxControlPanel";
            this.gbxControlPanel.TabStop = false;
            this.toolTip1.SetToolTip(this.gbxControlPanel, resources.GetString("gbxControlPanel.ToolTip"));
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.toolTip1.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.toolTip1.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.toolTip1.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.toolTip1.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.toolTip1.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.toolTip1.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.toolTip1.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.toolTip1.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.toolTip1.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // FormExport
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.gbxControlPanel);
            this.Controls.Add(this.gbxExportContents);
            this.Controls.Add(this.cbxListBoxState);
            this.Controls.Add(this.dTime);
            this.Controls.Add(this.lblSelectState);
            this.Controls.Add(this.lblSelectTime);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.printPreviewDoc);
            this.Name = "FormExport";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormExport_Closing);
            this.panel1.ResumeLayout(false);
            this.gbxExportContents.ResumeLayout(false);
            this.gbxExportContents.PerformLayout();
            this.gbxControlPanel.ResumeLayout(false);
            this.gbxControlPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
	}
}
