using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using ImgDataGridControl;
using Obvilia.Properties;

namespace Obvilia
{
    public partial class Form1
    {
        private void menuItem5_Click(object sender, EventArgs e)
        {
            _WindowSwitchingInnner = true;
            new FormNewMission(this, false, null, false).ShowDialog();
            _WindowSwitchingInnner = false;
            reloadFreqMissions();
        }

        /// <summary>
        /// Reorders the repeat missions so that each parent is followed by its sub-missions. The
        /// rows stay where they are (the grid shows them by index); only their values move.
        /// </summary>
        public static void groupParents(DataTable dt)
        {
            List<string> ids = new List<string>();
            foreach (DataRow row in dt.Rows)
            {
                ids.Add(row["id"].ToString());
            }
            List<object[]> ordered = new List<object[]>();
            foreach (DataRow row in dt.Rows)
            {
                // A sub-mission whose parent is not in the table stands on its own.
                if (!ids.Contains(row["parentId"].ToString()))
                {
                    ordered.Add(row.ItemArray);
                    foreach (DataRow son in dt.Rows)
                    {
                        if (son["parentId"].ToString() == row["id"].ToString())
                        {
                            ordered.Add(son.ItemArray);
                        }
                    }
                }
            }
            for (int i = 0; i < ordered.Count; i++)
            {
                dt.Rows[i].ItemArray = ordered[i];
            }
            dt.AcceptChanges();
        }

        /// <summary>
        /// Columns 5, 8 and 10 of the mission grids are edited with a list of the types,
        /// priorities or states; 11 and 12 are the modify and add sub-mission buttons.
        /// </summary>
        private DataGridColumnStyle createMissionEditColumn(ImgDataGrid grid, int colNum)
        {
            if (colNum == 11 || colNum == 12)
            {
                string image = colNum == 11 ? "modify" : "subMission";
                DataGridButtonColumn button = new DataGridButtonColumn(colNum, "../../imgs/" + image + ".bmp", "../../imgs/" + image + "Pressed.bmp");
                if (colNum == 11)
                {
                    button.CellButtonClicked += HandleCellButtonModifyClick;
                }
                else
                {
                    button.CellButtonClicked += HandleCellButtonSubMissionClick;
                }
                grid.MouseDown += button.HandleMouseDown;
                grid.MouseUp += button.HandleMouseUp;
                return button;
            }
            string[] list = colNum == 5 ? new string[] { "types", "typeName" } : colNum == 8 ? new string[] { "priority", "name" } : new string[] { "state", "stateName" };
            DataSet ds = new DataSet();
            ds.ReadXml("../../data/" + list[0] + ".xml");
            return new DataGridComboBoxColumn(_missionColumns[colNum], ds.Tables[0], list[1], list[1], grid);
        }

        /// <summary>
        /// The modify dialog saves into the weekly file of currDisplayMission, so a row of the
        /// month, unfinished or search grid makes its own week the current one while the dialog
        /// is open.
        /// </summary>
        private void HandleCellButtonModifyClick(DataGrid sender, DataGridCellButtonClickEventArgs e)
        {
            DataRow row = ((DataView)sender.DataSource)[e.RowIndex].Row;
            string displayedWeek = currDisplayMission;
            if (row.Table.Columns.Contains("fileName"))
            {
                currDisplayMission = row["fileName"].ToString();
            }
            currDealId = row["id"].ToString();
            _WindowSwitchingInnner = true;
            new FormModifyMission(this, tabConCheckMission.SelectedIndex, currDisplayMission, currDealId).ShowDialog();
            _WindowSwitchingInnner = false;
            currDisplayMission = displayedWeek;
            reloadFreqMissions();
        }

        private void HandleCellButtonSubMissionClick(DataGrid sender, DataGridCellButtonClickEventArgs e)
        {
            DataRow row = ((DataView)sender.DataSource)[e.RowIndex].Row;
            _WindowSwitchingInnner = true;
            if (row["parentId"].ToString() != "null")
            {
                MessageBox.Show(Resources.mbxSubMissionForbidden);
            }
            else
            {
                string displayedWeek = currDisplayMission;
                if (row.Table.Columns.Contains("fileName"))
                {
                    currDisplayMission = row["fileName"].ToString();
                }
                new FormNewMission(this, true, row, false).ShowDialog();
                // A saved sub-mission shows its week on the week tab; otherwise nothing moved.
                if (tabConCheckMission.SelectedTab != tabPageWeek)
                {
                    currDisplayMission = displayedWeek;
                }
                reloadFreqMissions();
            }
            _WindowSwitchingInnner = false;
        }

