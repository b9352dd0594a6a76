using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Obvilia.Tests
{
    /// <summary>
    /// xUnit creates one instance per test and disposes it, so each test's windows are released
    /// here.
    /// </summary>
    public class ConfigTests : IDisposable
    {
        Form1 main;
        FormConfig config;

        /// <summary>Opens the settings window on a fresh copy the way menuItem21 does.</summary>
        FormConfig OpenConfig(int page)
        {
            TestEnv.FreshCopy();
            this.main = TestEnv.StartForm1();
            this.config = new FormConfig(page, this.main);
            this.config.Show();
            // This lets the messages queued by Show run before the test reads or changes controls.
            Application.DoEvents();
            return this.config;
        }

        public void Dispose()
        {
            // Either field stays null when a test fails before creating that form.
            if (this.config != null)
            {
                this.config.Dispose();
            }

            if (this.main != null)
            {
                this.main.Dispose();
            }
        }

        /// <summary>Runs action, closing each message box it shows; returns their texts.</summary>
        static List<string> ClosingMessageBoxes(Action action)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // The forms are copied first because Close removes them from
                // Application.OpenForms.
                List<Form> forms = new List<Form>();
                foreach (Form f in Application.OpenForms)
                {
                    forms.Add(f);
                }

                foreach (Form f in forms)
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add(TestEnv.Field<string>(f, "msgbox_text"));
                        f.Close();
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
                timer.Dispose();
            }

            return texts;
        }

        static List<string> ClickOk(Form form)
        {
            return ClosingMessageBoxes(() => TestEnv.Call(form, "btnOk_Click", null, EventArgs.Empty));
        }

        static List<string> Column(string file, string column)
        {
            DataSet ds = new DataSet();
            // The path is relative to the current directory. A file with no rows gives no table,
            // hence the empty list.
            ds.ReadXml("../../data/" + file);
            List<string> values = new List<string>();
            if (ds.Tables.Count != 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    values.Add(row[column].ToString());
                }
            }

            return values;
        }

        /// <summary>A left click on a cell, as the grid receives it.</summary>
        static void ClickCell(DataGrid grid, int row, int column)
        {
            Rectangle bounds = grid.GetCellBounds(row, column);
            // The click lands at the centre of the cell so that hit-testing resolves to that row
            // and column.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2, 0);
            TestEnv.Call(grid, "OnMouseDown", e);
            TestEnv.Call(grid, "OnMouseUp", e);
            Application.DoEvents();
        }

        [Fact]
        public void RenamedTypeIsSavedAndReservedTypeIsRefused()
        {
            FormConfig config = this.OpenConfig(0);
            DataGrid grid = TestEnv.Field<DataGrid>(config, "dGridTypes");
            DataTable types = ((DataView)grid.DataSource).Table;
            // The reserved type's row is found from the saved file. This relies on the grid table
            // keeping the file's row order. other is any row that is not reserved.
            int reserved = Column("types.xml", "typeName").IndexOf(Form1._typeOthers);
            int other = reserved == 0 ? 1 : 0;
            string oldName = types.Rows[other]["type"].ToString();

            // Each edit is made on the current row, as it would be when typing into the grid.
            grid.CurrentRowIndex = other;
            types.Rows[other]["type"] = "项目评审";
            grid.CurrentRowIndex = reserved;
            // Renaming the reserved type must raise exactly one message box and put the old name
            // back.
            List<string> boxes = ClosingMessageBoxes(() => types.Rows[reserved]["type"] = "杂项");

            Assert.Equal(new[] { TestEnv.Resource("mbxReservedWordsChanging") }, boxes);
            Assert.Equal(Form1._typeOthers, types.Rows[reserved]["type"]);
            ClickOk(config);
            List<string> saved = Column("types.xml", "typeName");
            Assert.Contains("项目评审", saved);
            Assert.DoesNotContain(oldName, saved);
            Assert.Equal(Form1._typeOthers, saved[reserved]);
            Assert.True(this.main._typeChangedInList);
        }

        [Fact]
        public void PriorityMovedDownIsSavedInItsNewPlace()
        {
            FormConfig config = this.OpenConfig(0);
            List<string> before = Column("priority.xml", "name");
            DataGrid grid = TestEnv.Field<DataGrid>(config, "dGridPri");

            // Column 3 moves a row down; the up button in column 2 hears the same click and must keep still.
            ClickCell(grid, 1, 3);
            ClickOk(config);

            List<string> expected = new List<string>(before);
            // Rows 1 and 2 swap places, so [a, b, c, d] becomes [a, c, b, d].
            expected.Reverse(1, 2);
            Assert.Equal(expected, Column("priority.xml", "name"));
            Assert.True(this.main._priChangedInList);
        }

        [Fact]
        public void PasswordSetInWindowIsAskedAtStartAndOnlyTheRightOnePasses()
        {
            FormConfig config = this.OpenConfig(3);
            TestEnv.Field<CheckBox>(config, "checkBoxPwdEnable").Checked = true;
            TestEnv.Field<TextBox>(config, "txtCurrPwd").Text = "口令 abc1";
            TestEnv.Field<TextBox>(config, "txtCurrPwdConfirm").Text = "口令 abc1";
            TestEnv.Field<ComboBox>(config, "cbxPwdQuestion").SelectedIndex = 0;
            TestEnv.Field<TextBox>(config, "txtPwdAnswer").Text = "红色";
            ClickOk(config);
            Assert.True(Convert.ToBoolean(Column("pwd.xml", "pwdEnable")[0]));

            // The static flag is cleared so that FormPwd asks for the password again.
            Form1._pwdAuthorized = false;
            FormPwd pwd = new FormPwd();
            pwd.Show();
            TextBox answer = TestEnv.Field<TextBox>(pwd, "txtAnswer");
            answer.Text = "蓝色";
            Assert.Equal(new[] { TestEnv.Resource("wrongPwd") }, ClosingMessageBoxes(() => TestEnv.Call(pwd, "btnAnswer_Click", null, EventArgs.Empty)));
            answer.Text = "红色";
            // The right answer shows the stored password appended to the pwdDisplay text.
            Assert.Equal(new[] { TestEnv.Resource("pwdDisplay") + "口令 abc1" }, ClosingMessageBoxes(() => TestEnv.Call(pwd, "btnAnswer_Click", null, EventArgs.Empty)));

            Form1._pwdAuthorized = false;
            FormPwd closed = new FormPwd();
            closed.Show();
            // Closing the window without a password reports mbxCancelPwd.
            Assert.Equal(new[] { TestEnv.Resource("mbxCancelPwd") }, ClosingMessageBoxes(closed.Close));

            TextBox txtPwd = TestEnv.Field<TextBox>(pwd, "txtPwd");
            // A prefix of the right password must still be refused.
            txtPwd.Text = "口令 abc";
            Assert.Equal(new[] { TestEnv.Resource("mbxWrongPwd") }, ClickOk(pwd));
            Assert.False(Form1._pwdAuthorized);
            txtPwd.Text = "口令 abc1";
            Assert.Empty(ClickOk(pwd));
            Assert.True(Form1._pwdAuthorized);
            // The right password sets the flag and disposes the form.
            Assert.True(pwd.IsDisposed);
        }

        [Fact]
        public void SelfWrittenPasswordQuestionSavedAsItWasCountsAsUnchanged()
        {
            FormConfig config = this.OpenConfig(3);
            TestEnv.Field<CheckBox>(config, "checkBoxPwdEnable").Checked = true;
            TestEnv.Field<TextBox>(config, "txtCurrPwd").Text = "abc1";
            TestEnv.Field<TextBox>(config, "txtCurrPwdConfirm").Text = "abc1";
            ComboBox question = TestEnv.Field<ComboBox>(config, "cbxPwdQuestion");
            // The last item in the question list is the self-written question.
            question.SelectedIndex = question.Items.Count - 1;
            TestEnv.Field<TextBox>(config, "txtPwdManualQuestion").Text = "第一只猫的名字";
            TestEnv.Field<TextBox>(config, "txtPwdAnswer").Text = "小白";
            ClickOk(config);

            this.config = new FormConfig(3, this.main);
            this.config.Show();
            Assert.Equal("第一只猫的名字", TestEnv.Field<TextBox>(this.config, "txtPwdManualQuestion").Text);
            // Values loaded back exactly as they were saved must count as unchanged.
            Assert.False((bool)TestEnv.Call(this.config, "pwdChanged"));
        }

        [Fact]
        public void QuickMissionDeletedInASortedGridIsTheShownOneAndNewIdsFollowTheLast()
        {
            TestEnv.FreshCopy();
            // Each source is the alone prefix, a slash and a number. A, B and C get 1, 2 and 3.
            string entry = "  <missions>\n    <source>{0}/{1}</source>\n    <title>{2}</title>\n    <frequency>0</frequency>\n    <privacy>work</privacy>\n"
                + "    <type>其他</type>\n    <priority>普通</priority>\n    <state>未完成</state>\n  </missions>\n";
            File.WriteAllText("../../data/quickMissions.xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Obvilia_quickMissions>\n"
                + string.Format(entry, Form1._aloneQuickMissionID, 1, "A") + string.Format(entry, Form1._aloneQuickMissionID, 2, "B")
                + string.Format(entry, Form1._aloneQuickMissionID, 3, "C") + "</Obvilia_quickMissions>\n");
            this.main = TestEnv.StartForm1();
            this.config = new FormConfig(1, this.main);
            this.config.Show();
            DataGrid grid = TestEnv.Field<DataGrid>(this.config, "dGridQuickMission");
            DataView view = (DataView)grid.DataSource;
            // As a click on the title header sorts it: C, B, A.
            view.Sort = "title DESC";

            // Row 2 of the view sorted C, B, A is A. The delete must remove A, not row 2 of the
            // table, which is C.
            TestEnv.Call(this.config, "HandleCellButtonDelQuickMissionClick", grid, new DataGridCellButtonClickEventArgs(2));
            Assert.Equal(new[] { "C", "B" }, new[] { view[0]["title"], view[1]["title"] });

            TestEnv.Call(this.config, "btnNewQuickMission_Click", null, EventArgs.Empty);
            DataTable quick = view.Table;
            // The new ID follows the highest number left (3), giving 4. Using the row count plus
            // one would give 3 and collide with C.
            Assert.Equal(Form1._aloneQuickMissionID + "/4", quick.Rows[quick.Rows.Count - 1]["id"]);
        }

        [Fact]
        public void NewQuickMissionIsSavedWithTheAlonePrefix()
        {
            FormConfig config = this.OpenConfig(1);
            // The new row is appended, so after saving it sits at index before.
            int before = Column("quickMissions.xml", "source").Count;
            TestEnv.Call(config, "btnNewQuickMission_Click", null, EventArgs.Empty);
            DataGrid grid = TestEnv.Field<DataGrid>(config, "dGridQuickMission");
            DataTable quick = ((DataView)grid.DataSource).Table;
            quick.Rows[quick.Rows.Count - 1]["title"] = "每日站会";
            ClickOk(config);

            List<string> sources = Column("quickMissions.xml", "source");
            Assert.Equal(before + 1, sources.Count);
            Assert.Equal("每日站会", Column("quickMissions.xml", "title")[before]);
            Assert.StartsWith(Form1._aloneQuickMissionID + "/", sources[before]);
            Assert.Equal("work", Column("quickMissions.xml", "privacy")[before]);
            bool listed = false;
            foreach (ListViewItem item in TestEnv.Field<ListView>(this.main, "listViewFreqMission").Items)
            {
                // The main window's quick-mission list must show the new source in sub-item 1.
                listed |= item.SubItems[1].Text == sources[before];
            }

            Assert.True(listed);
        }

        [Fact]
        public void QuickMissionPrivacyPickedInTheDropDownIsStoredAsItsValue()
        {
            FormConfig config = this.OpenConfig(1);
            TestEnv.Call(config, "btnNewQuickMission_Click", null, EventArgs.Empty);
            DataGrid grid = TestEnv.Field<DataGrid>(config, "dGridQuickMission");
            DataTable quick = ((DataView)grid.DataSource).Table;
            int row = quick.Rows.Count - 1;
            quick.Rows[row]["title"] = "跑步";

            // A click in column 1 shows the privacy drop-down over that cell.
            ClickCell(grid, row, 1);
            ComboBox privacy = (ComboBox)grid.Controls.Find("privacy", false)[0];
            Assert.True(privacy.Visible);
            privacy.SelectedIndex = 1;
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the event
            // is raised here by hand.
            TestEnv.Call(privacy, "OnSelectionChangeCommitted", EventArgs.Empty);
            ClickOk(config);

            // The stored value is "personal", not the text shown in the drop-down.
            Assert.Equal("personal", Column("quickMissions.xml", "privacy")[row]);
        }

        static string Content(string path)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(path);
            List<string> values = new List<string>();
            foreach (DataTable table in ds.Tables)
            {
                foreach (DataRow row in table.Rows)
                {
                    // Each row becomes one string, so whole files can be compared as text.
                    values.Add(string.Join("|", row.ItemArray));
                }
            }

            return string.Join("\n", values);
        }

        static DataRow FirstRow(string path)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(path);
            return ds.Tables[0].Rows[0];
        }

        [Fact]
        public void RestoreDefaultRebuildsTheShippedSettings()
        {
            FormConfig config = this.OpenConfig(0);
            ClickCell(TestEnv.Field<DataGrid>(config, "dGridPri"), 0, 3);
            ClickCell(TestEnv.Field<DataGrid>(config, "dGridState"), 0, 2);
            TestEnv.Field<ComboBox>(config, "cbxWeekend").SelectedIndex = 2;
            TestEnv.Field<ComboBox>(config, "cbxEmergency").SelectedIndex = 2;
            TestEnv.Field<CheckBox>(config, "checkBoxAutoPostponed").Checked = false;
            TestEnv.Field<CheckBox>(config, "checkBoxDefaultRemind").Checked = false;
            TestEnv.Call(config, "btnNewQuickMission_Click", null, EventArgs.Empty);
            DataTable quick = ((DataView)TestEnv.Field<DataGrid>(config, "dGridQuickMission").DataSource).Table;
            quick.Rows[quick.Rows.Count - 1]["title"] = "午休";
            ClickOk(config);
            string shipped = Path.Combine(TestEnv.ProgramRoot, "data");
            // This checks that the edits actually changed a file; otherwise the restore check
            // below would prove nothing.
            Assert.NotEqual(Content(Path.Combine(shipped, "priority.xml")), Content("../../data/priority.xml"));

            Form1.restoreDefault();

            foreach (string file in new[] { "defaultSortSettings.xml", "defaultSortSettings2.xml", "emergencySettings.xml", "weekendSettings.xml", "priority.xml", "types.xml", "state.xml", "quickMissions.xml" })
            {
                Assert.Equal(Content(Path.Combine(shipped, file)), Content("../../data/" + file));
            }

            DataRow expected = FirstRow(Path.Combine(shipped, "remind.xml"));
            DataRow restored = FirstRow("../../data/remind.xml");
            Assert.Equal(expected[0], restored[0]);
            Assert.Equal(expected[1], restored[1]);
            // The path column is compared in full form, so a relative and an absolute spelling of
            // the same file count as equal.
            Assert.Equal(Path.GetFullPath(expected[2].ToString()), Path.GetFullPath(restored[2].ToString()));
            Assert.Equal(FirstRow(Path.Combine(shipped, "config.xml"))[0], FirstRow("../../data/config.xml")[0]);
        }

        [Fact]
        public void NewTypeOrPriorityNameMustBeNewAndNotBlank()
        {
            TestEnv.FreshCopy();
            FormNewComboBox form = new FormNewComboBox("types");
            form.Show();
            TextBox name = TestEnv.Field<TextBox>(form, "txtName");

            name.Text = "  ";
            // A name made only of spaces is refused.
            Assert.Equal(new[] { TestEnv.Resource("mbxWrongQuickMissionType") }, ClickOk(form));
            name.Text = Column("types.xml", "typeName")[0];
            Assert.Equal(new[] { TestEnv.Resource("mbxDuplicateType") }, ClickOk(form));
            // A refused name leaves the static result empty.
            Assert.Equal(string.Empty, FormNewComboBox._comboBoxNewValue);
            name.Text = " 培训 ";
            Assert.Empty(ClickOk(form));
            // Surrounding spaces are trimmed before the name is accepted.
            Assert.Equal("培训", FormNewComboBox._comboBoxNewValue);

            new FormNewComboBox("priority").Dispose();
            // A newly constructed form resets the static result to empty.
            Assert.Equal(string.Empty, FormNewComboBox._comboBoxNewValue);
        }
    }
}
