using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Xml;
using ImgDataGridControl;
using Xunit;

namespace Obvilia.Tests
{
    public class ReportTests
    {
        static string Sunday(int weeks)
        {
            return DateTime.Today.AddDays(7 * weeks - (int)DateTime.Today.DayOfWeek).ToString("yyyy-MM-dd");
        }

        static void AddMission(Form1 form, int weeks, string title, string memo, string type, string parentId, string state, string privacy)
        {
            string sunday = Sunday(weeks);
            form.insertNewMission("../../data/assignments/" + sunday + ".xml", title, memo, TestEnv.Resource("priCommon"), "1", type,
                                  sunday, Convert.ToDateTime(sunday).AddDays(5).ToString("yyyy-MM-dd"), parentId, state, privacy, "null");
        }

        static List<Form> OpenForms()
        {
            List<Form> forms = new List<Form>();
            foreach (Form f in Application.OpenForms)
            {
                forms.Add(f);
            }
            return forms;
        }

        /// <summary>
        /// Quit messages left behind by earlier tests in this process end the next modal loops at
        /// once; dialogs that close themselves on their first tick use them up.
        /// </summary>
        static void UsePendingQuits()
        {
            bool ticked = false;
            for (int i = 0; i < 20 && !ticked; i++)
            {
                using (Form probe = new Form())
                using (Timer timer = new Timer())
                {
                    timer.Interval = 10;
                    timer.Tick += delegate
                    {
                        ticked = true;
                        probe.Close();
                    };
                    timer.Start();
                    probe.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Runs open while a timer closes every message box (FormExport's "no printer" box first of
        /// all). Once a FormExport is on screen the timer hands it to inspect and closes it.
        /// </summary>
        static void WithMessageBoxesClosed(Action open, Action<FormExport> inspect)
        {
            UsePendingQuits();
            FormExport shown = null;
            ExceptionDispatchInfo failure = null;
            List<string> boxes = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in OpenForms())
                {
                    // The box is matched by type name only.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        boxes.Add(TestEnv.Field<string>(f, "msgbox_text"));
                        f.Close();
                    }
                    else if (inspect != null && shown == null && f is FormExport && f.Visible)
                    {
                        shown = (FormExport)f;
                        try
                        {
                            inspect(shown);
                        }
                        catch (Exception e)
                        {
                            // Rethrowing through ExceptionDispatchInfo keeps the assert's original
                            // stack.
                            failure = ExceptionDispatchInfo.Capture(e);
                        }
                        f.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                timer.Dispose();
            }
            if (failure != null)
            {
                failure.Throw();
            }
            Assert.True(inspect == null || shown != null, "no export window was shown: " + string.Join(" | ", boxes));
        }

        static string Preview(FormExport fe)
        {
            return TestEnv.Field<RichTextBox>(fe, "rtxBoxPreview").Text;
        }

        static string PlainText(string rtfFile)
        {
            using (RichTextBox box = new RichTextBox())
            {
                box.LoadFile(rtfFile, RichTextBoxStreamType.RichText);
                return box.Text;
            }
        }

        [Fact]
        public void WeekListExportHoldsEveryTitleAndTheMemoWhenAsked()
        {
            TestEnv.FreshCopy();
            using (Form1 form = TestEnv.StartForm1())
            {
                form.Show();
                // Braces and backslashes are RTF control characters, so the title checks that they
                // are escaped on export.
                AddMission(form, 0, "写周报 {草稿} C:\\docs", "先列提纲", TestEnv.Resource("typeOther"), "null", TestEnv.Resource("stateUnfinished"), "work");
                form.menuItem6_Click(form, EventArgs.Empty);
                string file = Path.GetFullPath("week.rtf");

                WithMessageBoxesClosed(() => TestEnv.Call(form, "menuItem12_Click", form, EventArgs.Empty), fe =>
                {
                    string preview = Preview(fe);
                    foreach (string title in new[] { TestEnv.Resource("testTitleMain"), TestEnv.Resource("testTitleSub"), TestEnv.Resource("testTitle"), "写周报 {草稿} C:\\docs" })
                    {
                        Assert.Contains(title, preview);
                    }
                    Assert.Contains("先列提纲", preview);

                    TestEnv.Field<CheckBox>(fe, "checkBoxMemo").Checked = false;
                    TestEnv.Call(fe, "saveToFile", file, false);
                });

                // Reading the file back through a RichTextBox compares plain text, not RTF
                // escapes.
                string text = PlainText(file);
                Assert.Contains("写周报 {草稿} C:\\docs", text);
                Assert.Contains(TestEnv.Resource("testTitleSub"), text);
                Assert.DoesNotContain("先列提纲", text);
                Assert.DoesNotContain(TestEnv.Resource("testMemo"), text);
                // Closing remembers the choice for the next export.
                XmlDocument custom = new XmlDocument();
                custom.Load("../../data/userCustom.xml");
                Assert.Equal("False", custom.DocumentElement["exportContainsMemo"].InnerText);
            }
        }

        [Fact]
        public void ReloadAppliesThePrivacyAndStateFilters()
        {
            TestEnv.FreshCopy();
            using (Form1 form = TestEnv.StartForm1())
            {
                AddMission(form, 0, "写周报", "先列提纲", TestEnv.Resource("typeOther"), "null", TestEnv.Resource("stateUnfinished"), "work");
                AddMission(form, 0, "收集数据", "找销售部", TestEnv.Resource("typeOther"), "4", TestEnv.Resource("stateFinished"), "work");
                AddMission(form, 0, "买菜", "", TestEnv.Resource("typeOther"), "null", TestEnv.Resource("stateUnfinished"), "personal");
                form.menuItem6_Click(form, EventArgs.Empty);
                // The week tab's table, as menuItem12 passes it.
                DataTable week = ((DataView)TestEnv.Field<ImgDataGrid>(form, "dGrid").DataSource).Table;
                FormExport fe = null;
                // The constructor alone builds the preview, so no export window is expected and
                // inspect is null.
                WithMessageBoxesClosed(() => fe = new FormExport(week, "week"), null);
                Assert.Contains("买菜", Preview(fe));

                // Work only: the personal mission goes.
                TestEnv.Field<ComboBox>(fe, "comboBoxTaskProperty").SelectedIndex = 0;
                TestEnv.Call(fe, "btnReload_Click", fe, EventArgs.Empty);
                Assert.DoesNotContain("买菜", Preview(fe));
                Assert.Contains("先列提纲", Preview(fe));

                // Unfinished unticked: the unfinished parent stays, title only, above its finished child.
                CheckedListBox states = TestEnv.Field<CheckedListBox>(fe, "cbxListBoxState");
                states.SetItemChecked(states.Items.IndexOf(TestEnv.Resource("stateUnfinished")), false);
                TestEnv.Call(fe, "btnReload_Click", fe, EventArgs.Empty);
                Assert.Contains("写周报", Preview(fe));
                Assert.DoesNotContain("先列提纲", Preview(fe));
                Assert.Contains("收集数据", Preview(fe));
                Assert.Contains("找销售部", Preview(fe));
                fe.Dispose();
            }
        }

        /// <summary>The text from a report's only heading of this type to the next heading.</summary>
        static string Section(string report, string type)
        {
            // Headings read "*   " plus the type. The assert requires exactly one heading of the
            // type. A section runs to the next heading, or to the end for the last one.
            string heading = "*   " + type;
            int start = report.IndexOf(heading);
            Assert.True(start >= 0 && start == report.LastIndexOf(heading), report);
            int end = report.IndexOf("*   ", start + heading.Length);
            return end < 0 ? report.Substring(start) : report.Substring(start, end - start);
        }

        [Fact]
        public void MonthReportGroupsMissionsByType()
        {
            TestEnv.FreshCopy();
            using (Form1 form = TestEnv.StartForm1())
            {
                string meeting = "会议";
                AddMission(form, 0, "周会", "", meeting, "null", TestEnv.Resource("stateUnfinished"), "work");
                AddMission(form, 0, "评审会", "", meeting, "null", TestEnv.Resource("stateFinished"), "work");
                AddMission(form, 0, "取消的会", "", meeting, "null", TestEnv.Resource("stateCancel"), "work");

                FormExport fe = null;
                WithMessageBoxesClosed(() => fe = new FormExport("monthReport"), null);
                string text = Preview(fe);
                // One heading per type, each mission in the section of its own type.
                string meetings = Section(text, meeting), others = Section(text, TestEnv.Resource("typeOther"));
                Assert.Contains("周会", meetings);
                Assert.Contains("评审会", meetings);
                Assert.Contains(TestEnv.Resource("testTitleMain"), others);
                Assert.Contains(TestEnv.Resource("testTitle"), others);
                // Reports leave cancelled missions out until that state is ticked.
                Assert.DoesNotContain("取消的会", text);
                fe.Dispose();
            }
        }

        [Fact]
        public void WeekReportReloadsAnotherChosenWeek()
        {
            TestEnv.FreshCopy();
            using (Form1 form = TestEnv.StartForm1())
            {
                AddMission(form, -1, "上周的事", "", TestEnv.Resource("typeOther"), "null", TestEnv.Resource("stateUnfinished"), "work");
                FormExport fe = null;
                WithMessageBoxesClosed(() => fe = new FormExport("weekReport"), null);
                Assert.Contains(TestEnv.Resource("testTitleMain"), Preview(fe));

                // The user picks a day of last week (Mono's picker raises ValueChanged only) and reloads.
                DateTimePicker picker = TestEnv.Field<DateTimePicker>(fe, "dTime");
                // The picked day is Wednesday of last week (its Sunday plus three). The reload
                // snaps it to that Sunday.
                picker.Value = Convert.ToDateTime(Sunday(-1)).AddDays(3);
                TestEnv.Call(fe, "btnReload_Click", fe, EventArgs.Empty);

                Assert.Equal(Sunday(-1), picker.Value.ToString("yyyy-MM-dd"));
                Assert.Contains("上周的事", Preview(fe));
                Assert.DoesNotContain(TestEnv.Resource("testTitleMain"), Preview(fe));
                fe.Dispose();
            }
        }

        static FormStat OpenStat(Form1 form)
        {
            TestEnv.Call(form, "menuItem28_Click", form, EventArgs.Empty);
            foreach (Form f in OpenForms())
            {
                if (f is FormStat)
                {
                    return (FormStat)f;
                }
            }
            return null;
        }

        [Fact]
        public void StatisticsCountUnfinishedAndOtherMissionsOfEveryWeek()
        {
            TestEnv.FreshCopy();
            using (Form1 form = TestEnv.StartForm1())
            {
                // With every week file gone, the statistics have nothing to count.
                foreach (string f in Directory.GetFiles("../../data/assignments"))
                {
                    File.Delete(f);
                }
                using (FormStat empty = OpenStat(form))
                {
                    Assert.Equal(TestEnv.Resource("msgStatNoResult"), TestEnv.Field<Label>(empty, "lblUnfinished").Text);
                    Assert.False(TestEnv.Field<LinkLabel>(empty, "linkLblMoreStat").Visible);
                }

                string unfinished = TestEnv.Resource("stateUnfinished"), type = TestEnv.Resource("typeOther");
                AddMission(form, 0, "a", "", type, "null", unfinished, "work");
                AddMission(form, 0, "b", "", type, "1", TestEnv.Resource("stateFinished"), "work");
                AddMission(form, 0, "c", "", type, "null", unfinished, "personal");
                AddMission(form, -1, "d", "", type, "null", TestEnv.Resource("stateFinished"), "work");
                AddMission(form, -1, "e", "", type, "null", TestEnv.Resource("stateCancel"), "work");
                // A week file without missions is not listed, which leaves two weeks.
                File.WriteAllText("../../data/assignments/" + Sunday(-2) + ".xml", "<Obvilia_missions />");

                using (FormStat stat = OpenStat(form))
                {
                    // Unfinished missions are a and c. The others are b, d and e, with cancelled
                    // counted among them. Weeks are listed oldest first.
                    Assert.Equal(2, TestEnv.Field<int>(stat, "_unfinishedItems"));
                    Assert.Equal(3, TestEnv.Field<int>(stat, "_otherItems"));
                    ListView weeks = TestEnv.Field<ListView>(stat, "listViewWeeks");
                    Assert.Equal(2, weeks.Items.Count);
                    Assert.Equal(new[] { Sunday(-1), "0", "2" }, new[] { weeks.Items[0].Text, weeks.Items[0].SubItems[1].Text, weeks.Items[0].SubItems[2].Text });
                    Assert.Equal(new[] { Sunday(0), "2", "1" }, new[] { weeks.Items[1].Text, weeks.Items[1].SubItems[1].Text, weeks.Items[1].SubItems[2].Text });
                }
            }
        }
    }
}
