using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Management;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ImgDataGridControl;

namespace Obvilia
{
    public partial class Form1
    {
        /// <summary>
        /// The culture the UI thread runs in; Main applies it before any window is created.
        /// </summary>
        public static CultureInfo _currentCulture = new CultureInfo("zh-CN");
        public static string _currSkin;
        public static bool _pwdAuthorized = false;
        public static bool _Restart = false;
        /// <summary>
        /// Raised while a window of this program takes the focus from another of its windows.
        /// </summary>
        public static bool _WindowSwithingInner = false;
        /// <summary>
        /// The online upgrade sets runUpdate[0] to "true" when an update waits; Main then starts
        /// the update program after the last main window has closed.
        /// </summary>
        public static string[] runUpdate = { "false" };
        public static FormHelp _helpForm;
        public static int _emergencySettings;
        public static Resolution _resolution = new Resolution();
        private bool _hideToTray = false;
        private static string _lang;

        /// <summary>
        /// "CHS" or "EN", the lang value of sysInfo.xml. It is read on first use, after Main has
        /// made the program's folder the working folder.
        /// </summary>
        public static string _LANGVersion
        {
            get
            {
                if (_lang == null)
                {
                    DataSet ds = new DataSet();
                    ds.ReadXml("../../data/sysInfo.xml");
                    _lang = ds.Tables[0].Rows[0]["lang"].ToString();
                    ds.Dispose();
                }
                return _lang;
            }
        }

        /// <summary>
        /// Once the window is up, the tray, auto-start and mini notes choices of config.xml
        /// (children 2, 3, 6 and 12) are shown in the menus and take effect.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load("../../data/config.xml");
            XmlNode rootNode = xmlDoc.GetElementsByTagName("Obvilia_config")[0];
            _hideToTray = Convert.ToBoolean(rootNode.ChildNodes[2].InnerText);
            trayNotifyIcon.Visible = _hideToTray;
            menuItem10.Checked = _hideToTray;
            menuItem3.Checked = _hideToTray;
            toolStripMenuHideToTray.Checked = _hideToTray;
            bool autoRun = Convert.ToBoolean(rootNode.ChildNodes[3].InnerText);
            menuItem71.Checked = autoRun;
            menuItem9.Checked = autoRun;
            toolStripMenuAutoRun.Checked = autoRun;
            // With "hide when empty" on, the notes stay closed while nothing is due today.
            if (Convert.ToBoolean(rootNode.ChildNodes[6].InnerText)
                && !(Convert.ToBoolean(rootNode.ChildNodes[12].InnerText) && getTodayToFinishMissions().Length == 0))
            {
                _FormNotes = new FormNotes(this);
                _FormNotes.Show();
                setMiniNotesItemSelection(true);
            }
        }

        /// <summary>
        /// The user guide opens by itself at the first start, beside the main window.
        /// </summary>
        private void loadUserGuide()
        {
            DataSet ds = new DataSet();
            ds.ReadXml("../../data/sysInfo.xml");
            string useTimes = FormConfig.decryptPwd(ds.Tables[0].Rows[0]["useTimes"].ToString());
            ds.Dispose();
            if (useTimes == "1")
            {
                new FormUserGuide().Show();
            }
        }

        /// <summary>
        /// The layout is drawn for 1024x768; on other screens the tab control, its grids and the
        /// panels around it grow and move by the Resolution offsets.
        /// </summary>
        private void adjustByResolution()
        {
            int width = _resolution.tabConCheckMissionWidth;
            int height = _resolution.tabConCheckMissionHeight;
            tabConCheckMission.Size = new Size(tabConCheckMission.Width + width, tabConCheckMission.Height + height);
            foreach (Control grid in new Control[] { dGrid, dGridMonth, dGridHang, dGridSearchResult })
            {
                grid.Size = new Size(grid.Width + width, grid.Height + height);
            }
            panTabSearchPage.Width += width;
            panQuickAdd.Location = new Point(panQuickAdd.Location.X, panQuickAdd.Location.Y + height);
            panQuickAdd.Width += width;
            panel1.Location = new Point(panel1.Location.X, panel1.Location.Y + height);
            panel1.Width += width;
            panel2.Location = new Point(panel2.Location.X + width, panel2.Location.Y);
            panel2.Height += height;
            panFreqMissions.Height += height;
            listViewFreqMission.Height += height;
            panFreqMissionPageSwitch.Location = new Point(panFreqMissionPageSwitch.Location.X, panFreqMissionPageSwitch.Location.Y + height);
        }

