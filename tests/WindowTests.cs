using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Xunit;

namespace Obvilia.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// The value lives under HKLM, so these tests need write access there.
        /// </summary>
        const string RunKey = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";

        /// <summary>
        /// Children are read by position, as the program writes them: 2 is hideToTray and 3 is
        /// autoRun.
        /// </summary>
        static string ConfigChild(int index)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load("../../data/config.xml");
            return xmlDoc.GetElementsByTagName("Obvilia_config")[0].ChildNodes[index].InnerText;
        }

        static object RunValue()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RunKey))
            {
                // GetValue returns null when the value is absent.
                return key.GetValue("ObviliaRun");
            }
        }

        /// <summary>
        /// The three menu items that show auto-start must always agree.
        /// </summary>
        static bool[] AutoRunTicks(Form1 form)
        {
            return new[]
            {
                TestEnv.Field<ToolStripMenuItem>(form, "menuItem71").Checked,
                TestEnv.Field<ToolStripMenuItem>(form, "menuItem9").Checked,
                TestEnv.Field<ToolStripMenuItem>(form, "toolStripMenuAutoRun").Checked
            };
        }

        [Fact]
        public void AutoStartOnWritesRunValueAndConfigOffRemovesBoth()
        {
            TestEnv.FreshCopy();
            using (Form1 form = TestEnv.StartForm1())
            {
                try
                {
                    // Fresh config has auto-start off, so the first click turns it on and the
                    // second turns it off.
                    TestEnv.Call(form, "toolStripMenuAutoRun_Click", form, EventArgs.Empty);
                    // The Run value is the running executable's path.
                    Assert.Equal(Application.ExecutablePath, RunValue());
                    Assert.Equal("True", ConfigChild(3));
                    Assert.Equal(new[] { true, true, true }, AutoRunTicks(form));

                    TestEnv.Call(form, "toolStripMenuAutoRun_Click", form, EventArgs.Empty);
                    Assert.Null(RunValue());
                    Assert.Equal("False", ConfigChild(3));
                    Assert.Equal(new[] { false, false, false }, AutoRunTicks(form));
                }
                finally
                {
                    // The value is removed even if an assertion failed, so the machine does not
                    // start the program at logon. Passing false stops DeleteValue from throwing
                    // when the value is already gone.
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RunKey, true))
                    {
                        key.DeleteValue("ObviliaRun", false);
                    }
                }
            }
        }

        [Fact]
        public void AutoStartRefusedByRegistryTellsTheUserAndChangesNothing()
        {
            TestEnv.FreshCopy();
            using (Form1 form = TestEnv.StartForm1())
            {
                // Without the Run key the handler cannot write its value.
                Registry.LocalMachine.DeleteSubKey(RunKey);
                bool dialogShown = false;
                // The handler shows a modal box that blocks the call. This WinForms timer ticks
                // inside the box's message loop and closes it.
                Timer closer = new Timer { Interval = 200 };
                closer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        // The box is matched by type name because it is listed in
                        // Application.OpenForms as a form.
                        if (open.GetType().Name == "MessageBoxForm")
                        {
                            dialogShown = true;
                            open.Close();
                            closer.Stop();
                            return;
                        }
                    }
                };
                try
                {
                    closer.Start();
                    TestEnv.Call(form, "toolStripMenuAutoRun_Click", form, EventArgs.Empty);
                }
                finally
                {
                    closer.Dispose();
                    // The key is recreated whether or not the click threw, so later runs find it
                    // again.
                    Registry.LocalMachine.CreateSubKey(RunKey).Close();
                }
                Assert.True(dialogShown);
                // After the refusal the config stays False and no item is ticked.
                Assert.Equal("False", ConfigChild(3));
                Assert.Equal(new[] { false, false, false }, AutoRunTicks(form));
            }
        }

        [Fact]
        public void SkinThreeIsRecordedAndItsImagesLoaded()
        {
            TestEnv.FreshCopy();
            using (Form1 form = TestEnv.StartForm1())
            {
                TestEnv.Call(form, "menuItem66_Click", form, EventArgs.Empty);

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load("../../data/userCustom.xml");
                Assert.Equal("skin3", xmlDoc.GetElementsByTagName("skins")[0].InnerText);
                Assert.Equal("skin3", Form1._currSkin);
                Assert.True(TestEnv.Field<ToolStripMenuItem>(form, "menuItem66").Checked);
                Assert.False(TestEnv.Field<ToolStripMenuItem>(form, "menuItem58").Checked);
                Assert.True(TestEnv.Field<ToolStripMenuItem>(form, "toolStripSkin3").Checked);

                // _skinPath is relative to the project root, hence "../../".
                string skin = "../../" + Form1._resolution._skinPath + "skin3/";
                using (Bitmap back = new Bitmap(skin + "otherFormBack.jpg"))
                using (Bitmap skin1Back = new Bitmap("../../" + Form1._resolution._skinPath + "skin1/otherFormBack.jpg"))
                {
                    // The two skins must differ at this pixel, or the next comparison would prove
                    // nothing.
                    Assert.NotEqual(skin1Back.GetPixel(0, 0), back.GetPixel(0, 0));
                    Assert.Equal(back.GetPixel(0, 0), ((Bitmap)form.BackgroundImage).GetPixel(0, 0));
                }
                using (Bitmap grid = new Bitmap(skin + "dGridBack.jpg"))
                {
                    // The grid's own background image must come from the same skin folder.
                    Assert.Equal(grid.GetPixel(0, 0), ((Bitmap)TestEnv.Field<ImgDataGridControl.ImgDataGrid>(form, "dGrid").fsBackGroundImage).GetPixel(0, 0));
                }
            }
        }

        [Fact]
        public void SkinsButtonOpensItsMenuOnAPlainClick()
        {
            TestEnv.FreshCopy();
            using (Form1 form = TestEnv.StartForm1())
            {
                // The window is shown so the menu has an on-screen button to open beside.
                form.Show();
                Application.DoEvents();
                ContextMenuStrip menu = TestEnv.Field<ContextMenuStrip>(form, "ctxMenuSkins");

                TestEnv.Call(form, "button3_Click", form, EventArgs.Empty);

                // An ordinary left click opens the menu; no right click is needed.
                Assert.True(menu.Visible);
                menu.Close();
            }
        }

        [Fact]
        public void TrayClickRestoresTheWindowHiddenInTheTray()
        {
            TestEnv.FreshCopy();
            using (Form1 form = TestEnv.StartForm1())
            {
                form.Show();
                Application.DoEvents();
                form.toolStripMenuHideToTray_Click(form, EventArgs.Empty);
                // Tray mode is recorded in config child 2.
                Assert.Equal("True", ConfigChild(2));
                // What Form1_Resize does when the window is minimised in tray mode.
                form.ShowInTaskbar = false;
                form.Visible = false;
                Application.DoEvents();

                TestEnv.Call(form, "trayNotifyIcon_Click", form, EventArgs.Empty);
                Application.DoEvents();

                // A tray click restores both the window and its taskbar entry.
                Assert.True(form.Visible);
                Assert.True(form.ShowInTaskbar);
                // Once the window is back, the restore item reads as the hide command again.
                Assert.Equal(TestEnv.Resource("tipHide"), TestEnv.Field<ToolStripMenuItem>(form, "toolStripMenuRecoverView").Text);
            }
        }
    }
}
