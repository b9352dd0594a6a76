using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Obvilia.Tests
{
    public class RemindTests
    {
        /// <summary>
        /// This is the same Sunday as Sunday(0) in the other tests.
        /// </summary>
        static string WeekFile()
        {
            DateTime sunday = DateTime.Today.AddDays(-Convert.ToDouble(DateTime.Today.DayOfWeek));
            return "../../data/assignments/" + sunday.ToString("yyyy-MM-dd") + ".xml";
        }

        /// <summary>
        /// Missions start today with no parent. alertTime is "null" for none, or else an OLE
        /// Automation date as text.
        /// </summary>
        static void AddMission(Form1 form, string title, DateTime deadLine, string state, string alertTime)
        {
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            form.insertNewMission(WeekFile(), title, "", TestEnv.Resource("priCommon"), "1", TestEnv.Resource("typeOther"), today,
                                  deadLine.ToString("yyyy-MM-dd"), "null", state, "work", alertTime);
        }

        static string ConfigValue(string name)
        {
            DataSet ds = new DataSet();
            ds.ReadXml("../../data/config.xml");
            return ds.Tables[0].Rows[0][name].ToString();
        }

        /// <summary>Turns the mini notes on through the menu handler, from either state.</summary>
        static void EnableNotes(Form1 form)
        {
            // The handler toggles. When the notes are already on, the first call turns them off,
            // so the second call always leaves them on.
            if (Convert.ToBoolean(ConfigValue("enableSmartWindow")))
                TestEnv.Call(form, "mainMenuEnableMiniNotes_Click", null, EventArgs.Empty);
            TestEnv.Call(form, "mainMenuEnableMiniNotes_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// Runs the action; each FormRemind it shows is read (its list lines) and closed from a
        /// timer, so no modal dialog stays open. Returns one list per dialog shown.
        /// </summary>
        static List<List<string>> CloseReminders(Action action)
        {
            List<List<string>> shown = new List<List<string>>();
            Timer closer = new Timer();
            closer.Interval = 200;
            closer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is FormRemind)
                    {
                        List<string> lines = new List<string>();
                        foreach (object item in TestEnv.Field<ListBox>(open, "lstMissions").Items)
                            lines.Add(item.ToString());
                        shown.Add(lines);
                        open.Close();
                        break;
                    }
                }
            };
            closer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer is stopped before disposal, so no reminder from a later test is read.
                closer.Stop();
                closer.Dispose();
            }
            return shown;
        }

        [Fact]
        public void MissionDueTodayIsOfferedToFormRemindAndToTheNotes()
        {
            TestEnv.FreshCopy();
            Form1 form = TestEnv.StartForm1();
            AddMission(form, "今天交的报告", DateTime.Today, TestEnv.Resource("stateUnfinished"), "null");
            AddMission(form, "今天已做完", DateTime.Today, TestEnv.Resource("stateFinished"), "null");
            AddMission(form, "明天的会议", DateTime.Today.AddDays(1), TestEnv.Resource("stateDealing"), "null");

            // Only unfinished missions due today are listed. Finished ones and tomorrow's are left
            // out.
            string[] today = form.getTodayToFinishMissions();
            List<List<string>> shown = CloseReminders(() => TestEnv.Call(form, "checkRemind"));

            Assert.Contains("今天交的报告", today);
            Assert.DoesNotContain("今天已做完", today);
            Assert.DoesNotContain("明天的会议", today);
            Assert.Single(shown);
            Assert.Contains(shown[0], line => line.Contains("今天交的报告"));
            Assert.DoesNotContain(shown[0], line => line.Contains("今天已做完") || line.Contains("明天的会议"));
            form.Dispose();
        }

        [Fact]
        public void AlertTimeThatHasPassedRaisesTheAlertOnce()
        {
            TestEnv.FreshCopy();
            Form1._WindowSwithingInner = false;
            Form1 form = TestEnv.StartForm1();
            // One alert time is a minute ago and the other an hour ahead. A second tick must not
            // raise the passed alert again.
            AddMission(form, "到点提醒", DateTime.Today, TestEnv.Resource("stateUnfinished"), DateTime.Now.AddMinutes(-1).ToOADate().ToString());
            AddMission(form, "一小时后提醒", DateTime.Today, TestEnv.Resource("stateUnfinished"), DateTime.Now.AddHours(1).ToOADate().ToString());

            List<List<string>> first = CloseReminders(() => TestEnv.Call(form, "timerReminder_Tick", null, EventArgs.Empty));
            List<List<string>> second = CloseReminders(() => TestEnv.Call(form, "timerReminder_Tick", null, EventArgs.Empty));

            Assert.Single(first);
            Assert.Contains(first[0], line => line.Contains("到点提醒"));
            Assert.DoesNotContain(first[0], line => line.Contains("一小时后提醒"));
            Assert.Empty(second);
            if (form._FormNotes != null)
                form._FormNotes.Close();
            form.Dispose();
        }

        [Fact]
        public void EnablingMiniNotesWritesConfigAndOpensTheNotesWithTodaysMissions()
        {
            TestEnv.FreshCopy();
            Form1 form = TestEnv.StartForm1();
            AddMission(form, "便笺里的任务", DateTime.Today, TestEnv.Resource("stateUnfinished"), "null");

            EnableNotes(form);
            FormNotes notes = form._FormNotes;

            Assert.Equal("True", ConfigValue("enableSmartWindow"));
            Assert.NotNull(notes);
            Assert.True(notes.Visible);
            Assert.EndsWith("(" + form.getTodayToFinishMissions().Length + ")", TestEnv.Field<Label>(notes, "lblTitle").Text);
            List<string> rows = new List<string>();
            for (int i = 1; i <= 5; i++)
                rows.Add(TestEnv.Field<Label>(notes, "lblMission" + i).Text);
            Assert.Contains("便笺里的任务", rows);
            Assert.True(TestEnv.Field<ToolStripMenuItem>(form, "mainMenuEnableMiniNotes").Checked);
            Assert.True(TestEnv.Field<ToolStripMenuItem>(form, "menuItemEnableMiniNotes").Checked);

            TestEnv.Call(form, "mainMenuEnableMiniNotes_Click", null, EventArgs.Empty);

            Assert.Equal("False", ConfigValue("enableSmartWindow"));
            Assert.Null(form._FormNotes);
            Assert.True(notes.IsDisposed);
            Assert.False(TestEnv.Field<ToolStripMenuItem>(form, "mainMenuEnableMiniNotes").Checked);
            form.Dispose();
        }

        [Fact]
        public void ClosedMiniNotesComeBackOnATickWhenEnabled()
        {
            TestEnv.FreshCopy();
            Form1._WindowSwithingInner = false;
            Form1 form = TestEnv.StartForm1();
            AddMission(form, "又出现的任务", DateTime.Today, TestEnv.Resource("stateUnfinished"), "null");
            EnableNotes(form);
            form._FormNotes.Close();

            // A tick right after closing does not bring the notes back.
            TestEnv.Call(form, "timerReminder_Tick", null, EventArgs.Empty);
            Assert.Null(form._FormNotes);

            // Moving the last-shown time two hours back makes the next tick reopen the notes.
            typeof(Form1).GetField("_FormNotesLastShownTime", BindingFlags.NonPublic | BindingFlags.Instance)
                         .SetValue(form, DateTime.Now.AddHours(-2));
            TestEnv.Call(form, "timerReminder_Tick", null, EventArgs.Empty);

            Assert.NotNull(form._FormNotes);
            Assert.True(form._FormNotes.Visible);
            form._FormNotes.Close();
            form.Dispose();
        }
    }
}
