using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ImgDataGridControl;

namespace Obvilia
{
    public partial class Form1
    {
        /// <summary>
        /// Shows the selected tab; a week, month or unfinished list whose data changed meanwhile is
        /// loaded again first.
        /// </summary>
        public void tabConCheckMission_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab indexes in order: 0 week, 1 month, 2 unfinished, 3 search.
            switch (tabConCheckMission.SelectedIndex)
            {
                case 0:
                    btnCurrMission.Text = Properties.Resources.btnCurrWeekMission;
                    // The changed flags let a hidden list wait until it is shown, instead of
                    // loading at once.
                    if (dGridWeekChanged)
                    {
                        menuItem6_Click(sender, e);
                    }
                    break;
                case 1:
                    btnCurrMission.Text = Properties.Resources.btnCurrMonthMission;
                    if (dGridMonthChanged)
                    {
                        loadMonthMissions();
                    }
                    break;
                case 2:
                    if (dGridHangChanged)
                    {
                        _catchDataSourceChangeInView = false;
                        DataTable dataTable = new DataTable("NamesMultiFileTable");
                        loadMultiFileDataGrid(dGridHang, dataTable);
                        // Rows go in while the grid is unbound, as with the other grids whose
                        // views have AllowNew off. Sorting follows the rebind.
                        ImgDataGrid grid = unbindGrid(dataTable);
                        loadHangMissionData(dataTable);
                        rebindGrid(grid, dataTable);
                        sortInterface("multiSort", cbxSortMode.SelectedIndex, dataTable);
                        _catchDataSourceChangeInView = true;
                        // The flag is cleared only after the whole reload has run.
                        dGridHangChanged = false;
                    }
                    break;
                case 3:
                    // Focus goes to the title box so typing starts the search criteria.
                    txtSearchTitle.Focus();
                    break;
            }
        }

        /// <summary>
        /// The month of currDisplayMonth (this month when none is displayed yet): every weekly file
        /// from the Sunday on or before the 1st up to the month's end.
        /// </summary>
        private void loadMonthMissions()
        {
            // With no month chosen yet, the 1st of this month is used, kept as a yyyy-MM-dd
            // string.
            if (currDisplayMonth == "")
            {
                currDisplayMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToString("yyyy-MM-dd");
            }
            DateTime startCurrDt = Convert.ToDateTime(currDisplayMonth);
            _catchDataSourceChangeInView = false;
            DataTable dataTable = new DataTable("NamesMultiFileTable");
            loadMultiFileDataGrid(dGridMonth, dataTable);
            // DayOfWeek counts Sunday as 0, so the first week starts on the Sunday on or before
            // the 1st. For example, a 31-day month whose 1st is a Wednesday (3) starts 3 days
            // earlier. Weeks then step by 7 while they start before the next month's 1st, which
            // loads 5 weekly files here. Each file is loaded whole, so days of the neighbouring
            // months in those weeks come in too.
            for (DateTime monthCurrDt = startCurrDt.AddDays(-Convert.ToDouble(startCurrDt.DayOfWeek)); monthCurrDt < startCurrDt.AddMonths(1); monthCurrDt = monthCurrDt.AddDays(7))
            {
                // Each weekly file is named by its Sunday in yyyy-MM-dd form plus ".xml".
                loadMultiFileMissionData("../../data/assignments/" + monthCurrDt.ToString("yyyy-MM-dd") + ".xml", monthCurrDt.ToString("yyyy-MM-dd"), dataTable);
            }
            sortInterface("multiSort", cbxSortMode.SelectedIndex, dataTable);
            _catchDataSourceChangeInView = true;
            dGridMonthChanged = false;
        }

