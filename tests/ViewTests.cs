using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ImgDataGridControl;
using Xunit;

namespace Obvilia.Tests
{
    public class ViewTests
    {
        /// <summary>
        /// Sunday of the week that is weeks away from this one. On a Thursday (4) with weeks 1,
        /// that is +3 days.
        /// </summary>
        static string Sunday(int weeks)
        {
            return DateTime.Today.AddDays(7 * weeks - (int)DateTime.Today.DayOfWeek).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// The mission runs from the week's Sunday to its Friday. "null" as parentId makes it a
        /// top-level mission.
        /// </summary>
        static void AddMission(Form1 form, int weeks, string title, string priority, string priValue, string parentId, string state, string privacy)
        {
            string sunday = Sunday(weeks);
            form.insertNewMission("../../data/assignments/" + sunday + ".xml", title, "", priority, priValue, TestEnv.Resource("typeOther"),
                                  sunday, Convert.ToDateTime(sunday).AddDays(5).ToString("yyyy-MM-dd"), parentId, state, privacy, "null");
        }

        /// <summary>
        /// Values are read in display order, so the callers can check ordering.
        /// </summary>
        static List<string> Shown(Form1 form, string grid, string column)
        {
            List<string> values = new List<string>();
            foreach (DataRowView row in (DataView)TestEnv.Field<ImgDataGrid>(form, grid).DataSource)
                values.Add(row[column].ToString());
            return values;
        }

        // The tab control raises SelectedIndexChanged only once the window is on screen.
        static void ShowTab(Form1 form, int index)
        {
            TestEnv.Field<TabControl>(form, "tabConCheckMission").SelectedIndex = index;
            TestEnv.Call(form, "tabConCheckMission_SelectedIndexChanged", form, EventArgs.Empty);
        }

        [Fact]
        public void NavigationMovesBetweenWeeksAndMonthsAndBack()
        {
            TestEnv.FreshCopy();
            Form1 form = TestEnv.StartForm1();
            AddMission(form, 1, "下周的任务", TestEnv.Resource("priCommon"), "1", "null", TestEnv.Resource("stateUnfinished"), "work");
            AddMission(form, 5, "五周后的任务", TestEnv.Resource("priCommon"), "1", "null", TestEnv.Resource("stateUnfinished"), "work");

            TestEnv.Call(form, "btnNextMission_Click", form, EventArgs.Empty);
            // currDisplayMission holds the Sunday date of the week shown.
            Assert.Equal(Sunday(1), form.currDisplayMission);
            Assert.Equal(new[] { "下周的任务" }, Shown(form, "dGrid", "title"));

            TestEnv.Call(form, "btnCurrMission_LinkClicked", form, null);
            // Back on this week, the three seeded missions are shown.
            Assert.Equal(3, Shown(form, "dGrid", "title").Count);
            TestEnv.Call(form, "btnLastMission_Click", form, EventArgs.Empty);
            // On fresh data the week before this one has no missions.
            Assert.Empty(Shown(form, "dGrid", "title"));

            // A picked date shows its week (Mono's picker raises ValueChanged only).
            TestEnv.Field<DateTimePicker>(form, "dTimeSelected").Value = Convert.ToDateTime(Sunday(5)).AddDays(3);
            Assert.Equal(new[] { "五周后的任务" }, Shown(form, "dGrid", "title"));

            // On the month tab the same buttons move by months.
            ShowTab(form, 1);
            Assert.Contains(TestEnv.Resource("testTitleMain"), Shown(form, "dGridMonth", "title"));
            // First day of next month.
            DateTime nextMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1);
            TestEnv.Call(form, "btnNextMission_Click", form, EventArgs.Empty);
            Assert.DoesNotContain(TestEnv.Resource("testTitleMain"), Shown(form, "dGridMonth", "title"));
            // Every row shown comes from a week file whose Sunday lies within 7 days before next
            // month or inside it. Those are the weeks that touch that month. For a month starting
            // on a Thursday, the Sunday 4 days earlier still counts.
            Assert.All(Shown(form, "dGridMonth", "fileName"), f => Assert.True(Convert.ToDateTime(f) < nextMonth.AddMonths(1) && Convert.ToDateTime(f) > nextMonth.AddDays(-7)));

            // Find missions opens the search page.
            TestEnv.Call(form, "menuItem14_Click", form, EventArgs.Empty);
            Assert.Equal(3, TestEnv.Field<TabControl>(form, "tabConCheckMission").SelectedIndex);
            form.Dispose();
        }