        /// <summary>
        /// The id of the process that started the given one, through WMI's Win32_Process.
        /// </summary>
        private string FillDetailUseWmi(int processId)
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT ParentProcessId FROM Win32_Process WHERE ProcessId = " + processId.ToString());
            foreach (ManagementObject process in searcher.Get())
            {
                return process["ParentProcessId"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Decrypts an encrypted plug-in file into dst: DES, with the key also used as the IV.
        /// </summary>
        private void DecFS(byte[] key, string src, string dst)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            using (FileStream input = new FileStream(src, FileMode.Open, FileAccess.Read))
            using (CryptoStream decrypted = new CryptoStream(input, des.CreateDecryptor(key, key), CryptoStreamMode.Read))
            using (FileStream output = new FileStream(dst, FileMode.Create, FileAccess.Write))
            {
                decrypted.CopyTo(output);
            }
        }

        /// <summary>
        /// Machine code as shown to the user and compared with the registration code: the MD5 of
        /// the text in upper-case hex.
        /// </summary>
        internal static string bsDPEncr(string s)
        {
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(s));
            return BitConverter.ToString(hash).Replace("-", "");
        }

        /// <summary>
        /// Reports the product, language and number of uses to the vendor site, reached as the ads
        /// are; offline it fails quietly.
        /// </summary>
        private void uploadUserInfo()
        {
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml("../../data/sysInfo.xml");
                string useTimes = FormConfig.decryptPwd(ds.Tables[0].Rows[0]["useTimes"].ToString());
                ds.Dispose();
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://www.vendor.example/userInfo.aspx?product=Obvilia&lang=" + _LANGVersion + "&useTimes=" + useTimes);
                request.Timeout = 3000;
                request.GetResponse().Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the week of currDisplayMission (this week when nothing is displayed yet) on the
        /// week tab.
        /// </summary>
        public void menuItem6_Click(object sender, EventArgs e)
        {
            if (currDisplayMission == "")
            {
                currDisplayMission = DateTime.Today.AddDays(-Convert.ToDouble(DateTime.Today.DayOfWeek)).ToString("yyyy-MM-dd");
            }
            _catchDataSourceChangeInView = false;
            DataTable dataTable = new DataTable("NamesTable");
            loadDataGrid(dataTable);
            LoadMissionData("../../data/assignments/" + currDisplayMission + ".xml", dataTable);
            sortInterface("singleSort", cbxSortMode.SelectedIndex, dataTable);
            _catchDataSourceChangeInView = true;
            btnCurrMission.Text = Properties.Resources.btnCurrWeekMission;
            dGridWeekChanged = false;
            tabConCheckMission.SelectedTab = tabPageWeek;
            initQuickAddMission();
        }

        /// <summary>
        /// Columns of the mission tables behind the grids. The first thirteen line up with the
        /// grid columns, which the grids' handlers address by index (7 = deadLine).
        /// </summary>
        private static readonly string[] _missionColumns = { "blank", "subMissionTip", "id", "parentId", "expandable", "types", "title", "deadLine", "priority", "priValue", "state", "modify", "subMission", "privacy", "content", "startDate", "alertTime" };

        private static void addMissionColumns(DataTable namesDataTable, bool withFileName)
        {
            foreach (string name in _missionColumns)
            {
                namesDataTable.Columns.Add(name, typeof(string));
            }
            if (withFileName)
            {
                namesDataTable.Columns.Add("fileName", typeof(string));
            }
        }

        /// <summary>
        /// The grid style of a mission table: the hidden columns have width 0, the title takes
        /// the width the resolution adds.
        /// </summary>
        private DataGridTableStyle createMissionTableStyle(ImgDataGrid grid, string mappingName)
        {
            DataGridTableStyle ts = new DataGridTableStyle();
            ts.MappingName = mappingName;
            ts.AllowSorting = false;
            ts.RowHeadersVisible = false;
            ts.PreferredRowHeight = grid.fsRowHeight;
            string[] headers = { "", "", "", "", "", Properties.Resources.missionType, Properties.Resources.missionTitle, Properties.Resources.missionDeadline,
                                 Properties.Resources.missionPri, "", Properties.Resources.missionState, Properties.Resources.missionModify, Properties.Resources.subMission };
            int[] widths = { 14, 14, 0, 0, 0, 70, 330 + _resolution.tabConCheckMissionWidth, 95, 60, 0, 70, 40, 40 };
            for (int i = 0; i < headers.Length; i++)
            {
                DataGridColumnStyle column;
                if (_missionColumns[i] == "deadLine")
                {
                    column = new DataGridTimePickerColumn();
                }
                else if (_missionColumns[i] == "subMissionTip")
                {
                    ObbeRio.DataGridTipButtonColumn tip = new ObbeRio.DataGridTipButtonColumn(i, "../../imgs/father.bmp", "../../imgs/son.bmp", "../../imgs/fatherAfterClick.bmp", string.Empty, string.Empty);
                    tip.CellButtonClicked += new DataGridCellButtonClickEventHandler(missionTip_CellButtonClicked);
                    grid.MouseDown += new MouseEventHandler(tip.HandleMouseDown);
                    grid.MouseUp += new MouseEventHandler(tip.HandleMouseUp);
                    column = tip;
                }
                else if (i == 5 || i == 8 || i == 10 || i == 11 || i == 12)
                {
                    column = createMissionEditColumn(grid, i);
                }
                else
                {
                    column = new DataGridTextBoxColumn();
                    column.ReadOnly = _missionColumns[i] != "title";
                }
                column.MappingName = _missionColumns[i];
                column.HeaderText = headers[i];
                column.NullText = "";
                column.Width = widths[i];
                ts.GridColumnStyles.Add(column);
            }
            return ts;
        }

        private void loadDataGrid(DataTable namesDataTable)
        {
            if (!dGridAdded)
            {
                dGrid.TableStyles.Add(createMissionTableStyle(dGrid, namesDataTable.TableName));
                dGridAdded = true;
            }
            addMissionColumns(namesDataTable, false);
            namesDataTable.RowChanged += new DataRowChangeEventHandler(namesDataTable_RowChanged);
            DataView dataView = namesDataTable.DefaultView;
            dataView.AllowNew = false;
            dGrid.DataSource = dataView;
            _lastSelectedRowNum = -1;
        }

        /// <summary>
        /// Adds the missions of one weekly file to the table, leaving out what the work/personal
        /// boxes and the hide-finished box exclude. A table with a fileName column gets the file's
        /// date there.
        /// </summary>
        private void LoadMissionData(string path, DataTable namesDataTable)
        {
            if (!File.Exists(path))
            {
                return;
            }
            DataSet readDataSet = new DataSet();
            readDataSet.ReadXml(path);
            if (readDataSet.Tables.Count == 0)
            {
                readDataSet.Dispose();
                return;
            }
            DataTable readDataTable = readDataSet.Tables[0];
            ImgDataGrid grid = unbindGrid(namesDataTable);
            for (int i = 0; i < readDataTable.Rows.Count; i++)
            {
                DataRow mission = readDataTable.Rows[i];
                if (cbxWorks.Checked == false && mission["privacy"].ToString() == "work")
                    continue;
                if (cbxPersonalAffairs.Checked == false && mission["privacy"].ToString() == "personal")
                    continue;
                if (cbxHideView.Checked && (mission["state"].ToString() == _stateFinished || mission["state"].ToString() == _stateCancel))
                    continue;
                addMissionRow(namesDataTable, mission, Path.GetFileNameWithoutExtension(path));
            }
            readDataSet.Dispose();
            namesDataTable.AcceptChanges();
            rebindGrid(grid, namesDataTable);
        }

        /// <summary>
        /// Mono's DataGrid stops taking edits once rows are added to the list it shows, so a grid
        /// lets go of its table while rows are added (rebindGrid shows them again).
        /// </summary>
        private ImgDataGrid unbindGrid(DataTable namesDataTable)
        {
            foreach (ImgDataGrid grid in new ImgDataGrid[] { dGrid, dGridMonth, dGridHang, dGridSearchResult })
            {
                if (grid.DataSource is DataView && ((DataView)grid.DataSource).Table == namesDataTable)
                {
                    grid.DataSource = null;
                    return grid;
                }
            }
            return null;
        }

        private static void rebindGrid(ImgDataGrid grid, DataTable namesDataTable)
        {
            if (grid != null)
            {
                grid.DataSource = namesDataTable.DefaultView;
            }
        }

        /// <summary>
        /// Adds one mission of a weekly file (named by its date) to a mission table.
        /// </summary>
        private static void addMissionRow(DataTable namesDataTable, DataRow mission, string fileName)
        {
            DataRow insertRow = namesDataTable.NewRow();
            insertRow["id"] = mission["id"].ToString();
            insertRow["parentId"] = mission["parentId"].ToString();
            insertRow["expandable"] = mission["parentId"].ToString() != "null" ? "son" : "fatherUnexpandable";
            insertRow["types"] = mission["type"].ToString();
            insertRow["title"] = mission["title"].ToString();
            insertRow["deadLine"] = mission["deadLine"].ToString();
            insertRow["priority"] = mission["priorityName"].ToString();
            insertRow["priValue"] = mission["priorityValue"].ToString();
            insertRow["state"] = mission["state"].ToString();
            insertRow["privacy"] = mission["privacy"].ToString();
            insertRow["content"] = mission["content"].ToString();
            insertRow["startDate"] = mission["startDate"].ToString();
            insertRow["alertTime"] = mission["alertTime"].ToString();
            if (namesDataTable.Columns.Contains("fileName"))
            {
                insertRow["fileName"] = fileName;
            }
            namesDataTable.Rows.Add(insertRow);
        }

        /// <summary>
        /// Reorders the table's rows in place, each parent followed by its children (matched by id,
        /// and by fileName too in "multiSort", where ids repeat across weekly files). Index 1 to 4
        /// (cbxSortMode) puts deadline, priority, state or type first; -10, the reports' order,
        /// groups by type first; any other index keeps the default order of defaultSortSettings.xml.
        /// defaultSortSettings2.xml decides whether urgent missions come first and finished or
        /// cancelled ones last.
        /// </summary>
        public static void sortInterface(string sortMode, int index, DataTable dt)
        {
            List<string> keys = new List<string>();
            DataSet ds = new DataSet();
            ds.ReadXml("../../data/defaultSortSettings.xml");
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                keys.Add(row[0].ToString());
            }
            ds.Dispose();
            ds = new DataSet();
            ds.ReadXml("../../data/defaultSortSettings2.xml");
            bool emergencyFirst = Convert.ToBoolean(ds.Tables[0].Rows[0][0].ToString());
            bool closedToEnd = Convert.ToBoolean(ds.Tables[0].Rows[0][1].ToString());
            ds.Dispose();
            string[] chosenKeys = { "deadLine", "priority", "state", "types" };
            if (index >= 1 && index <= chosenKeys.Length)
            {
                keys.Remove(chosenKeys[index - 1]);
                keys.Insert(0, chosenKeys[index - 1]);
            }
            if (emergencyFirst)
            {
                keys.Remove("emergency");
                keys.Insert(0, "emergency");
            }
            if (closedToEnd)
            {
                keys.Insert(0, "closed");
            }
            if (index == -10)
            {
                keys.Remove("types");
                keys.Insert(0, "types");
            }

            bool multi = sortMode == "multiSort" && dt.Columns.Contains("fileName");
            Dictionary<string, List<DataRow>> children = new Dictionary<string, List<DataRow>>();
            List<DataRow> roots = new List<DataRow>();
            HashSet<string> ids = new HashSet<string>();
            foreach (DataRow row in dt.Rows)
            {
                ids.Add(missionKey(row, row["id"].ToString(), multi));
            }
            foreach (DataRow row in dt.Rows)
            {
                string parent = missionKey(row, row["parentId"].ToString(), multi);
                if (row["parentId"].ToString() == "null" || row["parentId"].ToString() == row["id"].ToString() || !ids.Contains(parent))
                {
                    roots.Add(row);
                }
                else
                {
                    if (!children.ContainsKey(parent))
                    {
                        children[parent] = new List<DataRow>();
                    }
                    children[parent].Add(row);
                }
            }
            Comparison<DataRow> compare = delegate(DataRow a, DataRow b)
            {
                foreach (string key in keys)
                {
                    int result = sortValue(a, key).CompareTo(sortValue(b, key));
                    if (result != 0)
                    {
                        return result;
                    }
                }
                return dt.Rows.IndexOf(a).CompareTo(dt.Rows.IndexOf(b));
            };
            List<object[]> ordered = new List<object[]>();
            addSorted(roots, children, compare, multi, ordered);
            // Rows whose parents only point at each other are kept too, after the others.
            while (children.Count > 0)
            {
                Dictionary<string, List<DataRow>>.Enumerator rest = children.GetEnumerator();
                rest.MoveNext();
                children.Remove(rest.Current.Key);
                addSorted(rest.Current.Value, children, compare, multi, ordered);
            }
            for (int i = 0; i < ordered.Count; i++)
            {
                dt.Rows[i].ItemArray = ordered[i];
            }
        }

