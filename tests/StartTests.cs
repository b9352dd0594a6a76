using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ImgDataGridControl;
using Xunit;

namespace Obvilia.Tests
{
    public class StartTests
    {
        /// <summary>
        /// DayOfWeek is 0 on Sunday, so on a Sunday this is today's file.
        /// </summary>
        static string ThisWeekFile()
        {
            string sunday = DateTime.Today.AddDays(-(int)DateTime.Today.DayOfWeek).ToString("yyyy-MM-dd");
            return "../../data/assignments/" + sunday + ".xml";
        }

        [Fact]
        public void FirstStartSeedsThisWeeksThreeMissionsAndShowsThem()
        {
            TestEnv.FreshCopy();
            Form1 form = TestEnv.StartForm1();
            try
            {
                Assert.False(form.IsDisposed);
                // An unregistered start shows the decrypted trial title.
                Assert.Equal(FormConfig.decryptPwd(TestEnv.Resource("titleTrial")), form.Text);

                DataSet week = new DataSet();
                week.ReadXml(ThisWeekFile());
                DataTable missions = week.Tables[0];
                // The first start seeds ids 1 to 3, and mission 2 has mission 1 as its parent.
                Assert.Equal(3, missions.Rows.Count);
                Assert.Equal(new[] { "1", "2", "3" }, new[] { missions.Rows[0]["id"], missions.Rows[1]["id"], missions.Rows[2]["id"] });
                Assert.Equal("1", missions.Rows[1]["parentId"]);

                // The cast fails if the grid is ever bound to something other than a DataView.
                DataView shown = (DataView)TestEnv.Field<ImgDataGrid>(form, "dGrid").DataSource;
                Assert.Equal(3, shown.Count);
                int main = -1;
                for (int i = 0; i < shown.Count; i++)
                {
                    if (shown[i]["id"].ToString() == "1")
                        main = i;
                }
                // The sub-mission is shown right after its parent.
                Assert.Equal("2", shown[main + 1]["id"]);
                // "son" marks the row as a sub-mission.
                Assert.Equal("son", shown[main + 1]["expandable"]);
                Assert.Equal(TestEnv.Resource("testTitleMain"), shown[main]["title"]);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void AdsAreNavigatedOnTheWindowsOwnThread()
        {
            TestEnv.FreshCopy();
            Form1 form = TestEnv.StartForm1();
            try
            {
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                List<int> threads = new List<int>();
                TestEnv.Field<AxSHDocVw.AxWebBrowser>(form, "axWebBrowser").NavigateComplete2 += delegate { lock (threads) threads.Add(Thread.CurrentThread.ManagedThreadId); };
                TestEnv.Call(form, "loadAds");
                // This waits at most 300 × 100 ms = 30 s and stops after two navigations. DoEvents
                // pumps messages so the browser can raise its events.
                for (int i = 0; i < 300 && threads.Count < 2; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                Assert.NotEmpty(threads);
                // Every navigation event must arrive on the thread that owns the window.
                Assert.All(threads, id => Assert.Equal(Thread.CurrentThread.ManagedThreadId, id));
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void SecondStartClosesBehindTheLicenceCheck()
        {
            TestEnv.FreshCopy();
            // The first start seeds the data. The second start then meets data that is no longer
            // fresh.
            TestEnv.StartForm1().Dispose();
            string seeded = File.ReadAllText(ThisWeekFile());

            Form1 second = TestEnv.StartForm1();

            Assert.True(second.IsDisposed);
            // The week file is byte-for-byte unchanged, so the closing start wrote nothing.
            Assert.Equal(seeded, File.ReadAllText(ThisWeekFile()));
        }
    }
}