        [Fact]
        public void PrivacyBoxesAndTheUnfinishedTabFilterTheLists()
        {
            TestEnv.FreshCopy();
            Form1 form = TestEnv.StartForm1();
            AddMission(form, 0, "个人的事", TestEnv.Resource("priCommon"), "1", "null", TestEnv.Resource("stateUnfinished"), "personal");
            form.menuItem6_Click(form, EventArgs.Empty);
            // Four rows: the three seeded missions and the personal one added here.
            Assert.Equal(4, Shown(form, "dGrid", "title").Count);

            // Setting Checked raises CheckedChanged even when the window is not shown, and that
            // refilters the list.
            TestEnv.Field<CheckBox>(form, "cbxPersonalAffairs").Checked = false;
            Assert.DoesNotContain("个人的事", Shown(form, "dGrid", "title"));
            TestEnv.Field<CheckBox>(form, "cbxPersonalAffairs").Checked = true;
            TestEnv.Field<CheckBox>(form, "cbxWorks").Checked = false;
            // With works unticked only the personal mission remains, so the seeded missions are
            // all work.
            Assert.Equal(new[] { "个人的事" }, Shown(form, "dGrid", "title"));
            TestEnv.Field<CheckBox>(form, "cbxWorks").Checked = true;

            // The unfinished tab leaves the finished sub-mission out.
            ShowTab(form, 2);
            List<string> states = Shown(form, "dGridHang", "state");
            // The four missions minus the finished seeded sub-mission.
            Assert.Equal(3, states.Count);
            Assert.DoesNotContain(TestEnv.Resource("stateFinished"), states);
            form.Dispose();
        }

        [Fact]
        public void SortingByPriorityPutsTheHighestFirstWithChildrenAfterTheirParent()
        {
            TestEnv.FreshCopy();
            Form1 form = TestEnv.StartForm1();
            AddMission(form, 0, "紧急的任务", TestEnv.Resource("defaultPri1"), "3", "null", TestEnv.Resource("stateUnfinished"), "work");
            // Parent id "4" points to the mission added just above: the seeded ones hold ids 1 to
            // 3.
            AddMission(form, 0, "紧急任务的子任务", TestEnv.Resource("defaultPri4"), "0", "4", TestEnv.Resource("stateUnfinished"), "work");
            AddMission(form, 0, "次要的任务", TestEnv.Resource("defaultPri4"), "0", "null", TestEnv.Resource("stateUnfinished"), "work");
            form.menuItem6_Click(form, EventArgs.Empty);

            // Index 2 sorts by priority, and the selection change re-sorts the list at once.
            TestEnv.Field<ComboBox>(form, "cbxSortMode").SelectedIndex = 2;

            List<string> titles = Shown(form, "dGrid", "title");
            Assert.Equal("紧急的任务", titles[0]);
            // The sub-mission follows its parent even though its own value, 0, is the lowest.
            Assert.Equal("紧急任务的子任务", titles[1]);
            // priValue 0 is the lowest, so the top-level 0 mission sorts last.
            Assert.Equal("次要的任务", titles[titles.Count - 1]);
            Assert.Equal(titles.IndexOf(TestEnv.Resource("testTitleMain")) + 1, titles.IndexOf(TestEnv.Resource("testTitleSub")));
            form.Dispose();
        }

        [Fact]
        public void ClickingAParentsMarkFoldsAndShowsItsSubMissions()
        {
            TestEnv.FreshCopy();
            Form1 form = TestEnv.StartForm1();
            ImgDataGrid grid = TestEnv.Field<ImgDataGrid>(form, "dGrid");
            // Row index of mission 1 in the current display order.
            int main = Shown(form, "dGrid", "id").IndexOf("1");

            TestEnv.Call(form, "missionTip_CellButtonClicked", grid, new DataGridCellButtonClickEventArgs(main));
            Assert.DoesNotContain("2", Shown(form, "dGrid", "id"));
            // Folding removes rows, so the parent's index is looked up again.
            main = Shown(form, "dGrid", "id").IndexOf("1");
            Assert.Equal("fatherExpandable", Shown(form, "dGrid", "expandable")[main]);

            TestEnv.Call(form, "missionTip_CellButtonClicked", grid, new DataGridCellButtonClickEventArgs(main));
            List<string> ids = Shown(form, "dGrid", "id");
            Assert.Equal(ids.IndexOf("1") + 1, ids.IndexOf("2"));
            // An unfolded parent is marked fatherUnexpandable and a folded one fatherExpandable.
            Assert.Equal("fatherUnexpandable", Shown(form, "dGrid", "expandable")[ids.IndexOf("1")]);
            form.Dispose();
        }
    }
}
