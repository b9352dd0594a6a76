using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ImgDataGridControl;
using Xunit;

namespace Obvilia.Tests
{
    /// <summary>
    /// Every test starts from TestEnv.FreshCopy and a new Form1, so tests do not depend on each
    /// other. The assembly runs them one at a time because they share the data files and
    /// Application.OpenForms.
    /// </summary>
    public class MissionTests : IDisposable
    {
        Form1 form;
        FormConfig config;

        /// <summary>The main window on a fresh copy, as the first start builds it.</summary>
        Form1 Start()
        {
            this.form = TestEnv.StartForm1();
            return this.form;
        }

        /// <summary>
        /// xUnit disposes each test's instance after the test. The config window is disposed before
        /// the form it was built with.
        /// </summary>
        public void Dispose()
        {
            if (this.config != null)
                this.config.Dispose();
            if (this.form != null)
                this.form.Dispose();
        }

        /// <summary>
        /// This is the Sunday that starts the week, shifted by whole weeks. On a Wednesday
        /// (DayOfWeek 3), Sunday(0) is three days back and Sunday(1) is four days ahead. On a
        /// Sunday, Sunday(0) is today.
        /// </summary>
        static string Sunday(int weeks)
        {
            return DateTime.Today.AddDays(7 * weeks - (int)DateTime.Today.DayOfWeek).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// The path is relative to the working directory. ReadXml throws if that week has no file
        /// yet.
        /// </summary>
        static DataTable Week(int weeks)
        {
            DataSet ds = new DataSet();
            ds.ReadXml("../../data/assignments/" + Sunday(weeks) + ".xml");
            return ds.Tables[0];
        }

        /// <summary>
        /// This returns the first row with the title, or null. Callers index straight into the
        /// result, so a missing title fails as a NullReferenceException.
        /// </summary>
        static DataRow Mission(DataTable week, string title)
        {
            foreach (DataRow row in week.Rows)
            {
                if (row["title"].ToString() == title)
                    return row;
            }
            return null;
        }

        /// <summary>The grid row showing the mission with this id.</summary>
        static int GridRow(Form1 form, string grid, string id)
        {
            DataView view = (DataView)TestEnv.Field<ImgDataGrid>(form, grid).DataSource;
            for (int i = 0; i < view.Count; i++)
            {
                if (view[i]["id"].ToString() == id)
                    return i;
            }
            return -1;
        }

        /// <summary>A press on the modify (11) or sub-mission (12) button of a grid row.</summary>
        static void PressButton(Form1 form, string grid, int column, string id)
        {
            TestEnv.Call(form, column == 11 ? "HandleCellButtonModifyClick" : "HandleCellButtonSubMissionClick",
                         TestEnv.Field<ImgDataGrid>(form, grid), new DataGridCellButtonClickEventArgs(GridRow(form, grid, id)));
        }

        /// <summary>
        /// Runs action while a timer answers the modal dialogs it opens, newest first, with the
        /// answers in order; an answer closes its dialog. Whatever is still open after 30 s is closed.
        /// </summary>
        static void Answering(Action action, params Action<Form>[] answers)
        {
            List<Form> answered = new List<Form>();
            Exception failure = null;
            int ticks = 0;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                List<Form> open = new List<Form>();
                foreach (Form f in Application.OpenForms)
                {
                    // The main window is not modal, so only shown dialogs are collected here.
                    if (f.Modal && f.Visible)
                        open.Add(f);
                }
                // At 100 ms a tick, 300 ticks are 30 s. After that, every tick closes what is open
                // and answers nothing.
                if (++ticks > 300)
                {
                    open.ForEach(f => f.Close());
                    return;
                }
                // The newest dialog is the last one opened. If it has already been answered, it is
                // either still closing or waiting on a child dialog, so the tick leaves it alone.
                if (open.Count == 0 || answered.Contains(open[open.Count - 1]))
                    return;
                Form dialog = open[open.Count - 1];
                Action<Form> answer = answered.Count < answers.Length ? answers[answered.Count] : (Action<Form>)(f => f.Close());
                answered.Add(dialog);
                // The answer runs after the tick returns, inside the dialog's own loop. An answer
                // can therefore open another modal box, and the timer keeps ticking in that nested
                // loop to answer it.
                dialog.BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        answer(dialog);
                    }
                    catch (Exception e)
                    {
                        // Only the first failure is kept. Closing the dialog lets action return so
                        // the failure can be thrown.
                        failure = failure ?? e;
                        dialog.Close();
                    }
                });
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer is disposed even when action throws, so it cannot answer dialogs of a
                // later test.
                timer.Dispose();
            }
            if (failure != null)
                throw failure;
            Assert.Equal(answers.Length, answered.Count);
        }

        static void Click(Form dialog, string button)
        {
            TestEnv.Call(dialog, button, dialog, EventArgs.Empty);
        }

        static void SaveNewMission(Form dialog, string title)
        {
            TestEnv.Field<TextBox>(dialog, "txtTitle").Text = title;
            Click(dialog, "btnNewReturn_Click");
        }

        static string MessageText(Form box)
        {
            return TestEnv.Field<string>(box, "msgbox_text");
        }

        [Fact]
        public void NewMissionIsSavedIntoTheDisplayedWeekAndShown()
        {
            TestEnv.FreshCopy();
            Form1 form = Start();
            Answering(() => TestEnv.Call(form, "menuItem5_Click", form, EventArgs.Empty), d => SaveNewMission(d, "写周报"));

            // The fresh copy holds three missions, so the new one is row 3 with id 4. Top-level
            // missions store the text "null" as parentId.
            DataRow saved = Week(0).Rows[3];
            Assert.Equal("写周报", saved["title"]);
            Assert.Equal("4", saved["id"]);
            Assert.Equal("null", saved["parentId"]);
            Assert.Equal(TestEnv.Resource("stateUnfinished"), saved["state"]);
            Assert.True(GridRow(form, "dGrid", "4") >= 0);
        }

        [Fact]
        public void NextWeekBoxMovesTheDialogOnlyAndTheWindowKeepsItsWeekWhenCancelled()
        {
            TestEnv.FreshCopy();
            Form1 form = Start();
            Answering(() => TestEnv.Call(form, "menuItem5_Click", form, EventArgs.Empty), d =>
            {
                TestEnv.Field<CheckBox>(d, "cbxNextWeekMission").Checked = true;
                // Ticking the box already switches the window's week while the dialog is open.
                // Cancelling has to switch it back.
                Assert.Equal(Sunday(1), form.currDisplayMission);
                Click(d, "btnNewCancel_Click");
            });
            Assert.Equal(Sunday(0), form.currDisplayMission);
        }

        [Fact]
        public void SubMissionButtonAddsUnderItsRowAndIsRefusedOnASubMission()
        {
            TestEnv.FreshCopy();
            Form1 form = Start();
            // Mission 3 is the second parent in the dialog's list.
            Answering(() => PressButton(form, "dGrid", 12, "3"), d => SaveNewMission(d, "准备材料"));
            Assert.Equal("3", Mission(Week(0), "准备材料")["parentId"]);

            string refusal = null;
            // Mission 2 is a sub-mission, so the button shows a refusal box instead of the dialog.
            Answering(() => PressButton(form, "dGrid", 12, "2"), box => { refusal = MessageText(box); box.Close(); });
            Assert.Equal(TestEnv.Resource("mbxSubMissionForbidden"), refusal);
            // The three fresh missions plus the one added above make four; the refusal added
            // nothing.
            Assert.Equal(4, Week(0).Rows.Count);
        }

        [Fact]
        public void ModifyButtonSavesIntoTheWeekOfItsRow()
        {
            TestEnv.FreshCopy();
            Form1 form = Start();
            // Next week's file numbers its missions from 1, so the new mission's id collides with
            // this week's mission 1. The deadline is that week's Friday.
            form.insertNewMission("../../data/assignments/" + Sunday(1) + ".xml", "下周的任务", "", TestEnv.Resource("priCommon"), "1", TestEnv.Resource("typeOther"),
                                  Sunday(0), Convert.ToDateTime(Sunday(1)).AddDays(5).ToString("yyyy-MM-dd"), "null", TestEnv.Resource("stateUnfinished"), "work", "null");
            // Index 2 is the unfinished tab; its handler fills dGridHang.
            TestEnv.Field<TabControl>(form, "tabConCheckMission").SelectedIndex = 2;
            TestEnv.Call(form, "tabConCheckMission_SelectedIndexChanged", form, EventArgs.Empty);

            // Next week's mission 1 from the unfinished list; this week has a mission 1 too.
            Answering(() => PressButton(form, "dGridHang", 11, GridRowId(form, "下周的任务")), d =>
            {
                TestEnv.Field<TextBox>(d, "txtTitle").Text = "下周的任务（改）";
                Click(d, "btnUpdateOk_Click");
            });

            Assert.NotNull(Mission(Week(1), "下周的任务（改）"));
            // This week's mission 1 keeps its title, so the edit went by the row's week and not by
            // id alone.
            Assert.Equal(TestEnv.Resource("testTitleMain"), Week(0).Rows[0]["title"]);
            Assert.Equal(Sunday(0), form.currDisplayMission);
        }

        static string GridRowId(Form1 form, string title)
        {
            DataView view = (DataView)TestEnv.Field<ImgDataGrid>(form, "dGridHang").DataSource;
            for (int i = 0; i < view.Count; i++)
            {
                if (view[i]["title"].ToString() == title)
                    return view[i]["id"].ToString();
            }
            return null;
        }

        [Fact]
        public void DeleteInTheModifyDialogRemovesTheMissionWithItsSubMissions()
        {
            TestEnv.FreshCopy();
            string entry = "  <missions>\n    <source>{0}</source>\n    <title>{0}</title>\n    <frequency>0</frequency>\n    <privacy>work</privacy>\n"
                + "    <type>其他</type>\n    <priority>普通</priority>\n    <state>未完成</state>\n  </missions>\n";
            // Each source is "week/id". The three entries come from missions 1 to 3 of this week.
            File.WriteAllText("../../data/quickMissions.xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Obvilia_quickMissions>\n"
                + string.Format(entry, Sunday(0) + "/1") + string.Format(entry, Sunday(0) + "/2") + string.Format(entry, Sunday(0) + "/3") + "</Obvilia_quickMissions>\n");
            Form1 form = Start();
            // The delete click opens a confirmation inside the modify dialog, which becomes the
            // newest dialog and gets the second answer. Setting DialogResult closes a modal box.
            Answering(() => PressButton(form, "dGrid", 11, "1"), d => Click(d, "btnDel_Click"), box => box.DialogResult = DialogResult.Yes);

            DataTable week = Week(0);
            // Mission 2 is a sub-mission of 1, so only mission 3 remains.
            Assert.Equal(1, week.Rows.Count);
            Assert.Equal("3", week.Rows[0]["id"]);
            Assert.Equal(1, ((DataView)TestEnv.Field<ImgDataGrid>(form, "dGrid").DataSource).Count);
            // The frequent missions made of the deleted mission and its sub-mission go with them.
            DataSet quick = new DataSet();
            quick.ReadXml("../../data/quickMissions.xml");
            Assert.Equal(1, quick.Tables[0].Rows.Count);
            Assert.Equal(Sunday(0) + "/3", quick.Tables[0].Rows[0]["source"]);
        }

        [Fact]
        public void ModifyDialogOffersOtherParentsOnlyAndAClearedRepeatBoxEndsTheRepeat()
        {
            TestEnv.FreshCopy();
            Form1 form = Start();
            // Mission 3 has no sub-missions, so it may become one, under mission 1 but not itself.
            Answering(() => PressButton(form, "dGrid", 11, "3"), d =>
            {
                TestEnv.Field<CheckBox>(d, "checkBoxSubMission").Checked = true;
                DataTable parents = (DataTable)TestEnv.Field<ComboBox>(d, "cbxMainMission").DataSource;
                // Mission 2 is itself a sub-mission and mission 3 cannot be its own parent, which
                // leaves only mission 1.
                Assert.Equal(1, parents.Rows.Count);
                Assert.Equal("1", parents.Rows[0]["id"]);
                // Clearing the box again means OK saves mission 3 as top-level.
                TestEnv.Field<CheckBox>(d, "checkBoxSubMission").Checked = false;
                TestEnv.Field<CheckBox>(d, "checkBoxRepeatMission").Checked = true;
                TestEnv.Field<RadioButton>(d, "radButtonWeekly").Checked = true;
                Click(d, "btnUpdateOk_Click");
            });
            // Repeat entries are keyed "week/id".
            Assert.Contains("<id>" + Sunday(0) + "/3</id>", File.ReadAllText("../../data/repeatMissions.xml"));

            Answering(() => PressButton(form, "dGrid", 11, "3"), d =>
            {
                Assert.True(TestEnv.Field<CheckBox>(d, "checkBoxRepeatMission").Checked);
                TestEnv.Field<CheckBox>(d, "checkBoxRepeatMission").Checked = false;
                Click(d, "btnUpdateOk_Click");
            });
            Assert.DoesNotContain("<id>" + Sunday(0) + "/3</id>", File.ReadAllText("../../data/repeatMissions.xml"));
            Assert.Equal("null", Mission(Week(0), TestEnv.Resource("testTitle"))["parentId"]);
        }

        [Fact]
        public void FinishingAParentWithOpenSubMissionsFinishesThemOrKeepsAll()
        {
            TestEnv.FreshCopy();
            Form1 form = Start();
            form.insertNewMission("../../data/assignments/" + Sunday(0) + ".xml", "未完的子任务", "", TestEnv.Resource("priCommon"), "1", TestEnv.Resource("typeOther"),
                                  Sunday(0), Sunday(0), "1", TestEnv.Resource("stateUnfinished"), "work", "null");
            // The prompt only fires when the parent still has an open sub-mission, so the
            // unfinished one is added first.
            form.menuItem6_Click(form, EventArgs.Empty);
            string finished = TestEnv.Resource("stateFinished");

            // In the modify dialog the first button of the question keeps everything as it was.
            Answering(() => PressButton(form, "dGrid", 11, "1"), d =>
            {
                TestEnv.Field<ComboBox>(d, "cbxInsertState").SelectedValue = finished;
                Click(d, "btnUpdateOk_Click");
                // Keeping everything leaves the modify dialog open, so the test closes it itself.
                Assert.False(d.IsDisposed);
                d.Close();
            }, box => Click(box, "button1_Click"));
            Assert.Equal(TestEnv.Resource("stateUnfinished"), Mission(Week(0), "未完的子任务")["state"]);

            // Finished in the grid, the sub-missions follow and the note can be turned off.
            DataRowView parent = ((DataView)TestEnv.Field<ImgDataGrid>(form, "dGrid").DataSource)[GridRow(form, "dGrid", "1")];
            Answering(() =>
            {
                parent["state"] = finished;
                parent.EndEdit();
            }, box =>
            {
                TestEnv.Field<CheckBox>(box, "checkBox").Checked = true;
                Click(box, "button1_Click");
            });
            foreach (DataRow row in Week(0).Rows)
            {
                // Mission 3 is not a child of 1. The others are mission 1 and its sub-missions 2
                // and 4.
                if (row["id"].ToString() != "3")
                    Assert.Equal(finished, row["state"]);
            }
            DataSet config = new DataSet();
            config.ReadXml("../../data/config.xml");
            // The ticked box is stored so the question is not asked again.
            Assert.Equal("True", config.Tables[0].Rows[0]["noPromptFinishSons"]);
        }

        [Fact]
        public void QuickAddRefusesABlankTitleAndAddsATitledMission()
        {
            TestEnv.FreshCopy();
            Form1 form = Start();
            TextBox title = TestEnv.Field<TextBox>(form, "txtQMissionTitle");
            // The box starts with a placeholder text, and saving with it counts as a blank title.
            Assert.Equal(TestEnv.Resource("txtQMissionTitle"), title.Text);

            string refusal = null;
            Answering(() => TestEnv.Call(form, "btnOk_Click", form, EventArgs.Empty), box => { refusal = MessageText(box); box.Close(); });
            Assert.Equal(TestEnv.Resource("mbxBlankTitle"), refusal);
            Assert.Equal(3, Week(0).Rows.Count);

            // Clicking the box clears the placeholder.
            TestEnv.Call(form, "txtQMissionTitle_Click", title, EventArgs.Empty);
            Assert.Equal("", title.Text);
            title.Text = "打电话";
            TestEnv.Call(form, "btnOk_Click", form, EventArgs.Empty);
            DataRow added = Mission(Week(0), "打电话");
            Assert.Equal(TestEnv.Resource("priCommon"), added["priorityName"]);
            Assert.Equal("1", added["priorityValue"]);
            Assert.Equal(TestEnv.Resource("typeOther"), added["type"]);
            // After the add, the placeholder is back.
            Assert.Equal(TestEnv.Resource("txtQMissionTitle"), title.Text);
        }

        [Fact]
        public void DoubleClickedFrequentMissionIsAddedAndCountedUp()
        {
            TestEnv.FreshCopy();
            File.WriteAllText("../../data/quickMissions.xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Obvilia_quickMissions>\n  <missions>\n"
                + "    <source>alone/1</source>\n    <title>例会</title>\n    <frequency>0</frequency>\n    <privacy>personal</privacy>\n"
                + "    <type>会议</type>\n    <priority>重要</priority>\n    <state>进行中</state>\n  </missions>\n</Obvilia_quickMissions>\n");
            Form1 form = Start();
            ListView list = TestEnv.Field<ListView>(form, "listViewFreqMission");
            // Mono keeps the selection of a list only once the list has its window.
            Assert.NotEqual(IntPtr.Zero, list.Handle);
            list.Items[0].Selected = true;
            TestEnv.Call(form, "listViewFreqMission_DoubleClick", list, EventArgs.Empty);

            DataRow added = Mission(Week(0), "例会");
            Assert.Equal("会议", added["type"]);
            // The stored priority name maps to value 2, and one double click raises the frequency
            // from 0 to 1.
            Assert.Equal("2", added["priorityValue"]);
            Assert.Equal("进行中", added["state"]);
            Assert.Equal("personal", added["privacy"]);
            DataSet quick = new DataSet();
            quick.ReadXml("../../data/quickMissions.xml");
            Assert.Equal("1", quick.Tables[0].Rows[0]["frequency"]);
        }

        [Fact]
        public void RepeatMissionIsGeneratedIntoTheNewWeekWithLastWeeksOpenMissions()
        {
            TestEnv.FreshCopy();
            Form1 form = Start();
            Answering(() => TestEnv.Call(form, "menuItem5_Click", form, EventArgs.Empty), d =>
            {
                TestEnv.Field<CheckBox>(d, "checkBoxRepeatMission").Checked = true;
                TestEnv.Field<RadioButton>(d, "radButtonWeekly").Checked = true;
                SaveNewMission(d, "每周例会");
            });
            DataSet repeat = new DataSet();
            repeat.ReadXml("../../data/repeatMissions.xml");
            // The new mission was this week's fourth, so its repeat id is "week/4".
            Assert.Equal(Sunday(0) + "/4", repeat.Tables[0].Rows[0]["id"]);
            Assert.Equal("Weekly", repeat.Tables[0].Rows[0]["repeatType"]);

            // A week later, as the constructor finds it: this week's missions lie in last week's
            // file, and the week has none yet.
            File.Move("../../data/assignments/" + Sunday(0) + ".xml", "../../data/assignments/" + Sunday(-1) + ".xml");
            // Generation runs before last week's open missions are loaded, which gives the repeat
            // copy id 1.
            Assert.True((bool)TestEnv.Call(form, "autoGenFromRepeatMission"));
            TestEnv.Call(form, "loadLastWeekUnfinished");

            DataTable week = Week(0);
            Assert.Equal("每周例会", week.Rows[0]["title"]);
            // The generated deadline is the Friday of the week, its Sunday plus five days.
            Assert.Equal(Convert.ToDateTime(Sunday(0)).AddDays(5).ToString("yyyy-MM-dd"), week.Rows[0]["deadLine"]);
            Assert.Equal(TestEnv.Resource("stateUnfinished"), week.Rows[0]["state"]);
            // Last week's open missions come along after it; the finished sub-mission stays behind.
            List<string> titles = new List<string>();
            foreach (DataRow row in week.Rows)
                titles.Add(row["id"] + " " + row["title"]);
            // Mission 4 is last week's own unfinished copy of the repeat mission.
            Assert.Equal(new[] { "1 每周例会", "2 " + TestEnv.Resource("testTitleMain"), "3 " + TestEnv.Resource("testTitle"), "4 每周例会" }, titles);
        }

        [Fact]
        public void RepeatMissionListShowsEachSubMissionUnderItsParent()
        {
            TestEnv.FreshCopy();
            string entry = "  <missions>\n    <id>{0}</id>\n    <parentId>{1}</parentId>\n    <title>{2}</title>\n    <content></content>\n    <priorityName>普通</priorityName>\n"
                + "    <priorityValue>1</priorityValue>\n    <missionType>其他</missionType>\n    <repeatType>Weekly</repeatType>\n    <privacy>work</privacy>\n  </missions>\n";
            File.WriteAllText("../../data/repeatMissions.xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Obvilia_repeatMissions>\n"
                + string.Format(entry, "w/1", "null", "甲") + string.Format(entry, "w/2", "null", "乙") + string.Format(entry, "w/3", "w/1", "甲的子任务")
                + "</Obvilia_repeatMissions>\n");
            Form1 form = Start();
            // The window is kept in a field so Dispose closes it even when an assert fails.
            config = new FormConfig(2, form);
            config.Show();
            Application.DoEvents();

            List<string> titles = new List<string>();
            foreach (DataRowView row in (DataView)TestEnv.Field<DataGrid>(config, "dGirdRepeatMission").DataSource)
                titles.Add(row["title"].ToString());
            // The file lists 乙 before the sub-mission, yet the sub-mission is shown right under
            // its parent 甲.
            Assert.Equal(new[] { "甲", "甲的子任务", "乙" }, titles);
        }
    }
}
