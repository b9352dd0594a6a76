/*
 * Loads the program's XML settings files from ../../data into grids and controls, checks the
 * user's edits, and writes the files back when OK is pressed. FormConfig_Load builds in-memory
 * DataTables for states, types, priorities, quick missions and repeat missions. Each table is
 * bound through its DefaultView and accepted at once, so later edits show up as changes. The move
 * buttons and the Delete key on the state, type and priority grids commit immediately with
 * AcceptChanges and raise per-grid flags. The RowChanged handlers refuse edits to reserved names
 * by checking a hidden column that holds each row's loaded name. btnOk_Click validates the sort
 * keys, duplicate names, titles and the password page, then rewrites the files, notifies the
 * owning Form1 and closes; password-page strings are stored DES-encrypted and Base64-encoded
 * through encryptPwd and decryptPwd.
 */
namespace Obvilia
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using System.Collections.Generic;
    using System.Linq;
using System.ComponentModel;
using AxSHDocVw;

    /// <summary>
    /// Configration Forms, for users to config the program.
    /// </summary>
    public class FormConfig : Form
    {
        #region Variable

        /// <summary>
        /// Owning main window, set in the constructor. btnOk_Click sets its change flags and calls
        /// reloadFreqMissions and showMiniNotes on it, btnNew_Click focuses it and stores a date on
        /// it, and FormConfig_Closing clears its _configFormState.
        /// </summary>
        private Form1 _mainForm;
        /// <summary>
        /// Set when a move or a Delete-key removal on dGridState is committed with AcceptChanges.
        /// AcceptChanges erases the change record, so GetChanges no longer reports that edit;
        /// btnOk_Click rewrites state.xml when this flag is set or when GetChanges still finds
        /// edits.
        /// </summary>
        private bool dGridStateChanged;
        /// <summary>
        /// Same role as dGridStateChanged for dGridTypes; when set, btnOk_Click rewrites types.xml
        /// even though the committed moves and deletions no longer appear in GetChanges.
        /// </summary>
        private bool dGridTypeChanged;
        /// <summary>
        /// Same role as dGridStateChanged for dGridPri; when set, btnOk_Click rewrites priority.xml
        /// after committed moves or Delete-key removals.
        /// </summary>
        private bool dGridPriChanged;
        /// <summary>
        /// Set by initRepeatMissionTableStyle, so initDgridRepeatMission adds the repeat-mission
        /// table style to the grid only on its first call, however often it is called.
        /// </summary>
        private bool dGridRepeatMissionAdded;
        public static string resStr;

        /// <summary>
        /// Non-user actions, such as sorting, or "navigate to similar missions".
        /// </summary>
        private bool _resorting;

        /// <summary>
        /// Page navigator.
        /// </summary>
        public FlatTabControl.FlatTabControl tabConfig;

        /// <summary>
        /// All pages' item.
        /// </summary>
        private TabPage tabPageQuickMission;

        private TabPage tabPageRepeatMission;
        private TabPage tabPageSettings;
        private TabPage tagPagePassword;

        /// <summary>
        /// Grid for desplaying mission state.
        /// </summary>
        private DataGrid dGridState;

        /// <summary>
        /// Grid for desplaying priority configs.
        /// </summary>
        private DataGrid dGridPri;

        /// <summary>
        /// Grid for desplaying mission type.
        /// </summary>
        private DataGrid dGridTypes;

        private Label label7;
        private ComboBox cbxWeekend;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private GroupBox groupBox1;
        private Button btnOk;
        private Button btnCancel;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private ComboBox cbxEmergency;
        private CheckBox checkBoxEmergency;
        /// <summary>
        /// Each of the four sort-key boxes gets its own copy of the same four-row keyword table.
        /// btnOk_Click accepts them only when together they pick four different keys.
        /// </summary>
        private ComboBox cbxSortKeyword1;
        private ComboBox cbxSortKeyword4;
        private ComboBox cbxSortKeyword3;
        private ComboBox cbxSortKeyword2;
        private Label label1;
        private Label label2;
        private DataGrid dGridQuickMission;
        public DataGrid dGirdRepeatMission;
        private Label label3;
        private GroupBox groupBox7;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label20;
        /// <summary>
        /// Password page inputs. initPwd fills them from pwd.xml, decrypting the stored text, and
        /// savePwd writes them back encrypted, by position, under Obvilia_pwd.
        /// </summary>
        private TextBox txtPwdAnswer;
        private TextBox txtPwdManualQuestion;
        private ComboBox cbxPwdQuestion;
        private TextBox txtCurrPwd;
        private TextBox txtCurrPwdConfirm;
        private TextBox txtOldPwd;
        private CheckBox checkBoxPwdEnable;
        private Label lbl9;
        private TextBox txtPwdEmail;
        private CheckBox checkBoxPwdAuth;
        private Label label19;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// checkBoxDefaultRemind gates checkBoxMusicRemind, which in turn enables label27, txtMusic
        /// and btnMusicBrowse. All three values are read from and written to remind.xml.
        /// </summary>
        private CheckBox checkBoxDefaultRemind;
        private CheckBox checkBoxMusicRemind;
        private TextBox txtMusic;
        private Button btnMusicBrowse;
        private ToolTip toolTip1;
        private GroupBox groupBox8;
        /// <summary>
        /// Auto-postpone flag, read from the first column of config.xml and written back as the
        /// first child of Obvilia_config.
        /// </summary>
        private CheckBox checkBoxAutoPostponed;
        private CheckBox checkBoxEmergencyMoveEnd;
        private GroupBox groupBox9;
        /// <summary>
        /// A CheckBox despite its prefix. Its value is read from the enableSmartWindow column of
        /// config.xml and passed to _mainForm.showMiniNotes when OK is pressed.
        /// </summary>
        private CheckBox cbxEnableSmartNotes;
    /// <summary>
    /// Appends a quick mission row with the next free numeric id; the quick mission grid has no
    /// append row of its own.
    /// </summary>
    private Button btnNewQuickMission;
        private Label lblNewRepeatMissionTip;
        /// <summary>
        /// Opens the new-mission dialog for repeat missions, since the repeat grid's view has
        /// AllowNew turned off.
        /// </summary>
        private Button btnNew;
        /// <summary>
        /// Container passed to toolTip1 in InitializeComponent; Dispose releases it together with
        /// the tooltips.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// Start form with page specified.
        /// </summary>
        /// <param name="initPageNum">Pasgen page specified</param>
        public FormConfig(int initPageNum, Form1 mainForm)
        {
            // Creates every control. switchSkins and the lines below need the tab pages and grids
            // it creates.
            this.InitializeComponent();
            // Paints the current skin's background on the form, the tab control and the four
            // pages. It reads the image file here, so a missing skin image fails construction
            // before the form shows.
            this.switchSkins(Form1._currSkin);
            // Turning autoscaling off keeps the sizes from the resource file as they are, so the
            // pixel offsets that adjustByResolution adds are the only size changes.
            this.AutoScaleMode = AutoScaleMode.None;
            // Page indexes follow the order in which InitializeComponent adds the pages: 0
            // settings, 1 quick missions, 2 repeat missions, 3 password.
            this.tabConfig.SelectedIndex = initPageNum;
            this._mainForm = mainForm;
            // Shifts and enlarges controls by the per-resolution offsets held in
            // Form1._resolution; these are offsets, not absolute positions.
            this.adjustByResolution();
            // Raised here and lowered in FormConfig_FormClosed, so the flag is true while this
            // dialog is open; btnNew_Click also sets it.
            if (!Form1._WindowSwithingInner)
                Form1._WindowSwithingInner = true;
        }

        /// <summary>
        /// Form loaded.
        /// </summary>
        /// <param name="sender">triggered control</param>
        /// <param name="e">Event</param>
        private void FormConfig_Load(object sender, EventArgs e)
        {
            // System config info contains weekends and emergency settings.
            DataSet ds = new DataSet();
            ds.ReadXml(@"../../data/sysInfo.xml");

            // Initiate state-salve-table.
            this.initDgridState();

            // Initiate type-slave-table.
            this.initDgridType();

            // Initiate priority-slave-table.
            this.initDgridPri();

            // DataTable for Sorting setting.
            DataTable sortKeyword = new DataTable();
            // The name column holds the localized text shown in the boxes. The value column holds
            // the fixed key that defaultSortSettings.xml stores and that SelectedValue matches.
            sortKeyword.Columns.Add("name", typeof(string));
            sortKeyword.Columns.Add("value", typeof(string));
            DataRow row = sortKeyword.NewRow();
            row["name"] = Properties.Resources.priName;
            // Keys are added in the order priority, state, types, emergency, so any order of the
            // four keys corresponds to a permutation of the indexes 0 to 3 that btnOk_Click checks
            // for.
            row["value"] = "priority";
            sortKeyword.Rows.Add(row);
            row = sortKeyword.NewRow();
            row["name"] = Properties.Resources.stateName;
            row["value"] = "state";
            sortKeyword.Rows.Add(row);
            row = sortKeyword.NewRow();
            row["name"] = Properties.Resources.typeName;
            row["value"] = "types";
            sortKeyword.Rows.Add(row);
            row = sortKeyword.NewRow();
            row["name"] = Properties.Resources.emergencyName;
            row["value"] = "emergency";
            sortKeyword.Rows.Add(row);

            // Each box after the first gets its own Copy. Boxes bound to one DataTable share a
            // CurrencyManager through the form's BindingContext, so a choice in one box would move
            // the others too.
            this.cbxSortKeyword1.DataSource = sortKeyword;
            this.cbxSortKeyword1.DisplayMember = "name";
            this.cbxSortKeyword1.ValueMember = "value";
            this.cbxSortKeyword2.DataSource = sortKeyword.Copy();
            this.cbxSortKeyword2.DisplayMember = "name";
            this.cbxSortKeyword2.ValueMember = "value";
            this.cbxSortKeyword3.DataSource = sortKeyword.Copy();
            this.cbxSortKeyword3.DisplayMember = "name";
            this.cbxSortKeyword3.ValueMember = "value";
            this.cbxSortKeyword4.DataSource = sortKeyword.Copy();
            this.cbxSortKeyword4.DisplayMember = "name";
            this.cbxSortKeyword4.ValueMember = "value";

            // Initiate system configs.
            DataSet dsSettings = new DataSet();
            // The first cell holds the weekend index that btnOk_Click writes as defaultWeekend. It
            // must lie within the combo's three items, or setting SelectedIndex throws
            // ArgumentOutOfRangeException.
            dsSettings.ReadXml(@"../../data/weekendSettings.xml");
            this.cbxWeekend.SelectedIndex = Convert.ToInt32(dsSettings.Tables[0].Rows[0][0].ToString());
            dsSettings.Dispose();

            // Taken from a static already loaded by Form1. The new choice is saved by index to
            // emergencySettings.xml when OK is pressed.
            this.cbxEmergency.SelectedIndex = Form1._emergencySettings;

            ds = new DataSet();
            // Rows 0 to 3 hold the four sortId values in the order btnOk_Click writes them.
            // Setting SelectedValue picks the item whose value column matches; for example "state"
            // selects the second row.
            ds.ReadXml(@"../../data/defaultSortSettings.xml");
            this.cbxSortKeyword1.SelectedValue = ds.Tables[0].Rows[0][0].ToString();
            this.cbxSortKeyword2.SelectedValue = ds.Tables[0].Rows[1][0].ToString();
            this.cbxSortKeyword3.SelectedValue = ds.Tables[0].Rows[2][0].ToString();
            this.cbxSortKeyword4.SelectedValue = ds.Tables[0].Rows[3][0].ToString();
            ds.Dispose();

            ds = new DataSet();
            // A single row whose first two columns are the emergency and moveToEnd elements
            // written by btnOk_Click. Convert.ToBoolean accepts the "True" and "False" text that
            // bool.ToString produces.
            ds.ReadXml(@"../../data/defaultSortSettings2.xml");
            this.checkBoxEmergency.Checked = Convert.ToBoolean(ds.Tables[0].Rows[0][0].ToString());
            this.checkBoxEmergencyMoveEnd.Checked = Convert.ToBoolean(ds.Tables[0].Rows[0][1].ToString());
            ds.Dispose();

            // quick mission's table style.
            DataGridTableStyle ts4 = new DataGridTableStyle();
            // Must equal the DataTable name "quickMissionTable" given below. A DataGrid applies a
            // table style only to the list whose name matches the style's MappingName.
            ts4.MappingName = "quickMissionTable";
            ts4.PreferredRowHeight = 23;
            ts4.RowHeadersVisible = false;
            // A zero-width column keeps the id bound but out of sight. btnOk_Click writes the id
            // back as the source element.
            DataGridTextBoxColumn c0 = new DataGridTextBoxColumn();
            c0.MappingName = "id";
            c0.Alignment = HorizontalAlignment.Center;
            c0.Width = 0;
            ts4.GridColumnStyles.Add(c0);

            // Two-row lookup that shows localized text while the cell stores work or personal.
            // btnNewQuickMission_Click uses work as its default.
            DataTable dtPrivacy = new DataTable();
            dtPrivacy.Columns.Add("privacyName");
            dtPrivacy.Columns.Add("privacyValue");
            DataRow drPrivacy = dtPrivacy.NewRow();
            drPrivacy["privacyName"] = Properties.Resources.tipPrivacyWork;
            drPrivacy["privacyValue"] = "work";
            dtPrivacy.Rows.Add(drPrivacy);
            drPrivacy = dtPrivacy.NewRow();
            drPrivacy["privacyName"] = Properties.Resources.tipPrivacyPersonal;
            drPrivacy["privacyValue"] = "personal";
            dtPrivacy.Rows.Add(drPrivacy);
            DataGridComboBoxColumn c1 = new DataGridComboBoxColumn("privacy", dtPrivacy, "privacyName", "privacyValue", this.dGridQuickMission);
            c1.MappingName = "privacy";
            c1.HeaderText = Properties.Resources.tipMissionProperty;
            c1.Alignment = HorizontalAlignment.Center;
            c1.Width = 100;
            ts4.GridColumnStyles.Add(c1);

            DataSet dsTemp = new DataSet();
            // The type choices come from types.xml as it stood when the dialog opened. Types added
            // on the settings page in this session appear here only after the file is saved and
            // the dialog is reopened.
            dsTemp.ReadXml(@"../../data/types.xml");
            DataGridComboBoxColumn c2 = new DataGridComboBoxColumn("typeOfConfig", dsTemp.Tables[0], "typeName", "typeName", this.dGridQuickMission);
            c2.MappingName = "type";
            c2.HeaderText = Properties.Resources.typeName;
            c2.Alignment = HorizontalAlignment.Center;
            c2.Width = 90;
            ts4.GridColumnStyles.Add(c2);

            DataGridTextBoxColumn c3 = new DataGridTextBoxColumn();
            c3.MappingName = "title";
            c3.HeaderText = Properties.Resources.missionTitleName;
            c3.Alignment = HorizontalAlignment.Center;
            // 528 pixels plus the same tabConfigWidth offset that adjustByResolution adds to the
            // grid, so the title column takes all the extra width.
            c3.Width = 528 + Form1._resolution.tabConfigWidth;
            ts4.GridColumnStyles.Add(c3);

            dsTemp = new DataSet();
            // Priority choices are the name column of priority.xml as loaded now, the same element
            // that btnOk_Click writes for each priority.
            dsTemp.ReadXml(@"../../data/priority.xml");
            DataGridComboBoxColumn c4 = new DataGridComboBoxColumn("priorityOfConfig", dsTemp.Tables[0], "name", "name", this.dGridQuickMission);
            c4.MappingName = "priority";
            c4.HeaderText = Properties.Resources.priName;
            c4.Alignment = HorizontalAlignment.Center;
            c4.Width = 90;
            ts4.GridColumnStyles.Add(c4);

            dsTemp = new DataSet();
            // State choices are the stateName elements of state.xml, matching the layout
            // btnOk_Click writes.
            dsTemp.ReadXml(@"../../data/state.xml");
            DataGridComboBoxColumn c5 = new DataGridComboBoxColumn("stateOfConfig", dsTemp.Tables[0], "stateName", "stateName", this.dGridQuickMission);
            c5.MappingName = "state";
            c5.HeaderText = Properties.Resources.state;
            c5.Alignment = HorizontalAlignment.Center;
            c5.Width = 90;
            ts4.GridColumnStyles.Add(c5);

            DataGridTextBoxColumn c6 = new DataGridTextBoxColumn();
            c6.MappingName = "frequency";
            c6.HeaderText = Properties.Resources.missionSort;
            c6.Alignment = HorizontalAlignment.Center;
            c6.Width = 70;
            ts4.GridColumnStyles.Add(c6);

            // The 7 equals this column's position in ts4, where c0 to c6 come first.
            DataGridButtonColumn bc1 = new DataGridButtonColumn(7, @"../../imgs/buttonDel.bmp", @"../../imgs/buttonDelPressed.bmp");
            bc1.MappingName = "del";
            bc1.HeaderText = Properties.Resources.btnDel;
            bc1.Width = 35;
            // The grid's MouseDown and MouseUp events are forwarded to the button column, and its
            // CellButtonClicked event removes the clicked quick mission.
            bc1.CellButtonClicked += this.HandleCellButtonDelQuickMissionClick;
            this.dGridQuickMission.MouseDown += bc1.HandleMouseDown;
            this.dGridQuickMission.MouseUp += bc1.HandleMouseUp;
            ts4.GridColumnStyles.Add(bc1);

            // The style is registered before the view is bound further down, so it applies as soon
            // as the grid gets its data.
            this.dGridQuickMission.TableStyles.Add(ts4);

            // Add title, priority, state and emergency configration.
            DataTable namesDataTable4 = new DataTable("quickMissionTable");
            DataColumn c0Table = new DataColumn("id", Type.GetType("System.String"));
            namesDataTable4.Columns.Add(c0Table);
            DataColumn c1Table = new DataColumn("privacy", Type.GetType("System.String"));
            namesDataTable4.Columns.Add(c1Table);
            DataColumn c2Table = new DataColumn("type", Type.GetType("System.String"));
            namesDataTable4.Columns.Add(c2Table);
            DataColumn c3Table = new DataColumn("title", Type.GetType("System.String"));
            namesDataTable4.Columns.Add(c3Table);
            DataColumn c4Table = new DataColumn("priority", Type.GetType("System.String"));
            namesDataTable4.Columns.Add(c4Table);
            DataColumn c5Table = new DataColumn("state", Type.GetType("System.String"));
            namesDataTable4.Columns.Add(c5Table);
            DataColumn c6Table = new DataColumn("frequency", Type.GetType("System.String"));
            // New rows start with frequency "0". btnOk_Click also turns any frequency that is not
            // an integer into "0" before saving.
            c6Table.DefaultValue = "0";
            namesDataTable4.Columns.Add(c6Table);
            DataColumn c7Table = new DataColumn("del", Type.GetType("System.String"));
            namesDataTable4.Columns.Add(c7Table);

            DataView dtv4 = namesDataTable4.DefaultView;
            // With AllowNew off the grid shows no empty append row, so new quick missions come
            // only from btnNewQuickMission_Click.
            dtv4.AllowNew = false;

            // Import Quick Mission tasks data.
            DataSet dsQuickMissions = new DataSet();
            dsQuickMissions.ReadXml(@"../../data/quickMissions.xml");
            DataRow quickMission;
            // An empty file gives no tables or no rows. The guard skips the copy, and the grid
            // then opens empty.
            if (dsQuickMissions.Tables.Count != 0 && dsQuickMissions.Tables[0].Rows.Count != 0)
            {
                for (int i = 0; i < dsQuickMissions.Tables[0].Rows.Count; i++)
                {
                    quickMission = namesDataTable4.NewRow();
                    // The file's source element is shown as the hidden id column and is saved back
                    // under the name source.
                    quickMission["id"] = dsQuickMissions.Tables[0].Rows[i]["source"].ToString();
                    quickMission["title"] = dsQuickMissions.Tables[0].Rows[i]["title"].ToString();
                    quickMission["frequency"] = dsQuickMissions.Tables[0].Rows[i]["frequency"].ToString();
                    quickMission["privacy"] = dsQuickMissions.Tables[0].Rows[i]["privacy"].ToString();
                    quickMission["type"] = dsQuickMissions.Tables[0].Rows[i]["type"].ToString();
                    quickMission["priority"] = dsQuickMissions.Tables[0].Rows[i]["priority"].ToString();
                    quickMission["state"] = dsQuickMissions.Tables[0].Rows[i]["state"].ToString();
                    namesDataTable4.Rows.Add(quickMission);
                }

                // Marks the loaded rows Unchanged, so only later edits count as changes.
                namesDataTable4.AcceptChanges();
            }

            // Bound once filled: under Mono a grid without a new row stops taking clicks when rows are added to its bound view.
            this.dGridQuickMission.DataSource = dtv4;

            // The name repeatMissionTable must match ts5's MappingName. The columns are added
            // first, then the rows are loaded, and only then is the filled table given to
            // Form1.groupParents.
            DataTable namesDataTable5 = new DataTable("repeatMissionTable");
            this.initDgridRepeatMission(namesDataTable5);
            this.loadRepeatMissionData(namesDataTable5);
            Form1.groupParents(namesDataTable5);
            
            // Fills the password page from pwd.xml, then the remind controls from remind.xml.
            this.initPwd();

            this.initRemind();
            
            ds = new DataSet();
            ds.ReadXml(@"../../data/config.xml");
            // The first column is the auto-postpone flag and enableSmartWindow holds the
            // smart-notes flag. btnOk_Click writes them back as child 0 and child 6 of
            // Obvilia_config, so those positions and these columns must refer to the same
            // elements.
            this.checkBoxAutoPostponed.Checked = Convert.ToBoolean(ds.Tables[0].Rows[0][0].ToString());
            this.cbxEnableSmartNotes.Checked = Convert.ToBoolean(ds.Tables[0].Rows[0]["enableSmartWindow"].ToString());
            ds.Dispose();
        }

        #endregion

        #region Dispose

        /// <summary> 
        /// Clean all resource when destroing this form.
        /// </summary>
        /// <param name="disposing">True to release managed resources</param>
        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1, so disposing it releases the tooltips. base.Dispose then
            // releases the controls themselves.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        /// <summary> 
        /// Component initiation.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfig));
            this.tabConfig = new FlatTabControl.FlatTabControl();
            this.tabPageSettings = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.cbxEnableSmartNotes = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.checkBoxAutoPostponed = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnMusicBrowse = new System.Windows.Forms.Button();
            this.txtMusic = new System.Windows.Forms.TextBox();
            this.checkBoxMusicRemind = new System.Windows.Forms.CheckBox();
            this.checkBoxDefaultRemind = new System.Windows.Forms.CheckBox();
            this.label27 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxEmergency = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbxWeekend = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxEmergencyMoveEnd = new System.Windows.Forms.CheckBox();
            this.checkBoxEmergency = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cbxSortKeyword1 = new System.Windows.Forms.ComboBox();
            this.cbxSortKeyword4 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbxSortKeyword3 = new System.Windows.Forms.ComboBox();
            this.cbxSortKeyword2 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.dGridTypes = new System.Windows.Forms.DataGrid();
            this.dGridPri = new System.Windows.Forms.DataGrid();
            this.dGridState = new System.Windows.Forms.DataGrid();
            this.tabPageQuickMission = new System.Windows.Forms.TabPage();
            this.btnNewQuickMission = new System.Windows.Forms.Button();
            this.dGridQuickMission = new System.Windows.Forms.DataGrid();
            this.tabPageRepeatMission = new System.Windows.Forms.TabPage();
            this.btnNew = new System.Windows.Forms.Button();
            this.lblNewRepeatMissionTip = new System.Windows.Forms.Label();
            this.dGirdRepeatMission = new System.Windows.Forms.DataGrid();
            this.tagPagePassword = new System.Windows.Forms.TabPage();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.checkBoxPwdEnable = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lbl9 = new System.Windows.Forms.Label();
            this.txtPwdEmail = new System.Windows.Forms.TextBox();
            this.checkBoxPwdAuth = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtPwdAnswer = new System.Windows.Forms.TextBox();
            this.txtPwdManualQuestion = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbxPwdQuestion = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCurrPwd = new System.Windows.Forms.TextBox();
            this.txtCurrPwdConfirm = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtOldPwd = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabConfig.SuspendLayout();
            this.tabPageSettings.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGridPri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGridState)).BeginInit();
            this.tabPageQuickMission.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridQuickMission)).BeginInit();
            this.tabPageRepeatMission.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGirdRepeatMission)).BeginInit();
            this.tagPagePassword.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabConfig
            // 
            this.tabConfig.AccessibleDescription = null;
            this.tabConfig.AccessibleName = null;
            resources.ApplyResources(this.tabConfig, "tabConfig");
            this.tabConfig.BackgroundImage = null;
            this.tabConfig.Controls.Add(this.tabPageSettings);
            this.tabConfig.Controls.Add(this.tabPageQuickMission);
            this.tabConfig.Controls.Add(this.tabPageRepeatMission);
            this.tabConfig.Controls.Add(this.tagPagePassword);
            this.tabConfig.Font = null;
            this.tabConfig.fsBackGroundImage = ((System.Drawing.Image)(resources.GetObject("tabConfig.fsBackGroundImage")));
            this.tabConfig.myBackColor = System.Drawing.SystemColors.Control;
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.SelectedIndex = 0;
            this.toolTip1.SetToolTip(this.tabConfig, resources.GetString("tabConfig.ToolTip"));
            // 
            // tabPageSettings
            // 
            this.tabPageSettings.AccessibleDescription = null;
            this.tabPageSettings.AccessibleName = null;
            resources.ApplyResources(this.tabPageSettings, "tabPageSettings");
            this.tabPageSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageSettings.Controls.Add(this.groupBox9);
            this.tabPageSettings.Controls.Add(this.groupBox8);
            this.tabPageSettings.Controls.Add(this.groupBox6);
            this.tabPageSettings.Controls.Add(this.groupBox5);
            this.tabPageSettings.Controls.Add(this.groupBox4);
            this.tabPageSettings.Controls.Add(this.groupBox3);
            this.tabPageSettings.Controls.Add(this.groupBox2);
            this.tabPageSettings.Controls.Add(this.groupBox1);
            this.tabPageSettings.Controls.Add(this.dGridTypes);
            this.tabPageSettings.Controls.Add(this.dGridPri);
            this.tabPageSettings.Controls.Add(this.dGridState);
            this.tabPageSettings.Font = null;
            this.tabPageSettings.Name = "tabPageSettings";
            this.toolTip1.SetToolTip(this.tabPageSettings, resources.GetString("tabPageSettings.ToolTip"));
            // 
            // groupBox9
            // 
            this.groupBox9.AccessibleDescription = null;
            this.groupBox9.AccessibleName = null;
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.BackColor = System.Drawing.Color.Transparent;
            this.groupBox9.BackgroundImage = null;
            this.groupBox9.Controls.Add(this.cbxEnableSmartNotes);
            this.groupBox9.Font = null;
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox9, resources.GetString("groupBox9.ToolTip"));
            // 
            // cbxEnableSmartNotes
            // 
            this.cbxEnableSmartNotes.AccessibleDescription = null;
            this.cbxEnableSmartNotes.AccessibleName = null;
            resources.ApplyResources(this.cbxEnableSmartNotes, "cbxEnableSmartNotes");
            this.cbxEnableSmartNotes.BackgroundImage = null;
            this.cbxEnableSmartNotes.Font = null;
            this.cbxEnableSmartNotes.Name = "cbxEnableSmartNotes";
            this.toolTip1.SetToolTip(this.cbxEnableSmartNotes, resources.GetString("cbxEnableSmartNotes.ToolTip"));
            // 
            // groupBox8
            // 
            this.groupBox8.AccessibleDescription = null;
            this.groupBox8.AccessibleName = null;
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.BackColor = System.Drawing.Color.Transparent;
            this.groupBox8.BackgroundImage = null;
            this.groupBox8.Controls.Add(this.checkBoxAutoPostponed);
            this.groupBox8.Font = null;
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox8, resources.GetString("groupBox8.ToolTip"));
            // 
            // checkBoxAutoPostponed
            // 
            this.checkBoxAutoPostponed.AccessibleDescription = null;
            this.checkBoxAutoPostponed.AccessibleName = null;
            resources.ApplyResources(this.checkBoxAutoPostponed, "checkBoxAutoPostponed");
            this.checkBoxAutoPostponed.BackgroundImage = null;
            this.checkBoxAutoPostponed.Font = null;
            this.checkBoxAutoPostponed.Name = "checkBoxAutoPostponed";
            this.toolTip1.SetToolTip(this.checkBoxAutoPostponed, resources.GetString("checkBoxAutoPostponed.ToolTip"));
            // 
            // groupBox6
            // 
            this.groupBox6.AccessibleDescription = null;
            this.groupBox6.AccessibleName = null;
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.BackColor = System.Drawing.Color.Transparent;
            this.groupBox6.BackgroundImage = null;
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.Font = null;
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox6, resources.GetString("groupBox6.ToolTip"));
            // 
            // label26
            // 
            this.label26.AccessibleDescription = null;
            this.label26.AccessibleName = null;
            resources.ApplyResources(this.label26, "label26");
            this.label26.Font = null;
            this.label26.Name = "label26";
            this.toolTip1.SetToolTip(this.label26, resources.GetString("label26.ToolTip"));
            // 
            // groupBox5
            // 
            this.groupBox5.AccessibleDescription = null;
            this.groupBox5.AccessibleName = null;
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.BackColor = System.Drawing.Color.Transparent;
            this.groupBox5.BackgroundImage = null;
            this.groupBox5.Controls.Add(this.label25);
            this.groupBox5.Font = null;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox5, resources.GetString("groupBox5.ToolTip"));
            // 
            // label25
            // 
            this.label25.AccessibleDescription = null;
            this.label25.AccessibleName = null;
            resources.ApplyResources(this.label25, "label25");
            this.label25.Font = null;
            this.label25.Name = "label25";
            this.toolTip1.SetToolTip(this.label25, resources.GetString("label25.ToolTip"));
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.btnMusicBrowse);
            this.groupBox4.Controls.Add(this.txtMusic);
            this.groupBox4.Controls.Add(this.checkBoxMusicRemind);
            this.groupBox4.Controls.Add(this.checkBoxDefaultRemind);
            this.groupBox4.Controls.Add(this.label27);
            this.groupBox4.Font = null;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip"));
            // 
            // btnMusicBrowse
            // 
            this.btnMusicBrowse.AccessibleDescription = null;
            this.btnMusicBrowse.AccessibleName = null;
            resources.ApplyResources(this.btnMusicBrowse, "btnMusicBrowse");
            this.btnMusicBrowse.BackgroundImage = null;
            this.btnMusicBrowse.Font = null;
            this.btnMusicBrowse.Name = "btnMusicBrowse";
            this.toolTip1.SetToolTip(this.btnMusicBrowse, resources.GetString("btnMusicBrowse.ToolTip"));
            this.btnMusicBrowse.Click += new System.EventHandler(this.btnMusicBrowse_Click);
            // 
            // txtMusic
            // 
            this.txtMusic.AccessibleDescription = null;
            this.txtMusic.AccessibleName = null;
            resources.ApplyResources(this.txtMusic, "txtMusic");
            this.txtMusic.BackgroundImage = null;
            this.txtMusic.Font = null;
            this.txtMusic.Name = "txtMusic";
            this.toolTip1.SetToolTip(this.txtMusic, resources.GetString("txtMusic.ToolTip"));
            // 
            // checkBoxMusicRemind
            // 
            this.checkBoxMusicRemind.AccessibleDescription = null;
            this.checkBoxMusicRemind.AccessibleName = null;
            resources.ApplyResources(this.checkBoxMusicRemind, "checkBoxMusicRemind");
            this.checkBoxMusicRemind.BackgroundImage = null;
            this.checkBoxMusicRemind.Font = null;
            this.checkBoxMusicRemind.Name = "checkBoxMusicRemind";
            this.toolTip1.SetToolTip(this.checkBoxMusicRemind, resources.GetString("checkBoxMusicRemind.ToolTip"));
            this.checkBoxMusicRemind.CheckedChanged += new System.EventHandler(this.checkBoxMusicRemind_EnabledChanged);
            // 
            // checkBoxDefaultRemind
            // 
            this.checkBoxDefaultRemind.AccessibleDescription = null;
            this.checkBoxDefaultRemind.AccessibleName = null;
            resources.ApplyResources(this.checkBoxDefaultRemind, "checkBoxDefaultRemind");
            this.checkBoxDefaultRemind.BackgroundImage = null;
            this.checkBoxDefaultRemind.Font = null;
            this.checkBoxDefaultRemind.Name = "checkBoxDefaultRemind";
            this.toolTip1.SetToolTip(this.checkBoxDefaultRemind, resources.GetString("checkBoxDefaultRemind.ToolTip"));
            this.checkBoxDefaultRemind.CheckedChanged += new System.EventHandler(this.checkBoxDefaultRemind_CheckedChanged);
            // 
            // label27
            // 
            this.label27.AccessibleDescription = null;
            this.label27.AccessibleName = null;
            resources.ApplyResources(this.label27, "label27");
            this.label27.Font = null;
            this.label27.Name = "label27";
            this.toolTip1.SetToolTip(this.label27, resources.GetString("label27.ToolTip"));
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cbxEmergency);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // cbxEmergency
            // 
            this.cbxEmergency.AccessibleDescription = null;
            this.cbxEmergency.AccessibleName = null;
            resources.ApplyResources(this.cbxEmergency, "cbxEmergency");
            this.cbxEmergency.BackgroundImage = null;
            this.cbxEmergency.Font = null;
            this.cbxEmergency.Items.AddRange(new object[] {
            resources.GetString("cbxEmergency.Items"),
            resources.GetString("cbxEmergency.Items1"),
            resources.GetString("cbxEmergency.Items2")});
            this.cbxEmergency.Name = "cbxEmergency";
            this.toolTip1.SetToolTip(this.cbxEmergency, resources.GetString("cbxEmergency.ToolTip"));
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Font = null;
            this.label8.Name = "label8";
            this.toolTip1.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.cbxWeekend);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.Name = "label7";
            this.toolTip1.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // cbxWeekend
            // 
            this.cbxWeekend.AccessibleDescription = null;
            this.cbxWeekend.AccessibleName = null;
            resources.ApplyResources(this.cbxWeekend, "cbxWeekend");
            this.cbxWeekend.BackgroundImage = null;
            this.cbxWeekend.Font = null;
            this.cbxWeekend.Items.AddRange(new object[] {
            resources.GetString("cbxWeekend.Items"),
            resources.GetString("cbxWeekend.Items1"),
            resources.GetString("cbxWeekend.Items2")});
            this.cbxWeekend.Name = "cbxWeekend";
            this.toolTip1.SetToolTip(this.cbxWeekend, resources.GetString("cbxWeekend.ToolTip"));
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.checkBoxEmergencyMoveEnd);
            this.groupBox1.Controls.Add(this.checkBoxEmergency);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.cbxSortKeyword1);
            this.groupBox1.Controls.Add(this.cbxSortKeyword4);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.cbxSortKeyword3);
            this.groupBox1.Controls.Add(this.cbxSortKeyword2);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // checkBoxEmergencyMoveEnd
            // 
            this.checkBoxEmergencyMoveEnd.AccessibleDescription = null;
            this.checkBoxEmergencyMoveEnd.AccessibleName = null;
            resources.ApplyResources(this.checkBoxEmergencyMoveEnd, "checkBoxEmergencyMoveEnd");
            this.checkBoxEmergencyMoveEnd.BackgroundImage = null;
            this.checkBoxEmergencyMoveEnd.Font = null;
            this.checkBoxEmergencyMoveEnd.Name = "checkBoxEmergencyMoveEnd";
            this.toolTip1.SetToolTip(this.checkBoxEmergencyMoveEnd, resources.GetString("checkBoxEmergencyMoveEnd.ToolTip"));
            // 
            // checkBoxEmergency
            // 
            this.checkBoxEmergency.AccessibleDescription = null;
            this.checkBoxEmergency.AccessibleName = null;
            resources.ApplyResources(this.checkBoxEmergency, "checkBoxEmergency");
            this.checkBoxEmergency.BackgroundImage = null;
            this.checkBoxEmergency.Font = null;
            this.checkBoxEmergency.Name = "checkBoxEmergency";
            this.toolTip1.SetToolTip(this.checkBoxEmergency, resources.GetString("checkBoxEmergency.ToolTip"));
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Font = null;
            this.label9.Name = "label9";
            this.toolTip1.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            // 
            // label12
            // 
            this.label12.AccessibleDescription = null;
            this.label12.AccessibleName = null;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Font = null;
            this.label12.Name = "label12";
            this.toolTip1.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
            // 
            // cbxSortKeyword1
            // 
            this.cbxSortKeyword1.AccessibleDescription = null;
            this.cbxSortKeyword1.AccessibleName = null;
            resources.ApplyResources(this.cbxSortKeyword1, "cbxSortKeyword1");
            this.cbxSortKeyword1.BackgroundImage = null;
            this.cbxSortKeyword1.Font = null;
            this.cbxSortKeyword1.Name = "cbxSortKeyword1";
            this.toolTip1.SetToolTip(this.cbxSortKeyword1, resources.GetString("cbxSortKeyword1.ToolTip"));
            // 
            // cbxSortKeyword4
            // 
            this.cbxSortKeyword4.AccessibleDescription = null;
            this.cbxSortKeyword4.AccessibleName = null;
            resources.ApplyResources(this.cbxSortKeyword4, "cbxSortKeyword4");
            this.cbxSortKeyword4.BackgroundImage = null;
            this.cbxSortKeyword4.Font = null;
            this.cbxSortKeyword4.Name = "cbxSortKeyword4";
            this.toolTip1.SetToolTip(this.cbxSortKeyword4, resources.GetString("cbxSortKeyword4.ToolTip"));
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Font = null;
            this.label10.Name = "label10";
            this.toolTip1.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            // 
            // cbxSortKeyword3
            // 
            this.cbxSortKeyword3.AccessibleDescription = null;
            this.cbxSortKeyword3.AccessibleName = null;
            resources.ApplyResources(this.cbxSortKeyword3, "cbxSortKeyword3");
            this.cbxSortKeyword3.BackgroundImage = null;
            this.cbxSortKeyword3.Font = null;
            this.cbxSortKeyword3.Name = "cbxSortKeyword3";
            this.toolTip1.SetToolTip(this.cbxSortKeyword3, resources.GetString("cbxSortKeyword3.ToolTip"));
            // 
            // cbxSortKeyword2
            // 
            this.cbxSortKeyword2.AccessibleDescription = null;
            this.cbxSortKeyword2.AccessibleName = null;
            resources.ApplyResources(this.cbxSortKeyword2, "cbxSortKeyword2");
            this.cbxSortKeyword2.BackgroundImage = null;
            this.cbxSortKeyword2.Font = null;
            this.cbxSortKeyword2.Name = "cbxSortKeyword2";
            this.toolTip1.SetToolTip(this.cbxSortKeyword2, resources.GetString("cbxSortKeyword2.ToolTip"));
            // 
            // label11
            // 
            this.label11.AccessibleDescription = null;
            this.label11.AccessibleName = null;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Font = null;
            this.label11.Name = "label11";
            this.toolTip1.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
            // 
            // dGridTypes
            // 
            this.dGridTypes.AccessibleDescription = null;
            this.dGridTypes.AccessibleName = null;
            resources.ApplyResources(this.dGridTypes, "dGridTypes");
            this.dGridTypes.BackgroundImage = null;
            this.dGridTypes.CaptionFont = null;
            this.dGridTypes.DataMember = "";
            this.dGridTypes.Font = null;
            this.dGridTypes.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dGridTypes.Name = "dGridTypes";
            this.toolTip1.SetToolTip(this.dGridTypes, resources.GetString("dGridTypes.ToolTip"));
            this.dGridTypes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGridTypes_KeyDown);
            // 
            // dGridPri
            // 
            this.dGridPri.AccessibleDescription = null;
            this.dGridPri.AccessibleName = null;
            resources.ApplyResources(this.dGridPri, "dGridPri");
            this.dGridPri.BackgroundImage = null;
            this.dGridPri.CaptionFont = null;
            this.dGridPri.DataMember = "";
            this.dGridPri.Font = null;
            this.dGridPri.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dGridPri.Name = "dGridPri";
            this.toolTip1.SetToolTip(this.dGridPri, resources.GetString("dGridPri.ToolTip"));
            this.dGridPri.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGridPri_KeyDown);
            // 
            // dGridState
            // 
            this.dGridState.AccessibleDescription = null;
            this.dGridState.AccessibleName = null;
            resources.ApplyResources(this.dGridState, "dGridState");
            this.dGridState.BackgroundImage = null;
            this.dGridState.CaptionFont = null;
            this.dGridState.DataMember = "";
            this.dGridState.Font = null;
            this.dGridState.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dGridState.Name = "dGridState";
            this.toolTip1.SetToolTip(this.dGridState, resources.GetString("dGridState.ToolTip"));
            this.dGridState.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGridState_KeyDown);
            // 
            // tabPageQuickMission
            // 
            this.tabPageQuickMission.AccessibleDescription = null;
            this.tabPageQuickMission.AccessibleName = null;
            resources.ApplyResources(this.tabPageQuickMission, "tabPageQuickMission");
            this.tabPageQuickMission.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageQuickMission.Controls.Add(this.btnNewQuickMission);
            this.tabPageQuickMission.Controls.Add(this.dGridQuickMission);
            this.tabPageQuickMission.Font = null;
            this.tabPageQuickMission.Name = "tabPageQuickMission";
            this.toolTip1.SetToolTip(this.tabPageQuickMission, resources.GetString("tabPageQuickMission.ToolTip"));
            // 
            // btnNewQuickMission
            // 
            this.btnNewQuickMission.AccessibleDescription = null;
            this.btnNewQuickMission.AccessibleName = null;
            resources.ApplyResources(this.btnNewQuickMission, "btnNewQuickMission");
            this.btnNewQuickMission.BackgroundImage = null;
            this.btnNewQuickMission.Font = null;
            this.btnNewQuickMission.Name = "btnNewQuickMission";
            this.toolTip1.SetToolTip(this.btnNewQuickMission, resources.GetString("btnNewQuickMission.ToolTip"));
            this.btnNewQuickMission.UseVisualStyleBackColor = true;
            this.btnNewQuickMission.Click += new System.EventHandler(this.btnNewQuickMission_Click);
            // 
            // dGridQuickMission
            // 
            this.dGridQuickMission.AccessibleDescription = null;
            this.dGridQuickMission.AccessibleName = null;
            resources.ApplyResources(this.dGridQuickMission, "dGridQuickMission");
            this.dGridQuickMission.BackgroundImage = null;
            this.dGridQuickMission.CaptionFont = null;
            this.dGridQuickMission.CaptionVisible = false;
            this.dGridQuickMission.DataMember = "";
            this.dGridQuickMission.Font = null;
            this.dGridQuickMission.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dGridQuickMission.Name = "dGridQuickMission";
            this.dGridQuickMission.RowHeadersVisible = false;
            this.toolTip1.SetToolTip(this.dGridQuickMission, resources.GetString("dGridQuickMission.ToolTip"));
            // 
            // tabPageRepeatMission
            // 
            this.tabPageRepeatMission.AccessibleDescription = null;
            this.tabPageRepeatMission.AccessibleName = null;
            resources.ApplyResources(this.tabPageRepeatMission, "tabPageRepeatMission");
            this.tabPageRepeatMission.Controls.Add(this.btnNew);
            this.tabPageRepeatMission.Controls.Add(this.lblNewRepeatMissionTip);
            this.tabPageRepeatMission.Controls.Add(this.dGirdRepeatMission);
            this.tabPageRepeatMission.Font = null;
            this.tabPageRepeatMission.Name = "tabPageRepeatMission";
            this.toolTip1.SetToolTip(this.tabPageRepeatMission, resources.GetString("tabPageRepeatMission.ToolTip"));
            // 
            // btnNew
            // 
            this.btnNew.AccessibleDescription = null;
            this.btnNew.AccessibleName = null;
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.BackColor = System.Drawing.Color.Transparent;
            this.btnNew.BackgroundImage = null;
            this.btnNew.Font = null;
            this.btnNew.Name = "btnNew";
            this.toolTip1.SetToolTip(this.btnNew, resources.GetString("btnNew.ToolTip"));
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // lblNewRepeatMissionTip
            // 
            this.lblNewRepeatMissionTip.AccessibleDescription = null;
            this.lblNewRepeatMissionTip.AccessibleName = null;
            resources.ApplyResources(this.lblNewRepeatMissionTip, "lblNewRepeatMissionTip");
            this.lblNewRepeatMissionTip.BackColor = System.Drawing.Color.Transparent;
            this.lblNewRepeatMissionTip.Font = null;
            this.lblNewRepeatMissionTip.Name = "lblNewRepeatMissionTip";
            this.toolTip1.SetToolTip(this.lblNewRepeatMissionTip, resources.GetString("lblNewRepeatMissionTip.ToolTip"));
            // 
            // dGirdRepeatMission
            // 
            this.dGirdRepeatMission.AccessibleDescription = null;
            this.dGirdRepeatMission.AccessibleName = null;
            resources.ApplyResources(this.dGirdRepeatMission, "dGirdRepeatMission");
            this.dGirdRepeatMission.BackgroundImage = null;
            this.dGirdRepeatMission.CaptionFont = null;
            this.dGirdRepeatMission.CaptionVisible = false;
            this.dGirdRepeatMission.DataMember = "";
            this.dGirdRepeatMission.Font = null;
            this.dGirdRepeatMission.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dGirdRepeatMission.Name = "dGirdRepeatMission";
            this.dGirdRepeatMission.RowHeaderWidth = 15;
            this.toolTip1.SetToolTip(this.dGirdRepeatMission, resources.GetString("dGirdRepeatMission.ToolTip"));
            // 
            // tagPagePassword
            // 
            this.tagPagePassword.AccessibleDescription = null;
            this.tagPagePassword.AccessibleName = null;
            resources.ApplyResources(this.tagPagePassword, "tagPagePassword");
            this.tagPagePassword.BackColor = System.Drawing.SystemColors.Control;
            this.tagPagePassword.Controls.Add(this.label24);
            this.tagPagePassword.Controls.Add(this.label23);
            this.tagPagePassword.Controls.Add(this.label22);
            this.tagPagePassword.Controls.Add(this.label21);
            this.tagPagePassword.Controls.Add(this.label18);
            this.tagPagePassword.Controls.Add(this.label17);
            this.tagPagePassword.Controls.Add(this.label16);
            this.tagPagePassword.Controls.Add(this.checkBoxPwdEnable);
            this.tagPagePassword.Controls.Add(this.groupBox7);
            this.tagPagePassword.Font = null;
            this.tagPagePassword.Name = "tagPagePassword";
            this.toolTip1.SetToolTip(this.tagPagePassword, resources.GetString("tagPagePassword.ToolTip"));
            // 
            // label24
            // 
            this.label24.AccessibleDescription = null;
            this.label24.AccessibleName = null;
            resources.ApplyResources(this.label24, "label24");
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = null;
            this.label24.Name = "label24";
            this.toolTip1.SetToolTip(this.label24, resources.GetString("label24.ToolTip"));
            // 
            // label23
            // 
            this.label23.AccessibleDescription = null;
            this.label23.AccessibleName = null;
            resources.ApplyResources(this.label23, "label23");
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = null;
            this.label23.Name = "label23";
            this.toolTip1.SetToolTip(this.label23, resources.GetString("label23.ToolTip"));
            // 
            // label22
            // 
            this.label22.AccessibleDescription = null;
            this.label22.AccessibleName = null;
            resources.ApplyResources(this.label22, "label22");
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = null;
            this.label22.Name = "label22";
            this.toolTip1.SetToolTip(this.label22, resources.GetString("label22.ToolTip"));
            // 
            // label21
            // 
            this.label21.AccessibleDescription = null;
            this.label21.AccessibleName = null;
            resources.ApplyResources(this.label21, "label21");
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = null;
            this.label21.Name = "label21";
            this.toolTip1.SetToolTip(this.label21, resources.GetString("label21.ToolTip"));
            // 
            // label18
            // 
            this.label18.AccessibleDescription = null;
            this.label18.AccessibleName = null;
            resources.ApplyResources(this.label18, "label18");
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Name = "label18";
            this.toolTip1.SetToolTip(this.label18, resources.GetString("label18.ToolTip"));
            // 
            // label17
            // 
            this.label17.AccessibleDescription = null;
            this.label17.AccessibleName = null;
            resources.ApplyResources(this.label17, "label17");
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Name = "label17";
            this.toolTip1.SetToolTip(this.label17, resources.GetString("label17.ToolTip"));
            // 
            // label16
            // 
            this.label16.AccessibleDescription = null;
            this.label16.AccessibleName = null;
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Name = "label16";
            this.toolTip1.SetToolTip(this.label16, resources.GetString("label16.ToolTip"));
            // 
            // checkBoxPwdEnable
            // 
            this.checkBoxPwdEnable.AccessibleDescription = null;
            this.checkBoxPwdEnable.AccessibleName = null;
            resources.ApplyResources(this.checkBoxPwdEnable, "checkBoxPwdEnable");
            this.checkBoxPwdEnable.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxPwdEnable.BackgroundImage = null;
            this.checkBoxPwdEnable.Font = null;
            this.checkBoxPwdEnable.Name = "checkBoxPwdEnable";
            this.toolTip1.SetToolTip(this.checkBoxPwdEnable, resources.GetString("checkBoxPwdEnable.ToolTip"));
            this.checkBoxPwdEnable.UseVisualStyleBackColor = false;
            this.checkBoxPwdEnable.CheckedChanged += new System.EventHandler(this.checkBoxPwdEnable_CheckedChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.AccessibleDescription = null;
            this.groupBox7.AccessibleName = null;
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.BackColor = System.Drawing.Color.Transparent;
            this.groupBox7.BackgroundImage = null;
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.label20);
            this.groupBox7.Controls.Add(this.lbl9);
            this.groupBox7.Controls.Add(this.txtPwdEmail);
            this.groupBox7.Controls.Add(this.checkBoxPwdAuth);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.label14);
            this.groupBox7.Controls.Add(this.txtPwdAnswer);
            this.groupBox7.Controls.Add(this.txtPwdManualQuestion);
            this.groupBox7.Controls.Add(this.label13);
            this.groupBox7.Controls.Add(this.cbxPwdQuestion);
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Controls.Add(this.txtCurrPwd);
            this.groupBox7.Controls.Add(this.txtCurrPwdConfirm);
            this.groupBox7.Controls.Add(this.label5);
            this.groupBox7.Controls.Add(this.label4);
            this.groupBox7.Controls.Add(this.txtOldPwd);
            this.groupBox7.Controls.Add(this.label3);
            this.groupBox7.Font = null;
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox7, resources.GetString("groupBox7.ToolTip"));
            // 
            // label19
            // 
            this.label19.AccessibleDescription = null;
            this.label19.AccessibleName = null;
            resources.ApplyResources(this.label19, "label19");
            this.label19.Font = null;
            this.label19.Name = "label19";
            this.toolTip1.SetToolTip(this.label19, resources.GetString("label19.ToolTip"));
            // 
            // label20
            // 
            this.label20.AccessibleDescription = null;
            this.label20.AccessibleName = null;
            resources.ApplyResources(this.label20, "label20");
            this.label20.Font = null;
            this.label20.Name = "label20";
            this.toolTip1.SetToolTip(this.label20, resources.GetString("label20.ToolTip"));
            // 
            // lbl9
            // 
            this.lbl9.AccessibleDescription = null;
            this.lbl9.AccessibleName = null;
            resources.ApplyResources(this.lbl9, "lbl9");
            this.lbl9.Font = null;
            this.lbl9.Name = "lbl9";
            this.toolTip1.SetToolTip(this.lbl9, resources.GetString("lbl9.ToolTip"));
            // 
            // txtPwdEmail
            // 
            this.txtPwdEmail.AccessibleDescription = null;
            this.txtPwdEmail.AccessibleName = null;
            resources.ApplyResources(this.txtPwdEmail, "txtPwdEmail");
            this.txtPwdEmail.BackgroundImage = null;
            this.txtPwdEmail.Font = null;
            this.txtPwdEmail.Name = "txtPwdEmail";
            this.toolTip1.SetToolTip(this.txtPwdEmail, resources.GetString("txtPwdEmail.ToolTip"));
            // 
            // checkBoxPwdAuth
            // 
            this.checkBoxPwdAuth.AccessibleDescription = null;
            this.checkBoxPwdAuth.AccessibleName = null;
            resources.ApplyResources(this.checkBoxPwdAuth, "checkBoxPwdAuth");
            this.checkBoxPwdAuth.BackgroundImage = null;
            this.checkBoxPwdAuth.Font = null;
            this.checkBoxPwdAuth.Name = "checkBoxPwdAuth";
            this.toolTip1.SetToolTip(this.checkBoxPwdAuth, resources.GetString("checkBoxPwdAuth.ToolTip"));
            this.checkBoxPwdAuth.CheckedChanged += new System.EventHandler(this.checkBoxPwdAuth_CheckedChanged);
            // 
            // label15
            // 
            this.label15.AccessibleDescription = null;
            this.label15.AccessibleName = null;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Font = null;
            this.label15.Name = "label15";
            this.toolTip1.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
            // 
            // label14
            // 
            this.label14.AccessibleDescription = null;
            this.label14.AccessibleName = null;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Font = null;
            this.label14.Name = "label14";
            this.toolTip1.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
            // 
            // txtPwdAnswer
            // 
            this.txtPwdAnswer.AccessibleDescription = null;
            this.txtPwdAnswer.AccessibleName = null;
            resources.ApplyResources(this.txtPwdAnswer, "txtPwdAnswer");
            this.txtPwdAnswer.BackgroundImage = null;
            this.txtPwdAnswer.Font = null;
            this.txtPwdAnswer.Name = "txtPwdAnswer";
            this.toolTip1.SetToolTip(this.txtPwdAnswer, resources.GetString("txtPwdAnswer.ToolTip"));
            // 
            // txtPwdManualQuestion
            // 
            this.txtPwdManualQuestion.AccessibleDescription = null;
            this.txtPwdManualQuestion.AccessibleName = null;
            resources.ApplyResources(this.txtPwdManualQuestion, "txtPwdManualQuestion");
            this.txtPwdManualQuestion.BackgroundImage = null;
            this.txtPwdManualQuestion.Font = null;
            this.txtPwdManualQuestion.Name = "txtPwdManualQuestion";
            this.toolTip1.SetToolTip(this.txtPwdManualQuestion, resources.GetString("txtPwdManualQuestion.ToolTip"));
            this.txtPwdManualQuestion.TextChanged += new System.EventHandler(this.txtPwdManualQuestion_TextChanged);
            // 
            // label13
            // 
            this.label13.AccessibleDescription = null;
            this.label13.AccessibleName = null;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Font = null;
            this.label13.Name = "label13";
            this.toolTip1.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            // 
            // cbxPwdQuestion
            // 
            this.cbxPwdQuestion.AccessibleDescription = null;
            this.cbxPwdQuestion.AccessibleName = null;
            resources.ApplyResources(this.cbxPwdQuestion, "cbxPwdQuestion");
            this.cbxPwdQuestion.BackgroundImage = null;
            this.cbxPwdQuestion.Font = null;
            this.cbxPwdQuestion.Items.AddRange(new object[] {
            resources.GetString("cbxPwdQuestion.Items"),
            resources.GetString("cbxPwdQuestion.Items1"),
            resources.GetString("cbxPwdQuestion.Items2"),
            resources.GetString("cbxPwdQuestion.Items3"),
            resources.GetString("cbxPwdQuestion.Items4")});
            this.cbxPwdQuestion.Name = "cbxPwdQuestion";
            this.toolTip1.SetToolTip(this.cbxPwdQuestion, resources.GetString("cbxPwdQuestion.ToolTip"));
            this.cbxPwdQuestion.SelectedIndexChanged += new System.EventHandler(this.cbxPwdQuestion_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            this.toolTip1.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // txtCurrPwd
            // 
            this.txtCurrPwd.AccessibleDescription = null;
            this.txtCurrPwd.AccessibleName = null;
            resources.ApplyResources(this.txtCurrPwd, "txtCurrPwd");
            this.txtCurrPwd.BackgroundImage = null;
            this.txtCurrPwd.Font = null;
            this.txtCurrPwd.Name = "txtCurrPwd";
            this.toolTip1.SetToolTip(this.txtCurrPwd, resources.GetString("txtCurrPwd.ToolTip"));
            // 
            // txtCurrPwdConfirm
            // 
            this.txtCurrPwdConfirm.AccessibleDescription = null;
            this.txtCurrPwdConfirm.AccessibleName = null;
            resources.ApplyResources(this.txtCurrPwdConfirm, "txtCurrPwdConfirm");
            this.txtCurrPwdConfirm.BackgroundImage = null;
            this.txtCurrPwdConfirm.Font = null;
            this.txtCurrPwdConfirm.Name = "txtCurrPwdConfirm";
            this.toolTip1.SetToolTip(this.txtCurrPwdConfirm, resources.GetString("txtCurrPwdConfirm.ToolTip"));
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            this.toolTip1.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // txtOldPwd
            // 
            this.txtOldPwd.AccessibleDescription = null;
            this.txtOldPwd.AccessibleName = null;
            resources.ApplyResources(this.txtOldPwd, "txtOldPwd");
            this.txtOldPwd.BackgroundImage = null;
            this.txtOldPwd.Font = null;
            this.txtOldPwd.Name = "txtOldPwd";
            this.toolTip1.SetToolTip(this.txtOldPwd, resources.GetString("txtOldPwd.ToolTip"));
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // btnOk
            // 
            this.btnOk.AccessibleDescription = null;
            this.btnOk.AccessibleName = null;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackgroundImage = null;
            this.btnOk.Font = null;
            this.btnOk.Name = "btnOk";
            this.toolTip1.SetToolTip(this.btnOk, resources.GetString("btnOk.ToolTip"));
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.toolTip1.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // FormConfig
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabConfig);
            this.Name = "FormConfig";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormConfig_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormConfig_FormClosed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormConfig_Closing);
            this.tabConfig.ResumeLayout(false);
            this.tabPageSettings.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGridTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGridPri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGridState)).EndInit();
            this.tabPageQuickMission.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGridQuickMission)).EndInit();
            this.tabPageRepeatMission.ResumeLayout(false);
            this.tabPageRepeatMission.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGirdRepeatMission)).EndInit();
            this.tagPagePassword.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// When closing customForm, initiat parent form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormConfig_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs for every Close call, whether it comes from OK, Cancel, the Escape key through
            // CancelButton or the window's close box, so the main form always learns that the
            // dialog is gone.
            this._mainForm._configFormState = false;
        }

        /// <summary>
        /// Set the specified page to activate.
        /// </summary>
        /// <param name="pageNum">Active page id</param>
        public void setActivePage(int pageNum)
        {
            // Uses the same page indexes as the constructor's initPageNum.
            this.tabConfig.SelectedIndex = pageNum;
        }

        /// <summary>
        /// Initiate mission-state page.
        /// </summary>
        private void initDgridState()
        {
            // 设计"任务状态配置"表格的表格格式
            DataGridTableStyle ts = new DataGridTableStyle();
            // Must match the name of the stateTable DataTable created below, or the grid ignores
            // this style.
            ts.MappingName = "stateTable";
            ts.PreferredRowHeight = 23;

            DataGridTextBoxColumn c0 = new DataGridTextBoxColumn();
            c0.MappingName = "state";
            c0.HeaderText = Properties.Resources.missionStateName;
            c0.Alignment = HorizontalAlignment.Center;
            c0.Width = 100;
            ts.GridColumnStyles.Add(c0);

            // Move this state up in row.
            DataGridButtonColumn bc1 = new DataGridButtonColumn(1, @"../../imgs/up.bmp", @"../../imgs/upPressed.bmp");
            // The 1 and 2 given to the button columns equal their positions in ts. Both buttons
            // swap whole rows through HandleCellButtonUpClick and HandleCellButtonDownClick.
            bc1.MappingName = "btnUp";
            bc1.Width = 30;
            bc1.CellButtonClicked += this.HandleCellButtonUpClick;
            this.dGridState.MouseDown += bc1.HandleMouseDown;
            this.dGridState.MouseUp += bc1.HandleMouseUp;
            ts.GridColumnStyles.Add(bc1);

            // Move this state down on row.
            DataGridButtonColumn bc2 = new DataGridButtonColumn(2, @"../../imgs/down.bmp", @"../../imgs/downPressed.bmp");
            bc2.MappingName = "btnDown";
            bc2.Width = 30;
            bc2.CellButtonClicked += this.HandleCellButtonDownClick;
            this.dGridState.MouseDown += bc2.HandleMouseDown;
            this.dGridState.MouseUp += bc2.HandleMouseUp;
            ts.GridColumnStyles.Add(bc2);

            DataGridTextBoxColumn c3 = new DataGridTextBoxColumn();
            // Hidden copy of the name as loaded. It moves with the row on swaps, and the
            // reserved-word checks compare it, so a row can still be recognized after its visible
            // cell is retyped.
            c3.MappingName = "stateInvisible";
            c3.Width = 0;
            ts.GridColumnStyles.Add(c3);

            this.dGridState.TableStyles.Add(ts);
            DataTable namesDataTable = new DataTable("stateTable");
            DataColumn c0Table = new DataColumn("state", Type.GetType("System.String"));
            namesDataTable.Columns.Add(c0Table);
            DataColumn c1Table = new DataColumn("btnUp", Type.GetType("System.String"));
            namesDataTable.Columns.Add(c1Table);
            DataColumn c2Table = new DataColumn("btnDown", Type.GetType("System.String"));
            namesDataTable.Columns.Add(c2Table);
            DataColumn c3Table = new DataColumn("stateInvisible", Type.GetType("System.String"));
            namesDataTable.Columns.Add(c3Table);

            DataView dtv = namesDataTable.DefaultView;
            // namesDataTableState_RowChanged rejects only Change actions on reserved rows; the
            // rows added by the loop below raise Add actions.
            namesDataTable.RowChanged += this.namesDataTableState_RowChanged;
            // With AllowDelete off the grid cannot remove rows by itself. Rows leave only through
            // dGridState_KeyDown, which refuses reserved names.
            dtv.AllowDelete = false;
            this.dGridState.DataSource = dtv;

            // 读取已有配置信息
            DataSet dsState = new DataSet();
            // Reads state.xml, where each states element holds a stateName, the layout btnOk_Click
            // writes.
            dsState.ReadXml(@"../../data/state.xml");
            DataRow state;

            for (int i = 0; i < dsState.Tables[0].Rows.Count; i++)
            {
                state = namesDataTable.NewRow();
                state["state"] = dsState.Tables[0].Rows[i]["stateName"].ToString();
                // Rows typed in later have an empty hidden name, so they never match a reserved
                // word.
                state["stateInvisible"] = state["state"];
                namesDataTable.Rows.Add(state);
            }

            // Accepting the loaded rows lets RejectChanges in the RowChanged handler restore the
            // loaded name. It also lets GetChanges in btnOk_Click report only the user's edits.
            namesDataTable.AcceptChanges();
        }

        /// <summary>
        /// Initiate mission-type page.
        /// </summary>
        private void initDgridType()
        {
            // 设计"任务类型配置"表格的表格格式
            DataGridTableStyle ts2 = new DataGridTableStyle();
            // Must match the DataTable name typeTable below for the style to apply.
            ts2.MappingName = "typeTable";
            ts2.PreferredRowHeight = 23;
            DataGridTextBoxColumn c0 = new DataGridTextBoxColumn();
            c0.MappingName = "type";
            c0.HeaderText = Properties.Resources.missionTypeName;
            c0.Alignment = HorizontalAlignment.Center;
            c0.Width = 150;
            ts2.GridColumnStyles.Add(c0);

            // Move this type up in row.
            DataGridButtonColumn bc1 = new DataGridButtonColumn(1, @"../../imgs/up.bmp", @"../../imgs/upPressed.bmp");
            // Same arrangement as the state grid: button columns at positions 1 and 2, then the
            // hidden typeInvisible column.
            bc1.MappingName = "btnUp";
            bc1.Width = 30;
            bc1.CellButtonClicked += this.HandleCellButtonUpClick;

            this.dGridTypes.MouseDown += bc1.HandleMouseDown;
            this.dGridTypes.MouseUp += bc1.HandleMouseUp;
            ts2.GridColumnStyles.Add(bc1);

            // Move this type down in row.
            DataGridButtonColumn bc2 = new DataGridButtonColumn(2, @"../../imgs/down.bmp", @"../../imgs/downPressed.bmp");
            bc2.MappingName = "btnDown";
            bc2.Width = 30;
            bc2.CellButtonClicked += this.HandleCellButtonDownClick;

            this.dGridTypes.MouseDown += bc2.HandleMouseDown;
            this.dGridTypes.MouseUp += bc2.HandleMouseUp;
            ts2.GridColumnStyles.Add(bc2);

            DataGridTextBoxColumn c3 = new DataGridTextBoxColumn();
            c3.MappingName = "typeInvisible";
            c3.Width = 0;
            ts2.GridColumnStyles.Add(c3);

            this.dGridTypes.TableStyles.Add(ts2);
            DataTable namesDataTable = new DataTable("typeTable");
            DataColumn c0Table = new DataColumn("type", Type.GetType("System.String"));
            namesDataTable.Columns.Add(c0Table);
            DataColumn c2Table = new DataColumn("btnUp", Type.GetType("System.String"));
            namesDataTable.Columns.Add(c2Table);
            DataColumn c3Table = new DataColumn("btnDown", Type.GetType("System.String"));
            namesDataTable.Columns.Add(c3Table);
            DataColumn c4Table = new DataColumn("typeInvisible", Type.GetType("System.String"));
            namesDataTable.Columns.Add(c4Table);

            DataView dtv = namesDataTable.DefaultView;
            dtv.AllowDelete = false;
            // Hooked before the rows load; namesDataTableType_RowChanged refuses only Change
            // actions on the reserved type.
            namesDataTable.RowChanged += this.namesDataTableType_RowChanged;
            this.dGridTypes.DataSource = dtv;

            // 读取已有配置信息
            DataSet dsTypes = new DataSet();
            // Reads the types/typeName layout that btnOk_Click writes.
            dsTypes.ReadXml(@"../../data/types.xml");
            DataRow types;
            for (int i = 0; i < dsTypes.Tables[0].Rows.Count; i++)
            {
                types = namesDataTable.NewRow();
                types["type"] = dsTypes.Tables[0].Rows[i]["typeName"].ToString();
                types["typeInvisible"] = types["type"];
                namesDataTable.Rows.Add(types);
            }

            // Marks the loaded rows Unchanged, as in initDgridState, so RejectChanges and
            // GetChanges work against the file's contents.
            namesDataTable.AcceptChanges();
        }

        /// <summary>
        /// Initiate priority page.
        /// </summary>
        private void initDgridPri()
        {
            // 设计"任务优先级配置"表格的表格格式
            DataGridTableStyle ts3 = new DataGridTableStyle();
            // Must match the DataTable name priTable below for the style to apply.
            ts3.MappingName = "priTable";
            ts3.PreferredRowHeight = 23;
            DataGridTextBoxColumn c0 = new DataGridTextBoxColumn();
            c0.MappingName = "priName";
            c0.HeaderText = Properties.Resources.missionPriName;
            c0.Alignment = HorizontalAlignment.Center;
            c0.Width = 130;
            ts3.GridColumnStyles.Add(c0);

            // Priority value, edited as text and saved to priority.xml unchanged; no numeric check
            // is made here.
            DataGridTextBoxColumn c1 = new DataGridTextBoxColumn();
            c1.MappingName = "priValue";
            c1.HeaderText = Properties.Resources.missionPriValue;
            c1.Alignment = HorizontalAlignment.Center;
            c1.Width = 40;
            ts3.GridColumnStyles.Add(c1);

            // The up and down buttons sit at positions 2 and 3 here, one later than in the other
            // grids, because of the extra priValue column.
            DataGridButtonColumn bc1 = new DataGridButtonColumn(2, @"../../imgs/up.bmp", @"../../imgs/upPressed.bmp");
            bc1.MappingName = "btnUp";
            bc1.Width = 30;
            bc1.CellButtonClicked += this.HandleCellButtonUpClick;
            this.dGridPri.MouseDown += bc1.HandleMouseDown;
            this.dGridPri.MouseUp += bc1.HandleMouseUp;
            ts3.GridColumnStyles.Add(bc1);

            DataGridButtonColumn bc2 = new DataGridButtonColumn(3, @"../../imgs/down.bmp", @"../../imgs/downPressed.bmp");
            bc2.MappingName = "btnDown";
            bc2.Width = 30;
            bc2.CellButtonClicked += this.HandleCellButtonDownClick;
            this.dGridPri.MouseDown += bc2.HandleMouseDown;
            this.dGridPri.MouseUp += bc2.HandleMouseUp;
            ts3.GridColumnStyles.Add(bc2);

            DataGridTextBoxColumn c3 = new DataGridTextBoxColumn();
            c3.MappingName = "priInvisible";
            c3.Width = 0;
            ts3.GridColumnStyles.Add(c3);

            this.dGridPri.TableStyles.Add(ts3);

            DataTable namesDataTable = new DataTable("priTable");
            DataColumn c0Table = new DataColumn("priName", Type.GetType("System.String"));
            namesDataTable.Columns.Add(c0Table);
            DataColumn c1Table = new DataColumn("priValue", Type.GetType("System.String"));
            // Rows added in the grid start with priValue "0".
            c1Table.DefaultValue = "0";
            namesDataTable.Columns.Add(c1Table);
            DataColumn c2Table = new DataColumn("btnUp", Type.GetType("System.String"));
            namesDataTable.Columns.Add(c2Table);
            DataColumn c3Table = new DataColumn("btnDown", Type.GetType("System.String"));
            namesDataTable.Columns.Add(c3Table);
            DataColumn c4Table = new DataColumn("priInvisible", Type.GetType("System.String"));
            namesDataTable.Columns.Add(c4Table);

            DataView dtv = namesDataTable.DefaultView;
            dtv.AllowDelete = false;
            namesDataTable.RowChanged += this.namesDataTablePri_RowChanged;
            this.dGridPri.DataSource = dtv;

            // 读取已有配置信息
            DataSet dsPri = new DataSet();
            dsPri.ReadXml(@"../../data/priority.xml");
            DataRow pri;
            for (int i = 0; i < dsPri.Tables[0].Rows.Count; i++)
            {
                pri = namesDataTable.NewRow();
                pri["priName"] = dsPri.Tables[0].Rows[i]["name"].ToString();
                pri["priValue"] = dsPri.Tables[0].Rows[i]["priValue"].ToString();
                // The hidden copy of the loaded name drives the reserved check on
                // Form1._priCommon.
                pri["priInvisible"] = pri["priName"];
                namesDataTable.Rows.Add(pri);
            }

            // Marks the loaded rows Unchanged, so edits stand out in GetChanges and RejectChanges
            // can restore a reserved name.
            namesDataTable.AcceptChanges();
        }

        /// <summary>
        /// Builds the repeat-mission table style once. It has hidden bookkeeping columns, a tip
        /// button column, lookup combos for type, privacy, priority and repeat condition, and a
        /// delete button. The column order fixes the positions passed to the button columns.
        /// </summary>
        private void initRepeatMissionTableStyle()
        {
            // Set first, so initDgridRepeatMission never adds a second style with the same
            // MappingName.
            this.dGridRepeatMissionAdded = true;
            // 设计"重复任务配置"表格的表格格式
            DataGridTableStyle ts5 = new DataGridTableStyle();
            ts5.MappingName = "repeatMissionTable";
            ts5.AllowSorting = false;
            ts5.RowHeadersVisible = false;
            ts5.PreferredRowHeight = 25;

            DataGridTextBoxColumn c0 = new DataGridTextBoxColumn();
            // blank and the other zero-width columns (id, parentId, expandable, priValue) stay
            // bound, so their values reach the saved file without being shown.
            c0.MappingName = "blank";
            c0.Width = 0;
            ts5.GridColumnStyles.Add(c0);

            // Sits at position 1 of ts5, matching the 1 passed in. It is bound to the
            // subMissionTip column.
            ObbeRio.DataGridTipButtonColumn c1 = new ObbeRio.DataGridTipButtonColumn(1, "../../imgs/father.bmp", "../../imgs/son.bmp", "../../imgs/fatherAfterClick.bmp", string.Empty, string.Empty);
            c1.MappingName = "subMissionTip";
            c1.Width = 14;
            ts5.GridColumnStyles.Add(c1);

            DataGridTextBoxColumn c2 = new DataGridTextBoxColumn();
            c2.MappingName = "id";
            c2.Width = 0;
            ts5.GridColumnStyles.Add(c2);

            DataGridTextBoxColumn c3 = new DataGridTextBoxColumn();
            c3.MappingName = "parentId";
            c3.Width = 0;
            ts5.GridColumnStyles.Add(c3);

            DataGridTextBoxColumn c4 = new DataGridTextBoxColumn();
            c4.MappingName = "expandable";
            c4.Width = 0;
            ts5.GridColumnStyles.Add(c4);

            DataSet dsTypes = new DataSet();
            dsTypes.ReadXml(@"../../data/types.xml");
            // Type choices come from types.xml when the style is built, which happens only once
            // per dialog.
            DataGridComboBoxColumn c5 = new DataGridComboBoxColumn("typeOfConfig", dsTypes.Tables[0], "typeName", "typeName", this.dGirdRepeatMission);
            c5.MappingName = "types";
            c5.HeaderText = Properties.Resources.typeName;
            c5.Width = 60;
            ts5.GridColumnStyles.Add(c5);

            DataGridTextBoxColumn c6 = new DataGridTextBoxColumn();
            c6.MappingName = "title";
            c6.HeaderText = Properties.Resources.missionTitleName;
            // The title and memo widths grow by per-resolution offsets, in step with the grid
            // widening done in adjustByResolution.
            c6.Width = 445 + Form1._resolution.dGridRepeatMissionTitleWidth;
            ts5.GridColumnStyles.Add(c6);

            DataGridTextBoxColumn c7 = new DataGridTextBoxColumn();
            c7.MappingName = "content";
            c7.HeaderText = Properties.Resources.missionMemoName;
            c7.Width = 200 + Form1._resolution.dGridRepeatMissionMemoWidth;
            ts5.GridColumnStyles.Add(c7);

            DataTable dtPrivacy = new DataTable();
            dtPrivacy.Columns.Add("privacyName");
            dtPrivacy.Columns.Add("privacyValue");
            DataRow drPrivacy = dtPrivacy.NewRow();
            drPrivacy["privacyName"] = Properties.Resources.tipPrivacyWork;
            drPrivacy["privacyValue"] = "work";
            dtPrivacy.Rows.Add(drPrivacy);
            drPrivacy = dtPrivacy.NewRow();
            drPrivacy["privacyName"] = Properties.Resources.tipPrivacyPersonal;
            drPrivacy["privacyValue"] = "personal";
            dtPrivacy.Rows.Add(drPrivacy);
            DataGridComboBoxColumn c9 = new DataGridComboBoxColumn("privacy", dtPrivacy, "privacyName", "privacyValue", this.dGirdRepeatMission);
            c9.MappingName = "privacy";
            c9.HeaderText = Properties.Resources.tipMissionProperty;
            c9.Alignment = HorizontalAlignment.Center;
            c9.Width = 100;
            ts5.GridColumnStyles.Add(c9);


            DataSet dsPriority = new DataSet();
            dsPriority.ReadXml(@"../../data/priority.xml");
            DataGridComboBoxColumn c11 = new DataGridComboBoxColumn("priorityOfConfig", dsPriority.Tables[0], "name", "name", this.dGirdRepeatMission);
            c11.MappingName = "priority";
            c11.HeaderText = Properties.Resources.priName;
            c11.Width = 60;
            ts5.GridColumnStyles.Add(c11);

            // Priority value is stored as string in database.
            DataGridTextBoxColumn c12 = new DataGridTextBoxColumn();
            c12.MappingName = "priValue";
            c12.Width = 0;
            ts5.GridColumnStyles.Add(c12);

            DataTable conditionsTable = new DataTable();
            conditionsTable.Columns.Add("name", typeof(string));
            conditionsTable.Columns.Add("value", typeof(string));
            DataRow rowOfName = conditionsTable.NewRow();
            rowOfName["name"] = Properties.Resources.eachWeek;
            // Localized names are shown, while the condition column stores the fixed keys Weekly
            // and Monthly1 to Monthly5, which are saved as repeatType.
            rowOfName["value"] = "Weekly";
            conditionsTable.Rows.Add(rowOfName);
            rowOfName = conditionsTable.NewRow();
            rowOfName["name"] = Properties.Resources.eachMonth1;
            rowOfName["value"] = "Monthly1";
            conditionsTable.Rows.Add(rowOfName);
            rowOfName = conditionsTable.NewRow();
            rowOfName["name"] = Properties.Resources.eachMonth2;
            rowOfName["value"] = "Monthly2";
            conditionsTable.Rows.Add(rowOfName);
            rowOfName = conditionsTable.NewRow();
            rowOfName["name"] = Properties.Resources.eachMonth3;
            rowOfName["value"] = "Monthly3";
            conditionsTable.Rows.Add(rowOfName);
            rowOfName = conditionsTable.NewRow();
            rowOfName["name"] = Properties.Resources.eachMonth4;
            rowOfName["value"] = "Monthly4";
            conditionsTable.Rows.Add(rowOfName);
            rowOfName = conditionsTable.NewRow();
            rowOfName["name"] = Properties.Resources.eachMonth5;
            rowOfName["value"] = "Monthly5";
            conditionsTable.Rows.Add(rowOfName);
            DataGridComboBoxColumn c17 = new DataGridComboBoxColumn("condition", conditionsTable, "name", "value", this.dGirdRepeatMission);
            c17.MappingName = "condition";
            c17.HeaderText = Properties.Resources.repeatCondition;
            c17.Width = 80;
            ts5.GridColumnStyles.Add(c17);

            // 12 equals this column's position in ts5: blank, subMissionTip, id, parentId,
            // expandable, types, title, content, privacy, priority, priValue and condition come
            // before it.
            DataGridButtonColumn bc1 = new DataGridButtonColumn(12, @"../../imgs/buttonDel.bmp", @"../../imgs/buttonDelPressed.bmp");
            bc1.MappingName = "del";
            bc1.HeaderText = Properties.Resources.btnDel;
            bc1.Width = 35;
            bc1.CellButtonClicked += this.HandleCellButtonDelClick;
            this.dGirdRepeatMission.MouseDown += bc1.HandleMouseDown;
            this.dGirdRepeatMission.MouseUp += bc1.HandleMouseUp;
            ts5.GridColumnStyles.Add(bc1);

            this.dGirdRepeatMission.TableStyles.Add(ts5);
        }

        /// <summary>
        /// Builds the repeat mission table's columns and binds it to the grid.
        /// </summary>
        /// <param name="namesDataTable">Repeat missions.</param>
        public void initDgridRepeatMission(DataTable namesDataTable)
        {
            // 设计"重复任务配置"表格的表格格式
            if (!this.dGridRepeatMissionAdded)
            {
                this.initRepeatMissionTableStyle();
            }

            // 添加"重复任务配置"表格的表格数据
            DataColumn c0Table = new DataColumn("blank", Type.GetType("System.String"));
            // The table passed in must not have these columns yet, since DataColumnCollection.Add
            // throws DuplicateNameException on a repeated name. It should be named
            // repeatMissionTable so that ts5 applies.
            namesDataTable.Columns.Add(c0Table);
            DataColumn cTip = new DataColumn("subMissionTip", Type.GetType("System.String"));
            namesDataTable.Columns.Add(cTip);
            DataColumn columnOfId = new DataColumn("id", Type.GetType("System.String"));
            namesDataTable.Columns.Add(columnOfId);
            DataColumn columnOfParentId = new DataColumn("parentId", Type.GetType("System.String"));
            namesDataTable.Columns.Add(columnOfParentId);
            DataColumn columnOfExpandable = new DataColumn("expandable", Type.GetType("System.String"));
            namesDataTable.Columns.Add(columnOfExpandable);
            DataColumn c1Table = new DataColumn("types", Type.GetType("System.String"));
            namesDataTable.Columns.Add(c1Table);
            DataColumn c2Table = new DataColumn("title", Type.GetType("System.String"));
            namesDataTable.Columns.Add(c2Table);
            DataColumn c3Table = new DataColumn("content", Type.GetType("System.String"));
            namesDataTable.Columns.Add(c3Table);
            DataColumn c5Table = new DataColumn("privacy", Type.GetType("System.String"));
            namesDataTable.Columns.Add(c5Table);
            DataColumn c8Table = new DataColumn("priority", Type.GetType("System.String"));
            namesDataTable.Columns.Add(c8Table);
            DataColumn c9Table = new DataColumn("priValue", Type.GetType("System.String"));
            namesDataTable.Columns.Add(c9Table);
            DataColumn c10Table = new DataColumn("condition", Type.GetType("System.String"));
            namesDataTable.Columns.Add(c10Table);
            DataColumn c11Table = new DataColumn("del", Type.GetType("System.String"));
            namesDataTable.Columns.Add(c11Table);

            DataView dtv = namesDataTable.DefaultView;
            // No append row; repeat missions are created through btnNew_Click instead.
            dtv.AllowNew = false;
            // Bound while still empty. loadRepeatMissionData unbinds the grid and binds it again
            // after filling.
            this.dGirdRepeatMission.DataSource = dtv;
        }

        /// <summary>
        /// Copies repeatMissions.xml into the given table. It renames the file's fields to the
        /// grid's columns and marks each row as a child or a top-level mission.
        /// </summary>
        public void loadRepeatMissionData(DataTable namesDataTable)
        {
            DataSet dsMissions = new DataSet();
            dsMissions.ReadXml(@"../../data/repeatMissions.xml");
            if (dsMissions.Tables.Count == 0 || dsMissions.Tables[0].Rows.Count == 0)
            {
                // An empty file leaves the grid bound to the empty table from
                // initDgridRepeatMission.
                return;
            }

            // Filled unbound, as the quick missions in FormConfig_Load.
            this.dGirdRepeatMission.DataSource = null;
            for (int i = 0; i < dsMissions.Tables[0].Rows.Count; i++)
            {
                DataRow mis = namesDataTable.NewRow();
                mis["id"] = dsMissions.Tables[0].Rows[i]["id"].ToString();
                mis["parentId"] = dsMissions.Tables[0].Rows[i]["parentId"].ToString();
                // The literal text null marks a top-level mission, which becomes
                // fatherUnexpandable. Any other parentId marks a child, son. For example, parentId
                // 7 gives son.
                if (mis["parentId"].ToString() != "null")
                {
                    mis["expandable"] = "son";
                }
                else
                {
                    mis["expandable"] = "fatherUnexpandable";
                }

                // The file uses missionType, priorityName, priorityValue and repeatType.
                // btnOk_Click writes them back under those names from types, priority, priValue
                // and condition.
                mis["types"] = dsMissions.Tables[0].Rows[i]["missionType"].ToString();
                mis["title"] = dsMissions.Tables[0].Rows[i]["title"].ToString();
                mis["content"] = dsMissions.Tables[0].Rows[i]["content"].ToString();
                mis["privacy"] = dsMissions.Tables[0].Rows[i]["privacy"].ToString();
                mis["priority"] = dsMissions.Tables[0].Rows[i]["priorityName"].ToString();
                mis["priValue"] = dsMissions.Tables[0].Rows[i]["priorityValue"].ToString();
                mis["condition"] = dsMissions.Tables[0].Rows[i]["repeatType"].ToString();
                namesDataTable.Rows.Add(mis);
            }

            // Marks the loaded rows Unchanged before the grid sees them.
            namesDataTable.AcceptChanges();
            // DefaultView is the same view instance whose AllowNew was turned off in
            // initDgridRepeatMission, so the append row stays hidden after rebinding.
            this.dGirdRepeatMission.DataSource = namesDataTable.DefaultView;
        }

        #region Password setting

        /// <summary>
        /// Initiate remind configration where mission is timeout.
        /// </summary>
        private void initRemind()
        {
            // remind.xml holds one row: the default-remind flag, the music flag and the music
            // path. These are the three children that btnOk_Click replaces by position.
            DataSet ds = new DataSet();
            ds.ReadXml(@"../../data/remind.xml");

            this.checkBoxDefaultRemind.Checked = Convert.ToBoolean(ds.Tables[0].Rows[0][0].ToString());
            this.checkBoxMusicRemind.Checked = Convert.ToBoolean(ds.Tables[0].Rows[0][1].ToString());
            // Path.GetFullPath resolves a relative stored path against the current directory. The
            // box shows an absolute path, which is the value saved on the next OK.
            this.txtMusic.Text = Path.GetFullPath(ds.Tables[0].Rows[0][2].ToString());
            // Sets the dependent controls directly, because assigning Checked above raises
            // CheckedChanged only when the value actually changes.
            if (!this.checkBoxMusicRemind.Checked)
            {
                this.label27.Enabled = false;
                this.btnMusicBrowse.Enabled = false;
                this.txtMusic.Enabled = false;
            }
            else
            {
                this.label27.Enabled = true;
                this.btnMusicBrowse.Enabled = true;
                this.txtMusic.Enabled = true;
            }

            // Music reminding can be switched on only while default reminding is on, which mirrors
            // checkBoxDefaultRemind_CheckedChanged.
            if (!this.checkBoxDefaultRemind.Checked)
            {
                this.checkBoxMusicRemind.Enabled = false;
            }
            else
            {
                this.checkBoxMusicRemind.Enabled = true;
            }

            ds.Dispose();
        }

        #region Cell Button Handler

        /// <summary>
        /// Shortcut "delete repeat mission" event handler.
        /// Notify setting form while deleting a repeat mission.
        /// </summary>
        /// <param name="sender">triggered control</param>
        /// <param name="e">Event</param>
        private void HandleCellButtonDelClick(DataGrid sender, DataGridCellButtonClickEventArgs e)
        {
            // ts5 has AllowSorting off, so the grid's row index matches the table index used here.
            DataTable dtTemp = ((DataView)sender.DataSource).Table;
            string id = dtTemp.Rows[e.RowIndex]["id"].ToString();
            string parentId = dtTemp.Rows[e.RowIndex]["parentId"].ToString();

            // Deleting and accepting right away removes the clicked row, so the loop below sees
            // only the remaining rows.
            dtTemp.Rows[e.RowIndex].Delete();
            dtTemp.AcceptChanges();
            // A top-level row takes its children with it: any row whose parentId equals the
            // deleted id goes too, as does any other row carrying the same id. For example,
            // deleting parent 7 also removes every row with parentId 7.
            if (parentId == "null")
            {
                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    if (dtTemp.Rows[i]["id"].ToString() == id)
                    {
                        // Delete on an Unchanged row only marks it Deleted without removing it.
                        // Indexes therefore stay stable during this forward loop until the final
                        // AcceptChanges.
                        dtTemp.Rows[i].Delete();
                    }
                    else if (dtTemp.Rows[i]["parentId"].ToString() == id)
                    {
                        dtTemp.Rows[i].Delete();
                    }
                }
            }

            dtTemp.AcceptChanges();
        }

        /// <summary>
        /// Shortcut "delete quick mission" event handler.
        /// Notify setting form while deleting a quick mission.
        /// </summary>
        /// <param name="sender">Triggered control</param>
        /// <param name="e">Event</param>
        private void HandleCellButtonDelQuickMissionClick(DataGrid sender, DataGridCellButtonClickEventArgs e)
        {
            // The clicked row is found through the view rather than the table, as the existing
            // note explains.
            DataTable dtTemp = ((DataView)sender.DataSource).Table;
            // The row index is the grid's, so the row is taken from the view, sorted as the grid
            // shows it.
            ((DataView)sender.DataSource)[e.RowIndex].Row.Delete();
            // Removes the row at once. btnOk_Click rewrites quickMissions.xml from the remaining
            // rows whatever their change state.
            dtTemp.AcceptChanges();
        }

        /// <summary>
        /// Handler where a "move cell up button" was clicked.
        /// </summary>
        /// <param name="sender">Triggered control</param>
        /// <param name="e">unused</param>
        private void HandleCellButtonUpClick(DataGrid sender, DataGridCellButtonClickEventArgs e)
        {
            // The top row has nothing above it to swap with.
            if (e.RowIndex == 0)
            {
                return;
            }

            // Set before any cell is written. Each swapped value raises RowChanged, and without
            // this flag the reserved-word handlers would undo the move of a reserved row.
            this._resorting = true;
            DataTable dtTemp = ((DataView)sender.DataSource).Table;
            // An index past the row count cannot be swapped; the flag is cleared before leaving.
            if (e.RowIndex > dtTemp.Rows.Count)
            {
                this._resorting = false;
                return;
            }

            DataView dv;
            DataRowView drv;
            // An index equal to the row count is a row the view holds that is not yet in the
            // table. EndEdit commits it, so dtTemp.Rows[e.RowIndex] exists for the swap.
            if (e.RowIndex == dtTemp.Rows.Count)
            {
                dv = (DataView)sender.DataSource;
                drv = dv[e.RowIndex];
                drv.EndEdit();
                dtTemp = dv.Table;
            }

            // Swaps every column, the hidden name included, through a scratch row that is never
            // added. For example, moving row 2 up copies row 1 into dr, row 2 into row 1, then dr
            // into row 2.
            DataRow dr = dtTemp.NewRow();
            for (int i = 0; i < dtTemp.Columns.Count; i++)
            {
                dr[i] = dtTemp.Rows[e.RowIndex - 1][i];
                dtTemp.Rows[e.RowIndex - 1][i] = dtTemp.Rows[e.RowIndex][i];
                dtTemp.Rows[e.RowIndex][i] = dr[i];
            }

            dr.Delete();
            // Commits the swap, which erases the change record; the per-grid flags below tell
            // btnOk_Click to save anyway.
            dtTemp.AcceptChanges();

            // These names are the grids' Name properties set in InitializeComponent.
            if (sender.Name == "dGridState")
            {
                this.dGridStateChanged = true;
            }
            else if (sender.Name == "dGridTypes")
            {
                this.dGridTypeChanged = true;
            }
            else if (sender.Name == "dGridPri")
            {
                this.dGridPriChanged = true;
            }

            this._resorting = false;
        }

        /// <summary>
        /// Handler where a "move cell down button" was clicked.
        /// </summary>
        /// <param name="sender">Triggered control</param>
        /// <param name="e">Unused</param>
        private void HandleCellButtonDownClick(DataGrid sender, DataGridCellButtonClickEventArgs e)
        {
            DataTable dtTemp = ((DataView)sender.DataSource).Table;
            // A click on the append row or past the end has nothing below it to swap with.
            if (e.RowIndex >= dtTemp.Rows.Count)
            {
                return;
            }

            this._resorting = true;
            // The last real row cannot move down, but _resorting is still cleared at the end.
            if (e.RowIndex != dtTemp.Rows.Count - 1)
            {
                // Example: moving row 0 down copies row 0 into dr, row 1 into row 0, then dr into
                // row 1, hidden name column included.
                DataRow dr = dtTemp.NewRow();
                for (int i = 0; i < dtTemp.Columns.Count; i++)
                {
                    dr[i] = dtTemp.Rows[e.RowIndex][i];
                    dtTemp.Rows[e.RowIndex][i] = dtTemp.Rows[e.RowIndex + 1][i];
                    dtTemp.Rows[e.RowIndex + 1][i] = dr[i];
                }

                dr.Delete();
                // Commits the swap, so the move is recorded only through the flags below.
                dtTemp.AcceptChanges();

                if (sender.Name == "dGridState")
                {
                    this.dGridStateChanged = true;
                }
                else if (sender.Name == "dGridTypes")
                {
                    this.dGridTypeChanged = true;
                }
                else if (sender.Name == "dGridPri")
                {
                    this.dGridPriChanged = true;
                }
            }

            this._resorting = false;
        }
        #endregion

        #region Reserved Words Protecting

        /// <summary>
        /// Rejects any change to a reserved state.
        /// </summary>
        /// <param name="sender">Triggered control</param>
        /// <param name="e">unused</param>
        private void namesDataTableState_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {
            // Swaps from the move buttons write cells one by one, and those writes are not user
            // edits.
            if (this._resorting)
            {
                return;
            }

            // The hidden stateInvisible value of the grid's current row decides, not e.Row. A
            // current row already marked Deleted is skipped.
            DataTable dtTemp = ((DataView)this.dGridState.DataSource).Table;
            string laststate;
            if (dtTemp.Rows[this.dGridState.CurrentRowIndex].RowState != DataRowState.Deleted)
            {
                laststate = dtTemp.Rows[this.dGridState.CurrentRowIndex]["stateInvisible"].ToString();
            }
            else
            {
                return;
            }

            if (e.Action == DataRowAction.Change)
            {
                // Compares the loaded name, so any new text for a reserved state is refused. For
                // example, a row loaded as Form1._stateFinished keeps that hidden value, and
                // retyping its visible cell raises Change here and is undone.
                if (laststate == Form1._stateFinished || laststate == Form1._stateCancel || laststate == Form1._stateDealing || laststate == Form1._stateUnfinished || laststate == Form1._stateAssigned)
                {
                    MessageBox.Show(Properties.Resources.mbxReservedWordsChanging);
                    // RejectChanges returns the row to its values at the last AcceptChanges, that
                    // is, the loaded name or the name after the latest committed move.
                    e.Row.RejectChanges();
                }
            }
        }

        /// <summary>
        /// Delete a slected line in datagrid.
        /// </summary>
        /// <param name="sender">Triggered control</param>
        /// <param name="e">Event</param>
        private void dGridState_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes the current row at once unless its hidden loaded name is one of the
            // five reserved states. A row added in this session has an empty hidden name and can
            // always be removed.
            if (e.KeyCode == Keys.Delete)
            {
                DataTable dtTemp = ((DataView)this.dGridState.DataSource).Table;
                string laststate = dtTemp.Rows[this.dGridState.CurrentRowIndex]["stateInvisible"].ToString();
                if (laststate != Form1._stateFinished && laststate != Form1._stateCancel && laststate != Form1._stateDealing && laststate != Form1._stateUnfinished && laststate != Form1._stateAssigned)
                {
                    dtTemp.Rows[this.dGridState.CurrentRowIndex].Delete();
                    // Committed at once, so the flag is what makes btnOk_Click rewrite state.xml.
                    dtTemp.AcceptChanges();
                    this.dGridStateChanged = true;
                    return;
                }
                else
                {
                    MessageBox.Show(Properties.Resources.mbxReservedWordsDeleting);
                }
            }
        }

        /// <summary>
        /// Rejects any change to the reserved type.
        /// </summary>
        /// <param name="sender">Triggered control</param>
        /// <param name="e">Event</param>
        private void namesDataTableType_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {
            // Button swaps are skipped for the same reason as in the state handler.
            if (this._resorting)
            {
                return;
            }

            DataTable dtTemp = ((DataView)this.dGridTypes.DataSource).Table;
            string lasttype;
            if (dtTemp.Rows[this.dGridTypes.CurrentRowIndex].RowState != DataRowState.Deleted)
            {
                lasttype = dtTemp.Rows[this.dGridTypes.CurrentRowIndex]["typeInvisible"].ToString();
            }
            else
            {
                return;
            }

            if (e.Action == DataRowAction.Change)
            {
                // Form1._typeOthers is the only reserved type; changing its visible text is
                // undone.
                if (lasttype == Form1._typeOthers)
                {
                    MessageBox.Show(Properties.Resources.mbxReservedWordsChanging);
                    e.Row.RejectChanges();
                }
            }
        }

        /// <summary>
        /// Delete a selected mission-type.
        /// </summary>
        /// <param name="sender">Triggered control</param>
        /// <param name="e">Event</param>
        private void dGridTypes_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DataTable dtTemp = ((DataView)this.dGridTypes.DataSource).Table;
                string lasttype = dtTemp.Rows[this.dGridTypes.CurrentRowIndex]["typeInvisible"].ToString();
                // Rows whose hidden loaded name is not Form1._typeOthers are removed and committed
                // at once, and the flag records the change.
                if (lasttype != Form1._typeOthers)
                {
                    dtTemp.Rows[this.dGridTypes.CurrentRowIndex].Delete();
                    dtTemp.AcceptChanges();
                    this.dGridTypeChanged = true;
                    return;
                }
                else
                {
                    MessageBox.Show(Properties.Resources.mbxReservedWordsDeleting);
                }
            }
        }

        /// <summary>
        /// Rejects any change to the reserved priority.
        /// </summary>
        /// <param name="sender">Triggered control</param>
        /// <param name="e">Event</param>
        private void namesDataTablePri_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {
            // Button swaps are skipped for the same reason as in the state handler.
            if (this._resorting)
            {
                return;
            }

            DataTable dtTemp = ((DataView)this.dGridPri.DataSource).Table;
            string lastpri;
            if (dtTemp.Rows[this.dGridPri.CurrentRowIndex].RowState != DataRowState.Deleted)
            {
                lastpri = dtTemp.Rows[this.dGridPri.CurrentRowIndex]["priInvisible"].ToString();
            }
            else
            {
                return;
            }

            if (e.Action == DataRowAction.Change)
            {
                // Form1._priCommon is the only reserved priority.
                if (lastpri == Form1._priCommon)
                {
                    MessageBox.Show(Properties.Resources.mbxReservedWordsChanging);
                    e.Row.RejectChanges();
                }
            }
        }

        /// <summary>
        /// Delete a row that has been selected.
        /// </summary>
        /// <param name="sender">Triggered control</param>
        /// <param name="e">Event</param>
        private void dGridPri_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DataTable dtTemp = ((DataView)this.dGridPri.DataSource).Table;
                string lastpri = dtTemp.Rows[this.dGridPri.CurrentRowIndex]["priInvisible"].ToString();
                // Deleting the reserved priority is refused; any other row is removed at once and
                // flagged for saving.
                if (lastpri != Form1._priCommon)
                {
                    dtTemp.Rows[this.dGridPri.CurrentRowIndex].Delete();
                    dtTemp.AcceptChanges();
                    this.dGridPriChanged = true;
                    return;
                }
                else
                {
                    MessageBox.Show(Properties.Resources.mbxReservedWordsDeleting);
                }
            }
        }
        #endregion

        #region OK Button

        /// <summary>
        /// User confirmed to save all configration. 
        /// </summary>
        /// <param name="sender">Triggered control</param>
        /// <param name="args">Event</param>
        private void btnOk_Click(object sender, EventArgs args)
        {
            // User seting sort keywork. The four keywords differ only when the product of the
            // indexes plus one is 24 and the indexes add up to 6 (2, 2, 2, 3 also gives 24).
            if (((this.cbxSortKeyword1.SelectedIndex + 1)
                            * (this.cbxSortKeyword2.SelectedIndex + 1)
                            * (this.cbxSortKeyword3.SelectedIndex + 1)
                            * (this.cbxSortKeyword4.SelectedIndex + 1)) != 24
                || this.cbxSortKeyword1.SelectedIndex + this.cbxSortKeyword2.SelectedIndex + this.cbxSortKeyword3.SelectedIndex + this.cbxSortKeyword4.SelectedIndex != 6)
            {
                // Example: indexes 0, 1, 2, 3 give 1×2×3×4 = 24 and a sum of 6, so they pass. 0,
                // 0, 2, 3 give 12 and fail. A box with nothing chosen has index -1 and makes the
                // product 0.
                MessageBox.Show(Properties.Resources.mbxIllegalSortOption);
                return;
            }

            // Type repeat checking.
            DataTable dt = ((DataView)this.dGridTypes.DataSource).Table;
            // Sized to all rows, though only the first i slots get filled.
            string[] typeList = new string[dt.Rows.Count];
            int i = 0;
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                if (dt.Rows[j].RowState != DataRowState.Deleted)
                {
                    typeList[i++] = dt.Rows[j]["type"].ToString().Trim();
                }
            }

            System.Array.Sort(typeList);

            for (int j = 1; j < i; j++)
            {
                if (typeList[j - 1] == typeList[j] && typeList[j].Trim() != string.Empty)
                {
                    MessageBox.Show(Properties.Resources.mbxConfigDuplicateType);
                    return;
                }
            }
            // State repeat checking.
            DataTable dtState = ((DataView)this.dGridState.DataSource).Table;
            // Same duplicate check for states, using the visible state column.
            string[] stateList = new string[dtState.Rows.Count];
            i = 0;
            for (int j = 0; j < dtState.Rows.Count; j++)
            {
                if (dtState.Rows[j].RowState != DataRowState.Deleted)
                {
                    stateList[i++] = dtState.Rows[j]["state"].ToString().Trim();
                }
            }

            System.Array.Sort(stateList);

            for (int j = 1; j < i; j++)
            {
                if (stateList[j - 1] == stateList[j] && stateList[j].Trim() != string.Empty)
                {
                    MessageBox.Show(Properties.Resources.mbxConfigDuplicateState);
                    return;
                }
            }
            // Priority repeat checking.
            DataTable dtPri = ((DataView)this.dGridPri.DataSource).Table;
            // Same duplicate check for priority names; priValue may repeat.
            string[] priList = new string[dtPri.Rows.Count];
            i = 0;
            for (int j = 0; j < dtPri.Rows.Count; j++)
            {
                if (dtPri.Rows[j].RowState != DataRowState.Deleted)
                {
                    priList[i++] = dtPri.Rows[j]["priName"].ToString().Trim();
                }
            }

            System.Array.Sort(priList);

            for (int j = 1; j < i; j++)
            {
                if (priList[j - 1] == priList[j] && priList[j].Trim() != string.Empty)
                {
                    MessageBox.Show(Properties.Resources.mbxConfigDuplicatePri);
                    return;
                }
            }

            // Empty title checking.
            DataTable dtQuickMission = ((DataView)this.dGridQuickMission.DataSource).Table;
            // A blank title in either mission grid blocks saving with a message; unlike blank
            // config names, these rows are never dropped silently.
            foreach (DataRow drQuickMission in dtQuickMission.Rows)
            {
                if (drQuickMission.RowState != DataRowState.Deleted && drQuickMission["title"].ToString().Trim() == string.Empty)
                {
                    MessageBox.Show(Properties.Resources.mbxConfigEmptyQuickMissionTitle);
                    return;
                }
            }

            DataTable dtRepeatMission = ((DataView)this.dGirdRepeatMission.DataSource).Table;
            foreach (DataRow drRepeatMission in dtRepeatMission.Rows)
            {
                if (drRepeatMission.RowState != DataRowState.Deleted && drRepeatMission["title"].ToString().Trim() == string.Empty)
                {
                    MessageBox.Show(Properties.Resources.mbxConfigEmptyRepeatMissionTitle);
                    return;
                }
            }

            // Remove empty lines. The loops run backwards, since deleting an added row removes it
            // at once.
            for (i = dt.Rows.Count - 1; i >= 0; i--)
            {
                // Blank type rows are removed here. This happens after the duplicate check and
                // before saving, so they never reach types.xml.
                if (dt.Rows[i].RowState != DataRowState.Deleted && dt.Rows[i]["type"].ToString().Trim() == string.Empty)
                {
                    dt.Rows[i].Delete();
                }
            }

            for (i = dtState.Rows.Count - 1; i >= 0; i--)
            {
                if (dtState.Rows[i].RowState != DataRowState.Deleted && dtState.Rows[i]["state"].ToString().Trim() == string.Empty)
                {
                    dtState.Rows[i].Delete();
                }
            }

            for (i = dtPri.Rows.Count - 1; i >= 0; i--)
            {
                if (dtPri.Rows[i].RowState != DataRowState.Deleted && dtPri.Rows[i]["priName"].ToString().Trim() == string.Empty)
                {
                    dtPri.Rows[i].Delete();
                }
            }

            // The password settings are checked and saved only when they differ from pwd.xml.
            // Because && short-circuits, a failed check or a wrong old password returns before any
            // other file is written.
            if (this.pwdChanged() && !(this.pwdLegal() && this.savePwd()))
            {
                return;
            }

            // Save State.
            if (dtState.GetChanges() != null || this.dGridStateChanged)
            {
                // state.xml is rewritten only when GetChanges still tracks a grid edit, an added
                // row or a removed blank row, or when a move or key deletion has set the flag.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(@"../../data/state.xml");
                // Load requires the file to exist and be well-formed; RemoveAll then clears it so
                // the document can be rebuilt from scratch.
                xmlDoc.RemoveAll();

                // CreateNode with XmlDeclaration yields a version 1.0 declaration with no encoding
                // attribute.
                XmlNode node = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
                xmlDoc.AppendChild(node);

                XmlElement rootE = xmlDoc.CreateElement("", "Obvilia_states", "");
                for (i = 0; i < dtState.Rows.Count; i++)
                {
                    if (dtState.Rows[i].RowState != DataRowState.Deleted)
                    {
                        // Writes states/stateName entries, the layout initDgridState and the combo
                        // lookups read back.
                        XmlElement childE = xmlDoc.CreateElement("", "states", "");
                        XmlElement csubE = xmlDoc.CreateElement("", "stateName", "");
                        XmlText e = xmlDoc.CreateTextNode(dtState.Rows[i]["state"].ToString());
                        csubE.AppendChild(e);
                        childE.AppendChild(csubE);
                        rootE.AppendChild(childE);
                    }
                }

                xmlDoc.AppendChild(rootE);
                xmlDoc.Save(@"../../data/state.xml");
            }

            dtState.Dispose();

            // Save Type.
            if (dt.GetChanges() != null || this.dGridTypeChanged)
            {
                // types.xml is rebuilt the same way, as types/typeName, in the grid's current row
                // order.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(@"../../data/types.xml");
                xmlDoc.RemoveAll();

                XmlNode node = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
                xmlDoc.AppendChild(node);

                XmlElement rootE = xmlDoc.CreateElement("", "Obvilia_types", "");
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i].RowState != DataRowState.Deleted)
                    {
                        XmlElement childE = xmlDoc.CreateElement("", "types", "");
                        XmlElement csubE = xmlDoc.CreateElement("", "typeName", "");
                        XmlText e = xmlDoc.CreateTextNode(dt.Rows[i]["type"].ToString());
                        csubE.AppendChild(e);
                        childE.AppendChild(csubE);
                        rootE.AppendChild(childE);
                    }
                }

                xmlDoc.AppendChild(rootE);
                xmlDoc.Save(@"../../data/types.xml");
                // Raised only when types.xml was actually rewritten.
                this._mainForm._typeChangedInList = true;
            }

            dt.Dispose();

            // Save Priority.
            if (dtPri.GetChanges() != null || this.dGridPriChanged)
            {
                // priority.xml is rebuilt in the grid's current row order.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(@"../../data/priority.xml");
                xmlDoc.RemoveAll();

                XmlNode node = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
                xmlDoc.AppendChild(node);

                XmlElement rootE = xmlDoc.CreateElement("", "Obvilia_priority", "");
                for (i = 0; i < dtPri.Rows.Count; i++)
                {
                    if (dtPri.Rows[i].RowState != DataRowState.Deleted)
                    {
                        // Each priority gets name and priValue children, the elements initDgridPri
                        // reads.
                        XmlElement childE = xmlDoc.CreateElement("", "priority", "");
                        XmlElement csubE = xmlDoc.CreateElement("", "name", "");
                        XmlText e = xmlDoc.CreateTextNode(dtPri.Rows[i]["priName"].ToString());
                        csubE.AppendChild(e);
                        childE.AppendChild(csubE);
                        csubE = xmlDoc.CreateElement("", "priValue", "");
                        e = xmlDoc.CreateTextNode(dtPri.Rows[i]["priValue"].ToString());
                        csubE.AppendChild(e);
                        childE.AppendChild(csubE);
                        rootE.AppendChild(childE);
                    }
                }

                xmlDoc.AppendChild(rootE);
                xmlDoc.Save(@"../../data/priority.xml");
                // Raised only when priority.xml was actually rewritten.
                this._mainForm._priChangedInList = true;
            }

            dtPri.Dispose();

            // Save Weekends.
            if (this.cbxWeekend.SelectedIndex != -1)
            {
                // Stores the combo index, which FormConfig_Load reads back as SelectedIndex.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(@"../../data/weekendSettings.xml");
                xmlDoc.RemoveAll();

                XmlNode node = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
                xmlDoc.AppendChild(node);

                XmlElement rootE = xmlDoc.CreateElement("", "weekend_settings", "");
                XmlElement csubE = xmlDoc.CreateElement("", "defaultWeekend", "");
                XmlText e = xmlDoc.CreateTextNode(this.cbxWeekend.SelectedIndex.ToString());
                csubE.AppendChild(e);
                rootE.AppendChild(csubE);

                xmlDoc.AppendChild(rootE);
                xmlDoc.Save(@"../../data/weekendSettings.xml");
            }

            // Save Emergent Date.
            if (this.cbxEmergency.SelectedIndex != -1)
            {
                // Stores the emergency combo index under emergencyDate.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(@"../../data/emergencySettings.xml");
                xmlDoc.RemoveAll();

                XmlNode node = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
                xmlDoc.AppendChild(node);

                XmlElement rootE = xmlDoc.CreateElement("", "emergency_settings", "");
                XmlElement csubE = xmlDoc.CreateElement("", "emergencyDate", "");
                XmlText e = xmlDoc.CreateTextNode(this.cbxEmergency.SelectedIndex.ToString());
                csubE.AppendChild(e);
                rootE.AppendChild(csubE);

                xmlDoc.AppendChild(rootE);
                xmlDoc.Save(@"../../data/emergencySettings.xml");
            }

            // Save sort option.
            if (this.cbxSortKeyword1.SelectedIndex != -1
                && this.cbxSortKeyword2.SelectedIndex != -1
                && this.cbxSortKeyword3.SelectedIndex != -1
                && this.cbxSortKeyword4.SelectedIndex != -1)
            {
                // Stores the SelectedValue keys, not the indexes, in the order of the four boxes.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(@"../../data/defaultSortSettings.xml");
                xmlDoc.RemoveAll();

                XmlNode node = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
                xmlDoc.AppendChild(node);

                XmlElement rootE = xmlDoc.CreateElement("", "Obvilia_defaultSort", "");
                XmlElement csubE = xmlDoc.CreateElement("", "sortId", "");
                XmlText e = xmlDoc.CreateTextNode(this.cbxSortKeyword1.SelectedValue.ToString());
                csubE.AppendChild(e);
                rootE.AppendChild(csubE);
                csubE = xmlDoc.CreateElement("", "sortId", "");
                e = xmlDoc.CreateTextNode(this.cbxSortKeyword2.SelectedValue.ToString());
                csubE.AppendChild(e);
                rootE.AppendChild(csubE);

                csubE = xmlDoc.CreateElement("", "sortId", "");
                e = xmlDoc.CreateTextNode(this.cbxSortKeyword3.SelectedValue.ToString());
                csubE.AppendChild(e);
                rootE.AppendChild(csubE);

                csubE = xmlDoc.CreateElement("", "sortId", "");
                e = xmlDoc.CreateTextNode(this.cbxSortKeyword4.SelectedValue.ToString());
                csubE.AppendChild(e);
                rootE.AppendChild(csubE);

                xmlDoc.AppendChild(rootE);
                xmlDoc.Save(@"../../data/defaultSortSettings.xml");
            }

            {
                // Written on every OK, whatever changed.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(@"../../data/defaultSortSettings2.xml");
                xmlDoc.RemoveAll();

                XmlNode node = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
                xmlDoc.AppendChild(node);

                XmlElement rootE = xmlDoc.CreateElement("", "Obvilia_defaultSort", "");

                XmlElement csubE = xmlDoc.CreateElement("", "emergency", "");
                XmlText e = xmlDoc.CreateTextNode(this.checkBoxEmergency.Checked.ToString());
                csubE.AppendChild(e);
                rootE.AppendChild(csubE);

                csubE = xmlDoc.CreateElement("", "moveToEnd", "");
                e = xmlDoc.CreateTextNode(this.checkBoxEmergencyMoveEnd.Checked.ToString());
                csubE.AppendChild(e);
                rootE.AppendChild(csubE);

                xmlDoc.AppendChild(rootE);
                xmlDoc.Save(@"../../data/defaultSortSettings2.xml");
            }
            // Save Quick Missions.

            XmlDocument xml = new XmlDocument();
            // quickMissions.xml is rewritten on every OK from the rows not marked Deleted.
            xml.Load(@"../../data/quickMissions.xml");
            xml.RemoveAll();

            XmlNode nodeA = xml.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xml.AppendChild(nodeA);

            XmlElement rootEle = xml.CreateElement("", "Obvilia_quickMissions", "");

            for (i = 0; i < dtQuickMission.Rows.Count; i++)
            {
                if (dtQuickMission.Rows[i].RowState != DataRowState.Deleted)
                {
                    XmlElement childE = xml.CreateElement("", "missions", "");

                    XmlElement csubE = xml.CreateElement("", "source", "");
                    XmlText e = xml.CreateTextNode(dtQuickMission.Rows[i]["id"].ToString());
                    csubE.AppendChild(e);
                    childE.AppendChild(csubE);

                    csubE = xml.CreateElement("", "title", "");
                    e = xml.CreateTextNode(dtQuickMission.Rows[i]["title"].ToString());
                    csubE.AppendChild(e);
                    childE.AppendChild(csubE);

                    csubE = xml.CreateElement("", "frequency", "");
                    // Any text that Convert.ToInt32 rejects is saved as "0"; for example "abc"
                    // becomes "0", while "12" is kept.
                    string frequency = dtQuickMission.Rows[i]["frequency"].ToString();
                    try
                    {
                        Convert.ToInt32(frequency);
                    }
                    catch
                    {
                        frequency = "0";
                    }

                    e = xml.CreateTextNode(frequency);
                    csubE.AppendChild(e);
                    childE.AppendChild(csubE);

                    csubE = xml.CreateElement("", "privacy", "");
                    e = xml.CreateTextNode(dtQuickMission.Rows[i]["privacy"].ToString());
                    csubE.AppendChild(e);
                    childE.AppendChild(csubE);

                    csubE = xml.CreateElement("", "type", "");
                    e = xml.CreateTextNode(dtQuickMission.Rows[i]["type"].ToString());
                    csubE.AppendChild(e);
                    childE.AppendChild(csubE);
                    csubE = xml.CreateElement("", "priority", "");
                    e = xml.CreateTextNode(dtQuickMission.Rows[i]["priority"].ToString());
                    csubE.AppendChild(e);
                    childE.AppendChild(csubE);

                    csubE = xml.CreateElement("", "state", "");
                    e = xml.CreateTextNode(dtQuickMission.Rows[i]["state"].ToString());
                    csubE.AppendChild(e);
                    childE.AppendChild(csubE);

                    rootEle.AppendChild(childE);
                }
            }

            xml.AppendChild(rootEle);
            xml.Save(@"../../data/quickMissions.xml");
            // Called after the file is saved, so the main form reads the new list.
            this._mainForm.reloadFreqMissions();

            // Save Repeat Missions.

            XmlDocument xml2 = new XmlDocument();
            // First write of repeatMissions.xml, with every remaining row as it is in the grid.
            xml2.Load(@"../../data/repeatMissions.xml");
            xml2.RemoveAll();

            XmlNode node1 = xml2.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xml2.AppendChild(node1);

            XmlElement rootE1 = xml2.CreateElement("", "Obvilia_repeatMissions", "");

            for (i = 0; i < dtRepeatMission.Rows.Count; i++)
            {
                if (dtRepeatMission.Rows[i].RowState != DataRowState.Deleted)
                {
                    XmlElement childE1 = xml2.CreateElement("", "missions", "");

                    XmlElement csubE = xml2.CreateElement("", "id", "");
                    XmlText e = xml2.CreateTextNode(dtRepeatMission.Rows[i]["id"].ToString());
                    csubE.AppendChild(e);
                    childE1.AppendChild(csubE);

                    csubE = xml2.CreateElement("", "parentId", "");
                    e = xml2.CreateTextNode(dtRepeatMission.Rows[i]["parentId"].ToString());
                    csubE.AppendChild(e);
                    childE1.AppendChild(csubE);

                    csubE = xml2.CreateElement("", "title", "");
                    e = xml2.CreateTextNode(dtRepeatMission.Rows[i]["title"].ToString());
                    csubE.AppendChild(e);
                    childE1.AppendChild(csubE);

                    csubE = xml2.CreateElement("", "content", "");
                    e = xml2.CreateTextNode(dtRepeatMission.Rows[i]["content"].ToString());
                    csubE.AppendChild(e);
                    childE1.AppendChild(csubE);

                    csubE = xml2.CreateElement("", "priorityName", "");
                    e = xml2.CreateTextNode(dtRepeatMission.Rows[i]["priority"].ToString());
                    csubE.AppendChild(e);
                    childE1.AppendChild(csubE);

                    csubE = xml2.CreateElement("", "priorityValue", "");
                    e = xml2.CreateTextNode(dtRepeatMission.Rows[i]["priValue"].ToString());
                    csubE.AppendChild(e);
                    childE1.AppendChild(csubE);

                    csubE = xml2.CreateElement("", "missionType", "");
                    e = xml2.CreateTextNode(dtRepeatMission.Rows[i]["types"].ToString());
                    csubE.AppendChild(e);
                    childE1.AppendChild(csubE);

                    csubE = xml2.CreateElement("", "repeatType", "");
                    e = xml2.CreateTextNode(dtRepeatMission.Rows[i]["condition"].ToString());
                    csubE.AppendChild(e);
                    childE1.AppendChild(csubE);

                    csubE = xml2.CreateElement("", "privacy", "");
                    e = xml2.CreateTextNode(dtRepeatMission.Rows[i]["privacy"].ToString());
                    csubE.AppendChild(e);
                    childE1.AppendChild(csubE);

                    rootE1.AppendChild(childE1);
                }
            }

            xml2.AppendChild(rootE1);
            xml2.Save(@"../../data/repeatMissions.xml");

            XmlDocument xmlDoc2 = new XmlDocument();
            xmlDoc2.Load(@"../../data/remind.xml");
            // Replaces the text of the first three children of Obvilia_remind by position. Each
            // child must already hold a text node, because its FirstChild is what gets replaced.
            XmlNode xnf = xmlDoc2.GetElementsByTagName("Obvilia_remind")[0];
            string strTemp;
            XmlText xt;
            XmlNode fChild = xnf.ChildNodes[0];
            strTemp = this.checkBoxDefaultRemind.Checked.ToString();
            xt = xmlDoc2.CreateTextNode(strTemp);
            xnf.ChildNodes[0].ReplaceChild(xt, fChild.FirstChild);
            fChild = xnf.ChildNodes[1];
            strTemp = this.checkBoxMusicRemind.Checked.ToString();
            xt = xmlDoc2.CreateTextNode(strTemp);
            xnf.ChildNodes[1].ReplaceChild(xt, fChild.FirstChild);
            fChild = xnf.ChildNodes[2];
            // Saves the path as shown, which after initRemind is an absolute path.
            strTemp = this.txtMusic.Text;
            xt = xmlDoc2.CreateTextNode(strTemp);
            xnf.ChildNodes[2].ReplaceChild(xt, fChild.FirstChild);
            xmlDoc2.Save(@"../../data/remind.xml");

            XmlDocument xmlDoc3 = new XmlDocument();
            xmlDoc3.Load(@"../../data/config.xml");
            // Child 0 of Obvilia_config takes the auto-postpone flag and child 6 the smart-notes
            // flag; both are replaced in place like the remind values.
            XmlNode xnf1 = xmlDoc3.GetElementsByTagName("Obvilia_config")[0];
            string strTemp1;
            XmlText xt1;
            XmlNode fChild1;
            fChild1 = xnf1.ChildNodes[0];
            strTemp1 = this.checkBoxAutoPostponed.Checked.ToString();
            xt1 = xmlDoc3.CreateTextNode(strTemp1);
            xnf1.ChildNodes[0].ReplaceChild(xt1, fChild1.FirstChild);

            fChild1 = xnf1.ChildNodes[6];
            strTemp1 = this.cbxEnableSmartNotes.Checked.ToString();
            xt1 = xmlDoc3.CreateTextNode(strTemp1);
            xnf1.ChildNodes[6].ReplaceChild(xt1, fChild1.FirstChild);

            xmlDoc3.Save(@"../../data/config.xml");
            // The main form gets the new smart-notes setting right away, after config.xml is
            // saved.
            this._mainForm.showMiniNotes(this.cbxEnableSmartNotes.Checked);

            // Both are called only after every settings file has been written.
            Form1.initStateAndType();
            Form1.initConfigs();

            // Checks the repeat missions against the priority and type files that were just saved.
            int count = 0;
            for (i = 0; i < dtRepeatMission.Rows.Count; i++)
            {
                if (dtRepeatMission.Rows[i].RowState != DataRowState.Deleted)
                {
                    // illegalRecord reloads priority.xml and types.xml for each row.
                    int r = this.illegalRecord(
                        dtRepeatMission.Rows[i]["priority"].ToString(),
                        dtRepeatMission.Rows[i]["types"].ToString());
                    if (r != 0)
                    {
                        if (r == 1)
                        {
                            // Code 1 blanks the priority, 2 the type and 3 both, and each row with
                            // a missing value adds one to count.
                            dtRepeatMission.Rows[i]["priority"] = string.Empty;
                        }
                        else if (r == 2)
                        {
                            dtRepeatMission.Rows[i]["types"] = string.Empty;
                        }
                        else if (r == 3)
                        {
                            dtRepeatMission.Rows[i]["priority"] = string.Empty;
                            dtRepeatMission.Rows[i]["types"] = string.Empty;
                        }

                        count++;
                    }
                }
            }

            if (count != 0)
            {
                string mbxstr = Properties.Resources.mbxRepeatMissionChanged1 + count.ToString()
                    + Properties.Resources.mbxRepeatMissionChanged2;
                // Yes keeps the dialog open on page 2, the repeat missions, with the affected
                // cells blanked, and repeatMissions.xml keeps the first write. No rewrites the
                // file without those rows.
                if (MessageBox.Show(mbxstr, string.Empty, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this.tabConfig.SelectedIndex = 2;
                    return;
                }

                xml2.RemoveAll();

                node1 = xml2.CreateNode(XmlNodeType.XmlDeclaration, string.Empty, string.Empty);
                xml2.AppendChild(node1);

                rootE1 = xml2.CreateElement(string.Empty, "Obvilia_repeatMissions", string.Empty);

                for (i = 0; i < dtRepeatMission.Rows.Count; i++)
                {
                    if (dtRepeatMission.Rows[i].RowState != DataRowState.Deleted)
                    {
                        // Rows whose priority or type was cleared above are left out of the file.
                        if (dtRepeatMission.Rows[i]["priority"].ToString().Trim() == string.Empty || dtRepeatMission.Rows[i]["types"].ToString().Trim() == string.Empty)
                        {
                            continue;
                        }

                        XmlElement childE1 = xml2.CreateElement(string.Empty, "missions", string.Empty);
                        XmlElement csubE = xml2.CreateElement(string.Empty, "id", string.Empty);
                        XmlText e = xml2.CreateTextNode(dtRepeatMission.Rows[i]["id"].ToString());
                        csubE.AppendChild(e);
                        childE1.AppendChild(csubE);

                        csubE = xml2.CreateElement(string.Empty, "parentId", string.Empty);
                        e = xml2.CreateTextNode(dtRepeatMission.Rows[i]["parentId"].ToString());
                        csubE.AppendChild(e);
                        childE1.AppendChild(csubE);

                        csubE = xml2.CreateElement(string.Empty, "title", string.Empty);
                        e = xml2.CreateTextNode(dtRepeatMission.Rows[i]["title"].ToString());
                        csubE.AppendChild(e);
                        childE1.AppendChild(csubE);

                        csubE = xml2.CreateElement(string.Empty, "content", string.Empty);
                        e = xml2.CreateTextNode(dtRepeatMission.Rows[i]["content"].ToString());
                        csubE.AppendChild(e);
                        childE1.AppendChild(csubE);

                        csubE = xml2.CreateElement(string.Empty, "priorityName", string.Empty);
                        e = xml2.CreateTextNode(dtRepeatMission.Rows[i]["priority"].ToString());
                        csubE.AppendChild(e);
                        childE1.AppendChild(csubE);

                        csubE = xml2.CreateElement(string.Empty, "priorityValue", string.Empty);
                        e = xml2.CreateTextNode(dtRepeatMission.Rows[i]["priValue"].ToString());
                        csubE.AppendChild(e);
                        childE1.AppendChild(csubE);

                        csubE = xml2.CreateElement(string.Empty, "missionType", string.Empty);
                        e = xml2.CreateTextNode(dtRepeatMission.Rows[i]["types"].ToString());
                        csubE.AppendChild(e);
                        childE1.AppendChild(csubE);

                        csubE = xml2.CreateElement(string.Empty, "repeatType", string.Empty);
                        e = xml2.CreateTextNode(dtRepeatMission.Rows[i]["condition"].ToString());
                        csubE.AppendChild(e);
                        childE1.AppendChild(csubE);

                        csubE = xml2.CreateElement(string.Empty, "privacy", string.Empty);
                        e = xml2.CreateTextNode(dtRepeatMission.Rows[i]["privacy"].ToString());
                        csubE.AppendChild(e);
                        childE1.AppendChild(csubE);

                        rootE1.AppendChild(childE1);
                    }
                }
                
                xml2.AppendChild(rootE1);
                xml2.Save(@"../../data/repeatMissions.xml");

                MessageBox.Show(Properties.Resources.mbxSetSucceed);
                // The dialog closes only after the cleaned file is saved.
                this.Close();
                return;
            }

            MessageBox.Show(Properties.Resources.mbxSetSucceed);

            this.Close();
        }

        /// <summary>
        /// Checks whether the priority and the type of a repeat mission still exist in the configuration.
        /// </summary>
        /// <param name="priName">Priority name</param>
        /// <param name="type">Type name</param>
        /// <returns>0 if both exist, 1 if the priority is missing, 2 if the type is missing, 3 if both are missing.</returns>
        private int illegalRecord(string priName, string type)
        {
            // Example: if the priority is found and the type is missing, the result is 2; if
            // neither is found, it is 3. Names are compared exactly, with no trimming or case
            // folding.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(@"../../data/priority.xml");
            XmlNode xnf = findNodeByChild(xmlDoc, "priority", "name", priName);
            XmlDocument xmlDoc2;
            if (xnf == null)
            {
                xmlDoc2 = new XmlDocument();
                xmlDoc2.Load(@"../../data/types.xml");
                xnf = findNodeByChild(xmlDoc2, "types", "typeName", type);
                if (xnf == null)
                {
                    return 3;
                }

                return 1;
            }

            XmlDocument xmlDoc3 = new XmlDocument();
            xmlDoc3.Load(@"../../data/types.xml");
            xnf = findNodeByChild(xmlDoc3, "types", "typeName", type);
            if (xnf == null)
            {
                return 2;
            }

            return 0;
        }

        /// <summary>
        /// Finds the first element whose child holds the given text.
        /// </summary>
        private static XmlNode findNodeByChild(XmlDocument doc, string elementName, string childName, string value)
        {
            // descendant:: from the document node matches every element with that name at any
            // depth. Only the first child named childName is compared, and the first match wins.
            foreach (XmlNode node in doc.SelectNodes("descendant::" + elementName))
            {
                XmlNode child = node.SelectSingleNode(childName);
                if (child != null && child.InnerText == value)
                {
                    return node;
                }
            }

            return null;
        }

        /// <summary>
        /// User pressed cancel button.
        /// </summary>
        /// <param name="sender">Triggered control</param>
        /// <param name="e">Event</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close raises FormConfig_Closing, so the main form is told even though nothing is
            // saved.
            this.Close();
        }

        /// <summary>
        /// Enables or disables the whole password page to match the checkbox. The old-password box
        /// is enabled only when pwd.xml holds a stored password, meaning anything other than the
        /// text null.
        /// </summary>
        private void checkBoxPwdEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxPwdEnable.Checked == true)
            {
                this.txtCurrPwd.Enabled = true;

                DataSet ds = new DataSet();
                ds.ReadXml(@"../../data/pwd.xml");

                if (ds.Tables[0].Rows[0]["pwd"].ToString() == "null")
                {
                    this.txtOldPwd.Enabled = false;
                }
                else
                {
                    this.txtOldPwd.Enabled = true;
                }

                this.txtCurrPwdConfirm.Enabled = true;
                this.cbxPwdQuestion.Enabled = true;
                this.txtPwdManualQuestion.Enabled = true;
                this.txtPwdAnswer.Enabled = true;
                this.txtPwdEmail.Enabled = true;
                this.checkBoxPwdAuth.Enabled = true;
                // The block above enables txtPwdEmail unconditionally; calling the auth handler
                // disables it again when checkBoxPwdAuth is unchecked.
                this.checkBoxPwdAuth_CheckedChanged(new object(), new System.EventArgs());
            }
            else
            {
                this.txtCurrPwd.Enabled = false;
                this.txtOldPwd.Enabled = false;
                this.txtCurrPwdConfirm.Enabled = false;
                this.cbxPwdQuestion.Enabled = false;
                this.txtPwdManualQuestion.Enabled = false;
                this.txtPwdAnswer.Enabled = false;
                this.checkBoxPwdAuth.Enabled = false;
                this.txtPwdEmail.Enabled = false;
            }
        }

        /// <summary>
        /// Wired to checkBoxPwdAuth's CheckedChanged; it enables the e-mail box only while that box
        /// is checked.
        /// </summary>
        private void checkBoxPwdAuth_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxPwdAuth.Checked == true)
            {
                this.txtPwdEmail.Enabled = true;
            }
            else
            {
                this.txtPwdEmail.Enabled = false;
            }
        }

        /// <summary>
        /// Pwd setting page initiation.
        /// </summary>
        private void initPwd()
        {
            DataSet dsPwd = new DataSet();
            dsPwd.ReadXml(@"../../data/pwd.xml");
            DataTable dt = dsPwd.Tables[0];
            // Setting Checked raises CheckedChanged only when the value differs from the current
            // one, so the handler is also called directly to sync the controls in every case.
            this.checkBoxPwdEnable.Checked = Convert.ToBoolean(dt.Rows[0]["pwdEnable"].ToString());
            checkBoxPwdEnable_CheckedChanged(new object(), new EventArgs());
            this.checkBoxPwdAuth.Checked = Convert.ToBoolean(dt.Rows[0]["authorized"].ToString());
            checkBoxPwdAuth_CheckedChanged(new object(), new EventArgs());

            string tempStr;
            // The text null marks an empty field; any other value is Base64 ciphertext from
            // encryptPwd.
            if (dt.Rows[0]["email"].ToString() != "null")
            {
                this.txtPwdEmail.Text = decryptPwd(dt.Rows[0]["email"].ToString());
            }

            if (dt.Rows[0]["question"].ToString() != "null")
            {
                tempStr = dt.Rows[0]["question"].ToString();
                tempStr = decryptPwd(tempStr);
                // i is incremented before break, so a match on the last item lands in the manual
                // branch. With five items, a match at index 1 leaves i at 2, a match at index 4
                // makes i 5, and no match also ends at 5.
                int i = 0;
                for (; i < this.cbxPwdQuestion.Items.Count; i++)
                {
                    if (this.cbxPwdQuestion.Items[i].ToString() == tempStr)
                    {
                        this.cbxPwdQuestion.SelectedIndex = i;
                        i++;
                        break;
                    }
                }

                if (i == this.cbxPwdQuestion.Items.Count)
                {
                    this.txtPwdManualQuestion.Text = tempStr;
                    // A stored question that is not in the list is shown in the manual box, with
                    // the last item selected.
                    this.cbxPwdQuestion.SelectedIndex = this.cbxPwdQuestion.Items.Count - 1;
                }
            }

            if (dt.Rows[0]["answer"].ToString() != "null")
            {
                this.txtPwdAnswer.Text = decryptPwd(dt.Rows[0]["answer"].ToString());
            }

            // No stored password, so there is no old password to ask for.
            if (dt.Rows[0]["pwd"].ToString() == "null")
            {
                this.txtOldPwd.Enabled = false;
            }
        }

        /// <summary>
        /// The manual box is usable only when nothing is selected or the selected item is the
        /// selfDesignCondition resource text.
        /// </summary>
        private void cbxPwdQuestion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbxPwdQuestion.SelectedIndex != -1 && this.cbxPwdQuestion.SelectedItem.ToString() != Properties.Resources.selfDesignCondition)
            {
                this.txtPwdManualQuestion.Enabled = false;
            }
            else
            {
                this.txtPwdManualQuestion.Enabled = true;
            }
        }

        /// <summary>
        /// Checks whether the password settings differ from the saved ones.
        /// </summary>
        /// <returns>Whether any password setting has been changed.</returns>
        private bool pwdChanged()
        {
            // Compares each password control with pwd.xml and returns true at the first
            // difference.
            DataSet dsPwd = new DataSet();
            dsPwd.ReadXml(@"../../data/pwd.xml");
            DataRow drSystem = dsPwd.Tables[0].Rows[0];
            if (this.checkBoxPwdEnable.Checked != Convert.ToBoolean(drSystem["pwdEnable"].ToString()))
            {
                return true;
            }

            // Any text typed as a new password counts as a change.
            if (this.txtCurrPwd.Text != "")
            {
                return true;
            }

            // An index of -1 or the last item means the manual question is in use, so the text box
            // is compared.
            if (this.cbxPwdQuestion.SelectedIndex == -1 || this.cbxPwdQuestion.SelectedIndex == this.cbxPwdQuestion.Items.Count - 1)
            {
                if (drSystem["question"].ToString() == "null")
                {
                    if (this.txtPwdManualQuestion.Text != "")
                    {
                        return true;
                    }
                }
                else
                {
                    if (this.txtPwdManualQuestion.Text != decryptPwd(drSystem["question"].ToString()))
                    {
                        return true;
                    }
                }
            }
            else
            {
                // A list question chosen while the stored question is null counts as a change.
                if (drSystem["question"].ToString() == "null")
                {
                    return true;
                }
                else
                {
                    if (this.cbxPwdQuestion.SelectedItem.ToString() != decryptPwd(drSystem["question"].ToString()))
                    {
                        return true;
                    }
                }
            }

            if (drSystem["answer"].ToString() == "null")
            {
                if (this.txtPwdAnswer.Text != "")
                {
                    return true;
                }
            }
            else
            {
                if (this.txtPwdAnswer.Text != decryptPwd(drSystem["answer"].ToString()))
                {
                    return true;
                }
            }

            if (this.checkBoxPwdAuth.Checked != Convert.ToBoolean(drSystem["authorized"].ToString()))
            {
                return true;
            }

            // An e-mail typed while none is stored, or one that differs from the decrypted stored
            // value, counts as a change.
            if (drSystem["email"].ToString() == "null")
            {
                if (this.txtPwdEmail.Text != "")
                {
                    return true;
                }
            }
            else
            {
                if (this.txtPwdEmail.Text != decryptPwd(drSystem["email"].ToString()))
                {
                    return true;
                }
            }

            return false;
        }

        #region Pwd Protect
        /// <summary>
        /// Stops at the first failing rule, each with its own message: new password, confirmation,
        /// equality after trimming, a question, an answer, and an e-mail when checkBoxPwdAuth is
        /// checked. Disabling the password needs none of these.
        /// </summary>
        private bool pwdLegal()
        {
            if (this.checkBoxPwdEnable.Checked == false)
            {
                return true;
            }

            if (this.txtCurrPwd.Text.Trim() == "")
            {
                MessageBox.Show(Properties.Resources.mbxNoNewPassword);
                return false;
            }

            if (this.txtCurrPwdConfirm.Text.Trim() == "")
            {
                MessageBox.Show(Properties.Resources.mbxNoConfirmPassword);
                return false;
            }

            // Example: "abc " and "abc" pass, since both are trimmed here, while savePwd encrypts
            // the untrimmed txtCurrPwd text.
            if (this.txtCurrPwdConfirm.Text.Trim() != this.txtCurrPwd.Text.Trim())
            {
                MessageBox.Show(Properties.Resources.mbxPwdInconsistent);
                return false;
            }

            // A selected list question passes even when the manual box is empty.
            if (this.cbxPwdQuestion.SelectedIndex == -1 && this.txtPwdManualQuestion.Text.Trim() == "")
            {
                MessageBox.Show(Properties.Resources.mbxNoPwdQuestion);
                return false;
            }

            if (this.txtPwdAnswer.Text.Trim() == "")
            {
                MessageBox.Show(Properties.Resources.mbxNoPwdAnswer);
                return false;
            }

            if (this.checkBoxPwdAuth.Checked == true && this.txtPwdEmail.Text.Trim() == "")
            {
                MessageBox.Show(Properties.Resources.mbxNoPwdEmail);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes pwd.xml by child position under Obvilia_pwd: 0 the enabled flag, 1 the password,
        /// 2 the question, 3 the answer, 4 the checkBoxPwdAuth flag, 5 the e-mail.
        /// </summary>
        private bool savePwd()
        {
            if (this.checkBoxPwdEnable.Checked == false)
            {
                // Turning the password off resets every field, writing false for the two flags and
                // null for the four text values.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(@"../../data/pwd.xml");
                XmlNode xnf = xmlDoc.GetElementsByTagName("Obvilia_pwd")[0];

                XmlNode fChild = xnf.ChildNodes[0];
                XmlText xt = xmlDoc.CreateTextNode("false");
                xnf.ChildNodes[0].ReplaceChild(xt, fChild.FirstChild);

                fChild = xnf.ChildNodes[1];
                xt = xmlDoc.CreateTextNode("null");
                xnf.ChildNodes[1].ReplaceChild(xt, fChild.FirstChild);

                fChild = xnf.ChildNodes[2];
                xt = xmlDoc.CreateTextNode("null");
                xnf.ChildNodes[2].ReplaceChild(xt, fChild.FirstChild);

                fChild = xnf.ChildNodes[3];
                xt = xmlDoc.CreateTextNode("null");
                xnf.ChildNodes[3].ReplaceChild(xt, fChild.FirstChild);

                fChild = xnf.ChildNodes[4];
                xt = xmlDoc.CreateTextNode("false");
                xnf.ChildNodes[4].ReplaceChild(xt, fChild.FirstChild);

                fChild = xnf.ChildNodes[5];
                xt = xmlDoc.CreateTextNode("null");
                xnf.ChildNodes[5].ReplaceChild(xt, fChild.FirstChild);

                xmlDoc.Save(@"../../data/pwd.xml");
            }
            else
            {
                DataSet dsPwd = new DataSet();
                dsPwd.ReadXml(@"../../data/pwd.xml");
                string oldPwd = dsPwd.Tables[0].Rows[0]["pwd"].ToString();
                // With no stored password the old-password box is disabled and no check is made;
                // otherwise the typed old password must equal the decrypted stored one exactly.
                if (!this.txtOldPwd.Enabled || this.txtOldPwd.Text == decryptPwd(oldPwd))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(@"../../data/pwd.xml");
                    XmlNode xnf = xmlDoc.GetElementsByTagName("Obvilia_pwd")[0];

                    XmlNode fChild = xnf.ChildNodes[0];
                    string temp_str = "true";
                    XmlText xt = xmlDoc.CreateTextNode(temp_str);
                    xnf.ChildNodes[0].ReplaceChild(xt, fChild.FirstChild);

                    fChild = xnf.ChildNodes[1];
                    temp_str = encryptPwd(this.txtCurrPwd.Text);
                    xt = xmlDoc.CreateTextNode(temp_str);
                    xnf.ChildNodes[1].ReplaceChild(xt, fChild.FirstChild);

                    fChild = xnf.ChildNodes[2];
                    string longQuestion;
                    // An index of -1 or the last item stores the manual question text; otherwise
                    // the chosen list text is stored.
                    if (this.cbxPwdQuestion.SelectedIndex == -1 || this.cbxPwdQuestion.SelectedIndex == this.cbxPwdQuestion.Items.Count - 1)
                    {
                        longQuestion = this.txtPwdManualQuestion.Text;
                    }
                    else
                    {
                        longQuestion = this.cbxPwdQuestion.SelectedItem.ToString();
                    }

                    temp_str = encryptPwd(longQuestion);
                    xt = xmlDoc.CreateTextNode(temp_str);
                    xnf.ChildNodes[2].ReplaceChild(xt, fChild.FirstChild);

                    fChild = xnf.ChildNodes[3];
                    temp_str = encryptPwd(this.txtPwdAnswer.Text);
                    xt = xmlDoc.CreateTextNode(temp_str);
                    xnf.ChildNodes[3].ReplaceChild(xt, fChild.FirstChild);

                    fChild = xnf.ChildNodes[4];
                    temp_str = this.checkBoxPwdAuth.Checked.ToString();
                    xt = xmlDoc.CreateTextNode(temp_str);
                    xnf.ChildNodes[4].ReplaceChild(xt, fChild.FirstChild);

                    // When checkBoxPwdAuth is unchecked, the e-mail child is left as it was.
                    if (this.checkBoxPwdAuth.Checked)
                    {
                        fChild = xnf.ChildNodes[5];
                        temp_str = encryptPwd(this.txtPwdEmail.Text);
                        xt = xmlDoc.CreateTextNode(temp_str);
                        xnf.ChildNodes[5].ReplaceChild(xt, fChild.FirstChild);
                    }

                    xmlDoc.Save(@"../../data/pwd.xml");
                }
                else
                {
                    // A wrong old password stops btnOk_Click before any file is written.
                    MessageBox.Show(Properties.Resources.mbxIllegalOldPwd);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Decode password.
        /// From encrypted-string to string.
        /// </summary>
        /// <param name="encryptedCode">Code in string-typed to be decode</param>
        /// <returns>Code in string-typed that has been decoded</returns>
        public static string decryptPwd(string encryptedCode)
        {
            // DES needs an 8-byte key and an 8-byte IV, so each literal must encode to exactly 8
            // ASCII bytes. The first array is passed to CreateDecryptor as the key and the second
            // as the IV.
            byte[] iv = ASCIIEncoding.ASCII.GetBytes("CHANGEME");
            byte[] dataByteArray = ASCIIEncoding.ASCII.GetBytes("CHANGEME");
            // The input must be valid Base64, or Convert throws FormatException, and it must come
            // from encryptPwd with the same literals to round-trip.
            byte[] deData = Convert.FromBase64String(encryptedCode);
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream(deData);
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(iv, dataByteArray),
                                               CryptoStreamMode.Read);
            // StreamReader decodes the plaintext as UTF-8 by default, matching the StreamWriter in
            // encryptPwd.
            StreamReader sr = new StreamReader(cs);
            return sr.ReadToEnd();
        }

        /// <summary>
        /// Decode area.
        /// From encrypted-string to string.
        /// </summary>
        /// <param name="encryptedCode">Code in string-typed to be decode</param>
        /// <returns>Code in string-typed that has been decoded</returns>
        public static string deArea(string encryptedCode)
        {
            // Same scheme as decryptPwd with another literal, so it reverses only enArea output.
            byte[] iv = ASCIIEncoding.ASCII.GetBytes("AREA_KEY");
            byte[] dataByteArray = ASCIIEncoding.ASCII.GetBytes("AREA_KEY");
            byte[] deData = Convert.FromBase64String(encryptedCode);
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream(deData);
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(iv, dataByteArray),
                                               CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(cs);
            return sr.ReadToEnd();
        }

        /// <summary>
        /// Encode password.
        /// From string to encrypted-string
        /// </summary>
        /// <param name="source">Original info in string-typed</param>
        /// <returns>Encrypted code in string-typed</returns>
        public static string encryptPwd(string source)
        {
            // Key and IV are built as in decryptPwd; the two methods must use the same literals
            // for a value to round-trip.
            byte[] iv = ASCIIEncoding.ASCII.GetBytes("CHANGEME");
            byte[] dataByteArray = ASCIIEncoding.ASCII.GetBytes("CHANGEME");
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            int keyLength = des.KeySize;

            MemoryStream ms = new MemoryStream();
            CryptoStream encStream = new CryptoStream(ms, des.CreateEncryptor(iv, dataByteArray),
                                                      CryptoStreamMode.Write);
            // StreamWriter encodes the text as UTF-8 without a byte-order mark.
            StreamWriter sw = new StreamWriter(encStream);
            sw.Write(source);
            sw.Flush();
            // The writer is flushed first so all its text reaches the cipher; FlushFinalBlock then
            // pads and writes the last block.
            encStream.FlushFinalBlock();
            sw.Flush();
            // GetBuffer can be longer than the data, so only ms.Length bytes are encoded. Five
            // ASCII characters become 5 bytes, PKCS7 padding fills one 8-byte block, and Base64
            // gives 12 characters; eight characters need an extra block, giving 16 bytes and 24
            // characters.
            return Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
        }

        /// <summary>
        /// Encode area.
        /// From string to encrypted-string
        /// </summary>
        /// <param name="source">Original info in string-typed</param>
        /// <returns>Encrypted code in string-typed</returns>
        public static string enArea(string source)
        {
            // Same as encryptPwd with the area literal; decode the result with deArea.
            byte[] iv = ASCIIEncoding.ASCII.GetBytes("AREA_KEY");
            byte[] dataByteArray = ASCIIEncoding.ASCII.GetBytes("AREA_KEY");
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            int keyLength = des.KeySize;

            MemoryStream ms = new MemoryStream();
            CryptoStream encStream = new CryptoStream(ms, des.CreateEncryptor(iv, dataByteArray),
                                                      CryptoStreamMode.Write);
            StreamWriter sw = new StreamWriter(encStream);
            sw.Write(source);
            sw.Flush();
            encStream.FlushFinalBlock();
            sw.Flush();
            return Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
        }

        /// <summary>
        /// Typing a manual question locks the combo and clearing it unlocks it; together with
        /// cbxPwdQuestion_SelectedIndexChanged this keeps one question source active at a time.
        /// </summary>
        private void txtPwdManualQuestion_TextChanged(object sender, EventArgs e)
        {
            if (this.txtPwdManualQuestion.Text.Trim() != "")
            {
                this.cbxPwdQuestion.Enabled = false;
            }
            else
            {
                this.cbxPwdQuestion.Enabled = true;
            }
        }

        /// <summary>
        /// Convert string to bytes.
        /// </summary>
        /// <param name="s">string to be convert </param>
        /// <returns>bytes converted</returns>
        public static byte[] ConvertStringToByteArray(string s)
        {
            // One byte per character; characters outside ASCII become '?' under ASCIIEncoding's
            // default replacement.
            return (new ASCIIEncoding()).GetBytes(s);
        }

        #endregion
        #endregion

        /// <summary>
        /// Lets the user pick a .wav file. The chosen path goes into txtMusic and is saved to
        /// remind.xml only when OK is pressed.
        /// </summary>
        private void btnMusicBrowse_Click(object sender, EventArgs e)
        {
            Stream myStream;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "wav files (*.wav)|*.wav";
            openFileDialog1.FilterIndex = 2;
            try
            {
                // The current path is offered as the starting location; any exception from setting
                // it is swallowed so the dialog still opens.
                openFileDialog1.InitialDirectory = this.txtMusic.Text;
            }
            catch
            {
            }

            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The file is opened only to confirm it can be read and is closed at once; only
                // its name is kept.
                if ((myStream = openFileDialog1.OpenFile()) != null)
                {
                    this.txtMusic.Text = openFileDialog1.FileName;
                    myStream.Close();
                }
            }
        }

        /// <summary>
        /// Wired to CheckedChanged of the music checkbox; the label, path box and browse button
        /// follow its state.
        /// </summary>
        private void checkBoxMusicRemind_EnabledChanged(object sender, EventArgs e)
        {
            if (this.checkBoxMusicRemind.Checked)
            {
                this.label27.Enabled = true;
                this.txtMusic.Enabled = true;
                this.btnMusicBrowse.Enabled = true;
            }
            else
            {
                this.label27.Enabled = false;
                this.txtMusic.Enabled = false;
                this.btnMusicBrowse.Enabled = false;
            }
        }

        /// <summary>
        /// Unchecking also clears the music checkbox, whose own handler then disables the path
        /// controls.
        /// </summary>
        private void checkBoxDefaultRemind_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxDefaultRemind.Checked)
            {
                this.checkBoxMusicRemind.Enabled = true;
            }
            else
            {
                this.checkBoxMusicRemind.Checked = false;
                this.checkBoxMusicRemind.Enabled = false;
            }
        }

        //new repeat mission

        private void btnNew_Click(object sender, EventArgs e)
        {
            Form1._WindowSwithingInner = true;
            this._mainForm.Focus();
            DateTime date;
            // DayOfWeek counts from Sunday as 0, so subtracting it gives the Sunday that starts
            // this week. For example, on a Wednesday (3) the date moves back three days.
            date = DateTime.Today.AddDays(-Convert.ToDouble(DateTime.Today.DayOfWeek));
            // Stored on the main form as yyyy-MM-dd before the new-mission dialog opens.
            this._mainForm.currDisplayMission = date.ToString("yyyy-MM-dd");

            FormNewMission nM = new FormNewMission(this._mainForm, false, null, true);
            // Modal, so this handler returns only after that dialog closes.
            nM.ShowDialog();
        }

        #region 调整窗口控件的位置、大小
        /// <summary>
        /// Moves by an offset: xPos and yPos are added to the current location, so two calls move
        /// the control twice as far.
        /// </summary>
        private void adjustControlPos(Control adjustControl, int xPos, int yPos)
        {
            adjustControl.Location = new Point(adjustControl.Location.X + xPos,
                                               adjustControl.Location.Y + yPos);
        }

        /// <summary>
        /// Grows or shrinks by an offset added to the current size, not to an absolute size.
        /// </summary>
        private void adjustControlSize(Control adjustControl, int width, int height)
        {
            adjustControl.Size = new Size(adjustControl.Width + width,
                                          adjustControl.Height + height);
        }

        private void adjustByResolution()
        {
            // Example: a 1080-pixel monitor with a 1040-pixel working area gives 1080 − 1040 − 32
            // = 8, so the tab control shrinks and OK and Cancel rise by 8. With no taskbar the
            // value is −32, and they grow or move down by 32.
            int taskBarHeight = SystemInformation.PrimaryMonitorSize.Height - Screen.PrimaryScreen.WorkingArea.Height - 32;
            adjustControlSize(this.tabConfig, Form1._resolution.tabConfigWidth, Form1._resolution.tabConfigHeight - taskBarHeight);
            //"任务状态配置"
            adjustControlPos(this.dGridState, Form1._resolution.dGridStateX, Form1._resolution.dGridStateY);
            // The three config grids share the state grid's Y offset and height change, so they
            // stay aligned.
            adjustControlPos(this.dGridTypes, Form1._resolution.dGridTypeX, Form1._resolution.dGridStateY);
            adjustControlPos(this.dGridPri, Form1._resolution.dGridPriX, Form1._resolution.dGridStateY);
            adjustControlSize(this.dGridState, 0, Form1._resolution.dGridStateHeight);
            adjustControlSize(this.dGridTypes, 0, Form1._resolution.dGridStateHeight);
            adjustControlSize(this.dGridPri, 0, Form1._resolution.dGridStateHeight);
            //"系统参数配置"
            adjustControlPos(this.groupBox1, Form1._resolution.groupBoxConfig1X, Form1._resolution.groupBoxConfig1Y);
            adjustControlPos(this.groupBox2, Form1._resolution.groupBoxConfig2X, Form1._resolution.groupBoxConfig1Y);
            adjustControlPos(this.groupBox3, Form1._resolution.groupBoxConfig3X, Form1._resolution.groupBoxConfig1Y);
            adjustControlPos(this.groupBox6, Form1._resolution.groupBoxConfig6X, Form1._resolution.groupBoxConfig6Y);
            adjustControlPos(this.groupBox5, Form1._resolution.groupBoxConfig6X, Form1._resolution.groupBoxConfig5Y);
            adjustControlPos(this.groupBox4, Form1._resolution.groupBoxConfig4X, Form1._resolution.groupBoxConfig6Y);
            adjustControlPos(this.groupBox8, Form1._resolution.groupBoxConfig8X, Form1._resolution.groupBoxConfig6Y);
            adjustControlPos(this.groupBox9, Form1._resolution.groupBoxConfig8X, Form1._resolution.groupBoxConfig5Y);
            // OK and Cancel get identical offsets, which keeps their original spacing.
            adjustControlPos(this.btnOk, Form1._resolution.btnOkX, Form1._resolution.btnOkY - taskBarHeight);
            adjustControlPos(this.btnCancel, Form1._resolution.btnOkX, Form1._resolution.btnOkY - taskBarHeight);
            //"快捷任务配置"和"重复任务配置"
            adjustControlSize(this.dGridQuickMission, Form1._resolution.tabConfigWidth, Form1._resolution.tabConfigHeight);
            adjustControlSize(this.dGirdRepeatMission, Form1._resolution.tabConfigWidth, Form1._resolution.tabConfigHeight);
            // The new buttons and the tip label move right by the added width, so they keep their
            // place relative to the right edge.
            adjustControlPos(this.btnNew, Form1._resolution.tabConfigWidth, 0);
            adjustControlPos(this.lblNewRepeatMissionTip, Form1._resolution.tabConfigWidth, 0);
            adjustControlPos(this.btnNewQuickMission, Form1._resolution.tabConfigWidth, 0);
            //"密码配置"
            adjustControlPos(this.checkBoxPwdEnable, Form1._resolution.pwdPanX, Form1._resolution.pwdPanY);
            adjustControlPos(this.groupBox7, Form1._resolution.pwdPanX, Form1._resolution.pwdPanY);
            // The password tips all shift and widen by the same amounts.
            adjustControlPos(this.label16, Form1._resolution.pwdTipX, Form1._resolution.pwdTipY);
            adjustControlPos(this.label17, Form1._resolution.pwdTipX, Form1._resolution.pwdTipY);
            adjustControlPos(this.label18, Form1._resolution.pwdTipX, Form1._resolution.pwdTipY);
            adjustControlPos(this.label21, Form1._resolution.pwdTipX, Form1._resolution.pwdTipY);
            adjustControlPos(this.label22, Form1._resolution.pwdTipX, Form1._resolution.pwdTipY);
            adjustControlPos(this.label23, Form1._resolution.pwdTipX, Form1._resolution.pwdTipY);
            adjustControlPos(this.label24, Form1._resolution.pwdTipX, Form1._resolution.pwdTipY);
            adjustControlSize(label16, Form1._resolution.pwdTipWidth, 0);
            adjustControlSize(label17, Form1._resolution.pwdTipWidth, 0);
            adjustControlSize(label18, Form1._resolution.pwdTipWidth, 0);
            adjustControlSize(label21, Form1._resolution.pwdTipWidth, 0);
            adjustControlSize(label22, Form1._resolution.pwdTipWidth, 0);
            adjustControlSize(label23, Form1._resolution.pwdTipWidth, 0);
            adjustControlSize(label24, Form1._resolution.pwdTipWidth, 0);
        }

        //进入皮肤设置
        private void switchSkins(string skins)
        {
            // The path is ../../, then the resolution's skin folder, then the skin name, then
            // /otherFormBack.jpg. Image.FromFile keeps the file open while the image is in use.
            Image img = System.Drawing.Image.FromFile("../../" + Form1._resolution._skinPath + skins + "/otherFormBack.jpg");
            // One Image instance is shared by the form, the tab control and all four pages.
            this.BackgroundImage = img;
            this.tabConfig.fsBackGroundImage = img;
            this.tabPageQuickMission.BackgroundImage = img;
            this.tabPageRepeatMission.BackgroundImage = img;
            this.tabPageSettings.BackgroundImage = img;
            this.tagPagePassword.BackgroundImage = img;
        }
        #endregion

        /// <summary>
        /// Appends a blank quick mission with the next free id; OK refuses to save it until it has
        /// a title.
        /// </summary>
        private void btnNewQuickMission_Click(object sender, EventArgs e)
        {
            DataView dv = (DataView)this.dGridQuickMission.DataSource;
            DataTable dt = dv.Table;
            // Ids have the form Form1._aloneQuickMissionID/n. The new n is one more than the
            // largest n found with that prefix, or 1 when none exists; for example, existing ids
            // ending in /1 and /4 give 5.
            int theid = 1;
            foreach (DataRow dr in dt.Rows)
            {
                try
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        string tempID = dr["id"].ToString();
                        // An id without '/' makes LastIndexOf return -1 and Substring throw, and a
                        // non-numeric suffix makes Convert throw; the catch skips such rows.
                        if (tempID.Substring(0, tempID.LastIndexOf('/')) == Form1._aloneQuickMissionID)
                        {
                            int idAlready = Convert.ToInt32(tempID.Substring(tempID.LastIndexOf('/') + 1));
                            if (idAlready >= theid)
                            {
                                theid = idAlready + 1;
                            }
                        }
                    }
                }
                catch
                {
                    continue;
                }
            }

            DataRow newDR = dt.NewRow();
            newDR = dt.NewRow();
            // Defaults: privacy work, frequency 0, and type, priority and state from resources.
            // The title stays empty, so btnOk_Click blocks saving until it is filled in.
            newDR["id"] = Form1._aloneQuickMissionID + "/" + theid.ToString();
            newDR["title"] = string.Empty;
            newDR["frequency"] = "0";
            newDR["privacy"] = "work";
            newDR["type"] = Properties.Resources.typeOther;
            newDR["priority"] = Properties.Resources.priCommon;
            newDR["state"] = Properties.Resources.stateUnfinished;
            // Added unbound, as the quick missions in FormConfig_Load.
            this.dGridQuickMission.DataSource = null;
            dt.Rows.Add(newDR);
            this.dGridQuickMission.DataSource = dv;

        }

        /// <summary>
        /// Lowers the flag that the constructor raised, once the dialog has closed.
        /// </summary>
        private void FormConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Form1._WindowSwithingInner)
                Form1._WindowSwithingInner = false;
        }

        #endregion
    }
}
