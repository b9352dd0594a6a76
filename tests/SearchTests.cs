using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ImgDataGridControl;
using Xunit;

namespace Obvilia.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// weeks counts from this week. On a Wednesday (DayOfWeek 3) with weeks 2, that is +11
        /// days, the Sunday two weeks on. The week file is named after that Sunday. The mission
        /// ends on the Friday of that week.
        /// </summary>
        static void AddMission(Form1 form, int weeks, string title, string state)
        {
            string sunday = DateTime.Today.AddDays(7 * weeks - (int)DateTime.Today.DayOfWeek).ToString("yyyy-MM-dd");
            form.insertNewMission("../../data/assignments/" + sunday + ".xml", title, "", TestEnv.Resource("priCommon"), "1", TestEnv.Resource("typeOther"),
                                  DateTime.Today.ToString("yyyy-MM-dd"), Convert.ToDateTime(sunday).AddDays(5).ToString("yyyy-MM-dd"), "null", state, "work", "null");
        }

        static List<string> Found(Form1 form)
        {
            List<string> values = new List<string>();
            foreach (DataRowView row in (DataView)TestEnv.Field<ImgDataGrid>(form, "dGridSearchResult").DataSource)
                values.Add(row["title"] + "@" + row["fileName"]);
            return values;
        }

        [Fact]
        public void TitleSearchFindsMatchesInEveryWeekAndTheStateNarrowsIt()
        {
            TestEnv.FreshCopy();
            Form1 form = TestEnv.StartForm1();
            AddMission(form, 2, "季度报告初稿", TestEnv.Resource("stateUnfinished"));
            AddMission(form, 3, "季度报告定稿", TestEnv.Resource("stateFinished"));
            AddMission(form, 3, "其他事情", TestEnv.Resource("stateUnfinished"));
            TestEnv.Call(form, "btnSearchCancel_Click", form, EventArgs.Empty);

            TestEnv.Field<TextBox>(form, "txtQuickSearch").Text = "季度报告";
            TestEnv.Call(form, "btnSearch_Click", form, EventArgs.Empty);

            // Tab 3 is the search page, and the quick search switches to it.
            Assert.Equal(3, TestEnv.Field<TabControl>(form, "tabConCheckMission").SelectedIndex);
            List<string> found = Found(form);
            // Three missions were added and the two that contain the text match.
            Assert.Equal(2, found.Count);
            // fileName is the week file's Sunday, so this match carries the Sunday of week 2.
            Assert.Contains("季度报告初稿@" + DateTime.Today.AddDays(14 - (int)DateTime.Today.DayOfWeek).ToString("yyyy-MM-dd"), found);
            // The label is built as prefix + count + suffix.
            Assert.Equal(TestEnv.Resource("mbxSearchResult1") + "2" + TestEnv.Resource("mbxSearchResult2"), TestEnv.Field<Label>(form, "lblSearchResult").Text);

            ComboBox state = TestEnv.Field<ComboBox>(form, "cbxSearchState");
            state.SelectedItem = TestEnv.Resource("stateFinished");
            form.btnSearchOk_Click(form, EventArgs.Empty);
            // Asking for the finished state leaves only the week-3 match.
            Assert.Equal(new[] { "季度报告定稿@" + DateTime.Today.AddDays(21 - (int)DateTime.Today.DayOfWeek).ToString("yyyy-MM-dd") }, Found(form));

            TestEnv.Field<TextBox>(form, "txtSearchTitle").Text = "没有这个任务";
            form.btnSearchOk_Click(form, EventArgs.Empty);
            Assert.Empty(Found(form));
            // An empty result shows its own message rather than a count of zero.
            Assert.Equal(TestEnv.Resource("mbxNullSearchResult"), TestEnv.Field<Label>(form, "lblSearchResult").Text);
            form.Dispose();
        }
    }
}
