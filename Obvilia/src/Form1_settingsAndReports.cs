/*
 * Carries the main form's settings, search-loading, report and help menu actions. restoreDefault
 * rewrites a set of XML files under ../../data, resolved against the current working directory,
 * and then reloads in-memory settings through initStateAndType and initConfigs.
 * loadHangMissionData fills a caller-supplied table with open missions from this week's assignment
 * files. The export and report handlers pass grid tables or report names to FormExport. Most
 * handlers that show a dialog or message box set _WindowSwitchingInnner to true just before it and
 * back to false after it returns.
 */
using System;
using System.Drawing.Design;
using System.IO;
using System.Xml;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;

namespace Obvilia
{
    public partial class Form1 : Form
    {
        #region === 异步检测提醒 ===
        /// <summary>
        /// Read by menuItem12_Click: while false, the search tab is treated as having no result,
        /// and export shows the empty-result message instead of reading dGridSearchResult.
        /// </summary>
        private bool dGridSearchAdded = false; //能够真实反应查询结果是否完毕的变量
        #endregion

        #region === 界面切换 ===

        /// <summary>
        /// Keeps a single FormConfig window. When _configFormState is true, the existing window is
        /// shown, switched to page 0 and focused. Otherwise a new window is created already opened
        /// at page 0, and the flag is set so later clicks reuse it.
        /// </summary>
        private void menuItem21_Click(object sender, EventArgs e)//紧急度
        {
            if (_configFormState)
            {
                // Show comes before setActivePage so that a hidden window is visible again before
                // its page changes.
                _configForm.Show();
                _configForm.setActivePage(0);
                _configForm.Focus();
            }
            else
            {
                // The first argument is the start page index, and it must match the index used in
                // setActivePage for the same page.
                _configForm = new FormConfig(0, this);
                _configForm.Show();
                _configFormState = true;
            }
        }

        /// <summary>
        /// Works the same way as menuItem21_Click, but targets page 3 in both the reuse branch and
        /// the create branch.
        /// </summary>
        private void menuItem11_Click(object sender, EventArgs e)//默认优先级类型
        {
            if (_configFormState)
            {
                _configForm.Show();
                _configForm.setActivePage(3);
                _configForm.Focus();
            }
            else
            {
                _configForm = new FormConfig(3, this);
                _configForm.Show();
                _configFormState = true;
            }
        }

