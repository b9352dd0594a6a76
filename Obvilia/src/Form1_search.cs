using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Obvilia
{
    public partial class Form1
    {
        /// <summary>
        /// Searches every weekly file for the missions that meet all the criteria of the search
        /// page and the work/personal boxes, and lists them with the file each comes from.
        /// </summary>
        public void btnSearchOk_Click(object sender, EventArgs e)
        {
            // Row-change handling stays off while the result table is rebuilt and bound. It is set
            // back on at the end of the method.
            _catchDataSourceChangeInView = false;
            // Clone copies the columns of the bound result table and none of its rows, so each
            // search starts empty with the same schema. This needs dGridSearchResult to be bound
            // to a DataView already.
            DataTable dataTable = ((DataView)dGridSearchResult.DataSource).Table.Clone();
            string title = txtSearchTitle.Text.Trim();
            // Every file in the folder is read, whatever its extension. The path is relative to
            // the working directory.
            string[] files = Directory.GetFiles("../../data/assignments/");
            // Directory.GetFiles returns names in no set order, so they are sorted first. Names in
            // yyyy-MM-dd form then come in date order.
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
            {
                DataSet readDataSet = new DataSet();
                // ReadXml throws on a file that is not readable XML, and that ends the whole
                // search.
                readDataSet.ReadXml(file);
                // A file holding no mission rows gives no table, so it is skipped.
                if (readDataSet.Tables.Count == 0)
                {
                    continue;
                }
                foreach (DataRow mission in readDataSet.Tables[0].Rows)
                {
                    // A row is kept only when every criterion holds. IndexOf with an empty title
                    // returns 0, so an empty title matches every mission. The title test ignores
                    // case under the current culture.
                    if (mission["title"].ToString().IndexOf(title, StringComparison.CurrentCultureIgnoreCase) < 0
                        || !matchesChoice(cbxSearchType, mission["type"].ToString())
                        || !matchesChoice(cbxSearchPri, mission["priorityName"].ToString())
                        || !matchesChoice(cbxSearchState, mission["state"].ToString())
                        || !inRange(mission["startDate"].ToString(), dTimeSearchInputStart, dTimeSearchInputEnd)
                        || !inRange(mission["deadLine"].ToString(), dTimeSearchDeadlineStart, dTimeSearchDeadlineEnd))
                        continue;
                    // Missions whose privacy is neither "work" nor "personal" pass both box
                    // checks, so they are always listed.
                    if (cbxWorks.Checked == false && mission["privacy"].ToString() == "work")
                        continue;
                    if (cbxPersonalAffairs.Checked == false && mission["privacy"].ToString() == "personal")
                        continue;
                    // The weekly file name without ".xml" is the week's start date. It tells rows
                    // with equal ids in different files apart.
                    addMissionRow(dataTable, mission, Path.GetFileNameWithoutExtension(file));
                }
                readDataSet.Dispose();
            }
            // The sort runs before AcceptChanges and binding, so the grid first shows the rows
            // already in order.
            sortInterface("multiSort", cbxSortMode.SelectedIndex, dataTable);
            // After this the new rows count as unchanged, so the bound table holds no pending
            // changes.
            dataTable.AcceptChanges();
            DataView dataView = dataTable.DefaultView;
            // With AllowNew off, the grid shows no blank line for adding rows.
            dataView.AllowNew = false;
            dGridSearchResult.DataSource = dataView;
            dGridSearchAdded = true;
            // Zero rows shows the empty-result text instead of a count.
            if (dataTable.Rows.Count == 0)
            {
                lblSearchResult.Text = Properties.Resources.mbxNullSearchResult;
            }
            else
            {
                // For example, 12 rows gives mbxSearchResult1 + "12" + mbxSearchResult2.
                lblSearchResult.Text = Properties.Resources.mbxSearchResult1 + dataTable.Rows.Count.ToString() + Properties.Resources.mbxSearchResult2;
            }
            _catchDataSourceChangeInView = true;
        }

        /// <summary>
        /// True when the combo is on its first entry ("all") or shows the value.
        /// </summary>
        private static bool matchesChoice(ComboBox choice, string value)
        {
            // Index 0 is the "all" entry that fillSearchChoice puts first. -1 (nothing selected)
            // also matches everything. Otherwise the shown text must equal the value exactly, case
            // included.
            return choice.SelectedIndex <= 0 || choice.Text == value;
        }

        /// <summary>
        /// True when the date parses and its day lies between the two pickers' days, both ends
        /// included. Time of day is dropped on all three, so with pickers on the 1st and the 7th, a
        /// mission on the 7th at 18:00 is in range. An empty or unparsable date is never in range.
        /// </summary>
        private static bool inRange(string date, DateTimePicker from, DateTimePicker to)
        {
            DateTime value;
            // TryParse reads the text with the current culture's date formats.
            return DateTime.TryParse(date, out value) && value.Date >= from.Value.Date && value.Date <= to.Value.Date;
        }

        /// <summary>
        /// Sets every criterion back to "all": empty title, the first entry of each list, and date
        /// ranges from the first to the last date the weekly files hold; the result list is emptied.
        /// </summary>
        private void btnSearchCancel_Click(object sender, EventArgs e)
        {
            txtSearchTitle.Text = "";
            fillSearchChoice(cbxSearchType, "../../data/types.xml");
            fillSearchChoice(cbxSearchPri, "../../data/priority.xml");
            fillSearchChoice(cbxSearchState, "../../data/state.xml");
            // All three bounds start from today, so the default ranges always take in today, even
            // when every mission lies earlier or later. With no files, all four pickers show
            // today.
            DateTime first = DateTime.Today;
            DateTime lastInput = DateTime.Today;
            DateTime lastDeadline = DateTime.Today;
            // File order does not matter here, as only the earliest and latest dates are taken.
            foreach (string file in Directory.GetFiles("../../data/assignments/"))
            {
                DataSet readDataSet = new DataSet();
                readDataSet.ReadXml(file);
                if (readDataSet.Tables.Count == 0)
                {
                    continue;
                }
                foreach (DataRow mission in readDataSet.Tables[0].Rows)
                {
                    DateTime input, deadline;
                    // Start dates and deadlines both lower the shared first date, so both ranges
                    // begin at the earliest date of either kind.
                    if (DateTime.TryParse(mission["startDate"].ToString(), out input))
                    {
                        first = input < first ? input : first;
                        lastInput = input > lastInput ? input : lastInput;
                    }
                    if (DateTime.TryParse(mission["deadLine"].ToString(), out deadline))
                    {
                        first = deadline < first ? deadline : first;
                        lastDeadline = deadline > lastDeadline ? deadline : lastDeadline;
                    }
                }
                readDataSet.Dispose();
            }
            // first is never later than today or than either end, so each start picker is at or
            // before its end picker.
            dTimeSearchInputStart.Value = first;
            dTimeSearchInputEnd.Value = lastInput;
            dTimeSearchDeadlineStart.Value = first;
            dTimeSearchDeadlineEnd.Value = lastDeadline;
            ((DataView)dGridSearchResult.DataSource).Table.Clear();
            lblSearchResult.Text = "";
            dGridSearchAdded = false;
        }

        /// <summary>
        /// Fills a search list with "all" followed by the names of a list file (its first column).
        /// </summary>
        private static void fillSearchChoice(ComboBox choice, string listFile)
        {
            choice.Items.Clear();
            // "all" goes first so that index 0 means no filter in matchesChoice.
            choice.Items.Add(Properties.Resources.cbxSelectOptionAll);
            DataSet ds = new DataSet();
            ds.ReadXml(listFile);
            // Only the first column is read, whatever its name. A list file with no rows gives no
            // table, and Tables[0] then throws.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                choice.Items.Add(row[0].ToString());
            }
            ds.Dispose();
            // Setting index 0 shows "all". It raises SelectedIndexChanged only when the index
            // actually changes.
            choice.SelectedIndex = 0;
        }

        private void txtQuickSearch_Enter(object sender, EventArgs e)
        {
            // The box shows the resource hint as placeholder text. It is cleared on entry only
            // while unchanged, so typed text stays.
            if (txtQuickSearch.Text == Properties.Resources.txtQuickSearch)
            {
                txtQuickSearch.Text = "";
            }
        }

        private void txtQuickSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Marking the key handled keeps the Enter character from being processed further
                // by the text box.
                e.Handled = true;
                btnSearch_Click(sender, e);
            }
        }

        /// <summary>
        /// Quick search: the missions whose title holds the text, whatever their other values.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The hint text counts as empty, and an empty title matches every mission.
            string text = txtQuickSearch.Text == Properties.Resources.txtQuickSearch ? "" : txtQuickSearch.Text;
            // The reset comes first so that type, priority, state and the dates do not narrow the
            // quick search. The date ranges are widened to span every mission in the files.
            btnSearchCancel_Click(sender, e);
            txtSearchTitle.Text = text;
            tabConCheckMission.SelectedTab = tabPageSearch;
            // The work and personal boxes still apply, as btnSearchOk_Click checks them.
            btnSearchOk_Click(sender, e);
        }
    }
}