        private void txtQMissionTitle_Click(object sender, EventArgs e)
        {
            if (txtQMissionTitle.Text == Resources.txtQMissionTitle)
            {
                txtQMissionTitle.Text = "";
            }
        }

        /// <summary>
        /// Adds the quick-add bar's mission to the displayed week.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string title = txtQMissionTitle.Text.Trim();
            int type = cbxQmissionType.FindStringExact(cbxQmissionType.Text);
            int pri = cbxQMissionPri.FindStringExact(cbxQMissionPri.Text);
            string error = null;
            if (title == "" || title == Resources.txtQMissionTitle)
            {
                error = Resources.mbxBlankTitle;
            }
            else if (type == -1 || cbxQmissionType.Text == Resources.mbxClickToAdd)
            {
                error = Resources.mbxWrongQuickMissionType;
            }
            else if (pri == -1 || cbxQMissionPri.Text == Resources.mbxClickToAdd)
            {
                error = Resources.mbxWrongQuickMissionPri;
            }
            if (error != null)
            {
                _WindowSwitchingInnner = true;
                MessageBox.Show(error);
                _WindowSwitchingInnner = false;
                return;
            }
            dGridMonthChanged = true;
            dGridHangChanged = true;
            insertNewMission("../../data/assignments/" + currDisplayMission + ".xml", title, "", cbxQMissionPri.Text, ((DataRowView)cbxQMissionPri.Items[pri])["priValue"].ToString(),
                             cbxQmissionType.Text, DateTime.Now.ToString("yyyy-MM-dd"), dTimePickerQmission.Value.ToString("yyyy-MM-dd"), "null", _stateUnfinished, "work", "null");
            menuItem6_Click(sender, e);
        }

        private void picBtnFreqMissionPageUp_Click(object sender, EventArgs e)
        {
            _currFreqMissionDisplayedPageNum--;
            loadFreqMissions();
        }

        private void picBtnFreqMissionPageDown_Click(object sender, EventArgs e)
        {
            _currFreqMissionDisplayedPageNum++;
            loadFreqMissions();
        }

        /// <summary>
        /// A click selects a frequent mission; the list takes the focus, so the selection shows.
        /// </summary>
        private void listViewFreqMission_Click(object sender, EventArgs e)
        {
            listViewFreqMission.Focus();
        }

        /// <summary>
        /// Adds the chosen frequent mission to the displayed week, due on the quick-add bar's
        /// date, and counts its use up.
        /// </summary>
        private void listViewFreqMission_DoubleClick(object sender, EventArgs e)
        {
            if (listViewFreqMission.SelectedItems.Count == 0)
            {
                return;
            }
            XmlDocument quickDoc = new XmlDocument();
            quickDoc.Load("../../data/quickMissions.xml");
            XmlNode quick = quickDoc.SelectSingleNode("descendant::missions[source='" + listViewFreqMission.SelectedItems[0].SubItems[1].Text + "']");
            XmlDocument priDoc = new XmlDocument();
            priDoc.Load("../../data/priority.xml");
            string priValue = priDoc.SelectSingleNode("descendant::priority[name='" + quick["priority"].InnerText + "']").LastChild.InnerText;
            dGridMonthChanged = true;
            dGridHangChanged = true;
            insertNewMission("../../data/assignments/" + currDisplayMission + ".xml", quick["title"].InnerText, "", quick["priority"].InnerText, priValue, quick["type"].InnerText,
                             DateTime.Now.ToString("yyyy-MM-dd"), dTimePickerQmission.Value.ToString("yyyy-MM-dd"), "null", quick["state"].InnerText, quick["privacy"].InnerText, "null");
            quick["frequency"].InnerText = (Convert.ToInt32(quick["frequency"].InnerText) + 1).ToString();
            quickDoc.Save("../../data/quickMissions.xml");
            menuItem6_Click(sender, e);
            loadFreqMissions();
        }
    }
}