        /// <summary>
        /// Asks for confirmation before restoring anything. On Yes, the files are rewritten, then
        /// both list-changed flags are set so the priority and type lists are treated as changed,
        /// and the frequent missions are reloaded. The flag stays raised across both message boxes.
        /// </summary>
        private void menuItem27_Click(object sender, EventArgs e)//恢复默认设置
        {
            _WindowSwitchingInnner = true;
            if (MessageBox.Show(Obvilia.Properties.Resources.mbxRestoreSettings, "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // This must run before reloadFreqMissions, because restoreDefault overwrites
                // quickMissions.xml with the default template that the reload then reads.
                restoreDefault();
                _priChangedInList = true;
                _typeChangedInList = true;
                reloadFreqMissions();
                MessageBox.Show(Obvilia.Properties.Resources.mbxRestoreSettingSucc);
            }
            _WindowSwitchingInnner = false;
        }
        /// <summary>
        /// Each settings file is loaded first, so it must already exist and parse. Its content is
        /// then cleared with RemoveAll, rebuilt from constants and resource strings, and saved in
        /// place. Files are handled one after another. If a later Load throws, the files already
        /// saved stay rewritten, and the in-memory reinitialisation at the end does not run.
        /// </summary>
        public static void restoreDefault()//=恢复默认设置
        {
            System.Xml.XmlDocument xmlDoc = new XmlDocument();
            // Whatever was loaded is discarded by RemoveAll on the next line, so the saved result
            // never depends on the old content.
            xmlDoc.Load(@"../../data/defaultSortSettings.xml");
            xmlDoc.RemoveAll();
            System.Xml.XmlNode node;
            node = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlDoc.AppendChild(node);
            System.Xml.XmlElement xmlElem;
            System.Xml.XmlElement xmlElem2;
            // The four sortId children are written in the order priority, emergency, state, types,
            // and that document order is what gets saved as the default sort sequence.
            xmlElem = xmlDoc.CreateElement("", "Obvilia_defaultSort", "");
            xmlElem2 = xmlDoc.CreateElement("", "sortId", "");
            System.Xml.XmlText xmlText = xmlDoc.CreateTextNode("priority");
            xmlElem2.AppendChild(xmlText);
            xmlElem.AppendChild(xmlElem2);
            xmlElem2 = xmlDoc.CreateElement("", "sortId", "");
            xmlText = xmlDoc.CreateTextNode("emergency");
            xmlElem2.AppendChild(xmlText);
            xmlElem.AppendChild(xmlElem2);
            xmlElem2 = xmlDoc.CreateElement("", "sortId", "");
            xmlText = xmlDoc.CreateTextNode("state");
            xmlElem2.AppendChild(xmlText);
            xmlElem.AppendChild(xmlElem2);
            xmlElem2 = xmlDoc.CreateElement("", "sortId", "");
            xmlText = xmlDoc.CreateTextNode("types");
            xmlElem2.AppendChild(xmlText);
            xmlElem.AppendChild(xmlElem2);
            xmlDoc.AppendChild(xmlElem);
            xmlDoc.Save(@"../../data/defaultSortSettings.xml");
            // The second sort file holds two flags: emergency is written as False and moveToEnd as
            // True.
            System.Xml.XmlDocument xmlDoc2 = new XmlDocument();
            xmlDoc2.Load(@"../../data/defaultSortSettings2.xml");
            xmlDoc2.RemoveAll();
            System.Xml.XmlNode node2;
            node2 = xmlDoc2.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlDoc2.AppendChild(node2);
            System.Xml.XmlElement xmlElem2_1;
            System.Xml.XmlElement xmlElem2_2;
            System.Xml.XmlElement xmlElem2_3;
            xmlElem2_1 = xmlDoc2.CreateElement("", "Obvilia_defaultSort", "");
            xmlElem2_2 = xmlDoc2.CreateElement("", "emergency", "");
            System.Xml.XmlText xmlText22 = xmlDoc2.CreateTextNode("False");
            xmlElem2_2.AppendChild(xmlText22);
            xmlElem2_1.AppendChild(xmlElem2_2);
            xmlElem2_3 = xmlDoc2.CreateElement("", "moveToEnd", "");
            xmlText22 = xmlDoc2.CreateTextNode("True");
            xmlElem2_3.AppendChild(xmlText22);
            xmlElem2_1.AppendChild(xmlElem2_3);
            xmlDoc2.AppendChild(xmlElem2_1);
            xmlDoc2.Save(@"../../data/defaultSortSettings2.xml");
            // The urgency settings get a single emergencyDate value of 0.
            System.Xml.XmlDocument xmlDoc3 = new XmlDocument();
            xmlDoc3.Load(@"../../data/emergencySettings.xml");
            xmlDoc3.RemoveAll();
            System.Xml.XmlNode node3;
            node3 = xmlDoc3.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlDoc3.AppendChild(node3);
            System.Xml.XmlElement xmlElem3_1;
            System.Xml.XmlElement xmlElem3_2;
            xmlElem3_1 = xmlDoc3.CreateElement("", "emergency_settings", "");
            xmlElem3_2 = xmlDoc3.CreateElement("", "emergencyDate", "");
            System.Xml.XmlText xmlText33 = xmlDoc3.CreateTextNode("0");
            xmlElem3_2.AppendChild(xmlText33);
            xmlElem3_1.AppendChild(xmlElem3_2);
            xmlDoc3.AppendChild(xmlElem3_1);
            xmlDoc3.Save(@"../../data/emergencySettings.xml");
            // The weekend settings get a single defaultWeekend value of 0.
            System.Xml.XmlDocument xmlDoc4 = new XmlDocument();
            xmlDoc4.Load(@"../../data/weekendSettings.xml");
            xmlDoc4.RemoveAll();
            System.Xml.XmlNode node4;
            node4 = xmlDoc4.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlDoc4.AppendChild(node4);
            System.Xml.XmlElement xmlElem4_1;
            System.Xml.XmlElement xmlElem4_2;
            xmlElem4_1 = xmlDoc4.CreateElement("", "weekend_settings", "");
            xmlElem4_2 = xmlDoc4.CreateElement("", "defaultWeekend", "");
            System.Xml.XmlText xmlText44 = xmlDoc4.CreateTextNode("0");
            xmlElem4_2.AppendChild(xmlText44);
            xmlElem4_1.AppendChild(xmlElem4_2);
            xmlDoc4.AppendChild(xmlElem4_1);
            xmlDoc4.Save(@"../../data/weekendSettings.xml");
            // The four priority entries are written with priValue 3, 2, 1 and 0 in that order, so
            // higher values come first in the file.
            System.Xml.XmlDocument xmlDoc5 = new XmlDocument();
            xmlDoc5.Load(@"../../data/priority.xml");
            xmlDoc5.RemoveAll();
            System.Xml.XmlNode node5;
            node5 = xmlDoc5.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlDoc5.AppendChild(node5);
            System.Xml.XmlElement xmlElem5_1;
            System.Xml.XmlElement xmlElem5_2;
            System.Xml.XmlElement xmlElem5_3;
            xmlElem5_1 = xmlDoc5.CreateElement("", "Obvilia_priority", "");

            xmlElem5_2 = xmlDoc5.CreateElement("", "priority", "");
            xmlElem5_3 = xmlDoc5.CreateElement("", "name", "");
            System.Xml.XmlText xmlText55 = xmlDoc5.CreateTextNode(Obvilia.Properties.Resources.defaultPri1);
            xmlElem5_3.AppendChild(xmlText55);
            xmlElem5_2.AppendChild(xmlElem5_3);
            xmlElem5_3 = xmlDoc5.CreateElement("", "priValue", "");
            xmlText55 = xmlDoc5.CreateTextNode("3");
            xmlElem5_3.AppendChild(xmlText55);
            xmlElem5_2.AppendChild(xmlElem5_3);
            xmlElem5_1.AppendChild(xmlElem5_2);

            xmlElem5_2 = xmlDoc5.CreateElement("", "priority", "");
            xmlElem5_3 = xmlDoc5.CreateElement("", "name", "");
            xmlText55 = xmlDoc5.CreateTextNode(Obvilia.Properties.Resources.defaultPri2);
            xmlElem5_3.AppendChild(xmlText55);
            xmlElem5_2.AppendChild(xmlElem5_3);
            xmlElem5_3 = xmlDoc5.CreateElement("", "priValue", "");
            xmlText55 = xmlDoc5.CreateTextNode("2");
            xmlElem5_3.AppendChild(xmlText55);
            xmlElem5_2.AppendChild(xmlElem5_3);
            xmlElem5_1.AppendChild(xmlElem5_2);

            xmlElem5_2 = xmlDoc5.CreateElement("", "priority", "");
            xmlElem5_3 = xmlDoc5.CreateElement("", "name", "");
            // The third entry takes its name from the _priCommon field rather than a resource
            // string, so its saved name equals whatever that field holds when this runs.
            xmlText55 = xmlDoc5.CreateTextNode(_priCommon);
            xmlElem5_3.AppendChild(xmlText55);
            xmlElem5_2.AppendChild(xmlElem5_3);
            xmlElem5_3 = xmlDoc5.CreateElement("", "priValue", "");
            xmlText55 = xmlDoc5.CreateTextNode("1");
            xmlElem5_3.AppendChild(xmlText55);
            xmlElem5_2.AppendChild(xmlElem5_3);
            xmlElem5_1.AppendChild(xmlElem5_2);

            xmlElem5_2 = xmlDoc5.CreateElement("", "priority", "");
            xmlElem5_3 = xmlDoc5.CreateElement("", "name", "");
            xmlText55 = xmlDoc5.CreateTextNode(Obvilia.Properties.Resources.defaultPri4);
            xmlElem5_3.AppendChild(xmlText55);
            xmlElem5_2.AppendChild(xmlElem5_3);
            xmlElem5_3 = xmlDoc5.CreateElement("", "priValue", "");
            xmlText55 = xmlDoc5.CreateTextNode("0");
            xmlElem5_3.AppendChild(xmlText55);
            xmlElem5_2.AppendChild(xmlElem5_3);
            xmlElem5_1.AppendChild(xmlElem5_2);

            xmlDoc5.AppendChild(xmlElem5_1);
            xmlDoc5.Save(@"../../data/priority.xml");
            // Six types are written. The first takes its name from _typeOthers, and the other five
            // come from resource strings, in that order.
            System.Xml.XmlDocument xmlDoc6 = new XmlDocument();
            xmlDoc6.Load(@"../../data/types.xml");
            xmlDoc6.RemoveAll();
            System.Xml.XmlNode node6;
            node6 = xmlDoc6.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlDoc6.AppendChild(node6);
            System.Xml.XmlElement xmlElem6_1;
            System.Xml.XmlElement xmlElem6_2;
            System.Xml.XmlElement xmlElem6_3;
            xmlElem6_1 = xmlDoc6.CreateElement("", "Obvilia_types", "");
            xmlElem6_2 = xmlDoc6.CreateElement("", "types", "");
            xmlElem6_3 = xmlDoc6.CreateElement("", "typeName", "");
            System.Xml.XmlText xmlText66 = xmlDoc6.CreateTextNode(_typeOthers);
            xmlElem6_3.AppendChild(xmlText66);
            xmlElem6_2.AppendChild(xmlElem6_3);
            xmlElem6_1.AppendChild(xmlElem6_2);

            xmlElem6_2 = xmlDoc6.CreateElement("", "types", "");
            xmlElem6_3 = xmlDoc6.CreateElement("", "typeName", "");
            xmlText66 = xmlDoc6.CreateTextNode(Obvilia.Properties.Resources.defaultType1);
            xmlElem6_3.AppendChild(xmlText66);
            xmlElem6_2.AppendChild(xmlElem6_3);
            xmlElem6_1.AppendChild(xmlElem6_2);

            xmlElem6_2 = xmlDoc6.CreateElement("", "types", "");
            xmlElem6_3 = xmlDoc6.CreateElement("", "typeName", "");
            xmlText66 = xmlDoc6.CreateTextNode(Obvilia.Properties.Resources.defaultType2);
            xmlElem6_3.AppendChild(xmlText66);
            xmlElem6_2.AppendChild(xmlElem6_3);
            xmlElem6_1.AppendChild(xmlElem6_2);

            xmlElem6_2 = xmlDoc6.CreateElement("", "types", "");
            xmlElem6_3 = xmlDoc6.CreateElement("", "typeName", "");
            xmlText66 = xmlDoc6.CreateTextNode(Obvilia.Properties.Resources.defaultType3);
            xmlElem6_3.AppendChild(xmlText66);
            xmlElem6_2.AppendChild(xmlElem6_3);
            xmlElem6_1.AppendChild(xmlElem6_2);

            xmlElem6_2 = xmlDoc6.CreateElement("", "types", "");
            xmlElem6_3 = xmlDoc6.CreateElement("", "typeName", "");
            xmlText66 = xmlDoc6.CreateTextNode(Obvilia.Properties.Resources.defaultType4);
            xmlElem6_3.AppendChild(xmlText66);
            xmlElem6_2.AppendChild(xmlElem6_3);
            xmlElem6_1.AppendChild(xmlElem6_2);

            xmlElem6_2 = xmlDoc6.CreateElement("", "types", "");
            xmlElem6_3 = xmlDoc6.CreateElement("", "typeName", "");
            xmlText66 = xmlDoc6.CreateTextNode(Obvilia.Properties.Resources.defaultType5);
            xmlElem6_3.AppendChild(xmlText66);
            xmlElem6_2.AppendChild(xmlElem6_3);
            xmlElem6_1.AppendChild(xmlElem6_2);

            xmlDoc6.AppendChild(xmlElem6_1);
            xmlDoc6.Save(@"../../data/types.xml");
            // Six states are written in this order: unfinished, dealing, the defaultState2
            // resource, assigned, finished and cancel.
            System.Xml.XmlDocument xmlDoc7 = new XmlDocument();
            xmlDoc7.Load(@"../../data/state.xml");
            xmlDoc7.RemoveAll();
            System.Xml.XmlNode node7;
            node7 = xmlDoc7.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlDoc7.AppendChild(node7);
            System.Xml.XmlElement xmlElem7_1;
            System.Xml.XmlElement xmlElem7_2;
            System.Xml.XmlElement xmlElem7_3;
            xmlElem7_1 = xmlDoc7.CreateElement("", "Obvilia_states", "");
            xmlElem7_2 = xmlDoc7.CreateElement("", "states", "");
            xmlElem7_3 = xmlDoc7.CreateElement("", "stateName", "");
            System.Xml.XmlText xmlText77 = xmlDoc7.CreateTextNode(Obvilia.Properties.Resources.stateUnfinished);
            xmlElem7_3.AppendChild(xmlText77);
            xmlElem7_2.AppendChild(xmlElem7_3);
            xmlElem7_1.AppendChild(xmlElem7_2);
            xmlElem7_2 = xmlDoc7.CreateElement("", "states", "");
            xmlElem7_3 = xmlDoc7.CreateElement("", "stateName", "");
            xmlText77 = xmlDoc7.CreateTextNode(Obvilia.Properties.Resources.stateDealing);
            xmlElem7_3.AppendChild(xmlText77);
            xmlElem7_2.AppendChild(xmlElem7_3);
            xmlElem7_1.AppendChild(xmlElem7_2);
            xmlElem7_2 = xmlDoc7.CreateElement("", "states", "");
            xmlElem7_3 = xmlDoc7.CreateElement("", "stateName", "");
            xmlText77 = xmlDoc7.CreateTextNode(Obvilia.Properties.Resources.defaultState2);
            xmlElem7_3.AppendChild(xmlText77);
            xmlElem7_2.AppendChild(xmlElem7_3);
            xmlElem7_1.AppendChild(xmlElem7_2);
            xmlElem7_2 = xmlDoc7.CreateElement("", "states", "");
            xmlElem7_3 = xmlDoc7.CreateElement("", "stateName", "");
            xmlText77 = xmlDoc7.CreateTextNode(Obvilia.Properties.Resources.stateAssigned);
            xmlElem7_3.AppendChild(xmlText77);
            xmlElem7_2.AppendChild(xmlElem7_3);
            xmlElem7_1.AppendChild(xmlElem7_2);
            xmlElem7_2 = xmlDoc7.CreateElement("", "states", "");
            xmlElem7_3 = xmlDoc7.CreateElement("", "stateName", "");
            xmlText77 = xmlDoc7.CreateTextNode(Obvilia.Properties.Resources.stateFinished);
            xmlElem7_3.AppendChild(xmlText77);
            xmlElem7_2.AppendChild(xmlElem7_3);
            xmlElem7_1.AppendChild(xmlElem7_2);
            xmlElem7_2 = xmlDoc7.CreateElement("", "states", "");
            xmlElem7_3 = xmlDoc7.CreateElement("", "stateName", "");
            xmlText77 = xmlDoc7.CreateTextNode(Obvilia.Properties.Resources.stateCancel);
            xmlElem7_3.AppendChild(xmlText77);
            xmlElem7_2.AppendChild(xmlElem7_3);
            xmlElem7_1.AppendChild(xmlElem7_2);
            xmlDoc7.AppendChild(xmlElem7_1);
            xmlDoc7.Save(@"../../data/state.xml");
            // The overwrite argument is true, so an existing quickMissions.xml is replaced by the
            // defaultQuick.xml template rather than causing an exception.
            System.IO.File.Copy(@"../../data/defaultQuick.xml", @"../../data/quickMissions.xml", true);

            // remind.xml is edited in place, not rebuilt. The first three children of the first
            // Obvilia_remind element get new text by position, so any other children and
            // attributes are kept. Each of these children must already have a first child node to
            // replace.
            System.Xml.XmlDocument xmlDoc8 = new XmlDocument();
            xmlDoc8.Load(@"../../data/remind.xml");
            System.Xml.XmlNode xn8 = xmlDoc8.GetElementsByTagName("Obvilia_remind")[0];
            xn8.ChildNodes[0].ReplaceChild(xmlDoc8.CreateTextNode("True"), xn8.ChildNodes[0].FirstChild);
            xn8.ChildNodes[1].ReplaceChild(xmlDoc8.CreateTextNode("True"), xn8.ChildNodes[1].FirstChild);
            // Path.GetFullPath stores an absolute path to default.wav, resolved against the
            // current working directory at the moment of the restore.
            xn8.ChildNodes[2].ReplaceChild(xmlDoc8.CreateTextNode(Path.GetFullPath(@"../../music/default.wav")), xn8.ChildNodes[2].FirstChild);
            xmlDoc8.Save(@"../../data/remind.xml");

            // Only the first child of Obvilia_config is reset, to True. The rest of config.xml is
            // left as it was.
            System.Xml.XmlDocument xmlDoc9 = new XmlDocument();
            xmlDoc9.Load(@"../../data/config.xml");
            System.Xml.XmlNode xn9 = xmlDoc9.GetElementsByTagName("Obvilia_config")[0];
            xn9.ChildNodes[0].ReplaceChild(xmlDoc9.CreateTextNode("True"), xn9.ChildNodes[0].FirstChild);
            xmlDoc9.Save(@"../../data/config.xml");

            // Only children 2 and 3 of Obvilia_userCustom are reset, to 0.9 and False. Children 0
            // and 1 keep their current values.
            System.Xml.XmlDocument xmlDoc10 = new XmlDocument();
            xmlDoc10.Load(@"../../data/userCustom.xml");
            System.Xml.XmlNode xn10 = xmlDoc10.GetElementsByTagName("Obvilia_userCustom")[0];
            xn10.ChildNodes[2].ReplaceChild(xmlDoc10.CreateTextNode("0.9"), xn10.ChildNodes[2].FirstChild);
            xn10.ChildNodes[3].ReplaceChild(xmlDoc10.CreateTextNode("False"), xn10.ChildNodes[3].FirstChild);
            xmlDoc10.Save(@"../../data/userCustom.xml");

            // This runs after every file has been saved, so the in-memory states, types and
            // configs are reloaded from the restored files.
            initStateAndType();
            initConfigs();
        }
        #endregion

        #region === 搜索 ===
        /// <summary>
        /// Adds to namesDataTable one row for each open mission found in assignment files dated
        /// from this week's Sunday onward. The table must already have every column that is
        /// assigned below. Each file name, minus its extension, must parse as a date. Otherwise
        /// Convert.ToDateTime throws and the loading stops partway.
        /// </summary>
        private void loadHangMissionData(DataTable namesDataTable)
        {
            //1.载入文件夹路径
            string[] missionFiles = Directory.GetFiles("../../data/assignments/");//搜索的目录
            //2.遍历当前周的任务
            DateTime today = System.DateTime.Today;//当前日期
            // DayOfWeek counts Sunday as 0. For example, on a Wednesday the value is 3, so the
            // start is the date three days earlier, which is Sunday. On a Sunday the start is
            // today.
            DateTime startCurrWeekDt = today.AddDays(-Convert.ToDouble(System.DateTime.Today.DayOfWeek));//本周的周日日期
            foreach (string strCurrentPath in missionFiles)
            {
                // Takes the text after the last '/' and drops its last four characters. For
                // ".../assignments/abc.xml", the index of '/' plus 1 starts at 'a', and the length
                // is the total minus that index minus 5, which gives "abc". The '/' found is the
                // one in the folder argument passed to GetFiles.
                string fileName = strCurrentPath.Substring(strCurrentPath.LastIndexOf("/") + 1, strCurrentPath.Length - strCurrentPath.LastIndexOf("/") - 5);
                //3.将条件内的数据载入内存空间
                DateTime fileTime = Convert.ToDateTime(fileName);
                //如果是本周内的日期
                if (fileTime > startCurrWeekDt.AddDays(-1))
                {
                    //载入数据
                    DataSet readDataSet = new DataSet();
                    // The path is rebuilt from the folder and the trimmed name, so only files that
                    // end in the four characters ".xml" map back to themselves.
                    readDataSet.ReadXml("../../data/assignments/" + fileName + ".xml");
                    // A file that yields no table, such as one holding only an empty root, is
                    // skipped. Its DataSet is disposed before moving on.
                    if (readDataSet.Tables.Count == 0)
                    {
                        readDataSet.Dispose();
                        continue;
                    }
                    DataTable readDataTable = readDataSet.Tables[0];
                    // Rows pass three filters in turn: work rows are dropped unless cbxWorks is
                    // checked, personal rows are dropped unless cbxPersonalAffairs is checked, and
                    // finished or cancelled rows are always dropped.
                    for (int i = 0; i < readDataTable.Rows.Count; i++)
                    {
                        //仅显示工作任务还是个人事务
                        if (cbxWorks.Checked == false)
                            if (readDataTable.Rows[i]["privacy"].ToString() == "work")
                                continue;
                        if (cbxPersonalAffairs.Checked == false)
                            if (readDataTable.Rows[i]["privacy"].ToString() == "personal")
                                continue;
                        //仅显示状态处于未完成、执行中、已分配的任务
                        if (readDataTable.Rows[i]["state"].ToString() == _stateFinished || readDataTable.Rows[i]["state"].ToString() == _stateCancel)
                            continue;
                        DataRow insertRow = namesDataTable.NewRow(); //创建新行

                        //将数据添加到适用的DataRow行中
                        insertRow["id"] = readDataTable.Rows[i]["id"].ToString();
                        insertRow["parentId"] = readDataTable.Rows[i]["parentId"].ToString();
                        // The literal text "null" marks a top-level mission. Any other parentId,
                        // including an empty one, makes the row a child row.
                        if (insertRow["parentId"].ToString() != "null")
                            insertRow["expandable"] = "son";//子节点
                        else
                            insertRow["expandable"] = "fatherUnexpandable";//未展开父节点
                        insertRow["types"] = readDataTable.Rows[i]["type"].ToString();
                        insertRow["title"] = readDataTable.Rows[i]["title"].ToString();
                        insertRow["deadLine"] = readDataTable.Rows[i]["deadLine"].ToString();
                        insertRow["priority"] = readDataTable.Rows[i]["priorityName"].ToString();
                        // readDataSet.Tables[0] is the same table as readDataTable, so this still
                        // reads row i of the current file.
                        insertRow["priValue"] = readDataSet.Tables[0].Rows[i]["priorityValue"].ToString();
                        insertRow["state"] = readDataTable.Rows[i]["state"].ToString();
                        insertRow["fileName"] = fileName;
                        insertRow["privacy"] = readDataSet.Tables[0].Rows[i]["privacy"].ToString();//个人事务或者工作任务
                        insertRow["content"] = readDataSet.Tables[0].Rows[i]["content"].ToString();

                        namesDataTable.Rows.Add(insertRow);//将新行添加到DataTable中
                    }
                    readDataSet.Dispose();
                }
                else
                    continue;
            }
            // The added rows are marked Unchanged, so later change tracking on namesDataTable
            // starts from this loaded state.
            namesDataTable.AcceptChanges();
        }

        #endregion

        #region === 报表生成 ===

        /// <summary>
        /// Exports the grid of the first visible tab, checked in the order week, month, unfinished,
        /// search. Each grid's DataSource is cast to a DataView, and its underlying table is handed
        /// to FormExport together with a kind string. The cast sits outside the try, so only
        /// failures from constructing or showing FormExport end up in the message box.
        /// </summary>
        private void menuItem12_Click(object sender, EventArgs e)//导出到
        {
            if (tabPageWeek.Visible == true)
            {
                DataTable dt = ((DataView)(dGrid.DataSource)).Table;
                try
                {
                    // The second argument names the kind of export, here "week". The other
                    // branches pass "month", "hang" and "searchResult".
                    FormExport fe = new FormExport(dt, "week");
                    _WindowSwitchingInnner = true;
                    fe.ShowDialog();
                    _WindowSwitchingInnner = false;
                }
                catch (Exception ex)
                {
                    _WindowSwitchingInnner = true;
                    MessageBox.Show(ex.Message);
                    _WindowSwitchingInnner = false;
                }
            }
            else if (tabPageMonth.Visible == true)
            {
                DataTable dt = ((DataView)(dGridMonth.DataSource)).Table;
                try
                {
                    FormExport fe = new FormExport(dt, "month");
                    _WindowSwitchingInnner = true;
                    fe.ShowDialog();
                    _WindowSwitchingInnner = false;
                }
                catch (Exception ex)
                {
                    _WindowSwitchingInnner = true;
                    MessageBox.Show(ex.Message);
                    _WindowSwitchingInnner = false;
                }
            }
            else if (tabPageUnfinished.Visible == true)
            {
                DataTable dt = ((DataView)(dGridHang.DataSource)).Table;
                try
                {
                    FormExport fe = new FormExport(dt, "hang");
                    _WindowSwitchingInnner = true;
                    fe.ShowDialog();
                    _WindowSwitchingInnner = false;
                }
                catch (Exception ex)
                {
                    _WindowSwitchingInnner = true;
                    MessageBox.Show(ex.Message);
                    _WindowSwitchingInnner = false;
                }
            }
            else if (tabPageSearch.Visible == true)
            {
                // Until dGridSearchAdded is true, the search grid is not read at all, and the
                // empty-result message is shown instead.
                if (dGridSearchAdded==false)
                {
                    _WindowSwitchingInnner = true;
                    MessageBox.Show(Obvilia.Properties.Resources.mbxNullSearchResult);
                    _WindowSwitchingInnner = false;
                    return;
                }
                else
                {
                    DataTable dt = ((DataView)(dGridSearchResult.DataSource)).Table;
                    // A search that produced a table with zero rows gets the same empty-result
                    // message as having no search at all.
                    if (dt.Rows.Count != 0)
                    {
                        // dts is the same table as dt, taken again from the same DataView.
                        DataTable dts = ((DataView)(dGridSearchResult.DataSource)).Table;
                        try
                        {
                            FormExport fe = new FormExport(dts, "searchResult");
                            _WindowSwitchingInnner = true;
                            fe.ShowDialog();
                            _WindowSwitchingInnner = false;
                        }
                        catch (Exception ex)
                        {
                            _WindowSwitchingInnner = true;
                            MessageBox.Show(ex.Message);
                            _WindowSwitchingInnner = false;
                        }
                    }
                    else
                    {
                        _WindowSwitchingInnner = true;
                        MessageBox.Show(Obvilia.Properties.Resources.mbxNullSearchResult);
                        _WindowSwitchingInnner = false;
                    }
                }
            }
        }


        /// <summary>
        /// The week report opens only after two checks, and a failure in either one closes this
        /// form. First, CalcMainProgram from compareExe.dll is run inside a separate AppDomain.
        /// Second, this assembly's last 32 bytes are decoded into a 16-byte value and compared with
        /// the MD5 hash of the rest of the file.
        /// </summary>
        private void menuItem17_Click(object sender, EventArgs e)//周报告表生成
        {
            String exeFile = System.IO.Path.GetFullPath("../../dll/compareExe.dll");
            String className = "compareExe.LoadCompareExe";
            String methodName = "CalcMainProgram";

            String dllFile = System.Reflection.Assembly.GetExecutingAssembly().Location;
            String domainName = System.AppDomain.CurrentDomain.FriendlyName;
            // A separate domain is used so that AppDomain.Unload can release compareExe.dll after
            // the call. Both branches below unload it.
            AppDomain dllDomain = AppDomain.CreateDomain("DLL Unload test");
            // ProxyObject is created from this executing assembly inside dllDomain. The returned
            // object is a proxy, so LoadAssembly and Invoke run in that domain.
            ProxyObject ob = (ProxyObject)dllDomain.CreateInstanceFromAndUnwrap(dllFile, "Obvilia.ProxyObject");
            ob.LoadAssembly(exeFile);
            // The path of this assembly is passed as the argument to CalcMainProgram. A false
            // result unloads the domain and closes the form without opening the report.
            if (ob.Invoke(className, methodName, dllFile) == false)
            {
                AppDomain.Unload(dllDomain);
                ob = null;
                Close();
                return;
            }
            AppDomain.Unload(dllDomain);
            ob = null;

            string targetPath = this.GetType().Assembly.Location;
            System.Security.Cryptography.MD5 md52 = System.Security.Cryptography.MD5.Create();
            try
            {
                //读取包含散列值的32个字节
                FileStream dllFile2 = new FileStream(targetPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // A file of 32 bytes or fewer has no room for both content and the trailing block,
                // so the form is closed.
                if (dllFile2.Length > 32)
                {
                    byte[] md5Byte = new byte[32];
                    // Seeking to -32 from the end positions the stream at the trailing 32 bytes
                    // that hold the encoded value.
                    dllFile2.Seek(-32, SeekOrigin.End);
                    dllFile2.Read(md5Byte, 0, 32);

                    // The 32 bytes go through Base64 text to bsDPDryp and back to bytes. Only the
                    // first 16 bytes of the result are used below.
                    byte[] md5Byte2 = System.Convert.FromBase64String(bsDPDryp(System.Convert.ToBase64String(md5Byte)));
                    //还原数据
                    for (int i = 0; i < 16; i++)
                    {
                        // Each byte is rotated left by 3 bits within 8 bits: lost holds the top 3
                        // bits, and they are put back at the bottom. For example, 161 (10100001)
                        // gives lost 5, and (1288 | 5) & 255 = 13 (00001101).
                        int num = System.Convert.ToUInt16(md5Byte2[i]);
                        int lost = num >> 5;
                        //左移3位并补上丢失的数据
                        int result = (((num << 3) | lost) & 255);

                        md5Byte2[i] = System.Convert.ToByte(result);
                    }
                    // The hashed region is the whole file except the trailing 32 bytes, read from
                    // offset 0.
                    byte[] bytes = new byte[dllFile2.Length - 32];
                    dllFile2.Seek(0, SeekOrigin.Begin);
                    dllFile2.Read(bytes, 0, bytes.Length);

                    byte[] md5Check = md52.ComputeHash(bytes);
                    int k;
                    // k reaches 16 only when all 16 bytes of the computed MD5 match the restored
                    // bytes. Any mismatch leaves it lower, and the form closes.
                    for (k = 0; k < 16; k++)
                    {
                        if (md5Check[k] != md5Byte2[k])
                            break;
                    }
                    if (k != 16)
                    {
                        Close();
                        return;
                    }
                }
                else
                {
                    dllFile2.Close();
                    Close();
                    return;
                }
            }
            catch
            {
                // Any exception during the open, read, decode or hash also closes the form,
                // without showing a message.
                Close();
                return;
            }

            try
            {
                // This constructor takes only a report name, so no grid table is passed.
                FormExport fe = new FormExport("weekReport");
                _WindowSwitchingInnner = true;
                fe.ShowDialog();
                _WindowSwitchingInnner = false;
            }
            catch (Exception ex)
            {
                _WindowSwitchingInnner = true;
                MessageBox.Show(ex.Message);
                _WindowSwitchingInnner = false;
            }
        }

        /// <summary>
        /// The month report opens FormExport directly, with no prior checks. An exception from
        /// FormExport is shown as a message box.
        /// </summary>
        private void menuItem18_Click(object sender, EventArgs e)//月报表生成
        {
            try
            {
                _WindowSwitchingInnner = true;
                new FormExport("monthReport").ShowDialog();
                _WindowSwitchingInnner = false;
            }
            catch (Exception ex)
            {
                _WindowSwitchingInnner = true;
                MessageBox.Show(ex.Message);
                _WindowSwitchingInnner = false;
            }
        }

        /// <summary>
        /// FormStat is shown modelessly, so the flag drops back to false as soon as Show returns,
        /// while the window is still open.
        /// </summary>
        private void menuItem28_Click(object sender, EventArgs e)////统计成功率
        {
            _WindowSwitchingInnner = true;
            new FormStat(_stateUnfinished).Show();
            _WindowSwitchingInnner = false;
        }
        #endregion

        #region === 帮助2 ===

        /// <summary>
        /// Opens a product page in the default browser. The English page is chosen only when
        /// _LANGVersion is exactly "EN", and the other page is used for any other value.
        /// </summary>
        private void menuItem15_Click(object sender, EventArgs e)
        {
            if (_LANGVersion == "EN")
                commonLib.visitHypelinkWithDefaultBrowser(@"http://www.vendor-site.example/prodDetail.aspx?id=003");
            else
                commonLib.visitHypelinkWithDefaultBrowser(@"http://www.vendor-site.example/chs/prodDetail.aspx?id=103");
        }
        /// <summary>
        /// Follows the same language rule as menuItem15_Click, but opens a different product page.
        /// </summary>
        private void menuItem19_Click(object sender, EventArgs e)
        {
            if (_LANGVersion == "EN")
                commonLib.visitHypelinkWithDefaultBrowser(@"http://www.vendor-site.example/prodDetail.aspx?id=002");
            else
                commonLib.visitHypelinkWithDefaultBrowser(@"http://www.vendor-site.example/chs/prodDetail.aspx?id=102");
        }

        /// <summary>
        /// Follows the same language rule as menuItem15_Click, but opens a different product page.
        /// </summary>
        private void menuItem20_Click(object sender, EventArgs e)
        {
            if (_LANGVersion == "EN")
                commonLib.visitHypelinkWithDefaultBrowser(@"http://www.vendor-site.example/prodDetail.aspx?id=004");
            else
                commonLib.visitHypelinkWithDefaultBrowser(@"http://www.vendor-site.example/chs/prodDetail.aspx?id=104");
        }

        /// <summary>
        /// Follows the same language rule as menuItem15_Click, but opens a different product page.
        /// </summary>
        private void menuItem29_Click(object sender, EventArgs e)
        {
            if (_LANGVersion == "EN")
                commonLib.visitHypelinkWithDefaultBrowser(@"http://www.vendor-site.example/prodDetail.aspx?id=005");
            else
                commonLib.visitHypelinkWithDefaultBrowser(@"http://www.vendor-site.example/chs/prodDetail.aspx?id=105");
        }

        /// <summary>
        /// Opens the service page, in English only when _LANGVersion is "EN".
        /// </summary>
        private void menuItem30_Click(object sender, EventArgs e)
        {

            if (_LANGVersion == "EN")
                commonLib.visitHypelinkWithDefaultBrowser(@"http://www.vendor-site.example/service.aspx");
            else
                commonLib.visitHypelinkWithDefaultBrowser(@"http://www.vendor-site.example/chs/service.aspx");

        }

        /// <summary>
        /// Follows the same language rule as menuItem15_Click, but opens a different product page.
        /// </summary>
        private void tablesArrangementManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_LANGVersion == "EN")
                commonLib.visitHypelinkWithDefaultBrowser(@"http://www.vendor-site.example/prodDetail.aspx?id=008");
            else
                commonLib.visitHypelinkWithDefaultBrowser(@"http://www.vendor-site.example/chs/prodDetail.aspx?id=108");
        }

        /// <summary>
        /// Follows the same language rule as menuItem15_Click, but opens a different product page.
        /// </summary>
        private void CarBidAssistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_LANGVersion == "EN")
                commonLib.visitHypelinkWithDefaultBrowser(@"http://www.vendor-site.example/prodDetail.aspx?id=006");
            else
                commonLib.visitHypelinkWithDefaultBrowser(@"http://www.vendor-site.example/chs/prodDetail.aspx?id=106");
        }




        /// <summary>
        /// The path is resolved against the current working directory and passed to the browser
        /// helper without checking that the file exists.
        /// </summary>
        private void menuItem13_Click(object sender, EventArgs e)//帮助
        {
            // The help file name is built from the language code, for example "EN" gives
            // help-EN.htm.
            commonLib.visitHypelinkWithDefaultBrowser(Path.GetFullPath(@"../../help/help-" + _LANGVersion + ".htm"));
        }

        #endregion
    }
}
