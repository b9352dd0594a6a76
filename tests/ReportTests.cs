using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Obvilia.Tests
{
    public class ReportTests
    {
        static readonly DateTime Sunday = DateTime.Today.AddDays(-(int)DateTime.Today.DayOfWeek);

        /// <summary>Fresh data copy with the states, skin and resolution FormExport reads from Form1.</summary>
        static void Prepare()
        {
            TestEnv.FreshCopy();
            Form1.initStateAndType();
            DataSet ds = new DataSet();
            ds.ReadXml("../../data/userCustom.xml");
            Form1._currSkin = ds.Tables[0].Rows[0]["skins"].ToString();
        }

        /// <summary>Writes a weekly file; each mission is id, parentId, title, content, type, state, privacy.</summary>
        static void WriteWeek(DateTime sunday, params string[][] missions)
        {
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><Obvilia_missions>");
            string day = sunday.ToString("yyyy-MM-dd");
            foreach (string[] m in missions)
            {
                xml.AppendFormat("<Missions><id>{0}</id><parentId>{1}</parentId><title>{2}</title><content>{3}</content>"
                    + "<priorityName>{7}</priorityName><priorityValue>1</priorityValue><type>{4}</type><startDate>{8}</startDate>"
                    + "<deadLine>{8}</deadLine><state>{5}</state><privacy>{6}</privacy><alertTime>null</alertTime></Missions>",
                    m[0], m[1], m[2], m[3], m[4], m[5], m[6], Form1._priCommon, day);
            }
            xml.Append("</Obvilia_missions>");
            File.WriteAllText("../../data/assignments/" + day + ".xml", xml.ToString());
        }

        /// <summary>
        /// Opens FormExport while a timer closes the modal "no printer" box its constructor shows.
        /// </summary>
        static FormExport Open(Func<FormExport> create)
        {
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!(f is FormExport))
                    {
                        f.Close();
                        break;
                    }
                }
            };
            timer.Start();
            try
            {
                return create();
            }
            finally
            {
                timer.Dispose();
            }
        }

        static string PlainText(string rtfFile)
        {
            using (RichTextBox box = new RichTextBox())
            {
                box.LoadFile(rtfFile, RichTextBoxStreamType.RichText);
                return box.Text;
            }
        }

        static DataTable WeekGridTable()
        {
            DataTable dt = new DataTable();
            foreach (string c in new[] { "id", "parentId", "title", "content", "deadLine", "priority", "state", "privacy" })
                dt.Columns.Add(c);
            string day = Sunday.ToString("yyyy-MM-dd");
            dt.Rows.Add("1", "null", "写周报 {草稿} C:\\docs", "先列提纲", day, Form1._priCommon, Form1._stateUnfinished, "work");
            dt.Rows.Add("2", "1", "收集数据", "找销售部", day, Form1._priCommon, Form1._stateFinished, "work");
            dt.Rows.Add("3", "null", "买菜", "", day, Form1._priCommon, Form1._stateUnfinished, "personal");
            return dt;
        }

        [Fact]
        public void WeekListRtfHoldsEveryTitleAndTheMemoWhenAsked()
        {
            Prepare();
            FormExport fe = Open(() => new FormExport(WeekGridTable(), "week"));
            CheckBox memo = TestEnv.Field<CheckBox>(fe, "checkBoxMemo");
            TestEnv.Field<ComboBox>(fe, "comboBoxTaskProperty").SelectedIndex = 2;
            string file = Path.GetFullPath("week.rtf");

            memo.Checked = true;
            TestEnv.Call(fe, "saveToFile", file, false);
            string text = PlainText(file);
            Assert.Contains("写周报 {草稿} C:\\docs", text);
            Assert.Contains("收集数据", text);
            Assert.Contains("买菜", text);
            Assert.Contains("先列提纲", text);
            Assert.Contains("找销售部", text);

            memo.Checked = false;
            TestEnv.Call(fe, "saveToFile", file, false);
            text = PlainText(file);
            Assert.Contains("收集数据", text);
            Assert.DoesNotContain("先列提纲", text);
            fe.Dispose();
        }

        [Fact]
        public void ReloadAppliesThePrivacyAndStateFilters()
        {
            Prepare();
            FormExport fe = Open(() => new FormExport(WeekGridTable(), "week"));
            RichTextBox preview = TestEnv.Field<RichTextBox>(fe, "rtxBoxPreview");
            Assert.Contains("买菜", preview.Text);

            // Work only: the personal mission goes.
            TestEnv.Field<ComboBox>(fe, "comboBoxTaskProperty").SelectedIndex = 0;
            TestEnv.Call(fe, "btnReload_Click", null, EventArgs.Empty);
            Assert.DoesNotContain("买菜", preview.Text);
            Assert.Contains("收集数据", preview.Text);

            // Unfinished unticked: the unfinished parent stays, title only, above its finished child.
            TestEnv.Field<CheckBox>(fe, "checkBoxMemo").Checked = true;
            CheckedListBox states = TestEnv.Field<CheckedListBox>(fe, "cbxListBoxState");
            states.SetItemChecked(states.Items.IndexOf(Form1._stateUnfinished), false);
            TestEnv.Call(fe, "btnReload_Click", null, EventArgs.Empty);
            Assert.Contains("写周报", preview.Text);
            Assert.DoesNotContain("先列提纲", preview.Text);
            Assert.Contains("收集数据", preview.Text);
            Assert.Contains("找销售部", preview.Text);
            fe.Dispose();
        }

        [Fact]
        public void MonthReportGroupsMissionsByType()
        {
            Prepare();
            WriteWeek(Sunday,
                new[] { "1", "null", "周会", "", "会议", Form1._stateUnfinished, "work" },
                new[] { "2", "null", "整理桌面", "", Form1._typeOthers, Form1._stateFinished, "work" },
                new[] { "3", "null", "评审会", "", "会议", Form1._stateFinished, "work" },
                new[] { "4", "null", "取消的会", "", "会议", Form1._stateCancel, "work" });
            FormExport fe = Open(() => new FormExport("monthReport"));
            string file = Path.GetFullPath("month.rtf");
            TestEnv.Call(fe, "saveReportToFile", file, false);
            string text = PlainText(file);

            int meetings = text.IndexOf("*   会议");
            int others = text.IndexOf("*   " + Form1._typeOthers);
            Assert.True(meetings >= 0 && others >= 0, text);
            Assert.Equal(meetings, text.LastIndexOf("*   会议"));
            int first = text.IndexOf("周会"), second = text.IndexOf("评审会"), third = text.IndexOf("整理桌面");
            Assert.True(meetings < first && meetings < second && others < third, text);
            Assert.True((first < others) == (second < others), text);
            // Reports leave cancelled missions out until that state is ticked.
            Assert.DoesNotContain("取消的会", text);
            fe.Dispose();
        }

        [Fact]
        public void WeekReportReloadsAnotherChosenWeek()
        {
            Prepare();
            WriteWeek(Sunday, new[] { "1", "null", "本周的事", "", Form1._typeOthers, Form1._stateUnfinished, "work" });
            WriteWeek(Sunday.AddDays(-7), new[] { "1", "null", "上周的事", "", Form1._typeOthers, Form1._stateUnfinished, "work" });
            FormExport fe = Open(() => new FormExport("weekReport"));
            RichTextBox preview = TestEnv.Field<RichTextBox>(fe, "rtxBoxPreview");
            Assert.Contains("本周的事", preview.Text);

            DateTimePicker picker = TestEnv.Field<DateTimePicker>(fe, "dTime");
            picker.Value = Sunday.AddDays(-4);
            TestEnv.Call(fe, "dTime_CloseUp", picker, EventArgs.Empty);
            TestEnv.Call(fe, "btnReload_Click", null, EventArgs.Empty);

            Assert.Equal(Sunday.AddDays(-7), picker.Value.Date);
            Assert.Contains("上周的事", preview.Text);
            Assert.DoesNotContain("本周的事", preview.Text);
            fe.Dispose();
        }

        [Fact]
        public void StatisticsCountUnfinishedAndOtherMissionsOfAllWeeks()
        {
            Prepare();
            foreach (string f in Directory.GetFiles("../../data/assignments"))
                File.Delete(f);
            using (FormStat empty = new FormStat(Form1._stateUnfinished))
            {
                Assert.Equal(0, TestEnv.Field<ListView>(empty, "listViewWeeks").Items.Count);
                Assert.False(TestEnv.Field<LinkLabel>(empty, "linkLblMoreStat").Visible);
            }

            WriteWeek(Sunday,
                new[] { "1", "null", "a", "", Form1._typeOthers, Form1._stateUnfinished, "work" },
                new[] { "2", "1", "b", "", Form1._typeOthers, Form1._stateFinished, "work" },
                new[] { "3", "null", "c", "", Form1._typeOthers, Form1._stateUnfinished, "personal" });
            WriteWeek(Sunday.AddDays(-7),
                new[] { "1", "null", "d", "", Form1._typeOthers, Form1._stateFinished, "work" },
                new[] { "2", "null", "e", "", Form1._typeOthers, Form1._stateCancel, "work" });
            File.WriteAllText("../../data/assignments/" + Sunday.AddDays(-14).ToString("yyyy-MM-dd") + ".xml", "<Obvilia_missions />");

            using (FormStat fs = new FormStat(Form1._stateUnfinished))
            {
                Assert.Equal(2, TestEnv.Field<int>(fs, "_unfinishedItems"));
                Assert.Equal(3, TestEnv.Field<int>(fs, "_otherItems"));
                ListView weeks = TestEnv.Field<ListView>(fs, "listViewWeeks");
                Assert.Equal(2, weeks.Items.Count);
                Assert.Equal(Sunday.AddDays(-7).ToString("yyyy-MM-dd"), weeks.Items[0].Text);
                Assert.Equal("0", weeks.Items[0].SubItems[1].Text);
                Assert.Equal("2", weeks.Items[0].SubItems[2].Text);
                Assert.Equal("2", weeks.Items[1].SubItems[1].Text);
                Assert.Equal("1", weeks.Items[1].SubItems[2].Text);
            }
        }
    }
}