        /// <summary>
        /// Binds an empty table with the mission columns and the weekly file each row comes from
        /// (fileName) to the month or unfinished grid.
        /// </summary>
        private void loadMultiFileDataGrid(ImgDataGrid grid, DataTable namesDataTable)
        {
            // The style is added only once per grid. Every table loaded here is named
            // "NamesMultiFileTable", so later loads reuse that style.
            if (!grid.TableStyles.Contains(namesDataTable.TableName))
            {
                grid.TableStyles.Add(createMissionTableStyle(grid, namesDataTable.TableName));
                // Any grid other than dGridMonth is taken to be dGridHang.
                if (grid == dGridMonth)
                {
                    dGridMonthAdded = true;
                }
                else
                {
                    dGridHangAdded = true;
                }
            }
            addMissionColumns(namesDataTable, true);
            namesDataTable.RowChanged += new DataRowChangeEventHandler(dt_RowChanged);
            DataView dataView = namesDataTable.DefaultView;
            dataView.AllowNew = false;
            grid.DataSource = dataView;
            if (grid == dGridMonth)
            {
                // -1 drops the remembered selection, since row numbers of the old table do not
                // apply to the new one.
                _lastDGridMonthSelectedNum = -1;
            }
            else
            {
                _lastDGridHangSelectedNum = -1;
            }
        }

        private void loadMultiFileMissionData(string path, string weekStart, DataTable namesDataTable)
        {
            LoadMissionData(path, namesDataTable);
        }

        /// <summary>
        /// Moves the week or month tab one step back (-1) or on (+1).
        /// </summary>
        private void moveDisplayed(int step)
        {
            // Only the month tab moves by months. Any other tab moves currDisplayMission by weeks.
            if (tabConCheckMission.SelectedIndex == 1)
            {
                if (currDisplayMonth == "")
                {
                    currDisplayMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToString("yyyy-MM-dd");
                }
                // Starting from a 1st, AddMonths(±1) lands on the 1st of the neighbouring month,
                // so no day is clamped.
                currDisplayMonth = Convert.ToDateTime(currDisplayMonth).AddMonths(step).ToString("yyyy-MM-dd");
                loadMonthMissions();
            }
            else
            {
                // currDisplayMission must already hold a date that parses. 7 * step gives whole
                // weeks; step -1 goes 7 days back.
                currDisplayMission = Convert.ToDateTime(currDisplayMission).AddDays(7 * step).ToString("yyyy-MM-dd");
                menuItem6_Click(this, EventArgs.Empty);
            }
        }

        private void btnLastMission_Click(object sender, EventArgs e)
        {
            moveDisplayed(-1);
        }

        private void btnNextMission_Click(object sender, EventArgs e)
        {
            moveDisplayed(1);
        }