        private static void addSorted(List<DataRow> rows, Dictionary<string, List<DataRow>> children, Comparison<DataRow> compare, bool multi, List<object[]> ordered)
        {
            rows.Sort(compare);
            foreach (DataRow row in rows)
            {
                ordered.Add(row.ItemArray);
                string key = missionKey(row, row["id"].ToString(), multi);
                List<DataRow> sons;
                if (children.TryGetValue(key, out sons))
                {
                    children.Remove(key);
                    addSorted(sons, children, compare, multi, ordered);
                }
            }
        }

        private static string missionKey(DataRow row, string id, bool multi)
        {
            return multi ? row["fileName"].ToString() + "/" + id : id;
        }

        /// <summary>
        /// The value a row is ordered by for one key; smaller values come first.
        /// </summary>
        private static double sortValue(DataRow row, string key)
        {
            string state = row["state"].ToString();
            DateTime deadLine;
            bool hasDeadLine = DateTime.TryParse(row["deadLine"].ToString(), out deadLine);
            switch (key)
            {
                case "priority":
                    double priValue;
                    return double.TryParse(row["priValue"].ToString(), out priValue) ? -priValue : 0;
                case "state":
                    return positionIn(_stateArray, state);
                case "types":
                    return positionIn(_typeArray, row["types"].ToString());
                case "deadLine":
                    return hasDeadLine ? deadLine.ToOADate() : double.MaxValue;
                case "emergency":
                    bool urgent = hasDeadLine && deadLine >= DateTime.Today && deadLine <= DateTime.Today.AddDays(_emergencySettings)
                                  && state != _stateFinished && state != _stateCancel;
                    return urgent ? 0 : 1;
                case "closed":
                    return (state == _stateFinished || state == _stateCancel) ? 1 : 0;
                default:
                    return 0;
            }
        }

