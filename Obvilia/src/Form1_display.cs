/*
 * Handles the display side of the main form. Moving the mouse over the three task grids selects
 * the row under the pointer, and on the week grid it also picks a tooltip by column. Other
 * handlers hide or show finished and cancelled tasks and reload the visible week or month, switch
 * among six skins, start an online upgrade, and hide the form to the tray or bring it back.
 * Several settings are saved by replacing the text of a child at a fixed position under the root
 * element of userCustom.xml or config.xml in ../../data, so those files must keep their child
 * order. The grid handlers each keep a last-selected row field that uses -1 for none, the skin
 * handlers all end in switchSkin, and the tray handlers share the _hideToTray flag.
 */
using System;
using System.Xml;

using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using FlatTabControl;
using System.Drawing.Printing;
using System.Net.Mail;

using onlineUpgrade;
using System.Management;
using ImgDataGridControl;


namespace Obvilia
{
    /// <summary> 
    /// Summary description for Form1.
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region 鼠标移到单元格或列头时显示相应提示语
        /// <summary>
        /// Drives the week grid on every mouse move. Over a cell, it moves the selection to the row
        /// under the pointer and chooses a tooltip by column. Over a column header, it chooses a
        /// header tooltip. One ToolTip, toolTipDGridWeek, serves all branches, so a branch that
        /// neither sets a text nor clears Active leaves the last tip showing; the empty branches
        /// for columns 5, 6, 8 and 10 do this. Hit types other than Cell and ColumnHeader change
        /// nothing.
        /// </summary>
        private void dGrid_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Requires the grid to be bound to a DataView. The hit-test row number is used
            // directly as an index into this table's Rows.
            DataTable dataTable = ((DataView)dGrid.DataSource).Table;
            DataGrid.HitTestInfo myHitTest = dGrid.HitTest(e.X, e.Y);
            if (myHitTest.Type == DataGrid.HitTestType.Cell)
            {
                // Selection moves only when the pointer enters a different row, so moves inside
                // one row do no selection work. _lastSelectedRowNum holds -1 when no row is
                // stored.
                if (_lastSelectedRowNum != myHitTest.Row)
                {
                    DataGridTimePickerColumn deadLineColumn = (DataGridTimePickerColumn)dGrid.TableStyles[0].GridColumnStyles["deadLine"];
                    // While the deadline column reports its selection panel as shown, neither the
                    // selection nor _lastSelectedRowNum changes. The next move after the panel
                    // closes then selects the hovered row.
                    if (!deadLineColumn.selPanelDisplayed)
                    {
                        // The stored index is checked against the current row count because the
                        // table can be smaller than when the index was saved. An index past the
                        // end is not unselected.
                        if (_lastSelectedRowNum != -1 && _lastSelectedRowNum < dataTable.Rows.Count)
                        {
                            dGrid.UnSelect(_lastSelectedRowNum);
                        }
                        dGrid.Select(myHitTest.Row);
                        _lastSelectedRowNum = myHitTest.Row;
                    }
                }
                if (myHitTest.Column == 0)//the emergency mission
                {
                    string tempStr;
                    // The emergency window runs from today to today plus _emergencySettings days.
                    // For example, with a setting of 3, the board time is three days ahead at
                    // midnight: a deadline two days ahead falls inside, four days ahead falls
                    // outside, and yesterday falls outside.
                    DateTime emergencyBoardTime = DateTime.Today.AddDays(_emergencySettings);
                    DateTime missionDeadline = Convert.ToDateTime(dataTable.Rows[myHitTest.Row]["deadLine"]);
                    // A task counts as important only when its deadline falls inside that window
                    // and its state is neither the finished nor the cancelled value. Both ends are
                    // inclusive, but they compare full DateTimes, so a deadline with a time of day
                    // after midnight on the last day falls outside.
                    if (DateTime.Today.CompareTo(missionDeadline) <= 0
                        && emergencyBoardTime.CompareTo(missionDeadline) >= 0
                        && dataTable.Rows[myHitTest.Row]["state"].ToString() != _stateFinished
                        && dataTable.Rows[myHitTest.Row]["state"].ToString() != _stateCancel
                        )
                    {
                        // Only the exact privacy text "personal" selects the personal wording; any
                        // other value, empty included, gets the work wording.
                        if (dataTable.Rows[myHitTest.Row]["privacy"].ToString() == "personal")
                        {
                            tempStr = Obvilia.Properties.Resources.toolTipImportantPersonalTasks;
                        }
                        else
                        {
                            tempStr = Obvilia.Properties.Resources.toolTipImportantTasks;
                        }
                    }
                    else
                    {
                        if (dataTable.Rows[myHitTest.Row]["privacy"].ToString() == "personal")
                        {
                            tempStr = Obvilia.Properties.Resources.toolTipPersonalTasks;
                        }
                        else
                        {
                            tempStr = Obvilia.Properties.Resources.toolTipWorks;
                        }
                    }
                    toolTipDGridWeek.SetToolTip(dGrid, tempStr);
                    toolTipDGridWeek.Active = true;
                }
                else if (myHitTest.Column == 1)
                {
                    string expandableKind;
                    // Maps the expandable field to a tip: "son" for a sub-task row,
                    // "fatherUnexpandable" for click-to-hide and "fatherExpandable" for
                    // click-to-view. Any other value sets an empty tip, but Active is still set to
                    // true.
                    if (dataTable.Rows[myHitTest.Row]["expandable"].ToString() == "son")
                    {
                        expandableKind = Obvilia.Properties.Resources.subMission;
                    }
                    else if (dataTable.Rows[myHitTest.Row]["expandable"].ToString() == "fatherUnexpandable")
                    {
                        expandableKind = Obvilia.Properties.Resources.tipClickToHide;
                    }
                    else if (dataTable.Rows[myHitTest.Row]["expandable"].ToString() == "fatherExpandable")
                    {
                        expandableKind = Obvilia.Properties.Resources.tipClickToView;
                    }
                    else
                    {
                        expandableKind = "";
                    }
                    toolTipDGridWeek.SetToolTip(dGrid, expandableKind);
                    toolTipDGridWeek.Active = true;
                }
                else if (myHitTest.Column == 7)//deadline
                {
                    // Column 7 is parsed as a date and shown as yyyy-MM-dd, then a comma, then the
                    // DayOfWeek enum name, for example a value ending ",Monday". A deadline that
                    // Convert.ToDateTime cannot parse throws here.
                    string tempTimeDisplayStr = dataTable.Rows[myHitTest.Row][myHitTest.Column].ToString();
                    DateTime tempTime = Convert.ToDateTime(tempTimeDisplayStr);
                    tempTimeDisplayStr = tempTime.ToString("yyyy-MM-dd") + "," + Convert.ToDateTime(tempTimeDisplayStr).DayOfWeek;
                    toolTipDGridWeek.SetToolTip(dGrid, tempTimeDisplayStr);
                    toolTipDGridWeek.Active = true;
                }
                else if (myHitTest.Column == 5 || myHitTest.Column == 6 || myHitTest.Column == 8)//5 missionType;6 missionGroup;8 missionPri;10 missionState
                {
                }
                else if (myHitTest.Column == 10)
                {
                }
                else if (myHitTest.Column == 11)//modifButton
                {
                    // Over the modify button cell, the tip is a fixed resource text.
                    toolTipDGridWeek.SetToolTip(dGrid, Obvilia.Properties.Resources.tipModifyMission);
                    toolTipDGridWeek.Active = true;
                }
                else if (myHitTest.Column == 12)//subMissionButton
                {
                    // The sub-task button tip is set only for rows 0 to 9. On later rows this
                    // branch leaves the tooltip as it was.
                    if (myHitTest.Row < 10)
                    {
                        toolTipDGridWeek.SetToolTip(dGrid, Obvilia.Properties.Resources.tipSubMission);
                        toolTipDGridWeek.Active = true;
                    }
                }
                else
                {
                    // Any column not listed above switches the tooltip off without changing its
                    // text.
                    toolTipDGridWeek.Active = false;
                }
            }
            else if (myHitTest.Type == DataGrid.HitTestType.ColumnHeader)
            {
                // Header tips exist for columns 0, 1, 5, 7, 8, 10, 11 and 12. The final else turns
                // the tooltip off for the rest.
                if (myHitTest.Column == 0)
                {
                    toolTipDGridWeek.SetToolTip(dGrid, Obvilia.Properties.Resources.tipImportanceButton);
                    toolTipDGridWeek.Active = true;
                }
                else if (myHitTest.Column == 1)
                {
                    toolTipDGridWeek.SetToolTip(dGrid, Obvilia.Properties.Resources.tipLayerButton);
                    toolTipDGridWeek.Active = true;
                }
                else if (myHitTest.Column == 5)
                {
                    toolTipDGridWeek.SetToolTip(dGrid, Obvilia.Properties.Resources.missionType);
                    toolTipDGridWeek.Active = true;
                }
                else if (myHitTest.Column == 7)
                {
                    toolTipDGridWeek.SetToolTip(dGrid, Obvilia.Properties.Resources.missionDeadline);
                    toolTipDGridWeek.Active = true;
                }
                else if (myHitTest.Column == 8)
                {
                    toolTipDGridWeek.SetToolTip(dGrid, Obvilia.Properties.Resources.missionPri);
                    toolTipDGridWeek.Active = true;
                }
                else if (myHitTest.Column == 10)
                {
                    toolTipDGridWeek.SetToolTip(dGrid, Obvilia.Properties.Resources.missionState);
                    toolTipDGridWeek.Active = true;
                }
                else if (myHitTest.Column == 11)
                {
                    toolTipDGridWeek.SetToolTip(dGrid, Obvilia.Properties.Resources.tipModifyButton);
                    toolTipDGridWeek.Active = true;
                }
                else if (myHitTest.Column == 12)
                {
                    toolTipDGridWeek.SetToolTip(dGrid, Obvilia.Properties.Resources.tipSubMissionButton);
                    toolTipDGridWeek.Active = true;
                }
                else
                {
                    toolTipDGridWeek.Active = false;
                }
            }
        }
        /// <summary>
        /// Hover selection for the month grid, with the same rules as the week grid but no
        /// tooltips. It uses its own _lastDGridMonthSelectedNum, so each grid tracks its selection
        /// separately.
        /// </summary>
        private void dGridMonth_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The table is read only to bound-check the stored row index before UnSelect.
            DataTable dataTable = ((DataView)dGridMonth.DataSource).Table;
            DataGrid.HitTestInfo myHitTest = dGridMonth.HitTest(e.X, e.Y);
            if (myHitTest.Type == DataGrid.HitTestType.Cell)
            {
                if (_lastDGridMonthSelectedNum != myHitTest.Row)
                {
                    DataGridTimePickerColumn deadLineColumn = (DataGridTimePickerColumn)dGridMonth.TableStyles[0].GridColumnStyles["deadLine"];
                    if (!deadLineColumn.selPanelDisplayed)
                    {
                        if (_lastDGridMonthSelectedNum != -1 && _lastDGridMonthSelectedNum < dataTable.Rows.Count)
                        {
                            dGridMonth.UnSelect(_lastDGridMonthSelectedNum);
                        }
                        dGridMonth.Select(myHitTest.Row);
                        _lastDGridMonthSelectedNum = myHitTest.Row;
                    }
                }
            }
        }
        /// <summary>
        /// Hover selection for the grid bound to dGridHang. It tests the picker panel and the row
        /// change in one condition, which gives the same result as the nested checks in the other
        /// two grids.
        /// </summary>
        private void dGridHang_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DataTable dataTable = ((DataView)dGridHang.DataSource).Table;
            DataGrid.HitTestInfo myHitTest = dGridHang.HitTest(e.X, e.Y);
            if (myHitTest.Type == DataGrid.HitTestType.Cell)
            {
                // The cast and the column lookup run on every move over a cell, not only when the
                // row changes. The cast throws if the "deadLine" style is not a
                // DataGridTimePickerColumn.
                DataGridTimePickerColumn deadLineColumn = (DataGridTimePickerColumn)dGridHang.TableStyles[0].GridColumnStyles["deadLine"];
                if (!deadLineColumn.selPanelDisplayed && _lastDGridHangSelectedNum != myHitTest.Row)
                {
                    if (_lastDGridHangSelectedNum != -1 && _lastDGridHangSelectedNum < dataTable.Rows.Count)
                    {
                        dGridHang.UnSelect(_lastDGridHangSelectedNum);
                    }
                    dGridHang.Select(myHitTest.Row);
                    _lastDGridHangSelectedNum = myHitTest.Row;
                }
            }
        }
        #endregion

        #region 切换显示任务列表视图的方式：隐藏/显示已完成/被取消的任务
        /// <summary>
        /// Starts an online upgrade with the product name given twice, _LANGVersion, a false flag,
        /// this form and the runUpdate callback. _WindowSwitchingInnner is true for the duration of
        /// the startOnlineUpgrade call and is reset to false once the call returns.
        /// </summary>
        private void menuItem25_Click(object sender, EventArgs e)
        {
            _WindowSwitchingInnner = true;
            fspub_OnlineUpgrade update = new onlineUpgrade.fspub_OnlineUpgrade("Obvilia", "Obvilia", _LANGVersion, false, this, runUpdate);
            update.startOnlineUpgrade();
            _WindowSwitchingInnner = false;
        }
        /// <summary>
        /// Saves the hide-finished setting and then rebuilds whichever of the week or month tabs is
        /// visible. On other tabs the setting is only saved.
        /// </summary>
        private void cbxHideView_CheckedChanged(object sender, System.EventArgs e)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // The path is relative, so it resolves against the process working directory.
            xmlDoc.Load("../../data/userCustom.xml");
            XmlNode rootNode = xmlDoc.GetElementsByTagName("Obvilia_userCustom")[0];
            // The setting is the fourth child (index 3) of the root element, which must already
            // hold a child node to replace. The text written is bool.ToString, "True" or "False".
            // Comment nodes count as children, so adding one before it shifts the index.
            rootNode.ChildNodes[3].ReplaceChild(xmlDoc.CreateTextNode(cbxHideView.Checked.ToString()), rootNode.ChildNodes[3].FirstChild);
            xmlDoc.Save("../../data/userCustom.xml");
            // _catchDataSourceChangeInView stays false for the whole rebuild and returns to true
            // at the end, so any code that checks it during the reload sees the reload in
            // progress.
            _catchDataSourceChangeInView = false;
            if (tabPageWeek.Visible == true)
            {
                // Goes back to the Sunday that starts this week, because DayOfWeek counts Sunday
                // as 0. For example, on a Wednesday (3) it subtracts 3 days, and on a Sunday it
                // subtracts nothing.
                DateTime startCurrDt = DateTime.Today.AddDays(-Convert.ToDouble(DateTime.Today.DayOfWeek));
                DataTable dataTable = new DataTable("NamesTable");
                // A fresh table is laid out by loadDataGrid, then filled from the week file named
                // after that Sunday. currDisplayMission is set to the same yyyy-MM-dd string.
                loadDataGrid(dataTable);
                string startCurrDtStr = startCurrDt.ToString("yyyy-MM-dd");
                currDisplayMission = startCurrDtStr;
                LoadMissionData("../../data/assignments/" + startCurrDtStr + @".xml", dataTable);
                // Sorting uses the sort combo's current index in single-file mode.
                sortInterface("singleSort", cbxSortMode.SelectedIndex, dataTable);
                // Both change flags are raised after either reload.
                dGridWeekChanged = true;
                dGridHangChanged = true;
            }
            else if (tabPageMonth.Visible == true)
            {
                // The month view starts at the first of the month and then steps back to the
                // Sunday on or before it. That step can land in the previous month.
                DateTime startCurrDt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                DataTable dataTable = new DataTable("NamesMultiFileTable");
                loadMultiFileDataGrid(dGridMonth, dataTable);
                currDisplayMonth = startCurrDt.ToString("yyyy-MM-dd");
                DateTime monthCurrDt = startCurrDt.AddDays(-Convert.ToDouble(startCurrDt.DayOfWeek));
                string monthCurrPath = "../../data/assignments/" + monthCurrDt.ToString("yyyy-MM-dd") + @".xml";
                // Loads one week file per Sunday while that Sunday lies in this month or the
                // previous one. Today.Month - 1 is 0 in January, so the December clause covers a
                // starting Sunday in the previous December. For example, if the 1st is a Thursday,
                // the first file is for the Sunday four days earlier. The loop stops at the first
                // Sunday that falls in the next month.
                while (monthCurrDt.Month == DateTime.Today.Month || monthCurrDt.Month == DateTime.Today.Month - 1 || (monthCurrDt.Month == 12 && DateTime.Today.Month == 1))
                {
                    // The week start string passed with each path lets loadMultiFileMissionData
                    // tell the files apart within the one combined table.
                    loadMultiFileMissionData(monthCurrPath, monthCurrDt.ToString("yyyy-MM-dd"), dataTable);
                    monthCurrDt = monthCurrDt.AddDays(7);
                    monthCurrPath = "../../data/assignments/" + monthCurrDt.ToString("yyyy-MM-dd") + @".xml";
                }
                // Sorting uses the sort combo's current index in multi-file mode.
                sortInterface("multiSort", cbxSortMode.SelectedIndex, dataTable);
                dGridWeekChanged = true;
                dGridHangChanged = true;
            }
            _catchDataSourceChangeInView = true;
        }
        /// <summary>
        /// Flips the menu check and copies it to cbxHideView. Setting Checked raises CheckedChanged
        /// only when the value changes, which leads to the save and reload above.
        /// </summary>
        private void menuItem56_Click(object sender, System.EventArgs e)
        {
            if (menuItem56.Checked)
            {
                menuItem56.Checked = false;
            }
            else
            {
                menuItem56.Checked = true;
            }
            cbxHideView.Checked = menuItem56.Checked;
        }
        #endregion

        #region 更改皮肤
        /// <summary>
        /// Selects skin1: it sets _currSkin, writes the name into the fifth child (index 4) of the
        /// userCustom.xml root, and then applies it. The skin2 to skin6 handlers below follow the
        /// same steps.
        /// </summary>
        private void menuItem58_Click(object sender, System.EventArgs e)
        {
            _currSkin = "skin1";
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load("../../data/userCustom.xml");
            XmlNode rootNode = xmlDoc.GetElementsByTagName("Obvilia_userCustom")[0];
            // The index-4 child must already contain a node to replace.
            rootNode.ChildNodes[4].ReplaceChild(xmlDoc.CreateTextNode("skin1"), rootNode.ChildNodes[4].FirstChild);
            xmlDoc.Save("../../data/userCustom.xml");
            switchSkin(_currSkin);
        }
        /// <summary>
        /// Same steps as menuItem58_Click, with skin2.
        /// </summary>
        private void menuItem59_Click(object sender, System.EventArgs e)
        {
            _currSkin = "skin2";
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load("../../data/userCustom.xml");
            XmlNode rootNode = xmlDoc.GetElementsByTagName("Obvilia_userCustom")[0];
            rootNode.ChildNodes[4].ReplaceChild(xmlDoc.CreateTextNode("skin2"), rootNode.ChildNodes[4].FirstChild);
            xmlDoc.Save("../../data/userCustom.xml");
            switchSkin(_currSkin);
        }
        /// <summary>
        /// Same steps, with skin3.
        /// </summary>
        private void menuItem66_Click(object sender, System.EventArgs e)
        {
            _currSkin = "skin3";
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load("../../data/userCustom.xml");
            XmlNode rootNode = xmlDoc.GetElementsByTagName("Obvilia_userCustom")[0];
            rootNode.ChildNodes[4].ReplaceChild(xmlDoc.CreateTextNode("skin3"), rootNode.ChildNodes[4].FirstChild);
            xmlDoc.Save("../../data/userCustom.xml");
            switchSkin(_currSkin);
        }
        /// <summary>
        /// Same steps, with skin4.
        /// </summary>
        private void menuItem60_Click(object sender, System.EventArgs e)
        {
            _currSkin = "skin4";
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load("../../data/userCustom.xml");
            XmlNode rootNode = xmlDoc.GetElementsByTagName("Obvilia_userCustom")[0];
            rootNode.ChildNodes[4].ReplaceChild(xmlDoc.CreateTextNode("skin4"), rootNode.ChildNodes[4].FirstChild);
            xmlDoc.Save("../../data/userCustom.xml");
            switchSkin(_currSkin);
        }
        /// <summary>
        /// Same steps, with skin5.
        /// </summary>
        private void menuItem67_Click(object sender, System.EventArgs e)
        {
            _currSkin = "skin5";
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load("../../data/userCustom.xml");
            XmlNode rootNode = xmlDoc.GetElementsByTagName("Obvilia_userCustom")[0];
            rootNode.ChildNodes[4].ReplaceChild(xmlDoc.CreateTextNode("skin5"), rootNode.ChildNodes[4].FirstChild);
            xmlDoc.Save("../../data/userCustom.xml");
            switchSkin(_currSkin);
        }
        /// <summary>
        /// Same steps, with skin6.
        /// </summary>
        private void menuItem70_Click(object sender, System.EventArgs e)
        {
            _currSkin = "skin6";
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load("../../data/userCustom.xml");
            XmlNode rootNode = xmlDoc.GetElementsByTagName("Obvilia_userCustom")[0];
            rootNode.ChildNodes[4].ReplaceChild(xmlDoc.CreateTextNode("skin6"), rootNode.ChildNodes[4].FirstChild);
            xmlDoc.Save("../../data/userCustom.xml");
            switchSkin(_currSkin);
        }
        /// <summary>
        /// Opens the skin menu under button3. If the click arrives with plain EventArgs, the
        /// current cursor position is converted to button3's client coordinates and used as the
        /// menu position.
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            MouseEventArgs myClickEvtArgs = e as MouseEventArgs ?? new MouseEventArgs(MouseButtons.Left, 1, button3.PointToClient(MousePosition).X, button3.PointToClient(MousePosition).Y, 0);
            ctxMenuSkins.Show(this.button3, myClickEvtArgs.X, myClickEvtArgs.Y);
        }
        /// <summary>
        /// Applies a skin by name. It sets the check marks on three groups of menu items, then
        /// loads images from the folder "../../" + _resolution._skinPath + the skin name. A name
        /// outside skin1 to skin6 changes no check marks, but the image loading still runs.
        /// Image.FromFile throws FileNotFoundException for any image missing from that folder.
        /// </summary>
        private void switchSkin(string skins)
        {
            switch (skins)
            {
                case "skin1":
                    // Each case checks one item in each group: the first menu group, the second
                    // menu group and the tool strip items. All other items in each group are
                    // unchecked.
                    menuItem58.Checked = true; menuItem59.Checked = false; menuItem66.Checked = false; menuItem60.Checked = false; menuItem67.Checked = false; menuItem69.Checked = false;
                    menuItem62.Checked = true; menuItem63.Checked = false; menuItem65.Checked = false; menuItem64.Checked = false; menuItem68.Checked = false; menuItem70.Checked = false;
                    toolStripSkin1.Checked = true; toolStripSkin2.Checked = false; toolStripSkin3.Checked = false; toolStripSkin4.Checked = false; toolStripSkin5.Checked = false; toolStripSkin6.Checked = false;
                    break;
                case "skin2":
                    menuItem58.Checked = false; menuItem59.Checked = true; menuItem66.Checked = false; menuItem60.Checked = false; menuItem67.Checked = false; menuItem69.Checked = false;
                    menuItem62.Checked = false; menuItem63.Checked = true; menuItem65.Checked = false; menuItem64.Checked = false; menuItem68.Checked = false; menuItem70.Checked = false;
                    toolStripSkin1.Checked = false; toolStripSkin2.Checked = true; toolStripSkin3.Checked = false; toolStripSkin4.Checked = false; toolStripSkin5.Checked = false; toolStripSkin6.Checked = false;
                    break;
                case "skin3":
                    menuItem58.Checked = false; menuItem59.Checked = false; menuItem66.Checked = true; menuItem60.Checked = false; menuItem67.Checked = false; menuItem69.Checked = false;
                    menuItem62.Checked = false; menuItem63.Checked = false; menuItem65.Checked = true; menuItem64.Checked = false; menuItem68.Checked = false; menuItem70.Checked = false;
                    toolStripSkin1.Checked = false; toolStripSkin2.Checked = false; toolStripSkin3.Checked = true; toolStripSkin4.Checked = false; toolStripSkin5.Checked = false; toolStripSkin6.Checked = false;
                    break;
                case "skin4":
                    menuItem58.Checked = false; menuItem59.Checked = false; menuItem66.Checked = false; menuItem60.Checked = true; menuItem67.Checked = false; menuItem69.Checked = false;
                    menuItem62.Checked = false; menuItem63.Checked = false; menuItem65.Checked = false; menuItem64.Checked = true; menuItem68.Checked = false; menuItem70.Checked = false;
                    toolStripSkin1.Checked = false; toolStripSkin2.Checked = false; toolStripSkin3.Checked = false; toolStripSkin4.Checked = true; toolStripSkin5.Checked = false; toolStripSkin6.Checked = false;
                    break;
                case "skin5":
                    menuItem58.Checked = false; menuItem59.Checked = false; menuItem66.Checked = false; menuItem60.Checked = false; menuItem67.Checked = true; menuItem69.Checked = false;
                    menuItem62.Checked = false; menuItem63.Checked = false; menuItem65.Checked = false; menuItem64.Checked = false; menuItem68.Checked = true; menuItem70.Checked = false;
                    toolStripSkin1.Checked = false; toolStripSkin2.Checked = false; toolStripSkin3.Checked = false; toolStripSkin4.Checked = false; toolStripSkin5.Checked = true; toolStripSkin6.Checked = false;
                    break;
                case "skin6":
                    menuItem58.Checked = false; menuItem59.Checked = false; menuItem66.Checked = false; menuItem60.Checked = false; menuItem67.Checked = false; menuItem69.Checked = true;
                    menuItem62.Checked = false; menuItem63.Checked = false; menuItem65.Checked = false; menuItem64.Checked = false; menuItem68.Checked = false; menuItem70.Checked = true;
                    toolStripSkin1.Checked = false; toolStripSkin2.Checked = false; toolStripSkin3.Checked = false; toolStripSkin4.Checked = false; toolStripSkin5.Checked = false; toolStripSkin6.Checked = true;
                    break;
            }
            // One background image object is shared by the three task grids.
            Image dataGridImage = Image.FromFile("../../" + _resolution._skinPath + skins + @"/dGridBack.jpg");
            dGrid.fsBackGroundImage = dataGridImage;
            dGridMonth.fsBackGroundImage = dataGridImage;
            dGridHang.fsBackGroundImage = dataGridImage;
            Image backColorImage = Image.FromFile("../../" + _resolution._skinPath + skins + @"/backColor.jpg");
            tabConCheckMission.fsBackGroundImage = backColorImage;
            Image panelMainRightImage = Image.FromFile("../../" + _resolution._skinPath + skins + @"/panMainRight.png");
            // Takes the text between the last '.' and the last '/' of the skin path. For example,
            // a path ending ".768/" yields "768". This is compared with the primary screen height.
            string tempStr = _resolution._skinPath.Substring(_resolution._skinPath.LastIndexOf('.') + 1, _resolution._skinPath.LastIndexOf('/') - _resolution._skinPath.LastIndexOf('.') - 1);
            // For skin1, or when that text equals the screen height, the right-panel image is used
            // as it is. Otherwise it is stretched to panel2's size.
            if (!(skins == "skin1" || tempStr == SystemInformation.PrimaryMonitorSize.Height.ToString()))
            {
                Image defaultImage = (Image)panelMainRightImage.Clone();
                Bitmap myImage = new Bitmap(panel2.Width, panel2.Height);
                Graphics myImageGraphic = Graphics.FromImage(myImage);
                // Three points give the top-left, top-right and bottom-left corners of the
                // destination. DrawImage scales the whole source rectangle into that area, so a
                // 100x50 image drawn to a 200x150 panel is scaled by 2 across and 3 down.
                Point[] destPoint = new Point[] { new Point(0, 0), new Point(myImage.Width, 0), new Point(0, myImage.Height) };
                myImageGraphic.DrawImage(defaultImage, destPoint, new Rectangle(new Point(0, 0), defaultImage.Size), GraphicsUnit.Pixel);
                panelMainRightImage = myImage;
                panel2.BackgroundImage = panelMainRightImage;
            }
            else
            {
                panel2.BackgroundImage = panelMainRightImage;
            }
            if (skins != "skin1")
            {
                // The frequent-missions list gets a background cut from the panel image at the
                // list's position inside panFreqMissions. Source and destination are both the
                // list's size, so the cut is copied unscaled and lines up with the panel behind
                // it. The thumbnail only supplies a canvas of the right size.
                Image optimalSizeBackImg = Image.FromFile("../../" + _resolution._skinPath + skins + @"/panMainRight.png").GetThumbnailImage(listViewFreqMission.Width, listViewFreqMission.Height, null, new IntPtr());
                Graphics backDraw = Graphics.FromImage(optimalSizeBackImg);
                Point drawPoint = new Point(panFreqMissions.Location.X + listViewFreqMission.Location.X, panFreqMissions.Location.Y + listViewFreqMission.Location.Y);
                Point[] destPoint = new Point[] { new Point(0, 0), new Point(listViewFreqMission.Width, 0), new Point(0, listViewFreqMission.Height) };
                backDraw.DrawImage(panelMainRightImage, destPoint, new Rectangle(drawPoint, listViewFreqMission.Size), GraphicsUnit.Pixel);
                listViewFreqMission.BackgroundImage = optimalSizeBackImg;
            }
            else
            {
                // For skin1, the unscaled panel image file is used directly as the list
                // background.
                listViewFreqMission.BackgroundImage = Image.FromFile("../../" + _resolution._skinPath + skins + @"/panMainRight.png");
            }
            // The form background is read from the skin's otherFormBack.jpg for every skin.
            this.BackgroundImage = Image.FromFile("../../" + _resolution._skinPath + skins + @"/otherFormBack.jpg");
            if (skins != "skin1")
            {
                // For skins other than skin1, the search page gets the top-left region of
                // dGridBack.jpg, the size of the panel, copied without scaling.
                Image optimalSizeBackImg = Image.FromFile("../../" + _resolution._skinPath + skins + @"/dGridBack.jpg").GetThumbnailImage(panTabSearchPage.Width, panTabSearchPage.Height, null, new IntPtr());
                Graphics backDraw = Graphics.FromImage(optimalSizeBackImg);
                Point drawPoint = new Point(0, 0);
                Point[] destPoint = new Point[] { new Point(0, 0), new Point(panTabSearchPage.Width, 0), new Point(0, panTabSearchPage.Height) };
                backDraw.DrawImage(Image.FromFile("../../" + _resolution._skinPath + skins + @"/dGridBack.jpg"), destPoint, new Rectangle(drawPoint, panTabSearchPage.Size), GraphicsUnit.Pixel);
                panTabSearchPage.BackgroundImage = optimalSizeBackImg;

                // The search-result grid gets the region of dGridBack.jpg at the grid's own
                // location, so its background lines up with the page behind it.
                Image bckImg = Image.FromFile("../../" + _resolution._skinPath + skins + @"/dGridBack.jpg").GetThumbnailImage(dGridSearchResult.Width, dGridSearchResult.Height, null, new IntPtr());
                Graphics backGraphic = Graphics.FromImage(bckImg);
                Point dgridLocal = dGridSearchResult.Location;
                Point[] destP = new Point[] { new Point(0, 0), new Point(dGridSearchResult.Width, 0), new Point(0, dGridSearchResult.Height) };
                backGraphic.DrawImage(Image.FromFile("../../" + _resolution._skinPath + skins + @"/dGridBack.jpg"), destP, new Rectangle(dgridLocal, dGridSearchResult.Size), GraphicsUnit.Pixel);
                dGridSearchResult.fsBackGroundImage = bckImg;
            }
            else
            {
                // skin1 reuses the form background for the search page and the shared grid image
                // for the result grid.
                panTabSearchPage.BackgroundImage = Image.FromFile("../../" + _resolution._skinPath + skins + @"/otherFormBack.jpg");
                dGridSearchResult.fsBackGroundImage = dataGridImage;
            }
            // The three tab pages share one image object. The main menu loads its own copy of the
            // same file.
            tabPageWeek.BackgroundImage = backColorImage;
            tabPageMonth.BackgroundImage = backColorImage;
            tabPageUnfinished.BackgroundImage = backColorImage;
            mainMenu1.BackgroundImage = Image.FromFile("../../" + _resolution._skinPath + skins + @"/backColor.jpg");
        }
        #endregion

        #region 托盘的处理
        /// <summary>
        /// Does nothing. trayNotifyIcon_Click also ignores clicks with a count above one.
        /// </summary>
        private void trayNotifyIcon_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        /// <summary>
        /// Only acts when hide-to-tray is on. A single left click restores the window if it is
        /// minimised or hidden, and minimises it otherwise. Other buttons do nothing.
        /// </summary>
        private void trayNotifyIcon_Click(object sender, System.EventArgs e)
        {
            if (_hideToTray)
            {
                // Where Click arrives with plain EventArgs (Mono), it counts as one left click.
                MouseEventArgs myMouseEvtAgs = e as MouseEventArgs ?? new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                // Multi-click events return early, so a double click does not toggle the window
                // twice.
                if (myMouseEvtAgs.Clicks > 1)
                {
                    return;
                }
                else if (myMouseEvtAgs.Button == MouseButtons.Left)
                {
                    // A window hidden in the tray counts as minimised (Mono reports it as Normal).
                    if (this.WindowState == FormWindowState.Minimized || !this.Visible)
                    {
                        recoverFromTray();
                    }
                    else
                    {
                        // Minimising raises Resize, and Form1_Resize then hides the form from the
                        // taskbar and the screen.
                        this.WindowState = FormWindowState.Minimized;
                    }
                }
            }
        }
        /// <summary>
        /// Brings the window back from the tray. The tray menu text switches to the hide wording,
        /// the taskbar entry returns, and the window is maximised and made visible. Visible is set
        /// last, after WindowState, so the form appears already maximised.
        /// </summary>
        private void recoverFromTray()
        {
            toolStripMenuRecoverView.Text = Obvilia.Properties.Resources.tipHide;
            this.ShowInTaskbar = true;
            this.WindowState = FormWindowState.Maximized;
            this.Visible = true;
        }
        /// <summary>
        /// With hide-to-tray on, a minimise of a visible window hides both the taskbar entry and
        /// the form, and switches the tray menu text to the display wording. A resize while hidden
        /// and maximised shows the help form. After either branch, any help form is closed and the
        /// reference cleared, so each resize ends with _helpForm null.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            if (_hideToTray)
            {
                if (this.WindowState == FormWindowState.Minimized && this.Visible == true)
                {
                    toolStripMenuRecoverView.Text = Obvilia.Properties.Resources.tipDisplay;
                    this.ShowInTaskbar = false;
                    this.Visible = false;
                    if (_helpForm != null)
                    {
                        _helpForm.Visible = false;
                    }
                }
                else
                {
                    if (this.Visible == false)
                    {
                        if (this.WindowState == FormWindowState.Maximized)
                        {
                            if (_helpForm != null)
                            {
                                _helpForm.Visible = true;
                            }
                        }
                    }
                }
            }
            if (_helpForm != null)
            {
                _helpForm.Close();
                _helpForm = null;
            }
        }
        /// <summary>
        /// Restores the window from the tray, then runs the menuItem5 handler with a new sender and
        /// empty args.
        /// </summary>
        private void 添加任务ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.recoverFromTray();
            this.menuItem5_Click(new object(), new System.EventArgs());
        }
        /// <summary>
        /// Restores the window from the tray, then runs the menuItem21 handler with a new sender
        /// and empty args.
        /// </summary>
        private void 系统设置ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.recoverFromTray();
            this.menuItem21_Click(new object(), new System.EventArgs());
        }
        /// <summary>
        /// Toggles hide-to-tray. The tray icon, the _hideToTray flag and three check marks
        /// (menuItem10, toolStripMenuHideToTray and menuItem3) are kept in step. The choice is
        /// saved as "True" or "False" in the third child (index 2) of the config.xml root.
        /// </summary>
        private void menuItem10_Click(object sender, EventArgs e)
        {
            if (_hideToTray)
            {
                trayNotifyIcon.Visible = false;
                _hideToTray = false;
                menuItem10.Checked = false;
                toolStripMenuHideToTray.Checked = false;
                menuItem3.Checked = false;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load("../../data/config.xml");
                XmlNode rootNode = xmlDoc.GetElementsByTagName("Obvilia_config")[0];
                // The index-2 child must already hold a node to replace, or ReplaceChild fails
                // before the save.
                rootNode.ChildNodes[2].ReplaceChild(xmlDoc.CreateTextNode("False"), rootNode.ChildNodes[2].FirstChild);
                xmlDoc.Save("../../data/config.xml");
            }
            else
            {
                trayNotifyIcon.Visible = true;
                _hideToTray = true;
                menuItem10.Checked = true;
                toolStripMenuHideToTray.Checked = true;
                menuItem3.Checked = true;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load("../../data/config.xml");
                XmlNode rootNode = xmlDoc.GetElementsByTagName("Obvilia_config")[0];
                rootNode.ChildNodes[2].ReplaceChild(xmlDoc.CreateTextNode("True"), rootNode.ChildNodes[2].FirstChild);
                xmlDoc.Save("../../data/config.xml");
            }
        }
        /// <summary>
        /// Same toggle as menuItem10_Click. When switching off, it first restores the window, so a
        /// form hidden in the tray is shown before the tray icon that would bring it back
        /// disappears.
        /// </summary>
        public void toolStripMenuHideToTray_Click(object sender, System.EventArgs e)
        {
            if (_hideToTray)
            {
                recoverFromTray();
                trayNotifyIcon.Visible = false;
                _hideToTray = false;
                menuItem10.Checked = false;
                toolStripMenuHideToTray.Checked = false;
                menuItem3.Checked = false;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load("../../data/config.xml");
                XmlNode rootNode = xmlDoc.GetElementsByTagName("Obvilia_config")[0];
                rootNode.ChildNodes[2].ReplaceChild(xmlDoc.CreateTextNode("False"), rootNode.ChildNodes[2].FirstChild);
                xmlDoc.Save("../../data/config.xml");
            }
            else
            {
                trayNotifyIcon.Visible = true;
                _hideToTray = true;
                menuItem10.Checked = true;
                toolStripMenuHideToTray.Checked = true;
                menuItem3.Checked = true;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load("../../data/config.xml");
                XmlNode rootNode = xmlDoc.GetElementsByTagName("Obvilia_config")[0];
                rootNode.ChildNodes[2].ReplaceChild(xmlDoc.CreateTextNode("True"), rootNode.ChildNodes[2].FirstChild);
                xmlDoc.Save("../../data/config.xml");
            }
        }
        /// <summary>
        /// Toggles between restored and minimised, like a single left tray click, but without
        /// checking _hideToTray.
        /// </summary>
        private void toolStripMenuRecoverView_Click(object sender, System.EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized || !this.Visible)
            {
                recoverFromTray();
            }
            else
            {
                this.WindowState = FormWindowState.Minimized;
            }
        }
        #endregion
    }
}