        private void btnCurrMission_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            showDateOnTab(DateTime.Today);
        }

        /// <summary>
        /// Shows the month of the date on the month tab, otherwise its week on the week tab.
        /// </summary>
        private void showDateOnTab(DateTime date)
        {
            if (tabConCheckMission.SelectedIndex == 1)
            {
                currDisplayMonth = new DateTime(date.Year, date.Month, 1).ToString("yyyy-MM-dd");
                loadMonthMissions();
            }
            else
            {
                // This is the Sunday-based week start: a Thursday (DayOfWeek 4) goes back 4 days.
                currDisplayMission = date.AddDays(-Convert.ToDouble(date.DayOfWeek)).ToString("yyyy-MM-dd");
                menuItem6_Click(this, EventArgs.Empty);
            }
        }

        private void dTimeSelected_CloseUp(object sender, EventArgs e)
        {
            _WindowSwitchingInnner = false;
            showDateOnTab(dTimeSelected.Value);
        }

        private void dTimePicker_DropDown(object sender, EventArgs e)
        {
            _WindowSwitchingInnner = true;
        }

        private void dTimePicker_CloseUp(object sender, EventArgs e)
        {
            _WindowSwitchingInnner = false;
        }

        /// <summary>
        /// Sorts the visible list again in the chosen order.
        /// </summary>
        private void cbxSortMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The array follows tab indexes 0–2. The search tab, no selection, or a grid not yet
            // bound to a DataView returns early.
            ImgDataGrid[] grids = { dGrid, dGridMonth, dGridHang };
            int tab = tabConCheckMission.SelectedIndex;
            if (tab < 0 || tab >= grids.Length || !(grids[tab].DataSource is DataView))
            {
                return;
            }
            _catchDataSourceChangeInView = false;
            // The week grid is sorted with "singleSort", the month and unfinished grids with
            // "multiSort".
            sortInterface(tab == 0 ? "singleSort" : "multiSort", cbxSortMode.SelectedIndex, ((DataView)grids[tab].DataSource).Table);
            grids[tab].Refresh();
            _catchDataSourceChangeInView = true;
        }

        /// <summary>
        /// The work/personal boxes decide which missions the lists load: the visible list is
        /// loaded again, the others when they are shown.
        /// </summary>
        private void cbxWorks_CheckedChanged(object sender, EventArgs e)
        {
            // All three flags are set before the call, so the visible list reloads now and the
            // others reload on their next selection. Search results are not searched again.
            dGridWeekChanged = true;
            dGridMonthChanged = true;
            dGridHangChanged = true;
            tabConCheckMission_SelectedIndexChanged(sender, e);
        }

        private void cbxPersonalAffairs_CheckedChanged(object sender, EventArgs e)
        {
            cbxWorks_CheckedChanged(sender, e);
        }

        /// <summary>
        /// A click on a parent's mark folds its sub-missions away (kept with the table) or shows
        /// them again after it.
        /// </summary>
        private void missionTip_CellButtonClicked(DataGrid sender, DataGridCellButtonClickEventArgs e)
        {
            DataTable table = ((DataView)sender.DataSource).Table;
            DataRow parent = table.Rows[e.RowIndex];
            string expandable = parent["expandable"].ToString();
            // Only parent rows carry a mark; a click on any other row does nothing.
            if (expandable != "fatherUnexpandable" && expandable != "fatherExpandable")
            {
                return;
            }
            bool multi = table.Columns.Contains("fileName");
            // In a table from several files, the key adds the file name, as the child test below
            // also matches on fileName. For example, fileName "F" and id "7" give "F/7", while a
            // single-file table uses "7".
            string key = (multi ? parent["fileName"].ToString() + "/" : "") + parent["id"].ToString();
            // The flag is saved and restored rather than set to true, so a caller that already
            // turned it off keeps it off.
            bool catchChange = _catchDataSourceChangeInView;
            _catchDataSourceChangeInView = false;
            // "fatherUnexpandable" is the state in which the children are shown; a click folds
            // them and flips the mark.
            if (expandable == "fatherUnexpandable")
            {
                List<object[]> sons = new List<object[]>();
                // The loop runs backwards so removing a row does not shift rows still to be
                // visited. Insert(0) keeps the children in table order.
                for (int i = table.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow row = table.Rows[i];
                    if (row != parent && row["parentId"].ToString() == parent["id"].ToString()
                        && (!multi || row["fileName"].ToString() == parent["fileName"].ToString()))
                    {
                        // ItemArray copies the values before Remove takes the row out of the
                        // table.
                        sons.Insert(0, row.ItemArray);
                        table.Rows.Remove(row);
                    }
                }
                // With no children, nothing is stored and the mark stays as it was.
                if (sons.Count > 0)
                {
                    // The folded children live in the table's ExtendedProperties, so they go with
                    // the table when a reload replaces it.
                    table.ExtendedProperties[key] = sons;
                    parent["expandable"] = "fatherExpandable";
                }
            }
            else
            {
                // The as cast gives null when nothing is stored under the key; the mark still
                // flips back.
                List<object[]> sons = table.ExtendedProperties[key] as List<object[]>;
                ImgDataGrid grid = unbindGrid(table);
                if (sons != null)
                {
                    foreach (object[] son in sons)
                    {
                        // Children are appended at the end, and the sort below puts them back in
                        // order.
                        table.Rows.Add(son);
                    }
                }
                rebindGrid(grid, table);
                table.ExtendedProperties.Remove(key);
                parent["expandable"] = "fatherUnexpandable";
                sortInterface(multi ? "multiSort" : "singleSort", cbxSortMode.SelectedIndex, table);
            }
            // This clears the pending change to the parent's mark; removed rows are already gone
            // rather than marked Deleted.
            table.AcceptChanges();
            _catchDataSourceChangeInView = catchChange;
        }

        /// <summary>
        /// Find missions: opens the search page.
        /// </summary>
        private void menuItem14_Click(object sender, EventArgs e)
        {
            tabConCheckMission.SelectedTab = tabPageSearch;
            txtSearchTitle.Focus();
        }
    }
}
