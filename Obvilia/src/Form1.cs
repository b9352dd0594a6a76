/*
 * Declares the state and controls of the application's main Windows Forms window. The controls
 * include a tabbed set of ImgDataGrid views, quick-add and search inputs, a paged list, a tray
 * icon with menus, a reminder timer and an embedded ActiveX web browser. Static strings shared by
 * every instance hold mission state, type and priority labels. Only declarations and field
 * initializers appear here, so each field starts at its initializer or at the language default
 * (false, 0 or null) until event handlers assign it.
 */
namespace Obvilia
{
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;
	using System.Drawing.Drawing2D;

    /// <summary>
    /// Summary description for Form1.
    /// </summary>
    /// 
    public partial class Form1 : Form
    {
        //去重标识
		bool dGridAdded=false;
		/// <summary>
		/// Like dGridAdded, these flags start false, so nothing counts as added until a handler
		/// sets them to true.
		/// </summary>
		bool dGridMonthAdded=false;
		bool dGridHangAdded=false;
        
        /// <summary>
        /// Public arrays of radio buttons that start null until assigned, so indexing them before
        /// that throws NullReferenceException.
        /// </summary>
        public RadioButton[] radButtonType;
        public RadioButton[] radButtonPriority;

        /// <summary>
        /// Both strings start empty rather than null, so comparisons and string methods work on
        /// them before the first assignment.
        /// </summary>
        public string currDisplayMission = "";
        public string currDealId = "";
        /// <summary>
        /// Also starts as an empty string, not null.
        /// </summary>
        private string currDisplayMonth = "";//当前编辑项的月份.
        /// <summary>
        /// Starts false. It sits beside _configForm, which stays null until a FormConfig is
        /// assigned, so code must check for null before using that form.
        /// </summary>
        public bool _configFormState = false;
        public FormConfig _configForm;
        private System.Windows.Forms.Panel panQuickAdd;
        private System.Windows.Forms.TableLayoutPanel tabLayoutQuickAdd;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnOk;
        /// <summary>
        /// adsLoaded starts false and lastUrl starts empty, which gives the browser state a known
        /// value before the first page is handled.
        /// </summary>
        bool adsLoaded = false;
        private string lastUrl = "";
        /// <summary>
        /// Static, so a single FormCover reference is shared across all Form1 instances; it stays
        /// null until assigned.
        /// </summary>
        public static FormCover _coverForm = null;
        /// <summary>
        /// 表示是否要发现DataGrid数据源的变化
        /// </summary>
        public bool _catchDataSourceChangeInView = true;
        /// <summary>
        /// These static arrays and strings are not initialized here and stay null until set. Being
        /// static, one assignment serves every Form1 instance and any other class that reads them.
        /// </summary>
        public static string[] _stateArray;
        public static string[] _typeArray;
        public static string _stateUnfinished;
        public static string _stateFinished;
        public static string _stateDealing;
        public static string _stateCancel;
        public static string _stateAssigned;
        
        public static string _typeOthers;

        public static string _priCommon;

        /// <summary>
        /// Public instance field initialized to 75, which other code may overwrite.
        /// </summary>
        public int _adsPanAdjustY = 75;

        /// <summary>
        /// Null until a FormNotes instance is assigned.
        /// </summary>
        public FormNotes _FormNotes;

        /// <summary>
        /// Starts false, so no switch is recorded when the form is first built.
        /// </summary>
        private bool _WindowSwitchingInnner = false;//判断是否已经切换窗口.

        /// <summary>
        /// Page counter that starts at 0 for a newly built form.
        /// </summary>
        private int _currFreqMissionDisplayedPageNum = 0;

        /// <summary>
        /// Binds to the Win32 GetSystemDirectory function in kernel32, which writes the system
        /// directory path into the buffer. The caller must give a StringBuilder with a capacity of
        /// at least count characters. Because the declared return type is void, the length the API
        /// returns, and its zero result on failure, are discarded. With no CharSet given, the
        /// runtime marshals the text as ANSI.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetSystemDirectory")]
        private static extern void GetSystemDirectory(StringBuilder SysDir, int count);

		/// <summary>
		/// Windows Forms wrapper around the COM WebBrowser control from SHDocVw, so the form
		/// depends on that ActiveX control being registered on the machine.
		/// </summary>
		private AxSHDocVw.AxWebBrowser axWebBrowser;
        private System.Windows.Forms.CheckBox cbxPersonalAffairs;
        private System.Windows.Forms.CheckBox cbxWorks;
		/// <summary>
		/// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handler can touch
		/// these controls directly without marshalling.
		/// </summary>
		private System.Windows.Forms.Timer timerReminder;
        private System.Windows.Forms.ToolStripMenuItem menuItemEnableMiniNotes;
		private System.Windows.Forms.ToolStripMenuItem mainMenuEnableMiniNotes;
		private System.Windows.Forms.ToolStripMenuItem 关于任务管理助手ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tablesArrangementManagerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tablesArrangementManagerProToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem CarBidAssistToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 上海私车牌照竞拍助手ToolStripMenuItem;