        private static int positionIn(string[] list, string value)
        {
            int position = list == null ? -1 : Array.IndexOf(list, value);
            return position == -1 ? int.MaxValue : position;
        }

        /// <summary>
        /// Sets up the search result grid with an empty table, the search criteria on "all" and the
        /// quick search box with its hint. The search fills the same columns, plus the date each
        /// mission was entered; its list is only read, since nothing writes its edits back.
        /// </summary>
        private void loadSearchDgrid(DataTable namesSearchTable)
        {
            if (!dGridSearchResult.TableStyles.Contains(namesSearchTable.TableName))
            {
                DataGridTableStyle ts = createMissionTableStyle(dGridSearchResult, namesSearchTable.TableName);
                DataGridTextBoxColumn startDate = new DataGridTextBoxColumn();
                startDate.MappingName = "startDate";
                startDate.HeaderText = Properties.Resources.colStartTime;
                startDate.Width = 80;
                startDate.ReadOnly = true;
                startDate.NullText = "";
                ts.GridColumnStyles["title"].Width -= startDate.Width;
                ts.GridColumnStyles.Add(startDate);
                ts.ReadOnly = true;
                dGridSearchResult.TableStyles.Add(ts);
            }
            addMissionColumns(namesSearchTable, true);
            DataView dataView = namesSearchTable.DefaultView;
            dataView.AllowNew = false;
            dGridSearchResult.DataSource = dataView;
            btnSearchCancel_Click(this, EventArgs.Empty);
            txtQuickSearch.Text = Properties.Resources.txtQuickSearch;
        }

        private static void exchangeRows(DataTable dt, int a, int b)
        {
            object[] row = dt.Rows[a].ItemArray;
            dt.Rows[a].ItemArray = dt.Rows[b].ItemArray;
            dt.Rows[b].ItemArray = row;
        }

        /// <summary>
        /// The text cut to fit the width in pixels when drawn in the font, ending in "..." when cut.
        /// </summary>
        private string getStrWithFixedWidthInScreen(string text, int width, Font font)
        {
            if (TextRenderer.MeasureText(text, font).Width <= width)
            {
                return text;
            }
            int length = text.Length;
            while (length > 0 && TextRenderer.MeasureText(text.Substring(0, length) + "...", font).Width > width)
            {
                length--;
            }
            return text.Substring(0, length) + "...";
        }
    }

    public delegate bool DeleTestConnection();
}
