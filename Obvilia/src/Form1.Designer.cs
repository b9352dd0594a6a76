namespace Obvilia
{
    using ImgDataGridControl;
    using Microsoft.Win32;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Management;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Menus and buttons share click handlers; the reminder timer fires every 60 seconds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.toolStripContainer1 = new ToolStripContainer();
            this.mainMenu1 = new System.Windows.Forms.MenuStrip();
            this.menuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImportAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem28 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem57 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem58 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem67 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem60 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem66 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem59 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem70 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem27 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem71 = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenuEnableMiniNotes = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.tablesArrangementManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上海私车牌照竞拍助手ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem29 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem30 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUserGuide = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem37 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem26 = new System.Windows.Forms.ToolStripMenuItem();
            this.panOperation = new System.Windows.Forms.Panel();
            this.cbxPersonalAffairs = new System.Windows.Forms.CheckBox();
            this.cbxWorks = new System.Windows.Forms.CheckBox();
            this.button3 = new System.Windows.Forms.Button();
            this.ctxMenuSkins = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSkin1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSkin5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSkin4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSkin3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSkin2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSkin6 = new System.Windows.Forms.ToolStripMenuItem();
            this.lblSkinLogo = new System.Windows.Forms.Label();
            this.cbxHideView = new System.Windows.Forms.CheckBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnPanReg = new System.Windows.Forms.Button();
            this.btnExportPrint = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnPanNew = new System.Windows.Forms.Button();
            this.btnQuickWeekReport = new System.Windows.Forms.Button();
            this.btnQuickConfig = new System.Windows.Forms.Button();
            this.lblExitLogo = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.btnNextMission = new System.Windows.Forms.Button();
            this.btnCurrMission = new System.Windows.Forms.LinkLabel();
            this.lblStatLogo = new System.Windows.Forms.Label();
            this.lblRegLogo = new System.Windows.Forms.Label();
            this.lblWeekReportLogo = new System.Windows.Forms.Label();
            this.lblConfigLogo = new System.Windows.Forms.Label();
            this.lblExportPrint = new System.Windows.Forms.Label();
            this.lblHelpLogo = new System.Windows.Forms.Label();
            this.btnLastMission = new System.Windows.Forms.Button();
            this.dTimeSelected = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxSortMode = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblNewLogo = new System.Windows.Forms.Label();
            this.txtQuickSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.axWebBrowser = new AxSHDocVw.AxWebBrowser();
            this.panFreqMissions = new System.Windows.Forms.Panel();
            this.panFreqMissionPageSwitch = new System.Windows.Forms.Panel();
            this.picBtnFreqMissionPageUp = new System.Windows.Forms.PictureBox();
            this.picBtnFreqMissionPageDown = new System.Windows.Forms.PictureBox();
            this.listViewFreqMission = new System.Windows.Forms.ListView();
            this.colTaskContent = new System.Windows.Forms.ColumnHeader();
            this.colTaskSource = new System.Windows.Forms.ColumnHeader();
            this.imgListForFreqMission = new System.Windows.Forms.ImageList(this.components);
            this.panSearch = new System.Windows.Forms.Panel();
            this.tabPageWeek = new System.Windows.Forms.TabPage();
            this.panQuickAdd = new System.Windows.Forms.Panel();
            this.tabLayoutQuickAdd = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cbxQmissionType = new System.Windows.Forms.ComboBox();
            this.cbxQMissionPri = new System.Windows.Forms.ComboBox();
            this.txtQMissionTitle = new System.Windows.Forms.TextBox();
            this.dTimePickerQmission = new System.Windows.Forms.DateTimePicker();
            this.btnOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.dGrid = new ImgDataGrid();
            this.tabPageMonth = new System.Windows.Forms.TabPage();
            this.dGridMonth = new ImgDataGrid();
            this.tabPageUnfinished = new System.Windows.Forms.TabPage();
            this.dGridHang = new ImgDataGrid();
            this.tabPageSearch = new System.Windows.Forms.TabPage();
            this.panTabSearchPage = new System.Windows.Forms.Panel();
            this.cbxSearchType = new System.Windows.Forms.ComboBox();
            this.cbxSearchPri = new System.Windows.Forms.ComboBox();
            this.txtSearchTitle = new System.Windows.Forms.TextBox();
            this.lblSearchResult = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnSearchCancel = new System.Windows.Forms.Button();
            this.btnSearchOk = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.cbxSearchState = new System.Windows.Forms.ComboBox();
            this.dTimeSearchInputStart = new System.Windows.Forms.DateTimePicker();
            this.label15 = new System.Windows.Forms.Label();
            this.dTimeSearchInputEnd = new System.Windows.Forms.DateTimePicker();
            this.dTimeSearchDeadlineStart = new System.Windows.Forms.DateTimePicker();
            this.label14 = new System.Windows.Forms.Label();
            this.dTimeSearchDeadlineEnd = new System.Windows.Forms.DateTimePicker();
            this.dGridSearchResult = new ImgDataGrid();
            this.tabConCheckMission = new FlatTabControl.FlatTabControl();
            this.imageListTabControl = new System.Windows.Forms.ImageList(this.components);
            this.toolTipDGridWeek = new System.Windows.Forms.ToolTip(this.components);
            this.lblTodayTimer = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.contextMenu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItem52 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem56 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem53 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem31 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem45 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem46 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem47 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem33 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem32 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem48 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem50 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem49 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEnableMiniNotes = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem61 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem62 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem68 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem64 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem65 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem63 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem69 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem51 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemBackupRecover = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemExportAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemExportData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemExportConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemImportAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem35 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem40 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem42 = new System.Windows.Forms.ToolStripMenuItem();
            this.tablesArrangementManagerProToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CarBidAssistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem55 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem41 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem43 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem36 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem38 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem44 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUserGuide = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem54 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem39 = new System.Windows.Forms.ToolStripMenuItem();
            this.关于任务管理助手ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem34 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMenuTrayIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuAddMission = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuOption = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuAutoRun = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuHideToTray = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuRecoverView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipAll = new System.Windows.Forms.ToolTip(this.components);
            this.trayNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timerReminder = new System.Windows.Forms.Timer(this.components);
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.mainMenu1.SuspendLayout();
            this.panOperation.SuspendLayout();
            this.ctxMenuSkins.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowser)).BeginInit();
            this.panFreqMissions.SuspendLayout();
            this.panFreqMissionPageSwitch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBtnFreqMissionPageUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtnFreqMissionPageDown)).BeginInit();
            this.panSearch.SuspendLayout();
            this.tabPageWeek.SuspendLayout();
            this.panQuickAdd.SuspendLayout();
            this.tabLayoutQuickAdd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGrid)).BeginInit();
            this.tabPageMonth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridMonth)).BeginInit();
            this.tabPageUnfinished.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridHang)).BeginInit();
            this.tabPageSearch.SuspendLayout();
            this.panTabSearchPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridSearchResult)).BeginInit();
            this.tabConCheckMission.SuspendLayout();
            this.panel2.SuspendLayout();
            this.contextMenu1.SuspendLayout();
            this.ctxMenuTrayIcon.SuspendLayout();
            this.SuspendLayout();
            // toolStripContainer1
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            // toolStripContainer1.BottomToolStripPanel
            resources.ApplyResources(this.toolStripContainer1.BottomToolStripPanel, "toolStripContainer1.BottomToolStripPanel");
            this.toolTipAll.SetToolTip(this.toolStripContainer1.BottomToolStripPanel, resources.GetString("toolStripContainer1.BottomToolStripPanel.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.toolStripContainer1.BottomToolStripPanel, resources.GetString("toolStripContainer1.BottomToolStripPanel.ToolTip1"));
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // toolStripContainer1.ContentPanel
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            this.toolTipAll.SetToolTip(this.toolStripContainer1.ContentPanel, resources.GetString("toolStripContainer1.ContentPanel.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.toolStripContainer1.ContentPanel, resources.GetString("toolStripContainer1.ContentPanel.ToolTip1"));
            // toolStripContainer1.LeftToolStripPanel
            resources.ApplyResources(this.toolStripContainer1.LeftToolStripPanel, "toolStripContainer1.LeftToolStripPanel");
            this.toolTipAll.SetToolTip(this.toolStripContainer1.LeftToolStripPanel, resources.GetString("toolStripContainer1.LeftToolStripPanel.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.toolStripContainer1.LeftToolStripPanel, resources.GetString("toolStripContainer1.LeftToolStripPanel.ToolTip1"));
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Name = "toolStripContainer1";
            // toolStripContainer1.RightToolStripPanel
            resources.ApplyResources(this.toolStripContainer1.RightToolStripPanel, "toolStripContainer1.RightToolStripPanel");
            this.toolTipAll.SetToolTip(this.toolStripContainer1.RightToolStripPanel, resources.GetString("toolStripContainer1.RightToolStripPanel.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.toolStripContainer1.RightToolStripPanel, resources.GetString("toolStripContainer1.RightToolStripPanel.ToolTip1"));
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolTipDGridWeek.SetToolTip(this.toolStripContainer1, resources.GetString("toolStripContainer1.ToolTip"));
            this.toolTipAll.SetToolTip(this.toolStripContainer1, resources.GetString("toolStripContainer1.ToolTip1"));
            // toolStripContainer1.TopToolStripPanel
            resources.ApplyResources(this.toolStripContainer1.TopToolStripPanel, "toolStripContainer1.TopToolStripPanel");
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.mainMenu1);
            this.toolTipAll.SetToolTip(this.toolStripContainer1.TopToolStripPanel, resources.GetString("toolStripContainer1.TopToolStripPanel.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.toolStripContainer1.TopToolStripPanel, resources.GetString("toolStripContainer1.TopToolStripPanel.ToolTip1"));
            // mainMenu1
            resources.ApplyResources(this.mainMenu1, "mainMenu1");
            this.mainMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem1,
            this.menuItem16,
            this.menuItem2,
            this.menuItem8,
            this.menuItem4});
            this.mainMenu1.Name = "mainMenu1";
            this.mainMenu1.ShowItemToolTips = true;
            this.toolTipAll.SetToolTip(this.mainMenu1, resources.GetString("mainMenu1.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.mainMenu1, resources.GetString("mainMenu1.ToolTip1"));
            // menuItem1
            resources.ApplyResources(this.menuItem1, "menuItem1");
            this.menuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem6,
            this.menuItem5,
            this.menuItem14,
            this.menuItem12,
            this.ExportToolStripMenuItem,
            this.ImportAllToolStripMenuItem,
            this.menuItem7});
            this.menuItem1.Name = "menuItem1";
            // menuItem6
            resources.ApplyResources(this.menuItem6, "menuItem6");
            this.menuItem6.Name = "menuItem6";
            this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
            // menuItem5
            resources.ApplyResources(this.menuItem5, "menuItem5");
            this.menuItem5.Name = "menuItem5";
            this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
            // menuItem14
            resources.ApplyResources(this.menuItem14, "menuItem14");
            this.menuItem14.Name = "menuItem14";
            this.menuItem14.Click += new System.EventHandler(this.menuItem14_Click);
            // menuItem12
            resources.ApplyResources(this.menuItem12, "menuItem12");
            this.menuItem12.Name = "menuItem12";
            this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
            // ExportToolStripMenuItem
            resources.ApplyResources(this.ExportToolStripMenuItem, "ExportToolStripMenuItem");
            this.ExportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExportAllToolStripMenuItem,
            this.ExportDataToolStripMenuItem,
            this.ExportConfigToolStripMenuItem});
            this.ExportToolStripMenuItem.Name = "ExportToolStripMenuItem";
            // ExportAllToolStripMenuItem
            resources.ApplyResources(this.ExportAllToolStripMenuItem, "ExportAllToolStripMenuItem");
            this.ExportAllToolStripMenuItem.Name = "ExportAllToolStripMenuItem";
            this.ExportAllToolStripMenuItem.Click += new System.EventHandler(this.ExportAllToolStripMenuItem_Click);
            // ExportDataToolStripMenuItem
            resources.ApplyResources(this.ExportDataToolStripMenuItem, "ExportDataToolStripMenuItem");
            this.ExportDataToolStripMenuItem.Name = "ExportDataToolStripMenuItem";
            this.ExportDataToolStripMenuItem.Click += new System.EventHandler(this.ExportDataToolStripMenuItem_Click);
            // ExportConfigToolStripMenuItem
            resources.ApplyResources(this.ExportConfigToolStripMenuItem, "ExportConfigToolStripMenuItem");
            this.ExportConfigToolStripMenuItem.Name = "ExportConfigToolStripMenuItem";
            this.ExportConfigToolStripMenuItem.Click += new System.EventHandler(this.ExportConfigToolStripMenuItem_Click);
            // ImportAllToolStripMenuItem
            resources.ApplyResources(this.ImportAllToolStripMenuItem, "ImportAllToolStripMenuItem");
            this.ImportAllToolStripMenuItem.Name = "ImportAllToolStripMenuItem";
            this.ImportAllToolStripMenuItem.Click += new System.EventHandler(this.ImportAllToolStripMenuItem_Click);
            // menuItem7
            resources.ApplyResources(this.menuItem7, "menuItem7");
            this.menuItem7.Name = "menuItem7";
            this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
            // menuItem16
            resources.ApplyResources(this.menuItem16, "menuItem16");
            this.menuItem16.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem17,
            this.menuItem18,
            this.menuItem28});
            this.menuItem16.Name = "menuItem16";
            // menuItem17
            resources.ApplyResources(this.menuItem17, "menuItem17");
            this.menuItem17.Name = "menuItem17";
            this.menuItem17.Click += new System.EventHandler(this.menuItem17_Click);
            // menuItem18
            resources.ApplyResources(this.menuItem18, "menuItem18");
            this.menuItem18.Name = "menuItem18";
            this.menuItem18.Click += new System.EventHandler(this.menuItem18_Click);
            // menuItem28
            resources.ApplyResources(this.menuItem28, "menuItem28");
            this.menuItem28.Name = "menuItem28";
            this.menuItem28.Click += new System.EventHandler(this.menuItem28_Click);
            // menuItem2
            resources.ApplyResources(this.menuItem2, "menuItem2");
            this.menuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem11,
            this.menuItem21,
            this.menuItem57,
            this.menuItem27,
            this.menuItem10,
            this.menuItem71,
            this.mainMenuEnableMiniNotes});
            this.menuItem2.Name = "menuItem2";
            // menuItem11
            resources.ApplyResources(this.menuItem11, "menuItem11");
            this.menuItem11.Name = "menuItem11";
            this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
            // menuItem21
            resources.ApplyResources(this.menuItem21, "menuItem21");
            this.menuItem21.Name = "menuItem21";
            this.menuItem21.Click += new System.EventHandler(this.menuItem21_Click);
            // menuItem57
            resources.ApplyResources(this.menuItem57, "menuItem57");
            this.menuItem57.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem58,
            this.menuItem67,
            this.menuItem60,
            this.menuItem66,
            this.menuItem59,
            this.menuItem70});
            this.menuItem57.Name = "menuItem57";
            // menuItem58
            resources.ApplyResources(this.menuItem58, "menuItem58");
            this.menuItem58.Name = "menuItem58";
            this.menuItem58.Click += new System.EventHandler(this.menuItem58_Click);
            // menuItem67
            resources.ApplyResources(this.menuItem67, "menuItem67");
            this.menuItem67.Name = "menuItem67";
            this.menuItem67.Click += new System.EventHandler(this.menuItem67_Click);
            // menuItem60
            resources.ApplyResources(this.menuItem60, "menuItem60");
            this.menuItem60.Name = "menuItem60";
            this.menuItem60.Click += new System.EventHandler(this.menuItem60_Click);
            // menuItem66
            resources.ApplyResources(this.menuItem66, "menuItem66");
            this.menuItem66.Name = "menuItem66";
            this.menuItem66.Click += new System.EventHandler(this.menuItem66_Click);
            // menuItem59
            resources.ApplyResources(this.menuItem59, "menuItem59");
            this.menuItem59.Name = "menuItem59";
            this.menuItem59.Click += new System.EventHandler(this.menuItem59_Click);
            // menuItem70
            resources.ApplyResources(this.menuItem70, "menuItem70");
            this.menuItem70.Name = "menuItem70";
            this.menuItem70.Click += new System.EventHandler(this.menuItem70_Click);
            // menuItem27
            resources.ApplyResources(this.menuItem27, "menuItem27");
            this.menuItem27.Name = "menuItem27";
            this.menuItem27.Click += new System.EventHandler(this.menuItem27_Click);
            // menuItem10
            resources.ApplyResources(this.menuItem10, "menuItem10");
            this.menuItem10.Name = "menuItem10";
            this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
            // menuItem71
            resources.ApplyResources(this.menuItem71, "menuItem71");
            this.menuItem71.Name = "menuItem71";
            this.menuItem71.Click += new System.EventHandler(this.toolStripMenuAutoRun_Click);
            // mainMenuEnableMiniNotes
            resources.ApplyResources(this.mainMenuEnableMiniNotes, "mainMenuEnableMiniNotes");
            this.mainMenuEnableMiniNotes.Name = "mainMenuEnableMiniNotes";
            this.mainMenuEnableMiniNotes.Click += new System.EventHandler(this.mainMenuEnableMiniNotes_Click);
            // menuItem8
            resources.ApplyResources(this.menuItem8, "menuItem8");
            this.menuItem8.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem19,
            this.menuItem15,
            this.tablesArrangementManagerToolStripMenuItem,
            this.上海私车牌照竞拍助手ToolStripMenuItem,
            this.menuItem29,
            this.menuItem20,
            this.menuItem30});
            this.menuItem8.Name = "menuItem8";
            // menuItem19
            resources.ApplyResources(this.menuItem19, "menuItem19");
            this.menuItem19.Name = "menuItem19";
            this.menuItem19.Click += new System.EventHandler(this.menuItem19_Click);
            // menuItem15
            resources.ApplyResources(this.menuItem15, "menuItem15");
            this.menuItem15.Name = "menuItem15";
            this.menuItem15.Click += new System.EventHandler(this.menuItem15_Click);
            // tablesArrangementManagerToolStripMenuItem
            resources.ApplyResources(this.tablesArrangementManagerToolStripMenuItem, "tablesArrangementManagerToolStripMenuItem");
            this.tablesArrangementManagerToolStripMenuItem.Name = "tablesArrangementManagerToolStripMenuItem";
            this.tablesArrangementManagerToolStripMenuItem.Click += new System.EventHandler(this.tablesArrangementManagerToolStripMenuItem_Click);
            // 上海私车牌照竞拍助手ToolStripMenuItem
            resources.ApplyResources(this.上海私车牌照竞拍助手ToolStripMenuItem, "上海私车牌照竞拍助手ToolStripMenuItem");
            this.上海私车牌照竞拍助手ToolStripMenuItem.Name = "上海私车牌照竞拍助手ToolStripMenuItem";
            this.上海私车牌照竞拍助手ToolStripMenuItem.Click += new System.EventHandler(this.CarBidAssistToolStripMenuItem_Click);
            // menuItem29
            resources.ApplyResources(this.menuItem29, "menuItem29");
            this.menuItem29.Name = "menuItem29";
            this.menuItem29.Click += new System.EventHandler(this.menuItem29_Click);
            // menuItem20
            resources.ApplyResources(this.menuItem20, "menuItem20");
            this.menuItem20.Name = "menuItem20";
            this.menuItem20.Click += new System.EventHandler(this.menuItem20_Click);
            // menuItem30
            resources.ApplyResources(this.menuItem30, "menuItem30");
            this.menuItem30.Name = "menuItem30";
            this.menuItem30.Click += new System.EventHandler(this.menuItem30_Click);
            // menuItem4
            resources.ApplyResources(this.menuItem4, "menuItem4");
            this.menuItem4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem13,
            this.toolStripMenuItemUserGuide,
            this.menuItem37,
            this.menuItem25,
            this.menuItem23,
            this.menuItem24,
            this.menuItem22,
            this.menuItem26});
            this.menuItem4.Name = "menuItem4";
            // menuItem13
            resources.ApplyResources(this.menuItem13, "menuItem13");
            this.menuItem13.Name = "menuItem13";
            this.menuItem13.Click += new System.EventHandler(this.menuItem13_Click);
            // toolStripMenuItemUserGuide
            resources.ApplyResources(this.toolStripMenuItemUserGuide, "toolStripMenuItemUserGuide");
            this.toolStripMenuItemUserGuide.Name = "toolStripMenuItemUserGuide";
            this.toolStripMenuItemUserGuide.Click += new System.EventHandler(this.toolStripMenuItemUserGuide_Click);
            // menuItem37
            resources.ApplyResources(this.menuItem37, "menuItem37");
            this.menuItem37.Name = "menuItem37";
            this.menuItem37.Click += new System.EventHandler(this.btnHelp_Click);
            // menuItem25
            resources.ApplyResources(this.menuItem25, "menuItem25");
            this.menuItem25.Name = "menuItem25";
            this.menuItem25.Click += new System.EventHandler(this.menuItem25_Click);
            // menuItem23
            resources.ApplyResources(this.menuItem23, "menuItem23");
            this.menuItem23.Name = "menuItem23";
            this.menuItem23.Click += new System.EventHandler(this.menuItem23_Click);
            // menuItem24
            resources.ApplyResources(this.menuItem24, "menuItem24");
            this.menuItem24.Name = "menuItem24";
            this.menuItem24.Click += new System.EventHandler(this.menuItem24_Click);
            // menuItem22
            resources.ApplyResources(this.menuItem22, "menuItem22");
            this.menuItem22.Name = "menuItem22";
            this.menuItem22.Click += new System.EventHandler(this.menuItem22_Click);
            // menuItem26
            resources.ApplyResources(this.menuItem26, "menuItem26");
            this.menuItem26.Name = "menuItem26";
            this.menuItem26.Click += new System.EventHandler(this.menuItem26_Click);
            // panOperation
            resources.ApplyResources(this.panOperation, "panOperation");
            this.panOperation.Controls.Add(this.cbxPersonalAffairs);
            this.panOperation.Controls.Add(this.cbxWorks);
            this.panOperation.Controls.Add(this.button3);
            this.panOperation.Controls.Add(this.lblSkinLogo);
            this.panOperation.Controls.Add(this.cbxHideView);
            this.panOperation.Controls.Add(this.btnHelp);
            this.panOperation.Controls.Add(this.btnPanReg);
            this.panOperation.Controls.Add(this.btnExportPrint);
            this.panOperation.Controls.Add(this.button1);
            this.panOperation.Controls.Add(this.btnPanNew);
            this.panOperation.Controls.Add(this.btnQuickWeekReport);
            this.panOperation.Controls.Add(this.btnQuickConfig);
            this.panOperation.Controls.Add(this.lblExitLogo);
            this.panOperation.Controls.Add(this.button2);
            this.panOperation.Controls.Add(this.btnNextMission);
            this.panOperation.Controls.Add(this.btnCurrMission);
            this.panOperation.Controls.Add(this.lblStatLogo);
            this.panOperation.Controls.Add(this.lblRegLogo);
            this.panOperation.Controls.Add(this.lblWeekReportLogo);
            this.panOperation.Controls.Add(this.lblConfigLogo);
            this.panOperation.Controls.Add(this.lblExportPrint);
            this.panOperation.Controls.Add(this.lblHelpLogo);
            this.panOperation.Controls.Add(this.btnLastMission);
            this.panOperation.Controls.Add(this.dTimeSelected);
            this.panOperation.Controls.Add(this.label8);
            this.panOperation.Controls.Add(this.cbxSortMode);
            this.panOperation.Controls.Add(this.label7);
            this.panOperation.Controls.Add(this.lblNewLogo);
            this.panOperation.Name = "panOperation";
            this.toolTipAll.SetToolTip(this.panOperation, resources.GetString("panOperation.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.panOperation, resources.GetString("panOperation.ToolTip1"));
            // cbxPersonalAffairs
            resources.ApplyResources(this.cbxPersonalAffairs, "cbxPersonalAffairs");
            this.cbxPersonalAffairs.Checked = true;
            this.cbxPersonalAffairs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxPersonalAffairs.Name = "cbxPersonalAffairs";
            this.toolTipDGridWeek.SetToolTip(this.cbxPersonalAffairs, resources.GetString("cbxPersonalAffairs.ToolTip"));
            this.toolTipAll.SetToolTip(this.cbxPersonalAffairs, resources.GetString("cbxPersonalAffairs.ToolTip1"));
            this.cbxPersonalAffairs.UseVisualStyleBackColor = true;
            this.cbxPersonalAffairs.CheckedChanged += new System.EventHandler(this.cbxPersonalAffairs_CheckedChanged);
            // cbxWorks
            resources.ApplyResources(this.cbxWorks, "cbxWorks");
            this.cbxWorks.Checked = true;
            this.cbxWorks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxWorks.Name = "cbxWorks";
            this.toolTipDGridWeek.SetToolTip(this.cbxWorks, resources.GetString("cbxWorks.ToolTip"));
            this.toolTipAll.SetToolTip(this.cbxWorks, resources.GetString("cbxWorks.ToolTip1"));
            this.cbxWorks.UseVisualStyleBackColor = true;
            this.cbxWorks.CheckedChanged += new System.EventHandler(this.cbxWorks_CheckedChanged);
            // button3
            resources.ApplyResources(this.button3, "button3");
            this.button3.ContextMenuStrip = this.ctxMenuSkins;
            this.button3.Name = "button3";
            this.toolTipDGridWeek.SetToolTip(this.button3, resources.GetString("button3.ToolTip"));
            this.toolTipAll.SetToolTip(this.button3, resources.GetString("button3.ToolTip1"));
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // ctxMenuSkins
            resources.ApplyResources(this.ctxMenuSkins, "ctxMenuSkins");
            this.ctxMenuSkins.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSkin1,
            this.toolStripSkin5,
            this.toolStripSkin4,
            this.toolStripSkin3,
            this.toolStripSkin2,
            this.toolStripSkin6});
            this.ctxMenuSkins.Name = "ctxMenuSkins";
            this.ctxMenuSkins.ShowCheckMargin = true;
            this.ctxMenuSkins.ShowImageMargin = false;
            this.toolTipDGridWeek.SetToolTip(this.ctxMenuSkins, resources.GetString("ctxMenuSkins.ToolTip"));
            this.toolTipAll.SetToolTip(this.ctxMenuSkins, resources.GetString("ctxMenuSkins.ToolTip1"));
            // toolStripSkin1
            resources.ApplyResources(this.toolStripSkin1, "toolStripSkin1");
            this.toolStripSkin1.Name = "toolStripSkin1";
            this.toolStripSkin1.Click += new System.EventHandler(this.menuItem58_Click);
            // toolStripSkin5
            resources.ApplyResources(this.toolStripSkin5, "toolStripSkin5");
            this.toolStripSkin5.Name = "toolStripSkin5";
            this.toolStripSkin5.Click += new System.EventHandler(this.menuItem67_Click);
            // toolStripSkin4
            resources.ApplyResources(this.toolStripSkin4, "toolStripSkin4");
            this.toolStripSkin4.Name = "toolStripSkin4";
            this.toolStripSkin4.Click += new System.EventHandler(this.menuItem60_Click);
            // toolStripSkin3
            resources.ApplyResources(this.toolStripSkin3, "toolStripSkin3");
            this.toolStripSkin3.Name = "toolStripSkin3";
            this.toolStripSkin3.Click += new System.EventHandler(this.menuItem66_Click);
            // toolStripSkin2
            resources.ApplyResources(this.toolStripSkin2, "toolStripSkin2");
            this.toolStripSkin2.Name = "toolStripSkin2";
            this.toolStripSkin2.Click += new System.EventHandler(this.menuItem59_Click);
            // toolStripSkin6
            resources.ApplyResources(this.toolStripSkin6, "toolStripSkin6");
            this.toolStripSkin6.Name = "toolStripSkin6";
            this.toolStripSkin6.Click += new System.EventHandler(this.menuItem70_Click);
            // lblSkinLogo
            resources.ApplyResources(this.lblSkinLogo, "lblSkinLogo");
            this.lblSkinLogo.Name = "lblSkinLogo";
            this.toolTipDGridWeek.SetToolTip(this.lblSkinLogo, resources.GetString("lblSkinLogo.ToolTip"));
            this.toolTipAll.SetToolTip(this.lblSkinLogo, resources.GetString("lblSkinLogo.ToolTip1"));
            // cbxHideView
            resources.ApplyResources(this.cbxHideView, "cbxHideView");
            this.cbxHideView.Name = "cbxHideView";
            this.toolTipDGridWeek.SetToolTip(this.cbxHideView, resources.GetString("cbxHideView.ToolTip"));
            this.toolTipAll.SetToolTip(this.cbxHideView, resources.GetString("cbxHideView.ToolTip1"));
            this.cbxHideView.CheckedChanged += new System.EventHandler(this.cbxHideView_CheckedChanged);
            // btnHelp
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.toolTipDGridWeek.SetToolTip(this.btnHelp, resources.GetString("btnHelp.ToolTip"));
            this.toolTipAll.SetToolTip(this.btnHelp, resources.GetString("btnHelp.ToolTip1"));
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // btnPanReg
            resources.ApplyResources(this.btnPanReg, "btnPanReg");
            this.btnPanReg.Name = "btnPanReg";
            this.toolTipDGridWeek.SetToolTip(this.btnPanReg, resources.GetString("btnPanReg.ToolTip"));
            this.toolTipAll.SetToolTip(this.btnPanReg, resources.GetString("btnPanReg.ToolTip1"));
            this.btnPanReg.Click += new System.EventHandler(this.menuItem23_Click);
            // btnExportPrint
            resources.ApplyResources(this.btnExportPrint, "btnExportPrint");
            this.btnExportPrint.Name = "btnExportPrint";
            this.toolTipDGridWeek.SetToolTip(this.btnExportPrint, resources.GetString("btnExportPrint.ToolTip"));
            this.toolTipAll.SetToolTip(this.btnExportPrint, resources.GetString("btnExportPrint.ToolTip1"));
            this.btnExportPrint.Click += new System.EventHandler(this.menuItem12_Click);
            // button1
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.toolTipDGridWeek.SetToolTip(this.button1, resources.GetString("button1.ToolTip"));
            this.toolTipAll.SetToolTip(this.button1, resources.GetString("button1.ToolTip1"));
            this.button1.Click += new System.EventHandler(this.menuItem28_Click);
            // btnPanNew
            resources.ApplyResources(this.btnPanNew, "btnPanNew");
            this.btnPanNew.Name = "btnPanNew";
            this.toolTipDGridWeek.SetToolTip(this.btnPanNew, resources.GetString("btnPanNew.ToolTip"));
            this.toolTipAll.SetToolTip(this.btnPanNew, resources.GetString("btnPanNew.ToolTip1"));
            this.btnPanNew.Click += new System.EventHandler(this.menuItem5_Click);
            // btnQuickWeekReport
            resources.ApplyResources(this.btnQuickWeekReport, "btnQuickWeekReport");
            this.btnQuickWeekReport.Name = "btnQuickWeekReport";
            this.toolTipDGridWeek.SetToolTip(this.btnQuickWeekReport, resources.GetString("btnQuickWeekReport.ToolTip"));
            this.toolTipAll.SetToolTip(this.btnQuickWeekReport, resources.GetString("btnQuickWeekReport.ToolTip1"));
            this.btnQuickWeekReport.Click += new System.EventHandler(this.menuItem17_Click);
            // btnQuickConfig
            resources.ApplyResources(this.btnQuickConfig, "btnQuickConfig");
            this.btnQuickConfig.Name = "btnQuickConfig";
            this.toolTipDGridWeek.SetToolTip(this.btnQuickConfig, resources.GetString("btnQuickConfig.ToolTip"));
            this.toolTipAll.SetToolTip(this.btnQuickConfig, resources.GetString("btnQuickConfig.ToolTip1"));
            this.btnQuickConfig.Click += new System.EventHandler(this.menuItem21_Click);
            // lblExitLogo
            resources.ApplyResources(this.lblExitLogo, "lblExitLogo");
            this.lblExitLogo.Name = "lblExitLogo";
            this.toolTipDGridWeek.SetToolTip(this.lblExitLogo, resources.GetString("lblExitLogo.ToolTip"));
            this.toolTipAll.SetToolTip(this.lblExitLogo, resources.GetString("lblExitLogo.ToolTip1"));
            // button2
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.toolTipDGridWeek.SetToolTip(this.button2, resources.GetString("button2.ToolTip"));
            this.toolTipAll.SetToolTip(this.button2, resources.GetString("button2.ToolTip1"));
            this.button2.Click += new System.EventHandler(this.menuItem7_Click);
            // btnNextMission
            resources.ApplyResources(this.btnNextMission, "btnNextMission");
            this.btnNextMission.Name = "btnNextMission";
            this.toolTipDGridWeek.SetToolTip(this.btnNextMission, resources.GetString("btnNextMission.ToolTip"));
            this.toolTipAll.SetToolTip(this.btnNextMission, resources.GetString("btnNextMission.ToolTip1"));
            this.btnNextMission.Click += new System.EventHandler(this.btnNextMission_Click);
            // btnCurrMission
            resources.ApplyResources(this.btnCurrMission, "btnCurrMission");
            this.btnCurrMission.LinkColor = System.Drawing.Color.Black;
            this.btnCurrMission.Name = "btnCurrMission";
            this.btnCurrMission.TabStop = true;
            this.toolTipDGridWeek.SetToolTip(this.btnCurrMission, resources.GetString("btnCurrMission.ToolTip"));
            this.toolTipAll.SetToolTip(this.btnCurrMission, resources.GetString("btnCurrMission.ToolTip1"));
            this.btnCurrMission.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnCurrMission_LinkClicked);
            // lblStatLogo
            resources.ApplyResources(this.lblStatLogo, "lblStatLogo");
            this.lblStatLogo.Name = "lblStatLogo";
            this.toolTipDGridWeek.SetToolTip(this.lblStatLogo, resources.GetString("lblStatLogo.ToolTip"));
            this.toolTipAll.SetToolTip(this.lblStatLogo, resources.GetString("lblStatLogo.ToolTip1"));
            // lblRegLogo
            resources.ApplyResources(this.lblRegLogo, "lblRegLogo");
            this.lblRegLogo.Name = "lblRegLogo";
            this.toolTipDGridWeek.SetToolTip(this.lblRegLogo, resources.GetString("lblRegLogo.ToolTip"));
            this.toolTipAll.SetToolTip(this.lblRegLogo, resources.GetString("lblRegLogo.ToolTip1"));
            // lblWeekReportLogo
            resources.ApplyResources(this.lblWeekReportLogo, "lblWeekReportLogo");
            this.lblWeekReportLogo.Name = "lblWeekReportLogo";
            this.toolTipDGridWeek.SetToolTip(this.lblWeekReportLogo, resources.GetString("lblWeekReportLogo.ToolTip"));
            this.toolTipAll.SetToolTip(this.lblWeekReportLogo, resources.GetString("lblWeekReportLogo.ToolTip1"));
            // lblConfigLogo
            resources.ApplyResources(this.lblConfigLogo, "lblConfigLogo");
            this.lblConfigLogo.Name = "lblConfigLogo";
            this.toolTipDGridWeek.SetToolTip(this.lblConfigLogo, resources.GetString("lblConfigLogo.ToolTip"));
            this.toolTipAll.SetToolTip(this.lblConfigLogo, resources.GetString("lblConfigLogo.ToolTip1"));
            // lblExportPrint
            resources.ApplyResources(this.lblExportPrint, "lblExportPrint");
            this.lblExportPrint.Name = "lblExportPrint";
            this.toolTipDGridWeek.SetToolTip(this.lblExportPrint, resources.GetString("lblExportPrint.ToolTip"));
            this.toolTipAll.SetToolTip(this.lblExportPrint, resources.GetString("lblExportPrint.ToolTip1"));
            // lblHelpLogo
            resources.ApplyResources(this.lblHelpLogo, "lblHelpLogo");
            this.lblHelpLogo.Name = "lblHelpLogo";
            this.toolTipDGridWeek.SetToolTip(this.lblHelpLogo, resources.GetString("lblHelpLogo.ToolTip"));
            this.toolTipAll.SetToolTip(this.lblHelpLogo, resources.GetString("lblHelpLogo.ToolTip1"));
            // btnLastMission
            resources.ApplyResources(this.btnLastMission, "btnLastMission");
            this.btnLastMission.Name = "btnLastMission";
            this.toolTipDGridWeek.SetToolTip(this.btnLastMission, resources.GetString("btnLastMission.ToolTip"));
            this.toolTipAll.SetToolTip(this.btnLastMission, resources.GetString("btnLastMission.ToolTip1"));
            this.btnLastMission.Click += new System.EventHandler(this.btnLastMission_Click);
            // dTimeSelected
            resources.ApplyResources(this.dTimeSelected, "dTimeSelected");
            this.dTimeSelected.CalendarFont = null;
            this.dTimeSelected.CustomFormat = null;
            this.dTimeSelected.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTimeSelected.Name = "dTimeSelected";
            this.toolTipDGridWeek.SetToolTip(this.dTimeSelected, resources.GetString("dTimeSelected.ToolTip"));
            this.toolTipAll.SetToolTip(this.dTimeSelected, resources.GetString("dTimeSelected.ToolTip1"));
            this.dTimeSelected.DropDown += new System.EventHandler(this.dTimePicker_DropDown);
            this.dTimeSelected.CloseUp += new System.EventHandler(this.dTimeSelected_CloseUp);
            this.dTimeSelected.ValueChanged += new System.EventHandler(this.dTimeSelected_CloseUp);
            // label8
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.toolTipDGridWeek.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            this.toolTipAll.SetToolTip(this.label8, resources.GetString("label8.ToolTip1"));
            // cbxSortMode
            resources.ApplyResources(this.cbxSortMode, "cbxSortMode");
            this.cbxSortMode.DropDownWidth = 150;
            this.cbxSortMode.Items.AddRange(new object[] {
            resources.GetString("cbxSortMode.Items"),
            resources.GetString("cbxSortMode.Items1"),
            resources.GetString("cbxSortMode.Items2"),
            resources.GetString("cbxSortMode.Items3"),
            resources.GetString("cbxSortMode.Items4")});
            this.cbxSortMode.Name = "cbxSortMode";
            this.toolTipAll.SetToolTip(this.cbxSortMode, resources.GetString("cbxSortMode.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.cbxSortMode, resources.GetString("cbxSortMode.ToolTip1"));
            this.cbxSortMode.SelectedIndexChanged += new System.EventHandler(this.cbxSortMode_SelectedIndexChanged);
            // label7
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.toolTipDGridWeek.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            this.toolTipAll.SetToolTip(this.label7, resources.GetString("label7.ToolTip1"));
            // lblNewLogo
            resources.ApplyResources(this.lblNewLogo, "lblNewLogo");
            this.lblNewLogo.Name = "lblNewLogo";
            this.toolTipDGridWeek.SetToolTip(this.lblNewLogo, resources.GetString("lblNewLogo.ToolTip"));
            this.toolTipAll.SetToolTip(this.lblNewLogo, resources.GetString("lblNewLogo.ToolTip1"));
            // txtQuickSearch
            resources.ApplyResources(this.txtQuickSearch, "txtQuickSearch");
            this.txtQuickSearch.Name = "txtQuickSearch";
            this.toolTipAll.SetToolTip(this.txtQuickSearch, resources.GetString("txtQuickSearch.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.txtQuickSearch, resources.GetString("txtQuickSearch.ToolTip1"));
            this.txtQuickSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQuickSearch_KeyPress);
            this.txtQuickSearch.Enter += new System.EventHandler(this.txtQuickSearch_Enter);
            // btnSearch
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.toolTipDGridWeek.SetToolTip(this.btnSearch, resources.GetString("btnSearch.ToolTip"));
            this.toolTipAll.SetToolTip(this.btnSearch, resources.GetString("btnSearch.ToolTip1"));
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // label9
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.toolTipDGridWeek.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            this.toolTipAll.SetToolTip(this.label9, resources.GetString("label9.ToolTip1"));
            // panel1
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.axWebBrowser);
            this.panel1.Name = "panel1";
            this.toolTipAll.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip1"));
            // axWebBrowser
            resources.ApplyResources(this.axWebBrowser, "axWebBrowser");
            this.axWebBrowser.CausesValidation = false;
            this.axWebBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser.OcxState")));
            this.toolTipDGridWeek.SetToolTip(this.axWebBrowser, resources.GetString("axWebBrowser.ToolTip"));
            this.axWebBrowser.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.axWebBrowser_BeforeNavigate2);
            this.axWebBrowser.NavigateComplete2 += new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(this.axWebBrowser_NavigateComplete2);
            this.axWebBrowser.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.axWebBrowser_DocumentComplete);
            // panFreqMissions
            resources.ApplyResources(this.panFreqMissions, "panFreqMissions");
            this.panFreqMissions.Controls.Add(this.panFreqMissionPageSwitch);
            this.panFreqMissions.Controls.Add(this.listViewFreqMission);
            this.panFreqMissions.Controls.Add(this.label9);
            this.panFreqMissions.Name = "panFreqMissions";
            this.toolTipAll.SetToolTip(this.panFreqMissions, resources.GetString("panFreqMissions.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.panFreqMissions, resources.GetString("panFreqMissions.ToolTip1"));
            // panFreqMissionPageSwitch
            resources.ApplyResources(this.panFreqMissionPageSwitch, "panFreqMissionPageSwitch");
            this.panFreqMissionPageSwitch.Controls.Add(this.picBtnFreqMissionPageUp);
            this.panFreqMissionPageSwitch.Controls.Add(this.picBtnFreqMissionPageDown);
            this.panFreqMissionPageSwitch.Name = "panFreqMissionPageSwitch";
            this.toolTipAll.SetToolTip(this.panFreqMissionPageSwitch, resources.GetString("panFreqMissionPageSwitch.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.panFreqMissionPageSwitch, resources.GetString("panFreqMissionPageSwitch.ToolTip1"));
            // picBtnFreqMissionPageUp
            resources.ApplyResources(this.picBtnFreqMissionPageUp, "picBtnFreqMissionPageUp");
            this.picBtnFreqMissionPageUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBtnFreqMissionPageUp.ImageLocation = null;
            this.picBtnFreqMissionPageUp.Name = "picBtnFreqMissionPageUp";
            this.picBtnFreqMissionPageUp.TabStop = false;
            this.toolTipAll.SetToolTip(this.picBtnFreqMissionPageUp, resources.GetString("picBtnFreqMissionPageUp.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.picBtnFreqMissionPageUp, resources.GetString("picBtnFreqMissionPageUp.ToolTip1"));
            this.picBtnFreqMissionPageUp.Click += new System.EventHandler(this.picBtnFreqMissionPageUp_Click);
            // picBtnFreqMissionPageDown
            resources.ApplyResources(this.picBtnFreqMissionPageDown, "picBtnFreqMissionPageDown");
            this.picBtnFreqMissionPageDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBtnFreqMissionPageDown.ImageLocation = null;
            this.picBtnFreqMissionPageDown.Name = "picBtnFreqMissionPageDown";
            this.picBtnFreqMissionPageDown.TabStop = false;
            this.toolTipAll.SetToolTip(this.picBtnFreqMissionPageDown, resources.GetString("picBtnFreqMissionPageDown.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.picBtnFreqMissionPageDown, resources.GetString("picBtnFreqMissionPageDown.ToolTip1"));
            this.picBtnFreqMissionPageDown.Click += new System.EventHandler(this.picBtnFreqMissionPageDown_Click);
            // listViewFreqMission
            resources.ApplyResources(this.listViewFreqMission, "listViewFreqMission");
            this.listViewFreqMission.BackColor = System.Drawing.SystemColors.Window;
            this.listViewFreqMission.BackgroundImageTiled = true;
            this.listViewFreqMission.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewFreqMission.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTaskContent,
            this.colTaskSource});
            this.listViewFreqMission.FullRowSelect = true;
            this.listViewFreqMission.MultiSelect = false;
            this.listViewFreqMission.Name = "listViewFreqMission";
            this.listViewFreqMission.Scrollable = false;
            this.listViewFreqMission.SmallImageList = this.imgListForFreqMission;
            this.toolTipDGridWeek.SetToolTip(this.listViewFreqMission, resources.GetString("listViewFreqMission.ToolTip"));
            this.toolTipAll.SetToolTip(this.listViewFreqMission, resources.GetString("listViewFreqMission.ToolTip1"));
            this.listViewFreqMission.UseCompatibleStateImageBehavior = false;
            this.listViewFreqMission.View = System.Windows.Forms.View.SmallIcon;
            this.listViewFreqMission.DoubleClick += new System.EventHandler(this.listViewFreqMission_DoubleClick);
            this.listViewFreqMission.Click += new System.EventHandler(this.listViewFreqMission_Click);
            // colTaskContent
            resources.ApplyResources(this.colTaskContent, "colTaskContent");
            // colTaskSource
            resources.ApplyResources(this.colTaskSource, "colTaskSource");
            // imgListForFreqMission
            this.imgListForFreqMission.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListForFreqMission.ImageStream")));
            this.imgListForFreqMission.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListForFreqMission.Images.SetKeyName(0, "taskIndex.png");
            // panSearch
            resources.ApplyResources(this.panSearch, "panSearch");
            this.panSearch.Controls.Add(this.btnSearch);
            this.panSearch.Controls.Add(this.txtQuickSearch);
            this.panSearch.Name = "panSearch";
            this.toolTipAll.SetToolTip(this.panSearch, resources.GetString("panSearch.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.panSearch, resources.GetString("panSearch.ToolTip1"));
            // tabPageWeek
            resources.ApplyResources(this.tabPageWeek, "tabPageWeek");
            this.tabPageWeek.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageWeek.Controls.Add(this.panQuickAdd);
            this.tabPageWeek.Controls.Add(this.dGrid);
            this.tabPageWeek.Name = "tabPageWeek";
            this.toolTipAll.SetToolTip(this.tabPageWeek, resources.GetString("tabPageWeek.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.tabPageWeek, resources.GetString("tabPageWeek.ToolTip1"));
            // panQuickAdd
            resources.ApplyResources(this.panQuickAdd, "panQuickAdd");
            this.panQuickAdd.BackColor = System.Drawing.Color.Transparent;
            this.panQuickAdd.Controls.Add(this.tabLayoutQuickAdd);
            this.panQuickAdd.Name = "panQuickAdd";
            this.toolTipDGridWeek.SetToolTip(this.panQuickAdd, resources.GetString("panQuickAdd.ToolTip"));
            this.toolTipAll.SetToolTip(this.panQuickAdd, resources.GetString("panQuickAdd.ToolTip1"));
            // tabLayoutQuickAdd
            resources.ApplyResources(this.tabLayoutQuickAdd, "tabLayoutQuickAdd");
            this.tabLayoutQuickAdd.Controls.Add(this.pictureBox1, 0, 0);
            this.tabLayoutQuickAdd.Controls.Add(this.cbxQmissionType, 1, 1);
            this.tabLayoutQuickAdd.Controls.Add(this.cbxQMissionPri, 3, 1);
            this.tabLayoutQuickAdd.Controls.Add(this.txtQMissionTitle, 2, 1);
            this.tabLayoutQuickAdd.Controls.Add(this.dTimePickerQmission, 4, 1);
            this.tabLayoutQuickAdd.Controls.Add(this.btnOk, 5, 1);
            this.tabLayoutQuickAdd.Controls.Add(this.label1, 1, 0);
            this.tabLayoutQuickAdd.Name = "tabLayoutQuickAdd";
            this.toolTipDGridWeek.SetToolTip(this.tabLayoutQuickAdd, resources.GetString("tabLayoutQuickAdd.ToolTip"));
            this.toolTipAll.SetToolTip(this.tabLayoutQuickAdd, resources.GetString("tabLayoutQuickAdd.ToolTip1"));
            // pictureBox1
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.tabLayoutQuickAdd.SetRowSpan(this.pictureBox1, 2);
            this.pictureBox1.TabStop = false;
            this.toolTipDGridWeek.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
            this.toolTipAll.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip1"));
            // cbxQmissionType
            resources.ApplyResources(this.cbxQmissionType, "cbxQmissionType");
            this.cbxQmissionType.BackColor = System.Drawing.SystemColors.Window;
            this.cbxQmissionType.Name = "cbxQmissionType";
            this.toolTipAll.SetToolTip(this.cbxQmissionType, resources.GetString("cbxQmissionType.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.cbxQmissionType, resources.GetString("cbxQmissionType.ToolTip1"));
            this.cbxQmissionType.SelectedValueChanged += new System.EventHandler(this.cbxQmissionType_SelectedValueChanged);
            this.cbxQmissionType.DropDown += new System.EventHandler(this.cbxQmissionType_DropDown);
            // cbxQMissionPri
            resources.ApplyResources(this.cbxQMissionPri, "cbxQMissionPri");
            this.cbxQMissionPri.BackColor = System.Drawing.SystemColors.Window;
            this.cbxQMissionPri.Name = "cbxQMissionPri";
            this.toolTipAll.SetToolTip(this.cbxQMissionPri, resources.GetString("cbxQMissionPri.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.cbxQMissionPri, resources.GetString("cbxQMissionPri.ToolTip1"));
            this.cbxQMissionPri.SelectedValueChanged += new System.EventHandler(this.cbxQMissionPri_SelectedValueChanged);
            this.cbxQMissionPri.DropDown += new System.EventHandler(this.cbxQMissionPri_DropDown);
            // txtQMissionTitle
            resources.ApplyResources(this.txtQMissionTitle, "txtQMissionTitle");
            this.txtQMissionTitle.BackColor = System.Drawing.SystemColors.Window;
            this.txtQMissionTitle.Name = "txtQMissionTitle";
            this.toolTipAll.SetToolTip(this.txtQMissionTitle, resources.GetString("txtQMissionTitle.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.txtQMissionTitle, resources.GetString("txtQMissionTitle.ToolTip1"));
            this.txtQMissionTitle.Click += new System.EventHandler(this.txtQMissionTitle_Click);
            // dTimePickerQmission
            resources.ApplyResources(this.dTimePickerQmission, "dTimePickerQmission");
            this.dTimePickerQmission.BackColor = System.Drawing.Color.PaleGreen;
            this.dTimePickerQmission.CalendarFont = null;
            this.dTimePickerQmission.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dTimePickerQmission.Name = "dTimePickerQmission";
            this.toolTipAll.SetToolTip(this.dTimePickerQmission, resources.GetString("dTimePickerQmission.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.dTimePickerQmission, resources.GetString("dTimePickerQmission.ToolTip1"));
            // btnOk
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.Name = "btnOk";
            this.toolTipDGridWeek.SetToolTip(this.btnOk, resources.GetString("btnOk.ToolTip"));
            this.toolTipAll.SetToolTip(this.btnOk, resources.GetString("btnOk.ToolTip1"));
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // label1
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.tabLayoutQuickAdd.SetColumnSpan(this.label1, 3);
            this.label1.Name = "label1";
            this.toolTipDGridWeek.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            this.toolTipAll.SetToolTip(this.label1, resources.GetString("label1.ToolTip1"));
            // dGrid
            resources.ApplyResources(this.dGrid, "dGrid");
            this.dGrid.AlternatingBackColor = System.Drawing.Color.LightGray;
            this.dGrid.BackgroundColor = System.Drawing.Color.DimGray;
            this.dGrid.CaptionBackColor = System.Drawing.Color.White;
            this.dGrid.CaptionForeColor = System.Drawing.Color.Navy;
            this.dGrid.CaptionVisible = false;
            this.dGrid.DataMember = "";
            this.dGrid.ForeColor = System.Drawing.Color.Black;
            this.dGrid.fsBackGroundImage = ((System.Drawing.Image)(resources.GetObject("dGrid.fsBackGroundImage")));
            this.dGrid.fsBottomHeight = 2;
            this.dGrid.fsCaptionHeight = 0;
            this.dGrid.fsHeadHeight = 22;
            this.dGrid.fsRowHeight = 25;
            this.dGrid.GridLineColor = System.Drawing.Color.Black;
            this.dGrid.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
            this.dGrid.HeaderBackColor = System.Drawing.Color.Silver;
            this.dGrid.HeaderForeColor = System.Drawing.Color.Black;
            this.dGrid.LinkColor = System.Drawing.Color.Navy;
            this.dGrid.Name = "dGrid";
            this.dGrid.ParentRowsBackColor = System.Drawing.Color.White;
            this.dGrid.ParentRowsForeColor = System.Drawing.Color.Black;
            this.dGrid.PreferredRowHeight = 20;
            this.dGrid.RowHeaderWidth = 5;
            this.toolTipAll.SetToolTip(this.dGrid, resources.GetString("dGrid.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.dGrid, resources.GetString("dGrid.ToolTip1"));
            this.dGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dGrid_MouseMove);
            // tabPageMonth
            resources.ApplyResources(this.tabPageMonth, "tabPageMonth");
            this.tabPageMonth.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageMonth.Controls.Add(this.dGridMonth);
            this.tabPageMonth.Name = "tabPageMonth";
            this.toolTipAll.SetToolTip(this.tabPageMonth, resources.GetString("tabPageMonth.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.tabPageMonth, resources.GetString("tabPageMonth.ToolTip1"));
            // dGridMonth
            resources.ApplyResources(this.dGridMonth, "dGridMonth");
            this.dGridMonth.BackgroundColor = System.Drawing.Color.DimGray;
            this.dGridMonth.CaptionFont = null;
            this.dGridMonth.CaptionVisible = false;
            this.dGridMonth.DataMember = "";
            this.dGridMonth.fsBackGroundImage = ((System.Drawing.Image)(resources.GetObject("dGridMonth.fsBackGroundImage")));
            this.dGridMonth.fsBottomHeight = 2;
            this.dGridMonth.fsCaptionHeight = 0;
            this.dGridMonth.fsHeadHeight = 22;
            this.dGridMonth.fsRowHeight = 25;
            this.dGridMonth.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dGridMonth.Name = "dGridMonth";
            this.toolTipAll.SetToolTip(this.dGridMonth, resources.GetString("dGridMonth.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.dGridMonth, resources.GetString("dGridMonth.ToolTip1"));
            this.dGridMonth.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dGridMonth_MouseMove);
            // tabPageUnfinished
            resources.ApplyResources(this.tabPageUnfinished, "tabPageUnfinished");
            this.tabPageUnfinished.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageUnfinished.Controls.Add(this.dGridHang);
            this.tabPageUnfinished.Name = "tabPageUnfinished";
            this.toolTipAll.SetToolTip(this.tabPageUnfinished, resources.GetString("tabPageUnfinished.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.tabPageUnfinished, resources.GetString("tabPageUnfinished.ToolTip1"));
            // dGridHang
            resources.ApplyResources(this.dGridHang, "dGridHang");
            this.dGridHang.BackgroundColor = System.Drawing.Color.DimGray;
            this.dGridHang.CaptionFont = null;
            this.dGridHang.CaptionVisible = false;
            this.dGridHang.DataMember = "";
            this.dGridHang.fsBackGroundImage = ((System.Drawing.Image)(resources.GetObject("dGridHang.fsBackGroundImage")));
            this.dGridHang.fsBottomHeight = 2;
            this.dGridHang.fsCaptionHeight = 0;
            this.dGridHang.fsHeadHeight = 22;
            this.dGridHang.fsRowHeight = 25;
            this.dGridHang.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dGridHang.Name = "dGridHang";
            this.toolTipAll.SetToolTip(this.dGridHang, resources.GetString("dGridHang.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.dGridHang, resources.GetString("dGridHang.ToolTip1"));
            this.dGridHang.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dGridHang_MouseMove);
            // tabPageSearch
            resources.ApplyResources(this.tabPageSearch, "tabPageSearch");
            this.tabPageSearch.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageSearch.Controls.Add(this.panTabSearchPage);
            this.tabPageSearch.Controls.Add(this.dGridSearchResult);
            this.tabPageSearch.Name = "tabPageSearch";
            this.toolTipAll.SetToolTip(this.tabPageSearch, resources.GetString("tabPageSearch.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.tabPageSearch, resources.GetString("tabPageSearch.ToolTip1"));
            // panTabSearchPage
            resources.ApplyResources(this.panTabSearchPage, "panTabSearchPage");
            this.panTabSearchPage.BackColor = System.Drawing.Color.Transparent;
            this.panTabSearchPage.Controls.Add(this.cbxSearchType);
            this.panTabSearchPage.Controls.Add(this.cbxSearchPri);
            this.panTabSearchPage.Controls.Add(this.txtSearchTitle);
            this.panTabSearchPage.Controls.Add(this.lblSearchResult);
            this.panTabSearchPage.Controls.Add(this.label11);
            this.panTabSearchPage.Controls.Add(this.label17);
            this.panTabSearchPage.Controls.Add(this.label16);
            this.panTabSearchPage.Controls.Add(this.label10);
            this.panTabSearchPage.Controls.Add(this.label12);
            this.panTabSearchPage.Controls.Add(this.btnSearchCancel);
            this.panTabSearchPage.Controls.Add(this.btnSearchOk);
            this.panTabSearchPage.Controls.Add(this.label13);
            this.panTabSearchPage.Controls.Add(this.cbxSearchState);
            this.panTabSearchPage.Controls.Add(this.dTimeSearchInputStart);
            this.panTabSearchPage.Controls.Add(this.label15);
            this.panTabSearchPage.Controls.Add(this.dTimeSearchInputEnd);
            this.panTabSearchPage.Controls.Add(this.dTimeSearchDeadlineStart);
            this.panTabSearchPage.Controls.Add(this.label14);
            this.panTabSearchPage.Controls.Add(this.dTimeSearchDeadlineEnd);
            this.panTabSearchPage.Name = "panTabSearchPage";
            this.toolTipAll.SetToolTip(this.panTabSearchPage, resources.GetString("panTabSearchPage.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.panTabSearchPage, resources.GetString("panTabSearchPage.ToolTip1"));
            // cbxSearchType
            resources.ApplyResources(this.cbxSearchType, "cbxSearchType");
            this.cbxSearchType.Name = "cbxSearchType";
            this.toolTipAll.SetToolTip(this.cbxSearchType, resources.GetString("cbxSearchType.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.cbxSearchType, resources.GetString("cbxSearchType.ToolTip1"));
            // cbxSearchPri
            resources.ApplyResources(this.cbxSearchPri, "cbxSearchPri");
            this.cbxSearchPri.Name = "cbxSearchPri";
            this.toolTipAll.SetToolTip(this.cbxSearchPri, resources.GetString("cbxSearchPri.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.cbxSearchPri, resources.GetString("cbxSearchPri.ToolTip1"));
            // txtSearchTitle
            resources.ApplyResources(this.txtSearchTitle, "txtSearchTitle");
            this.txtSearchTitle.Name = "txtSearchTitle";
            this.toolTipAll.SetToolTip(this.txtSearchTitle, resources.GetString("txtSearchTitle.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.txtSearchTitle, resources.GetString("txtSearchTitle.ToolTip1"));
            // lblSearchResult
            resources.ApplyResources(this.lblSearchResult, "lblSearchResult");
            this.lblSearchResult.BackColor = System.Drawing.Color.Transparent;
            this.lblSearchResult.Name = "lblSearchResult";
            this.toolTipDGridWeek.SetToolTip(this.lblSearchResult, resources.GetString("lblSearchResult.ToolTip"));
            this.toolTipAll.SetToolTip(this.lblSearchResult, resources.GetString("lblSearchResult.ToolTip1"));
            // label11
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Name = "label11";
            this.toolTipDGridWeek.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
            this.toolTipAll.SetToolTip(this.label11, resources.GetString("label11.ToolTip1"));
            // label17
            resources.ApplyResources(this.label17, "label17");
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Name = "label17";
            this.toolTipDGridWeek.SetToolTip(this.label17, resources.GetString("label17.ToolTip"));
            this.toolTipAll.SetToolTip(this.label17, resources.GetString("label17.ToolTip1"));
            // label16
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Name = "label16";
            this.toolTipDGridWeek.SetToolTip(this.label16, resources.GetString("label16.ToolTip"));
            this.toolTipAll.SetToolTip(this.label16, resources.GetString("label16.ToolTip1"));
            // label10
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Name = "label10";
            this.toolTipDGridWeek.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            this.toolTipAll.SetToolTip(this.label10, resources.GetString("label10.ToolTip1"));
            // label12
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Name = "label12";
            this.toolTipDGridWeek.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
            this.toolTipAll.SetToolTip(this.label12, resources.GetString("label12.ToolTip1"));
            // btnSearchCancel
            resources.ApplyResources(this.btnSearchCancel, "btnSearchCancel");
            this.btnSearchCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchCancel.Name = "btnSearchCancel";
            this.toolTipDGridWeek.SetToolTip(this.btnSearchCancel, resources.GetString("btnSearchCancel.ToolTip"));
            this.toolTipAll.SetToolTip(this.btnSearchCancel, resources.GetString("btnSearchCancel.ToolTip1"));
            this.btnSearchCancel.UseVisualStyleBackColor = false;
            this.btnSearchCancel.Click += new System.EventHandler(this.btnSearchCancel_Click);
            // btnSearchOk
            resources.ApplyResources(this.btnSearchOk, "btnSearchOk");
            this.btnSearchOk.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchOk.Name = "btnSearchOk";
            this.toolTipDGridWeek.SetToolTip(this.btnSearchOk, resources.GetString("btnSearchOk.ToolTip"));
            this.toolTipAll.SetToolTip(this.btnSearchOk, resources.GetString("btnSearchOk.ToolTip1"));
            this.btnSearchOk.UseVisualStyleBackColor = false;
            this.btnSearchOk.Click += new System.EventHandler(this.btnSearchOk_Click);
            // label13
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Name = "label13";
            this.toolTipDGridWeek.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            this.toolTipAll.SetToolTip(this.label13, resources.GetString("label13.ToolTip1"));
            // cbxSearchState
            resources.ApplyResources(this.cbxSearchState, "cbxSearchState");
            this.cbxSearchState.Name = "cbxSearchState";
            this.toolTipAll.SetToolTip(this.cbxSearchState, resources.GetString("cbxSearchState.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.cbxSearchState, resources.GetString("cbxSearchState.ToolTip1"));
            // dTimeSearchInputStart
            resources.ApplyResources(this.dTimeSearchInputStart, "dTimeSearchInputStart");
            this.dTimeSearchInputStart.CalendarFont = null;
            this.dTimeSearchInputStart.CustomFormat = "";
            this.dTimeSearchInputStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTimeSearchInputStart.Name = "dTimeSearchInputStart";
            this.toolTipDGridWeek.SetToolTip(this.dTimeSearchInputStart, resources.GetString("dTimeSearchInputStart.ToolTip"));
            this.toolTipAll.SetToolTip(this.dTimeSearchInputStart, resources.GetString("dTimeSearchInputStart.ToolTip1"));
            this.dTimeSearchInputStart.DropDown += new System.EventHandler(this.dTimePicker_DropDown);
            this.dTimeSearchInputStart.CloseUp += new System.EventHandler(this.dTimePicker_CloseUp);
            // label15
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Name = "label15";
            this.toolTipDGridWeek.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
            this.toolTipAll.SetToolTip(this.label15, resources.GetString("label15.ToolTip1"));
            // dTimeSearchInputEnd
            resources.ApplyResources(this.dTimeSearchInputEnd, "dTimeSearchInputEnd");
            this.dTimeSearchInputEnd.CalendarFont = null;
            this.dTimeSearchInputEnd.CustomFormat = null;
            this.dTimeSearchInputEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTimeSearchInputEnd.Name = "dTimeSearchInputEnd";
            this.toolTipDGridWeek.SetToolTip(this.dTimeSearchInputEnd, resources.GetString("dTimeSearchInputEnd.ToolTip"));
            this.toolTipAll.SetToolTip(this.dTimeSearchInputEnd, resources.GetString("dTimeSearchInputEnd.ToolTip1"));
            this.dTimeSearchInputEnd.DropDown += new System.EventHandler(this.dTimePicker_DropDown);
            this.dTimeSearchInputEnd.CloseUp += new System.EventHandler(this.dTimePicker_CloseUp);
            // dTimeSearchDeadlineStart
            resources.ApplyResources(this.dTimeSearchDeadlineStart, "dTimeSearchDeadlineStart");
            this.dTimeSearchDeadlineStart.CalendarFont = null;
            this.dTimeSearchDeadlineStart.CustomFormat = null;
            this.dTimeSearchDeadlineStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTimeSearchDeadlineStart.Name = "dTimeSearchDeadlineStart";
            this.toolTipAll.SetToolTip(this.dTimeSearchDeadlineStart, resources.GetString("dTimeSearchDeadlineStart.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.dTimeSearchDeadlineStart, resources.GetString("dTimeSearchDeadlineStart.ToolTip1"));
            this.dTimeSearchDeadlineStart.DropDown += new System.EventHandler(this.dTimePicker_DropDown);
            this.dTimeSearchDeadlineStart.CloseUp += new System.EventHandler(this.dTimePicker_CloseUp);
            // label14
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Name = "label14";
            this.toolTipDGridWeek.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
            this.toolTipAll.SetToolTip(this.label14, resources.GetString("label14.ToolTip1"));
            // dTimeSearchDeadlineEnd
            resources.ApplyResources(this.dTimeSearchDeadlineEnd, "dTimeSearchDeadlineEnd");
            this.dTimeSearchDeadlineEnd.CalendarFont = null;
            this.dTimeSearchDeadlineEnd.CustomFormat = null;
            this.dTimeSearchDeadlineEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTimeSearchDeadlineEnd.Name = "dTimeSearchDeadlineEnd";
            this.toolTipDGridWeek.SetToolTip(this.dTimeSearchDeadlineEnd, resources.GetString("dTimeSearchDeadlineEnd.ToolTip"));
            this.toolTipAll.SetToolTip(this.dTimeSearchDeadlineEnd, resources.GetString("dTimeSearchDeadlineEnd.ToolTip1"));
            this.dTimeSearchDeadlineEnd.DropDown += new System.EventHandler(this.dTimePicker_DropDown);
            this.dTimeSearchDeadlineEnd.CloseUp += new System.EventHandler(this.dTimePicker_CloseUp);
            // dGridSearchResult
            resources.ApplyResources(this.dGridSearchResult, "dGridSearchResult");
            this.dGridSearchResult.BackgroundColor = System.Drawing.Color.DimGray;
            this.dGridSearchResult.CaptionFont = null;
            this.dGridSearchResult.CaptionVisible = false;
            this.dGridSearchResult.DataMember = "";
            this.dGridSearchResult.fsBackGroundImage = ((System.Drawing.Image)(resources.GetObject("dGridSearchResult.fsBackGroundImage")));
            this.dGridSearchResult.fsBottomHeight = 2;
            this.dGridSearchResult.fsCaptionHeight = 2;
            this.dGridSearchResult.fsHeadHeight = 20;
            this.dGridSearchResult.fsRowHeight = 25;
            this.dGridSearchResult.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dGridSearchResult.Name = "dGridSearchResult";
            this.toolTipAll.SetToolTip(this.dGridSearchResult, resources.GetString("dGridSearchResult.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.dGridSearchResult, resources.GetString("dGridSearchResult.ToolTip1"));
            // tabConCheckMission
            resources.ApplyResources(this.tabConCheckMission, "tabConCheckMission");
            this.tabConCheckMission.Controls.Add(this.tabPageWeek);
            this.tabConCheckMission.Controls.Add(this.tabPageMonth);
            this.tabConCheckMission.Controls.Add(this.tabPageUnfinished);
            this.tabConCheckMission.Controls.Add(this.tabPageSearch);
            this.tabConCheckMission.fsBackGroundImage = ((System.Drawing.Image)(resources.GetObject("tabConCheckMission.fsBackGroundImage")));
            this.tabConCheckMission.HotTrack = true;
            this.tabConCheckMission.myBackColor = System.Drawing.SystemColors.Control;
            this.tabConCheckMission.Name = "tabConCheckMission";
            this.tabConCheckMission.SelectedIndex = 0;
            this.toolTipAll.SetToolTip(this.tabConCheckMission, resources.GetString("tabConCheckMission.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.tabConCheckMission, resources.GetString("tabConCheckMission.ToolTip1"));
            this.tabConCheckMission.SelectedIndexChanged += new System.EventHandler(this.tabConCheckMission_SelectedIndexChanged);
            // imageListTabControl
            this.imageListTabControl.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabControl.ImageStream")));
            this.imageListTabControl.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTabControl.Images.SetKeyName(0, "");
            this.imageListTabControl.Images.SetKeyName(1, "");
            // lblTodayTimer
            resources.ApplyResources(this.lblTodayTimer, "lblTodayTimer");
            this.lblTodayTimer.Name = "lblTodayTimer";
            this.toolTipDGridWeek.SetToolTip(this.lblTodayTimer, resources.GetString("lblTodayTimer.ToolTip"));
            this.toolTipAll.SetToolTip(this.lblTodayTimer, resources.GetString("lblTodayTimer.ToolTip1"));
            // panel2
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.panSearch);
            this.panel2.Controls.Add(this.lblTodayTimer);
            this.panel2.Controls.Add(this.panOperation);
            this.panel2.Controls.Add(this.panFreqMissions);
            this.panel2.Name = "panel2";
            this.toolTipAll.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip"));
            this.toolTipDGridWeek.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip1"));
            // contextMenu1
            resources.ApplyResources(this.contextMenu1, "contextMenu1");
            this.contextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem52,
            this.menuItem56,
            this.menuItem53,
            this.menuItem31,
            this.menuItem33,
            this.menuItem32,
            this.menuItem61,
            this.menuItem51,
            this.menuItemBackupRecover,
            this.menuItem35,
            this.menuItem36,
            this.menuItem34});
            this.contextMenu1.Name = "contextMenu1";
            this.toolTipDGridWeek.SetToolTip(this.contextMenu1, resources.GetString("contextMenu1.ToolTip"));
            this.toolTipAll.SetToolTip(this.contextMenu1, resources.GetString("contextMenu1.ToolTip1"));
            // menuItem52
            resources.ApplyResources(this.menuItem52, "menuItem52");
            this.menuItem52.Name = "menuItem52";
            this.menuItem52.Click += new System.EventHandler(this.menuItem5_Click);
            // menuItem56
            resources.ApplyResources(this.menuItem56, "menuItem56");
            this.menuItem56.Checked = true;
            this.menuItem56.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuItem56.Name = "menuItem56";
            this.menuItem56.Click += new System.EventHandler(this.menuItem56_Click);
            // menuItem53
            resources.ApplyResources(this.menuItem53, "menuItem53");
            this.menuItem53.Name = "menuItem53";
            this.menuItem53.Click += new System.EventHandler(this.menuItem14_Click);
            // menuItem31
            resources.ApplyResources(this.menuItem31, "menuItem31");
            this.menuItem31.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem45,
            this.menuItem46,
            this.menuItem47});
            this.menuItem31.Name = "menuItem31";
            // menuItem45
            resources.ApplyResources(this.menuItem45, "menuItem45");
            this.menuItem45.Name = "menuItem45";
            this.menuItem45.Click += new System.EventHandler(this.menuItem17_Click);
            // menuItem46
            resources.ApplyResources(this.menuItem46, "menuItem46");
            this.menuItem46.Name = "menuItem46";
            this.menuItem46.Click += new System.EventHandler(this.menuItem18_Click);
            // menuItem47
            resources.ApplyResources(this.menuItem47, "menuItem47");
            this.menuItem47.Name = "menuItem47";
            this.menuItem47.Click += new System.EventHandler(this.menuItem12_Click);
            // menuItem33
            resources.ApplyResources(this.menuItem33, "menuItem33");
            this.menuItem33.Name = "menuItem33";
            this.menuItem33.Click += new System.EventHandler(this.menuItem28_Click);
            // menuItem32
            resources.ApplyResources(this.menuItem32, "menuItem32");
            this.menuItem32.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem48,
            this.menuItem50,
            this.menuItem49,
            this.menuItem3,
            this.menuItem9,
            this.menuItemEnableMiniNotes});
            this.menuItem32.Name = "menuItem32";
            // menuItem48
            resources.ApplyResources(this.menuItem48, "menuItem48");
            this.menuItem48.Name = "menuItem48";
            this.menuItem48.Click += new System.EventHandler(this.menuItem21_Click);
            // menuItem50
            resources.ApplyResources(this.menuItem50, "menuItem50");
            this.menuItem50.Name = "menuItem50";
            this.menuItem50.Click += new System.EventHandler(this.menuItem11_Click);
            // menuItem49
            resources.ApplyResources(this.menuItem49, "menuItem49");
            this.menuItem49.Name = "menuItem49";
            this.menuItem49.Click += new System.EventHandler(this.menuItem27_Click);
            // menuItem3
            resources.ApplyResources(this.menuItem3, "menuItem3");
            this.menuItem3.Name = "menuItem3";
            this.menuItem3.Click += new System.EventHandler(this.menuItem10_Click);
            // menuItem9
            resources.ApplyResources(this.menuItem9, "menuItem9");
            this.menuItem9.Name = "menuItem9";
            this.menuItem9.Click += new System.EventHandler(this.toolStripMenuAutoRun_Click);
            // menuItemEnableMiniNotes
            resources.ApplyResources(this.menuItemEnableMiniNotes, "menuItemEnableMiniNotes");
            this.menuItemEnableMiniNotes.Name = "menuItemEnableMiniNotes";
            this.menuItemEnableMiniNotes.Click += new System.EventHandler(this.mainMenuEnableMiniNotes_Click);
            // menuItem61
            resources.ApplyResources(this.menuItem61, "menuItem61");
            this.menuItem61.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem62,
            this.menuItem68,
            this.menuItem64,
            this.menuItem65,
            this.menuItem63,
            this.menuItem69});
            this.menuItem61.Name = "menuItem61";
            // menuItem62
            resources.ApplyResources(this.menuItem62, "menuItem62");
            this.menuItem62.Name = "menuItem62";
            this.menuItem62.Click += new System.EventHandler(this.menuItem58_Click);
            // menuItem68
            resources.ApplyResources(this.menuItem68, "menuItem68");
            this.menuItem68.Name = "menuItem68";
            this.menuItem68.Click += new System.EventHandler(this.menuItem67_Click);
            // menuItem64
            resources.ApplyResources(this.menuItem64, "menuItem64");
            this.menuItem64.Name = "menuItem64";
            this.menuItem64.Click += new System.EventHandler(this.menuItem60_Click);
            // menuItem65
            resources.ApplyResources(this.menuItem65, "menuItem65");
            this.menuItem65.Name = "menuItem65";
            this.menuItem65.Click += new System.EventHandler(this.menuItem66_Click);
            // menuItem63
            resources.ApplyResources(this.menuItem63, "menuItem63");
            this.menuItem63.Name = "menuItem63";
            this.menuItem63.Click += new System.EventHandler(this.menuItem59_Click);
            // menuItem69
            resources.ApplyResources(this.menuItem69, "menuItem69");
            this.menuItem69.Name = "menuItem69";
            this.menuItem69.Click += new System.EventHandler(this.menuItem70_Click);
            // menuItem51
            resources.ApplyResources(this.menuItem51, "menuItem51");
            this.menuItem51.Name = "menuItem51";
            this.menuItem51.Click += new System.EventHandler(this.menuItem23_Click);
            // menuItemBackupRecover
            resources.ApplyResources(this.menuItemBackupRecover, "menuItemBackupRecover");
            this.menuItemBackupRecover.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemExportAll,
            this.menuItemExportData,
            this.menuItemExportConfig,
            this.menuItemImportAll});
            this.menuItemBackupRecover.Name = "menuItemBackupRecover";
            // menuItemExportAll
            resources.ApplyResources(this.menuItemExportAll, "menuItemExportAll");
            this.menuItemExportAll.Name = "menuItemExportAll";
            this.menuItemExportAll.Click += new System.EventHandler(this.ExportAllToolStripMenuItem_Click);
            // menuItemExportData
            resources.ApplyResources(this.menuItemExportData, "menuItemExportData");
            this.menuItemExportData.Name = "menuItemExportData";
            this.menuItemExportData.Click += new System.EventHandler(this.ExportDataToolStripMenuItem_Click);
            // menuItemExportConfig
            resources.ApplyResources(this.menuItemExportConfig, "menuItemExportConfig");
            this.menuItemExportConfig.Name = "menuItemExportConfig";
            this.menuItemExportConfig.Click += new System.EventHandler(this.ExportConfigToolStripMenuItem_Click);
            // menuItemImportAll
            resources.ApplyResources(this.menuItemImportAll, "menuItemImportAll");
            this.menuItemImportAll.Name = "menuItemImportAll";
            this.menuItemImportAll.Click += new System.EventHandler(this.ImportAllToolStripMenuItem_Click);
            // menuItem35
            resources.ApplyResources(this.menuItem35, "menuItem35");
            this.menuItem35.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem40,
            this.menuItem42,
            this.tablesArrangementManagerProToolStripMenuItem,
            this.CarBidAssistToolStripMenuItem,
            this.menuItem55,
            this.menuItem41,
            this.menuItem43});
            this.menuItem35.Name = "menuItem35";
            // menuItem40
            resources.ApplyResources(this.menuItem40, "menuItem40");
            this.menuItem40.Name = "menuItem40";
            this.menuItem40.Click += new System.EventHandler(this.menuItem19_Click);
            // menuItem42
            resources.ApplyResources(this.menuItem42, "menuItem42");
            this.menuItem42.Name = "menuItem42";
            this.menuItem42.Click += new System.EventHandler(this.menuItem15_Click);
            // tablesArrangementManagerProToolStripMenuItem
            resources.ApplyResources(this.tablesArrangementManagerProToolStripMenuItem, "tablesArrangementManagerProToolStripMenuItem");
            this.tablesArrangementManagerProToolStripMenuItem.Name = "tablesArrangementManagerProToolStripMenuItem";
            this.tablesArrangementManagerProToolStripMenuItem.Click += new System.EventHandler(this.tablesArrangementManagerToolStripMenuItem_Click);
            // CarBidAssistToolStripMenuItem
            resources.ApplyResources(this.CarBidAssistToolStripMenuItem, "CarBidAssistToolStripMenuItem");
            this.CarBidAssistToolStripMenuItem.Name = "CarBidAssistToolStripMenuItem";
            this.CarBidAssistToolStripMenuItem.Click += new System.EventHandler(this.CarBidAssistToolStripMenuItem_Click);
            // menuItem55
            resources.ApplyResources(this.menuItem55, "menuItem55");
            this.menuItem55.Name = "menuItem55";
            this.menuItem55.Click += new System.EventHandler(this.menuItem20_Click);
            // menuItem41
            resources.ApplyResources(this.menuItem41, "menuItem41");
            this.menuItem41.Name = "menuItem41";
            this.menuItem41.Click += new System.EventHandler(this.menuItem29_Click);
            // menuItem43
            resources.ApplyResources(this.menuItem43, "menuItem43");
            this.menuItem43.Name = "menuItem43";
            this.menuItem43.Click += new System.EventHandler(this.menuItem30_Click);
            // menuItem36
            resources.ApplyResources(this.menuItem36, "menuItem36");
            this.menuItem36.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem38,
            this.menuItem44,
            this.menuItemUserGuide,
            this.menuItem54,
            this.menuItem39,
            this.关于任务管理助手ToolStripMenuItem});
            this.menuItem36.Name = "menuItem36";
            // menuItem38
            resources.ApplyResources(this.menuItem38, "menuItem38");
            this.menuItem38.Name = "menuItem38";
            this.menuItem38.Click += new System.EventHandler(this.btnHelp_Click);
            // menuItem44
            resources.ApplyResources(this.menuItem44, "menuItem44");
            this.menuItem44.Name = "menuItem44";
            this.menuItem44.Click += new System.EventHandler(this.menuItem13_Click);
            // menuItemUserGuide
            resources.ApplyResources(this.menuItemUserGuide, "menuItemUserGuide");
            this.menuItemUserGuide.Name = "menuItemUserGuide";
            this.menuItemUserGuide.Click += new System.EventHandler(this.toolStripMenuItemUserGuide_Click);
            // menuItem54
            resources.ApplyResources(this.menuItem54, "menuItem54");
            this.menuItem54.Name = "menuItem54";
            this.menuItem54.Click += new System.EventHandler(this.menuItem25_Click);
            // menuItem39
            resources.ApplyResources(this.menuItem39, "menuItem39");
            this.menuItem39.Name = "menuItem39";
            this.menuItem39.Click += new System.EventHandler(this.menuItem24_Click);
            // 关于任务管理助手ToolStripMenuItem
            resources.ApplyResources(this.关于任务管理助手ToolStripMenuItem, "关于任务管理助手ToolStripMenuItem");
            this.关于任务管理助手ToolStripMenuItem.Name = "关于任务管理助手ToolStripMenuItem";
            this.关于任务管理助手ToolStripMenuItem.Click += new System.EventHandler(this.menuItem22_Click);
            // menuItem34
            resources.ApplyResources(this.menuItem34, "menuItem34");
            this.menuItem34.Name = "menuItem34";
            this.menuItem34.Click += new System.EventHandler(this.menuItem7_Click);
            // ctxMenuTrayIcon
            resources.ApplyResources(this.ctxMenuTrayIcon, "ctxMenuTrayIcon");
            this.ctxMenuTrayIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuAddMission,
            this.toolStripMenuOption,
            this.toolStripMenuAutoRun,
            this.toolStripMenuHideToTray,
            this.toolStripMenuRecoverView,
            this.toolStripMenuQuit});
            this.ctxMenuTrayIcon.Name = "ctxMenuTrayIcon";
            this.toolTipDGridWeek.SetToolTip(this.ctxMenuTrayIcon, resources.GetString("ctxMenuTrayIcon.ToolTip"));
            this.toolTipAll.SetToolTip(this.ctxMenuTrayIcon, resources.GetString("ctxMenuTrayIcon.ToolTip1"));
            // toolStripMenuAddMission
            resources.ApplyResources(this.toolStripMenuAddMission, "toolStripMenuAddMission");
            this.toolStripMenuAddMission.Name = "toolStripMenuAddMission";
            this.toolStripMenuAddMission.Click += new System.EventHandler(this.添加任务ToolStripMenuItem_Click);
            // toolStripMenuOption
            resources.ApplyResources(this.toolStripMenuOption, "toolStripMenuOption");
            this.toolStripMenuOption.Name = "toolStripMenuOption";
            this.toolStripMenuOption.Click += new System.EventHandler(this.系统设置ToolStripMenuItem_Click);
            // toolStripMenuAutoRun
            resources.ApplyResources(this.toolStripMenuAutoRun, "toolStripMenuAutoRun");
            this.toolStripMenuAutoRun.Name = "toolStripMenuAutoRun";
            this.toolStripMenuAutoRun.Click += new System.EventHandler(this.toolStripMenuAutoRun_Click);
            // toolStripMenuHideToTray
            resources.ApplyResources(this.toolStripMenuHideToTray, "toolStripMenuHideToTray");
            this.toolStripMenuHideToTray.Name = "toolStripMenuHideToTray";
            this.toolStripMenuHideToTray.Click += new System.EventHandler(this.toolStripMenuHideToTray_Click);
            // toolStripMenuRecoverView
            resources.ApplyResources(this.toolStripMenuRecoverView, "toolStripMenuRecoverView");
            this.toolStripMenuRecoverView.Name = "toolStripMenuRecoverView";
            this.toolStripMenuRecoverView.Click += new System.EventHandler(this.toolStripMenuRecoverView_Click);
            // toolStripMenuQuit
            resources.ApplyResources(this.toolStripMenuQuit, "toolStripMenuQuit");
            this.toolStripMenuQuit.Name = "toolStripMenuQuit";
            this.toolStripMenuQuit.Click += new System.EventHandler(this.menuItem7_Click);
            // trayNotifyIcon
            resources.ApplyResources(this.trayNotifyIcon, "trayNotifyIcon");
            this.trayNotifyIcon.ContextMenuStrip = this.ctxMenuTrayIcon;
            this.trayNotifyIcon.Click += new System.EventHandler(this.trayNotifyIcon_Click);
            this.trayNotifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.trayNotifyIcon_MouseDoubleClick);
            // saveFileDialog1
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // openFileDialog1
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // timerReminder
            this.timerReminder.Enabled = true;
            this.timerReminder.Interval = 60000;
            this.timerReminder.Tick += new System.EventHandler(this.timerReminder_Tick);
            // Form1
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ContextMenuStrip = this.contextMenu1;
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabConCheckMission);
            this.Controls.Add(this.panel2);
            this.MainMenuStrip = this.mainMenu1;
            this.Name = "Form1";
            this.toolTipDGridWeek.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.toolTipAll.SetToolTip(this, resources.GetString("$this.ToolTip1"));
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.mainMenu1.ResumeLayout(false);
            this.mainMenu1.PerformLayout();
            this.panOperation.ResumeLayout(false);
            this.panOperation.PerformLayout();
            this.ctxMenuSkins.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowser)).EndInit();
            this.panFreqMissions.ResumeLayout(false);
            this.panFreqMissionPageSwitch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBtnFreqMissionPageUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtnFreqMissionPageDown)).EndInit();
            this.panSearch.ResumeLayout(false);
            this.panSearch.PerformLayout();
            this.tabPageWeek.ResumeLayout(false);
            this.panQuickAdd.ResumeLayout(false);
            this.tabLayoutQuickAdd.ResumeLayout(false);
            this.tabLayoutQuickAdd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGrid)).EndInit();
            this.tabPageMonth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGridMonth)).EndInit();
            this.tabPageUnfinished.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGridHang)).EndInit();
            this.tabPageSearch.ResumeLayout(false);
            this.panTabSearchPage.ResumeLayout(false);
            this.panTabSearchPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridSearchResult)).EndInit();
            this.tabConCheckMission.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.contextMenu1.ResumeLayout(false);
            this.ctxMenuTrayIcon.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