        /// <summary>
        /// A list view with two column headers whose items can draw icons from the image list
        /// declared with it.
        /// </summary>
        private System.Windows.Forms.ListView listViewFreqMission;
        private System.Windows.Forms.ColumnHeader colTaskContent;
        private System.Windows.Forms.ColumnHeader colTaskSource;
        private System.Windows.Forms.ImageList imgListForFreqMission;

        /// <summary>
        /// Two picture boxes used as clickable paging buttons, grouped in the panel below.
        /// </summary>
        private System.Windows.Forms.PictureBox picBtnFreqMissionPageUp;
        private System.Windows.Forms.PictureBox picBtnFreqMissionPageDown;

        private System.Windows.Forms.Panel panFreqMissionPageSwitch;

        #region 窗体控件声明
        /// <summary>
        /// Hosts the tool strips and content area.
        /// </summary>
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStripMenuItem ExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ImportAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExportAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExportDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExportConfigToolStripMenuItem;
        /// <summary>
        /// Save and open dialogs used by the export and import menu items.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private ToolStripMenuItem toolStripMenuItemUserGuide;
        /// <summary>
        /// Tray icon paired with ctxMenuTrayIcon, whose items include adding a mission, options,
        /// autorun, hiding to the tray, restoring the view and quitting.
        /// </summary>
        private NotifyIcon trayNotifyIcon;
        private ContextMenuStrip ctxMenuTrayIcon;
        private ToolStripMenuItem toolStripMenuAddMission;
        private ToolStripMenuItem toolStripMenuOption;
        private ToolStripMenuItem toolStripMenuAutoRun;
        private ToolStripMenuItem toolStripMenuHideToTray;
        private ToolStripMenuItem toolStripMenuRecoverView;
        private ToolStripMenuItem toolStripMenuQuit;
        private ToolStripMenuItem menuItem10;
        private ToolStripMenuItem menuItem71;
        private ToolStripMenuItem menuItem3;
        private ToolStripMenuItem menuItem9;
        private CheckBox cbxHideView;
        private Label lblExitLogo;
        private Button button2;
        private ToolStripMenuItem menuItem28;
        private Label lblSearchResult;
        private ToolStripMenuItem menuItem56;
        private Label lblSkinLogo;
        private Button button3;
        private Button btnExportPrint;
        private ToolStripMenuItem menuItem13;
        private ToolStripMenuItem menuItem22;
        private ToolStripMenuItem menuItem23;
        private ToolStripMenuItem menuItem24;
        private ToolStripMenuItem menuItem26;
        private ToolStripMenuItem menuItem25;
        private Button btnHelp;
        private ToolStripMenuItem menuItem27;
        private Button button1;
        private ToolStripMenuItem menuItem57;
        private ToolStripMenuItem menuItem58;
        private ToolStripMenuItem menuItem59;
        private ToolStripMenuItem menuItem66;
        private ToolStripMenuItem menuItem60;
        private ToolStripMenuItem menuItem61;
        private ToolStripMenuItem menuItem62;
        private ToolStripMenuItem menuItem63;
        private ToolStripMenuItem menuItem65;
        private ToolStripMenuItem menuItem64;
        /// <summary>
        /// Context menu with six skin items.
        /// </summary>
        private ContextMenuStrip ctxMenuSkins;
        private ToolStripMenuItem toolStripSkin1;
        private ToolStripMenuItem toolStripSkin2;
        private ToolStripMenuItem toolStripSkin3;
        private ToolStripMenuItem toolStripSkin4;
        private ToolStripMenuItem menuItem67;
        private ToolStripMenuItem toolStripSkin5;
        private ToolStripMenuItem menuItem68;
        /// <summary>
        /// Two separate ToolTip components, so the week grid's tips can be configured apart from
        /// those of the other controls.
        /// </summary>
        private ToolTip toolTipDGridWeek;
        private ToolTip toolTipAll;
        private Panel panTabSearchPage;
        private ToolStripMenuItem menuItem70;
        private ToolStripMenuItem toolStripSkin6;
        private ToolStripMenuItem menuItem69;
        private ToolStripMenuItem menuItem38;
        private ToolStripMenuItem menuItem44;
        private ToolStripMenuItem menuItemUserGuide;
        private ToolStripMenuItem menuItem45;
        private ToolStripMenuItem menuItem46;
        private ToolStripMenuItem menuItem47;
        private ToolStripMenuItem menuItem48;
        private ToolStripMenuItem menuItem49;
        private ToolStripMenuItem menuItem50;
        private ToolStripMenuItem menuItem33;
        private ToolStripMenuItem menuItem51;
        private ToolStripMenuItem menuItemBackupRecover;
        private ToolStripMenuItem menuItemExportAll;
        private ToolStripMenuItem menuItemExportData;
        private ToolStripMenuItem menuItemExportConfig;
        private ToolStripMenuItem menuItemImportAll;
        private ToolStripMenuItem menuItem52;
        private ToolStripMenuItem menuItem53;
        private ToolStripMenuItem menuItem37;
        private ToolStripMenuItem menuItem54;
        private ToolStripMenuItem menuItem55;
        private Button btnPanNew;
        private Button btnPanReg;
        private Label lblTodayTimer;
        private Panel panel2;
        private ToolStripMenuItem menuItem29;
        private ToolStripMenuItem menuItem30;
        private Label lblHelpLogo;
        private Label lblExportPrint;
        private Label lblConfigLogo;
        private Button btnQuickConfig;
        private Button btnQuickWeekReport;
        private Label lblWeekReportLogo;
        private Label lblRegLogo;
        private Label lblStatLogo;
        private Label lblNewLogo;
        private ImageList imageListTabControl;
        private LinkLabel btnCurrMission; 
        private ContextMenuStrip contextMenu1;
        private ToolStripMenuItem menuItem31;
        private ToolStripMenuItem menuItem32;
        private ToolStripMenuItem menuItem34;
        private ToolStripMenuItem menuItem35;
        private ToolStripMenuItem menuItem36;
        private ToolStripMenuItem menuItem39;
        private ToolStripMenuItem menuItem40;
        private ToolStripMenuItem menuItem41;
        private ToolStripMenuItem menuItem42;
        private ToolStripMenuItem menuItem43;
        /// <summary>
        /// Menu strip for the window's main menu bar.
        /// </summary>
        private MenuStrip mainMenu1;
        private ToolStripMenuItem menuItem1;
        private ToolStripMenuItem menuItem2;
        private ToolStripMenuItem menuItem4;
        private ToolStripMenuItem menuItem5;
        private ToolStripMenuItem menuItem6;
        private ToolStripMenuItem menuItem7;
        private ToolStripMenuItem menuItem8;
        private ToolStripMenuItem menuItem11;
        private ToolStripMenuItem menuItem12;
        private Label label7;
        private Label label8;
        private ToolStripMenuItem menuItem16;
        private ToolStripMenuItem menuItem17;
        private ToolStripMenuItem menuItem18;
        private ToolStripMenuItem menuItem21;
        private ToolStripMenuItem menuItem14;
        #endregion

