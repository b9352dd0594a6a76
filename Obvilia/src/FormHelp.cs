/*
 * Runs a floating help assistant that searches a help XML file and lists up to four matching
 * questions at a time as links into a help HTML page. btnOk_Click starts a search: it lowercases
 * the search box text, selects every question element that contains it, and fills the four content
 * labels from match 0. The next-page and previous-page handlers re-run the same query from the
 * current search box text and move _firstPage by 4 before filling the labels. Clicking a label
 * opens the absolute path and anchor stored in its single link. The form also keeps two settings
 * in XML files under ../../data. Opacity is read at startup, changed from the context menu and
 * written back on quit. The auto-launch flag is read at startup and written on every checkbox
 * change.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;

namespace Obvilia
{
    /// <summary>
    /// Borderless floating help window. Its BackColor equals the TransparencyKey, so the black
    /// background is drawn see-through and only the controls show.
    /// </summary>
    public class FormHelp : Form
    {
        private Panel panel1;
        /// <summary>
        /// The two offsets read from this object are added to the designed location in the
        /// constructor, which shifts the window from where the resources placed it.
        /// </summary>
        public Resolution _resolution = new Resolution();
        private TextBox txtSearch;
        private Button btnOk;
        private DragableLabel lblTip;
        private Button btnQuit;
        public static string resStr;

        /// <summary>
        /// Index into the current match list of the result shown in the first label. btnOk_Click
        /// sets it to 0, and the paging handlers add or subtract 4, so it stays a multiple of 4 and
        /// i % 4 maps a match to its label slot.
        /// </summary>
        private int _firstPage = 0;

        /// <summary>
        /// The four content labels each hold at most one link, whose LinkData is the full help page
        /// path plus a "#_Toc" anchor. linkLblContent_LinkClicked reads that LinkData back.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLblContent1;
        private System.Windows.Forms.LinkLabel linkLblContent2;
        private System.Windows.Forms.LinkLabel linkLblLastPage;
        private System.Windows.Forms.LinkLabel linkLblNextPage;
        private System.Windows.Forms.LinkLabel linkLblContent4;
        private System.Windows.Forms.LinkLabel linkLblContent3;
        /// <summary>
        /// Besides the designer tooltips, each search page resets the tooltip of every filled
        /// content label to that label's full text.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox cbxAutoLaunch;
        /// <summary>
        /// This is the right-click menu of the whole form. The Popup handler refreshes its tick
        /// marks each time it opens, so the ticks reflect the current state.
        /// </summary>
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem menuItem8;
        private System.Windows.Forms.MenuItem menuItem9;
        private System.Windows.Forms.MenuItem menuItem10;
        private System.Windows.Forms.MenuItem menuItem11;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The designer layout is built first, then the position and the two saved settings are
        /// applied on top of it. Each settings file is read through a DataSet, and each value is
        /// taken from the first row of the first table.
        /// </summary>
        public FormHelp()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // This is set after InitializeComponent so it overrides whatever the resources
            // applied, and the layout keeps its designed pixel sizes.
            this.AutoScaleMode = AutoScaleMode.None;
            // Location here is the value the resources applied in InitializeComponent, so the
            // offsets are relative to the designed position.
            this.Location = new Point(this.Location.X + this._resolution.tabConCheckMissionWidth, this.Location.Y + this._resolution.tabConCheckMissionHeight);
            DataSet xmlDataSet = new DataSet();
            // The ../../ paths, like all the others in this form, resolve from the working
            // directory, not from the executable's folder.
            xmlDataSet.ReadXml(@"../../data/sysInfo.xml");
                // Checked starts false, so a true value raises CheckedChanged here, and the
                // handler writes the same value back to sysInfo.xml.
                this.cbxAutoLaunch.Checked = Convert.ToBoolean(xmlDataSet.Tables[0].Rows[0]["autoLaunchHelp"].ToString());
                
               // Clear empties the tables of the first DataSet before the variable is pointed at a
               // new DataSet for the second file.
               xmlDataSet.Clear();

                xmlDataSet = new DataSet();
                // The opacity string is parsed with the current culture, and btnQuit_Click writes
                // it with the current culture too, so the saved text and the parse use the same
                // format.
                xmlDataSet.ReadXml(@"../../data/userCustom.xml");
                // This replaces the 0.9 set by the designer with the saved opacity.
                this.Opacity = Convert.ToDouble(xmlDataSet.Tables[0].Rows[0]["helpAssistantOpacity"].ToString());
                xmlDataSet.Dispose();

            
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The standard designer pattern applies here: owned components such as toolTip1 and
            // lblTip are disposed only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHelp));
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxAutoLaunch = new System.Windows.Forms.CheckBox();
            this.linkLblNextPage = new System.Windows.Forms.LinkLabel();
            this.linkLblLastPage = new System.Windows.Forms.LinkLabel();
            this.linkLblContent4 = new System.Windows.Forms.LinkLabel();
            this.linkLblContent3 = new System.Windows.Forms.LinkLabel();
            this.linkLblContent2 = new System.Windows.Forms.LinkLabel();
            this.linkLblContent1 = new System.Windows.Forms.LinkLabel();
            this.btnQuit = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.menuItem11 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.lblTip = new Obvilia.DragableLabel(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.txtSearch);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbxAutoLaunch);
            this.panel1.Controls.Add(this.linkLblNextPage);
            this.panel1.Controls.Add(this.linkLblLastPage);
            this.panel1.Controls.Add(this.linkLblContent4);
            this.panel1.Controls.Add(this.linkLblContent3);
            this.panel1.Controls.Add(this.linkLblContent2);
            this.panel1.Controls.Add(this.linkLblContent1);
            this.panel1.Controls.Add(this.btnQuit);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.lblTip);
            this.panel1.Font = null;
            this.panel1.ForeColor = System.Drawing.Color.Transparent;
            this.panel1.Name = "panel1";
            this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // txtSearch
            // 
            resources.ApplyResources(this.txtSearch, "txtSearch");
            this.txtSearch.BackgroundImage = null;
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.ForeColor = System.Drawing.Color.MidnightBlue;
            this.txtSearch.Name = "txtSearch";
            this.toolTip1.SetToolTip(this.txtSearch, resources.GetString("txtSearch.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.DimGray;
            this.label1.Font = null;
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // cbxAutoLaunch
            // 
            resources.ApplyResources(this.cbxAutoLaunch, "cbxAutoLaunch");
            this.cbxAutoLaunch.BackColor = System.Drawing.Color.Transparent;
            this.cbxAutoLaunch.BackgroundImage = null;
            this.cbxAutoLaunch.ForeColor = System.Drawing.Color.MidnightBlue;
            this.cbxAutoLaunch.Name = "cbxAutoLaunch";
            this.toolTip1.SetToolTip(this.cbxAutoLaunch, resources.GetString("cbxAutoLaunch.ToolTip"));
            this.cbxAutoLaunch.UseVisualStyleBackColor = false;
            this.cbxAutoLaunch.CheckedChanged += new System.EventHandler(this.cbxAutoLaunch_CheckedChanged);
            // 
            // linkLblNextPage
            // 
            resources.ApplyResources(this.linkLblNextPage, "linkLblNextPage");
            this.linkLblNextPage.BackColor = System.Drawing.Color.Transparent;
            this.linkLblNextPage.Font = null;
            this.linkLblNextPage.Name = "linkLblNextPage";
            this.linkLblNextPage.TabStop = true;
            this.toolTip1.SetToolTip(this.linkLblNextPage, resources.GetString("linkLblNextPage.ToolTip"));
            this.linkLblNextPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblNextPage_LinkClicked);
            // 
            // linkLblLastPage
            // 
            resources.ApplyResources(this.linkLblLastPage, "linkLblLastPage");
            this.linkLblLastPage.BackColor = System.Drawing.Color.Transparent;
            this.linkLblLastPage.Font = null;
            this.linkLblLastPage.Name = "linkLblLastPage";
            this.linkLblLastPage.TabStop = true;
            this.toolTip1.SetToolTip(this.linkLblLastPage, resources.GetString("linkLblLastPage.ToolTip"));
            this.linkLblLastPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblLastPage_LinkClicked);
            // 
            // linkLblContent4
            // 
            resources.ApplyResources(this.linkLblContent4, "linkLblContent4");
            this.linkLblContent4.BackColor = System.Drawing.Color.Transparent;
            this.linkLblContent4.Font = null;
            this.linkLblContent4.Name = "linkLblContent4";
            this.toolTip1.SetToolTip(this.linkLblContent4, resources.GetString("linkLblContent4.ToolTip"));
            this.linkLblContent4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblContent_LinkClicked);
            // 
            // linkLblContent3
            // 
            resources.ApplyResources(this.linkLblContent3, "linkLblContent3");
            this.linkLblContent3.BackColor = System.Drawing.Color.Transparent;
            this.linkLblContent3.Font = null;
            this.linkLblContent3.Name = "linkLblContent3";
            this.toolTip1.SetToolTip(this.linkLblContent3, resources.GetString("linkLblContent3.ToolTip"));
            this.linkLblContent3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblContent_LinkClicked);
            // 
            // linkLblContent2
            // 
            resources.ApplyResources(this.linkLblContent2, "linkLblContent2");
            this.linkLblContent2.BackColor = System.Drawing.Color.Transparent;
            this.linkLblContent2.Font = null;
            this.linkLblContent2.Name = "linkLblContent2";
            this.toolTip1.SetToolTip(this.linkLblContent2, resources.GetString("linkLblContent2.ToolTip"));
            this.linkLblContent2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblContent_LinkClicked);
            // 
            // linkLblContent1
            // 
            resources.ApplyResources(this.linkLblContent1, "linkLblContent1");
            this.linkLblContent1.BackColor = System.Drawing.Color.Transparent;
            this.linkLblContent1.Name = "linkLblContent1";
            this.toolTip1.SetToolTip(this.linkLblContent1, resources.GetString("linkLblContent1.ToolTip"));
            this.linkLblContent1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblContent_LinkClicked);
            // 
            // btnQuit
            // 
            resources.ApplyResources(this.btnQuit, "btnQuit");
            this.btnQuit.BackColor = System.Drawing.Color.Transparent;
            this.btnQuit.BackgroundImage = null;
            this.btnQuit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnQuit.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnQuit.Name = "btnQuit";
            this.toolTip1.SetToolTip(this.btnQuit, resources.GetString("btnQuit.ToolTip"));
            this.btnQuit.UseVisualStyleBackColor = false;
            this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackgroundImage = null;
            this.btnOk.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnOk.Name = "btnOk";
            this.toolTip1.SetToolTip(this.btnOk, resources.GetString("btnOk.ToolTip"));
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem4,
            this.menuItem1,
            this.menuItem3,
            this.menuItem5,
            this.menuItem2});
            resources.ApplyResources(this.contextMenu1, "contextMenu1");
            this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
            // 
            // menuItem4
            // 
            resources.ApplyResources(this.menuItem4, "menuItem4");
            this.menuItem4.Index = 0;
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // menuItem1
            // 
            resources.ApplyResources(this.menuItem1, "menuItem1");
            this.menuItem1.Index = 1;
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem3
            // 
            resources.ApplyResources(this.menuItem3, "menuItem3");
            this.menuItem3.Index = 2;
            this.menuItem3.RadioCheck = true;
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem5
            // 
            resources.ApplyResources(this.menuItem5, "menuItem5");
            this.menuItem5.Index = 3;
            this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem6,
            this.menuItem7,
            this.menuItem8,
            this.menuItem9,
            this.menuItem10,
            this.menuItem11});
            // 
            // menuItem6
            // 
            resources.ApplyResources(this.menuItem6, "menuItem6");
            this.menuItem6.Index = 0;
            this.menuItem6.RadioCheck = true;
            this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
            // 
            // menuItem7
            // 
            resources.ApplyResources(this.menuItem7, "menuItem7");
            this.menuItem7.Index = 1;
            this.menuItem7.RadioCheck = true;
            this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
            // 
            // menuItem8
            // 
            resources.ApplyResources(this.menuItem8, "menuItem8");
            this.menuItem8.Index = 2;
            this.menuItem8.RadioCheck = true;
            this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
            // 
            // menuItem9
            // 
            resources.ApplyResources(this.menuItem9, "menuItem9");
            this.menuItem9.Index = 3;
            this.menuItem9.RadioCheck = true;
            this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
            // 
            // menuItem10
            // 
            resources.ApplyResources(this.menuItem10, "menuItem10");
            this.menuItem10.Index = 4;
            this.menuItem10.RadioCheck = true;
            this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
            // 
            // menuItem11
            // 
            resources.ApplyResources(this.menuItem11, "menuItem11");
            this.menuItem11.Index = 5;
            this.menuItem11.RadioCheck = true;
            this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
            // 
            // menuItem2
            // 
            resources.ApplyResources(this.menuItem2, "menuItem2");
            this.menuItem2.Index = 4;
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // lblTip
            // 
            resources.ApplyResources(this.lblTip, "lblTip");
            this.lblTip.BackColor = System.Drawing.Color.Transparent;
            this.lblTip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblTip.Name = "lblTip";
            this.toolTip1.SetToolTip(this.lblTip, resources.GetString("lblTip.ToolTip"));
            // 
            // FormHelp
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Black;
            this.CancelButton = this.btnQuit;
            this.ContextMenu = this.contextMenu1;
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormHelp";
            this.Opacity = 0.9;
            this.ShowInTaskbar = false;
            this.Tag = Obvilia.Properties.Resources.eachWeek;
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.TransparencyKey = System.Drawing.Color.Black;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #region 按键事件
        /// <summary>
        /// Escape also ends up here, because btnQuit is the form's CancelButton, and
        /// menuItem2_Click calls this method directly. Every way of quitting therefore saves the
        /// opacity before the form closes.
        /// </summary>
        private void btnQuit_Click(object sender, System.EventArgs e)
        {
            XmlDocument xmlDoc=new XmlDocument();
            xmlDoc.Load("../../data/userCustom.xml");
            // Only the first element with this tag name is used. The opacity is then written to
            // that element's third child by position, not by name.
            XmlNode rootNode = xmlDoc.GetElementsByTagName("Obvilia_userCustom")[0];
            // ReplaceChild swaps out the element's existing first child, so that element must
            // already hold a text node for the write to succeed.
            rootNode.ChildNodes[2].ReplaceChild(xmlDoc.CreateTextNode(this.Opacity.ToString()), rootNode.ChildNodes[2].FirstChild);
            xmlDoc.Save("../../data/userCustom.xml");
            this.Close();
            // This clears the reference Form1 holds to this window once it is closed.
            Form1._helpForm = null;
        }
        private void linkLblLastPage_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            this.showSearchContent();
            // The help XML file name comes from the project resources and resolves under
            // ../../help relative to the working directory.
            string helpFile = "../../help/" + Properties.Resources.helpFile;
            XmlDocument helpXmlDoc = new XmlDocument();
            helpXmlDoc.Load(helpFile);
            // Case folding here covers only ASCII A–Z, while ToLowerInvariant lowers every letter
            // of the search text, so other uppercase letters in a question never match. The query
            // is rebuilt from whatever the search box holds now, so the page offset applies to the
            // current text, not to the search that set it.
            XmlNodeList itemNodes = helpXmlDoc.SelectNodes("//help/question[contains(translate(.,'ABCDEFGHIJKLMNOPQRSTUVWXYZ','abcdefghijklmnopqrstuvwxyz')," + toXPathLiteral(txtSearch.Text.ToLowerInvariant()) + ")]");
            int itemIndex = 0;
            string helpID = "";
            // GetFullPath resolves against the current working directory, so each link carries an
            // absolute file path plus an anchor.
            string helpFolderPath = System.IO.Path.GetFullPath("../../help/");
            // This must only run when _firstPage is at least 4. The link that calls it is hidden
            // on the first page, so it never drops below 0.
            _firstPage = _firstPage - 4;
            // The old links are cleared before new ones are added, so each label keeps exactly one
            // link covering its whole text.
            this.linkLblContent1.Links.Clear();
            this.linkLblContent2.Links.Clear();
                this.linkLblContent3.Links.Clear();
                this.linkLblContent4.Links.Clear();
            this.linkLblContent1.Text = "";
            this.linkLblContent2.Text = "";
            this.linkLblContent3.Text = "";
            // All four labels are cleared first, so a short last page leaves the unused slots
            // empty rather than showing the previous page's entries.
            this.linkLblContent4.Text = "";
            // The loop covers at most four matches. For example, with 10 matches and _firstPage at
            // 4, i runs from 4 to 7. A start past the end of the list runs no iterations and
            // leaves every label empty.
            for (int i = _firstPage; i < itemNodes.Count && i < 4 + _firstPage; i++)
            {
                // Each matched question's parent must hold an integer as its first child and the
                // display text as its second. Convert.ToInt32 throws on anything else. The anchor
                // adds helpStartLink, so index 3 with a start of 100 links to "#_Toc103".
                itemIndex = Convert.ToInt32(itemNodes[i].ParentNode.ChildNodes[0].InnerText.ToString());
                string linkLblText = "* " + itemNodes[i].ParentNode.ChildNodes[1].InnerText.ToString();
                helpID = (itemIndex + Convert.ToInt32(Properties.Resources.helpStartLink)).ToString();
                // _firstPage only ever moves in steps of 4 from 0, so i % 4 picks the label for
                // the slot on the page: 0 goes to the first label, 3 to the fourth.
                switch (i % 4)
                {
                    case 0:
                        this.linkLblContent1.Text = linkLblText;
                        // LinkData stores the absolute help page path joined with the anchor. This
                        // is the string that linkLblContent_LinkClicked later passes on.
                        this.linkLblContent1.Links.Add(0, linkLblText.Length, helpFolderPath + Properties.Resources.helpHTM+ "#_Toc" + helpID);
                        // The tooltip repeats the full label text, including the leading "* ".
                        this.toolTip1.SetToolTip(this.linkLblContent1, linkLblText);
                        break;
                    case 1:
                        this.linkLblContent2.Text = linkLblText;
                        this.linkLblContent2.Links.Add(0, linkLblText.Length, helpFolderPath + Properties.Resources.helpHTM + "#_Toc" + helpID);
                        this.toolTip1.SetToolTip(this.linkLblContent2, linkLblText);
                        break;
                    case 2:
                        this.linkLblContent3.Text = linkLblText;
                        this.linkLblContent3.Links.Add(0, linkLblText.Length, helpFolderPath + Properties.Resources.helpHTM + "#_Toc" + helpID);
                        this.toolTip1.SetToolTip(this.linkLblContent3, linkLblText);
                        break;
                    case 3:
                        this.linkLblContent4.Text = linkLblText;
                        this.linkLblContent4.Links.Add(0, linkLblText.Length, helpFolderPath + Properties.Resources.helpHTM + "#_Toc" + helpID);
                        this.toolTip1.SetToolTip(this.linkLblContent4, linkLblText);
                        break;
                    // This branch is never taken, because i is never negative and so i % 4 is
                    // always 0 to 3.
                    default: break;
                }

            }
            // showSearchContent has just made both page links visible. Only "previous" is hidden
            // at the start, since a page moved back from always has one after it.
            if (_firstPage == 0)
            {
                this.linkLblLastPage.Visible = false;
            }
        }

        /// <summary>
        /// This mirrors linkLblLastPage_LinkClicked, except that the offset moves forward and
        /// "next" is the link that may be hidden afterwards.
        /// </summary>
        private void linkLblNextPage_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            this.showSearchContent();
            string helpFile = "../../help/" + Properties.Resources.helpFile;
            XmlDocument helpXmlDoc = new XmlDocument();
            helpXmlDoc.Load(helpFile);
            XmlNodeList itemNodes = helpXmlDoc.SelectNodes("//help/question[contains(translate(.,'ABCDEFGHIJKLMNOPQRSTUVWXYZ','abcdefghijklmnopqrstuvwxyz')," + toXPathLiteral(txtSearch.Text.ToLowerInvariant()) + ")]");
            int itemIndex = 0;
            string helpID = "";
 
            string helpFolderPath = System.IO.Path.GetFullPath("../../help/");
            // The offset is raised before the labels are filled. For example, with 6 matches a
            // click moves it from 0 to 4, the loop fills two labels for i = 4 and 5, and then
            // stops at i = 6.
            _firstPage = _firstPage + 4;
            this.linkLblContent1.Links.Clear();
            this.linkLblContent2.Links.Clear();
            this.linkLblContent3.Links.Clear();
            this.linkLblContent4.Links.Clear();
            this.linkLblContent1.Text = "";
            this.linkLblContent2.Text = "";
            this.linkLblContent3.Text = "";
            this.linkLblContent4.Text = "";

            // i is declared outside the loop so its final value can be compared with the match
            // count after the loop ends.
            int i;
            for (i = _firstPage;
                i < itemNodes.Count && i < 4 + _firstPage; i++)
            {
                // Each item is parsed the same way as in the other two search handlers. The first
                // child of the question's parent gives the index and the second gives the label
                // text.
                itemIndex = Convert.ToInt32(itemNodes[i].ParentNode.ChildNodes[0].InnerText.ToString());
                string linkLblText = "* " + itemNodes[i].ParentNode.ChildNodes[1].InnerText.ToString();
                helpID = (itemIndex + Convert.ToInt32(Properties.Resources.helpStartLink)).ToString();

                switch (i % 4)
                {
                    case 0:
                        this.linkLblContent1.Text = linkLblText;
                        this.linkLblContent1.Links.Add(0, linkLblText.Length,  helpFolderPath + Properties.Resources.helpHTM+ "#_Toc" + helpID);
                        this.toolTip1.SetToolTip(this.linkLblContent1, linkLblText);
                        break;
                    case 1:
                        this.linkLblContent2.Text = linkLblText;
                        this.linkLblContent2.Links.Add(0, linkLblText.Length, helpFolderPath + Properties.Resources.helpHTM + "#_Toc" + helpID);
                        this.toolTip1.SetToolTip(this.linkLblContent2, linkLblText);
                        break;
                    case 2:
                        this.linkLblContent3.Text = linkLblText;
                        this.linkLblContent3.Links.Add(0, linkLblText.Length, helpFolderPath + Properties.Resources.helpHTM + "#_Toc" + helpID);
                        this.toolTip1.SetToolTip(this.linkLblContent3, linkLblText);
                        break;
                    case 3:
                        this.linkLblContent4.Text = linkLblText;
                        this.linkLblContent4.Links.Add(0, linkLblText.Length, helpFolderPath + Properties.Resources.helpHTM + "#_Toc" + helpID);
                        this.toolTip1.SetToolTip(this.linkLblContent4, linkLblText);
                        break;
                    default: break;
                }
            }
            // The loop stopping at Count means no match is left past this page. With 8 matches,
            // the page starting at 4 ends at i = 8 and hides "next". A page that starts past the
            // last match, after the search text changed, hides it too.
            if (i >= itemNodes.Count)
            {
                this.linkLblNextPage.Visible = false;
            }
        }
        #endregion
        #region 显示控制
        /// <summary>
        /// Both page links are made visible here. Each caller then hides the one that does not
        /// apply to the page it filled.
        /// </summary>
        private void showSearchContent()
        {

            // The tip label shares the result area with the links, so it is hidden whenever
            // results are shown.
            this.lblTip.Visible = false;
            this.linkLblLastPage.Visible = true;
            this.linkLblNextPage.Visible = true;
            this.linkLblContent1.Visible = true;
            this.linkLblContent2.Visible = true;
            this.linkLblContent3.Visible = true;
            this.linkLblContent4.Visible = true;

        }
        /// <summary>
        /// The reverse of showSearchContent: only the tip label stays visible among the result
        /// controls.
        /// </summary>
        private void showTipContent(string content)
        {
            // This is the same visibility set that menuItem1_Click applies inline, plus the new
            // tip text.
            this.lblTip.Visible = true;
            this.linkLblLastPage.Visible = false;
            this.linkLblNextPage.Visible = false;
            this.linkLblContent1.Visible = false;
            this.linkLblContent2.Visible = false;
            this.linkLblContent3.Visible = false;
            this.linkLblContent4.Visible = false;
            this.lblTip.Text = content;
        }
        #endregion

        /// <summary>
        /// XPath 1.0 string literals have no escape syntax, so the value is quoted with whichever
        /// quote it lacks. When it holds both kinds it is split at each single quote and rejoined
        /// with concat(); for example a'b"c becomes concat('a',"'",'b"c').
        /// </summary>
        private static string toXPathLiteral(string value)
        {
            // Only the single quote is checked first, because most search text has none. For
            // example, abc becomes 'abc'.
            if (value.IndexOf('\'') < 0)
                return "'" + value + "'";
            if (value.IndexOf('"') < 0)
                return "\"" + value + "\"";
            // Each single quote closes the current literal, is added as a double-quoted "'", and
            // then a new literal opens. Empty pieces such as '' appear when a quote sits at either
            // end of the value.
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// A fresh search always starts on the first page, whatever page the previous search
        /// reached.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // The checkbox shares the area where results appear. menuItem1_Click shows and
            // re-enables it again.
            this.cbxAutoLaunch.Visible=false;
            this.cbxAutoLaunch.Enabled=false;
            this.showSearchContent();
            _firstPage = 0;
            string helpFile = "../../help/" + Properties.Resources.helpFile;
            XmlDocument helpXmlDoc = new XmlDocument();
            helpXmlDoc.Load(helpFile);
            // An empty search box yields '', and contains() with an empty string is true for every
            // question, so every question matches.
            XmlNodeList itemNodes = helpXmlDoc.SelectNodes("//help/question[contains(translate(.,'ABCDEFGHIJKLMNOPQRSTUVWXYZ','abcdefghijklmnopqrstuvwxyz')," + toXPathLiteral(txtSearch.Text.ToLowerInvariant()) + ")]");
            int itemIndex = 0;
            string helpID = "";
            string helpFolderPath = System.IO.Path.GetFullPath("../../help/");
            // Fewer than 4 matches fit on one page, so neither page link applies.
            if (itemNodes.Count < 4)
            {
                this.linkLblLastPage.Visible = false;
                this.linkLblNextPage.Visible = false;
            }
            this.linkLblContent1.Links.Clear();
            this.linkLblContent2.Links.Clear();
            this.linkLblContent3.Links.Clear();
            this.linkLblContent4.Links.Clear();
            this.linkLblContent1.Text = "";
            this.linkLblContent2.Text = "";
            this.linkLblContent3.Text = "";
            this.linkLblContent4.Text = "";
            // With no match, the tip label takes the result area and the method returns before the
            // loop. The next search restores the labels through showSearchContent.
            if (itemNodes.Count == 0)
            {
                // Only the content labels are hidden here. The page links were either hidden just
                // above, because the count is below 4, or were never made visible.
                this.linkLblContent1.Visible = false;
                this.linkLblContent2.Visible = false;
                this.linkLblContent3.Visible = false;
                this.linkLblContent4.Visible = false;
                this.lblTip.Visible = true;
                this.lblTip.Text = Properties.Resources.nullHelpItemMatch;
                return;
            }
            int i;
            // Only the first page is filled here. The literal bound 4 matches _firstPage being 0.
            for (i = 0; i < itemNodes.Count && i < 4; i++)
            {
                itemIndex = Convert.ToInt32(itemNodes[i].ParentNode.ChildNodes[0].InnerText.ToString());
                string linkLblText = "* " + itemNodes[i].ParentNode.ChildNodes[1].InnerText.ToString();
                helpID = (itemIndex + Convert.ToInt32(Properties.Resources.helpStartLink)).ToString();

                switch (i % 4)
                {
                    case 0:
                        this.linkLblContent1.Text = linkLblText;
                            this.linkLblContent1.Links.Add(0, linkLblText.Length,  helpFolderPath + Properties.Resources.helpHTM + "#_Toc" + helpID);
                                this.toolTip1.SetToolTip(this.linkLblContent1, linkLblText);
                                break;
                                case 1:
                                this.linkLblContent2.Text = linkLblText;
                                    this.linkLblContent2.Links.Add(0, linkLblText.Length, helpFolderPath + Properties.Resources.helpHTM+ "#_Toc" + helpID);
                                    this.toolTip1.SetToolTip(this.linkLblContent2, linkLblText);
                                    break;
                                    case 2:
                                    this.linkLblContent3.Text = linkLblText;
                                        this.linkLblContent3.Links.Add(0, linkLblText.Length,  helpFolderPath + Properties.Resources.helpHTM+ "#_Toc" + helpID);
                                        this.toolTip1.SetToolTip(this.linkLblContent3, linkLblText);
                                        break;
                                        case 3:
                                        this.linkLblContent4.Text = linkLblText;
                                            this.linkLblContent4.Links.Add(0, linkLblText.Length,  helpFolderPath + Properties.Resources.helpHTM+ "#_Toc" + helpID);
                                            this.toolTip1.SetToolTip(this.linkLblContent4, linkLblText);

                        break;
                    default: break;
                }

            }
            // The first page never has a previous page, so the link is hidden whatever the count.
            this.linkLblLastPage.Visible = false;
            // With exactly 4 matches the loop ends at i = 4, which equals the count, so "next" is
            // hidden. With 5 matches it ends at 4 while the count is 5, so "next" stays visible.
            if (i == itemNodes.Count)
            {
                this.linkLblNextPage.Visible = false;
            }
        }

        private void linkLblContent_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // e.Link is the single link added to the clicked label, and its LinkData is the
            // path-and-anchor string built when the page was filled. Opening it is left to
            // commonLib.
            commonLib.visitHypelinkWithDefaultBrowser(e.Link.LinkData.ToString());
        }

        /// <summary>
        /// Each change loads, edits and saves the whole sysInfo.xml file, so the flag is on disk as
        /// soon as the checkbox changes.
        /// </summary>
        private void cbxAutoLaunch_CheckedChanged(object sender, EventArgs e)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(@"../../data/sysInfo.xml");
            XmlNode root = xmlDoc.GetElementsByTagName("Obvilia_sysInfo")[0];
            // The setting is written by position, so the ninth child of the root must be the
            // autoLaunchHelp element that the constructor and the popup read by name.
            // bool.ToString writes "True" or "False", which Convert.ToBoolean parses back.
            root.ChildNodes[8].ReplaceChild(xmlDoc.CreateTextNode(this.cbxAutoLaunch.Checked.ToString()), root.ChildNodes[8].FirstChild);
            xmlDoc.Save(@"../../data/sysInfo.xml");
        }

        /// <summary>
        /// Both kinds of tick are recomputed on each opening. The auto-launch tick comes from the
        /// file, and the opacity tick comes from the form's current Opacity.
        /// </summary>
        private void contextMenu1_Popup(object sender, EventArgs e)
        {

            DataSet xmlDataSet = new DataSet();
            xmlDataSet.ReadXml(@"../../data/sysInfo.xml");
                 // The tick comes from the file rather than the checkbox, so it shows the last
                 // saved value.
                 this.menuItem3.Checked = Convert.ToBoolean(xmlDataSet.Tables[0].Rows[0]["autoLaunchHelp"].ToString());
                xmlDataSet.Dispose();
            // All six opacity items are unticked first, so that exactly one ends up ticked by the
            // chain below.
            this.menuItem6.Checked = false;
            this.menuItem7.Checked = false;
            this.menuItem8.Checked = false;
            this.menuItem9.Checked = false;
            this.menuItem10.Checked = false;
            this.menuItem11.Checked = false;
            // Each bound sits just above one preset, so a preset ticks its own item and a value
            // read from the file snaps to the next preset up. For example, 0.85 ticks the 0.9
            // item.
            if (this.Opacity < 0.21)
                this.menuItem6.Checked = true;
            else if (this.Opacity < 0.41)
                this.menuItem7.Checked = true;
            else if (this.Opacity < 0.61)
                this.menuItem8.Checked = true;
            else if (this.Opacity < 0.81)
                this.menuItem9.Checked = true;
            else if (this.Opacity < 0.91)
                this.menuItem10.Checked = true;
            else
                this.menuItem11.Checked = true;

        }

        private void menuItem3_Click(object sender, EventArgs e)
        {
            // Setting Checked here already raises CheckedChanged when the value changes, so the
            // direct call below writes the same value to the file a second time.
            this.cbxAutoLaunch.Checked = !this.cbxAutoLaunch.Checked;
            // The checkbox is toggled so the form and the saved setting change together.
            this.cbxAutoLaunch_CheckedChanged(new object(), new EventArgs());
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            // Closing from the menu runs the same path as the quit button, including saving the
            // opacity.
            this.btnQuit_Click(new object(), new EventArgs());
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
                // This restores the initial layout: the tip label in the result area, the result
                // links hidden, and the search controls shown and enabled. The tip text and
                // _firstPage are left as they are, and btnOk_Click resets _firstPage on the next
                // search.
                this.lblTip.Visible = true;
                this.linkLblLastPage.Visible = false;
                this.linkLblNextPage.Visible = false;
                this.linkLblContent1.Visible = false;
                this.linkLblContent2.Visible = false;
                this.linkLblContent3.Visible = false;
                this.linkLblContent4.Visible = false;
            this.txtSearch.Visible = true;
            this.btnOk.Visible = true;
            this.btnQuit.Visible = true;
            this.cbxAutoLaunch.Visible = true;
            this.cbxAutoLaunch.Enabled = true;
            this.txtSearch.Text = "";

        }

        private void menuItem4_Click(object sender, EventArgs e)
        {
            DataSet xmlDataSet = new DataSet();
            xmlDataSet.ReadXml(@"../../data/sysInfo.xml");

                // The help page name depends on the lang value in sysInfo.xml.
                commonLib.visitHypelinkWithDefaultBrowser(System.IO.Path.GetFullPath("../../help/help-" + xmlDataSet.Tables[0].Rows[0]["lang"].ToString() + ".htm"));
               
               xmlDataSet.Dispose();

        }

        private void menuItem6_Click(object sender, EventArgs e)
        {
            // The preset handlers change only the live Opacity. The value reaches userCustom.xml
            // only when btnQuit_Click runs.
            this.Opacity = 0.2;
        }

        private void menuItem7_Click(object sender, EventArgs e)
        {
            this.Opacity = 0.4;
        }

        private void menuItem8_Click(object sender, EventArgs e)
        {
            this.Opacity = 0.6;
        }

        private void menuItem9_Click(object sender, EventArgs e)
        {
            this.Opacity = 0.8;
        }

        private void menuItem10_Click(object sender, EventArgs e)
        {
            this.Opacity = 0.9;
        }

        private void menuItem11_Click(object sender, EventArgs e)
        {
            // Full opacity is the only preset above 0.91, so it is the value that ticks the last
            // menu item.
            this.Opacity = 1;
        }
    }
}
