using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Obvilia.Tests
{
    public class HelpTests
    {
        [Fact]
        public void HelpSearchFindsAShippedEntryAndOpensTheManualAtItsAnchor()
        {
            string root = TestEnv.FreshCopy();
            XmlDocument index = new XmlDocument();
            index.Load(Path.Combine(root, "help", TestEnv.Resource("helpFile")));
            // Child 0 of a help entry is its number and child 1 its question text.
            XmlNode entry = index.SelectSingleNode("//help[contains(question, '提醒')]");
            // A fake xdg-open records the address it is given.
            string bin = Path.Combine(root, "fakebin");
            string log = Path.Combine(root, "xdg-open.log");
            Directory.CreateDirectory(bin);
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + log + "'\n");
            // The script needs the executable bit to be found on PATH.
            Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // The fake is put first on PATH so it wins. PATH is process-wide and is restored in
            // finally.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);

            FormHelp help = new FormHelp();
            try
            {
                TestEnv.Field<TextBox>(help, "txtSearch").Text = "提醒";
                TestEnv.Call(help, "btnOk_Click", help, EventArgs.Empty);
                LinkLabel first = TestEnv.Field<LinkLabel>(help, "linkLblContent1");
                Assert.Equal("* " + entry.ChildNodes[1].InnerText, first.Text);

                string target = first.Links[0].LinkData.ToString();
                // The anchor is _Toc followed by the entry number plus helpStartLink. For example,
                // entry 3 with a start of 100 gives _Toc103.
                string anchor = "_Toc" + (Convert.ToInt32(entry.ChildNodes[0].InnerText) + Convert.ToInt32(TestEnv.Resource("helpStartLink")));
                Assert.Equal(Path.Combine(root, "help", TestEnv.Resource("helpHTM")) + "#" + anchor, target);
                Assert.Contains("<a name=\"" + anchor + "\">", File.ReadAllText(target.Substring(0, target.IndexOf('#'))));

                TestEnv.Call(help, "linkLblContent_LinkClicked", first, new LinkLabelLinkClickedEventArgs(first.Links[0]));
                // xdg-open runs as a separate process, so the log is polled for up to 5 s (50 ×
                // 100 ms).
                for (int i = 0; i < 50 && !File.Exists(log); i++)
                    Thread.Sleep(100);
                // echo adds the trailing newline.
                Assert.Equal("file://" + target + "\n", File.ReadAllText(log));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                help.Dispose();
            }
        }

        [Fact]
        public void RegistrationCodeOfFullLengthIsRefusedAndNotSaved()
        {
            TestEnv.FreshCopy();
            Form1 form = TestEnv.StartForm1();
            string before = File.ReadAllText("../../data/sysInfo.xml");
            string code = "";
            // The code is built from 16-character chunks until it is at least 652 long (656), then
            // cut to exactly 652.
            while (code.Length < 652)
                code += "0123456789ABCDEF";
            int refusals = 0, ticks = 0;
            bool entered = false;
            // The menu opens FormGeg modally: the timer enters the code, clicks 注册, closes the
            // message that follows and then the dialog (after 10 s any window left open).
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                ticks++;
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        refusals++;
                        f.Close();
                    }
                    else if (f is FormGeg && !entered)
                    {
                        entered = true;
                        TestEnv.Field<TextBox>(f, "txtRegCode").Text = code.Substring(0, 652);
                        // BeginInvoke defers the click until after this tick. Otherwise the
                        // message box the click opens modally would block the tick.
                        f.BeginInvoke(new Action(TestEnv.Field<Button>(f, "btnOk").PerformClick));
                    }
                    else if (f != form && (f is FormGeg && refusals > 0 || ticks > 50))
                    {
                        f.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                TestEnv.Call(form, "menuItem23_Click", form, EventArgs.Empty);

                Assert.True(entered);
                Assert.Equal(1, refusals);
                // A refused code must leave sysInfo.xml unchanged.
                Assert.Equal(before, File.ReadAllText("../../data/sysInfo.xml"));
            }
            finally
            {
                timer.Stop();
                form.Dispose();
            }
        }
    }
}
