using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Obvilia.Tests
{
    public class BackupTests
    {
        /// <summary>
        /// Runs the action while a timer answers Mono's modal dialogs: the save dialog gets the file name and
        /// is accepted, a message box is closed. Returns the text of the last message box (null if none).
        /// </summary>
        static string AnswerDialogs(string fileName, Action action)
        {
            string message = null;
            // A Forms timer ticks on this thread, inside the modal loop of ShowDialog. That lets
            // it answer dialogs the action opens and waits on.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // The list is copied first because closing a dialog changes Application.OpenForms
                // while it is being enumerated.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // The save dialog is recognised by its editable file-name combo box. Every
                    // other modal form is treated as a message box.
                    ComboBox name = dialog.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (name != null)
                    {
                        name.Text = fileName;
                        ((IButtonControl)dialog.AcceptButton).PerformClick();
                    }
                    else
                    {
                        // Each message box overwrites this value, so only the last text is
                        // returned.
                        message = TestEnv.Field<string>(dialog, "msgbox_text");
                        dialog.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer is stopped before disposal so that no tick fires after the action has
                // returned.
                timer.Stop();
                timer.Dispose();
            }
            return message;
        }

        [Theory]
        [InlineData("ExportAllToolStripMenuItem_Click", "%", "Obvilia config files and assignments files patch by Bluefield Labs", "mbxSuccExportAll")]
        [InlineData("ExportDataToolStripMenuItem_Click", "$", "Obvilia assignment files patch by Bluefield Labs", "mbxSuccExportData")]
        [InlineData("ExportConfigToolStripMenuItem_Click", "#", "Obvilia config files patch by Bluefield Labs", "mbxSuccExportConfig")]
        public void ExportWritesTheEntriesTheImportReads(string handler, string identifier, string signatureStr, string succKey)
        {
            string root = TestEnv.FreshCopy();
            Form1 form = TestEnv.StartForm1();
            try
            {
                string backup = Path.Combine(root, "backup.cadr");

                string message = AnswerDialogs(backup, () => TestEnv.Call(form, handler, form, EventArgs.Empty));
                Assert.Equal(TestEnv.Resource(succKey), message);

                // Expected: the settings files are every file in data/ but sysInfo.xml (install and registration),
                // as many as the import takes (_configFileCount - 1); the data files are all of data/assignments/.
                int configCount = TestEnv.Field<int>(form, "_configFileCount") - 1;
                // sysInfo.xml is never part of a backup, so the expected settings files are the
                // rest of data/.
                string[] config = Directory.GetFiles(Path.Combine(root, "data")).Select(Path.GetFileName).Where(n => n != "sysInfo.xml").ToArray();
                Assert.Equal(configCount, config.Length);
                string[] data = Directory.GetFiles(Path.Combine(root, "data", "assignments")).Select(Path.GetFileName).ToArray();
                Assert.NotEmpty(data);
                // "$" exports data files only and "#" exports settings only, so the other list
                // must come out empty.
                if (identifier == "$")
                {
                    config = new string[0];
                }
                if (identifier == "#")
                {
                    data = new string[0];
                }

                // Read as ImportAllToolStripMenuItem_Click does: kind byte, signature, head, then each entry.
                string blockID = TestEnv.Field<string>(form, "_blockID");
                int blockSize = TestEnv.Field<int>(form, "_blockSize");
                List<string> configRead = new List<string>();
                List<string> dataRead = new List<string>();
                using (FileStream fs = File.Open(backup, FileMode.Open))
                {
                    // The first byte names the kind: % for all, $ for data, # for settings. These
                    // single-byte characters compare equal through Encoding.Default.
                    byte[] byteData = new byte[1];
                    fs.Read(byteData, 0, 1);
                    Assert.Equal(identifier, Encoding.Default.GetString(byteData));
                    byteData = new byte[signatureStr.Length];
                    fs.Read(byteData, 0, signatureStr.Length);
                    Assert.Equal(signatureStr, Encoding.Default.GetString(byteData));

                    byte[] tmpContentBuffer = new byte[blockSize];
                    long[] offsets = null;
                    // readFileHead reports a bad head with a message box. A null here means no box
                    // appeared, and the timer keeps a box from hanging the test.
                    Assert.Null(AnswerDialogs(null, () => offsets = (long[])TestEnv.Call(form, "readFileHead", fs, tmpContentBuffer)));
                    // There is one start offset per entry plus the end of the file. For example, 3
                    // entries give 4 offsets, and the last one equals fs.Length.
                    Assert.Equal(config.Length + data.Length + 1, offsets.Length);
                    Assert.Equal(fs.Length, offsets[offsets.Length - 1]);
                    fs.Position = offsets[0];
                    for (int i = 0; i < offsets.Length - 1; i++)
                    {
                        // An entry is blockID, file name, blockID, content. One whole block is
                        // read, the name is cut out between the two blockIDs, and the stream is
                        // rewound to just after the second. With a blockID of length k and a name
                        // of length m, content starts at the entry start + 2k + m. Character
                        // counts serve as byte offsets here, which holds while the names and
                        // blockID are single-byte.
                        int strLength = fs.Read(tmpContentBuffer, 0, blockSize);
                        string tmpStr = Encoding.Default.GetString(tmpContentBuffer);
                        tmpStr = tmpStr.Substring(blockID.Length, tmpStr.Length - blockID.Length);
                        string fileName = tmpStr.Substring(0, tmpStr.IndexOf(blockID));
                        fs.Position = fs.Position - strLength + blockID.Length + tmpStr.IndexOf(blockID) + blockID.Length;

                        // In a "%" backup the settings entries come first, so indexes below
                        // configCount are settings files.
                        bool isConfig = identifier == "#" || (identifier == "%" && i < configCount);
                        // An entry's content runs up to the next entry's start offset.
                        byte[] content = new byte[offsets[i + 1] - fs.Position];
                        fs.Read(content, 0, content.Length);
                        Assert.Equal(File.ReadAllBytes(Path.Combine(root, isConfig ? "data" : "data/assignments", fileName)), content);
                        (isConfig ? configRead : dataRead).Add(fileName);
                    }
                }
                // The lists are sorted before comparing because the order of entries in the backup
                // is not checked.
                Assert.Equal(config.OrderBy(n => n), configRead.OrderBy(n => n));
                Assert.Equal(data.OrderBy(n => n), dataRead.OrderBy(n => n));
            }
            finally
            {
                // The form is disposed even when an assertion fails, so later tests do not inherit
                // an open Form1.
                form.Dispose();
            }
        }

        [Fact]
        public void HeadLongerThanOneBlockIsReadWhole()
        {
            string root = TestEnv.FreshCopy();
            Form1 form = TestEnv.StartForm1();
            try
            {
                string assignments = Path.Combine(root, "data", "assignments");
                // Two hundred weekly files (2000-01-02.xml, 2000-01-09.xml, ...) make the offset
                // head longer than one _blockSize block.
                for (int i = 0; i < 200; i++)
                {
                    File.WriteAllText(Path.Combine(assignments, new DateTime(2000, 1, 2).AddDays(7 * i).ToString("yyyy-MM-dd") + ".xml"), "<Obvilia_missions />");
                }
                string backup = Path.Combine(root, "backup.cadr");
                AnswerDialogs(backup, () => TestEnv.Call(form, "ExportDataToolStripMenuItem_Click", form, EventArgs.Empty));

                string blockID = TestEnv.Field<string>(form, "_blockID");
                using (FileStream fs = File.Open(backup, FileMode.Open))
                {
                    // This skips the kind byte and the signature, so the stream stands at the
                    // head.
                    fs.Position = 1 + "Obvilia assignment files patch by Bluefield Labs".Length;
                    long[] offsets = null;
                    Assert.Null(AnswerDialogs(null, () => offsets = (long[])TestEnv.Call(form, "readFileHead", fs, new byte[TestEnv.Field<int>(form, "_blockSize")])));
                    Assert.Equal(Directory.GetFiles(assignments).Length + 1, offsets.Length);
                    Assert.Equal(fs.Length, offsets[offsets.Length - 1]);
                    byte[] lead = new byte[blockID.Length];
                    for (int i = 0; i < offsets.Length - 1; i++)
                    {
                        // Every recorded offset must land exactly on a blockID, including those
                        // read from blocks after the first.
                        fs.Position = offsets[i];
                        fs.Read(lead, 0, lead.Length);
                        Assert.Equal(blockID, Encoding.Default.GetString(lead));
                    }
                }
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void ExportWithASettingsFileMissingReportsFailure()
        {
            string root = TestEnv.FreshCopy();
            Form1 form = TestEnv.StartForm1();
            try
            {
                // remind.xml is one of the settings files a settings export needs. Without it the
                // export must report failure.
                File.Delete(Path.Combine(root, "data", "remind.xml"));

                string message = AnswerDialogs(Path.Combine(root, "backup.cadr"),
                    () => TestEnv.Call(form, "ExportConfigToolStripMenuItem_Click", form, EventArgs.Empty));
                Assert.Equal(TestEnv.Resource("mbxFailExportConfig"), message);
            }
            finally
            {
                form.Dispose();
            }
        }
    }
}