        private System.Windows.Forms.Panel panFreqMissions;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panOperation;
		private System.Windows.Forms.Button btnNextMission;
		private System.Windows.Forms.Button btnLastMission;
		private System.Windows.Forms.ComboBox cbxSortMode;
		private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Panel panSearch;
        private System.Windows.Forms.ToolStripMenuItem menuItem15;
		private System.Windows.Forms.ToolStripMenuItem menuItem19;
		private System.Windows.Forms.ToolStripMenuItem menuItem20;

		/// <summary>
		/// Date picker whose selected value sits next to the week page.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dTimeSelected;
		private System.Windows.Forms.TabPage tabPageWeek;
        /// <summary>
        /// The week, month, search-result and hang views all use the ImgDataGrid type from
        /// ImgDataGridControl rather than the standard grid.
        /// </summary>
        private ImgDataGridControl.ImgDataGrid dGrid;
		private System.Windows.Forms.TabPage tabPageMonth;
		private System.Windows.Forms.TabPage tabPageUnfinished;
        private System.Windows.Forms.TabPage tabPageSearch;
		/// <summary>
		/// Custom tab control that holds the week, month, unfinished and search pages.
		/// </summary>
		private FlatTabControl.FlatTabControl tabConCheckMission;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Quick-add inputs: a title text box, a type combo box, a date picker and a priority combo
		/// box.
		/// </summary>
		private System.Windows.Forms.TextBox txtQMissionTitle;
		private System.Windows.Forms.ComboBox cbxQmissionType;
		private System.Windows.Forms.DateTimePicker dTimePickerQmission;
		private System.Windows.Forms.ComboBox cbxQMissionPri;
		private ImgDataGridControl.ImgDataGrid dGridMonth;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox txtSearchTitle;
		private System.Windows.Forms.ComboBox cbxSearchType;
		private System.Windows.Forms.ComboBox cbxSearchPri;
		/// <summary>
		/// Two pairs of date pickers bound start-to-end ranges, one for input date and one for
		/// deadline, alongside the title, type, priority and state filters.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dTimeSearchInputStart;
		private System.Windows.Forms.DateTimePicker dTimeSearchInputEnd;
		private System.Windows.Forms.DateTimePicker dTimeSearchDeadlineEnd;
		private System.Windows.Forms.DateTimePicker dTimeSearchDeadlineStart;
		private System.Windows.Forms.ComboBox cbxSearchState;
		private System.Windows.Forms.Button btnSearchOk;
		private System.Windows.Forms.Button btnSearchCancel;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private ImgDataGridControl.ImgDataGrid dGridSearchResult;
		/// <summary>
		/// Text box for quick search, separate from the full search panel.
		/// </summary>
		private System.Windows.Forms.TextBox txtQuickSearch;
		private ImgDataGridControl.ImgDataGrid dGridHang;
        /// <summary>
        /// In the usual Windows Forms pattern this container owns the non-visual components, such
        /// as timers, tooltips, image lists and the tray icon, so they can be disposed together
        /// with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
	}
}
