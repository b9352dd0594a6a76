/*
 * Shows a borderless, always-on-top window that lists up to five of today's missions from the main
 * form and lets the user change how it looks and behaves. The constructor takes the mission list
 * and the count, and Load reads config.xml to place the window, pick one of four background styles
 * and decide whether the edge auto-hide timer runs. The configuration panel swaps in for the main
 * panel, and each of its controls writes its setting straight back to config.xml through
 * positional XmlDocument edits. LocationChanged records which screen edge the window touches in
 * _stopDock, and timer1_Tick uses that value to slide the window off that edge or back onto the
 * screen.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Obvilia.Properties;

namespace Obvilia
{
    public partial class FormNotes : Form
    {
        /// <summary>
        /// Owner window; its _FormNotes reference is cleared here whenever this window closes or
        /// hands control back.
        /// </summary>
        private Form1 _mainForm;

        /// <summary>
        /// Number of today's missions, shown in the title. The constructor always overwrites the -1
        /// initializer with the array length or 0, and the value is read when leaving the config
        /// panel to decide whether to close.
        /// </summary>
        public int _currTasksNum = -1;
        public FormNotes(Form1 mainform)
        {
            InitializeComponent();
            _mainForm = mainform;
            // May return null. Both null and an empty array end up as a count of 0, so the title
            // reads "(0)" in either case.
            _todayMissions = _mainForm.getTodayToFinishMissions();
            if (_todayMissions != null)
            {
                // The count is appended to the designer's title text, so a list of 7 missions
                // shows "(7)" even though only five rows are displayed.
                lblTitle.Text += "(" + _todayMissions.Length.ToString() + ")";
                _currTasksNum = _todayMissions.Length;
            }
            else
            {
                lblTitle.Text +="(0)";
                _currTasksNum = 0;
            }
        }

        /// <summary>
        /// Screen edge the window currently touches. LocationChanged writes it and timer1_Tick
        /// reads it; the default value is None, which means the window does not dock.
        /// </summary>
        AnchorStyles _stopDock = new AnchorStyles();

        /// <summary>
        /// Full mission texts. Rows are filled from indexes 0 to 4, and each full text is kept for
        /// the tooltip when its row is truncated.
        /// </summary>
        private string[] _todayMissions;

        private void FormNotes_Load(object sender, EventArgs e)
        {
            // Size is fixed before the bounds checks below, because those checks add Width and
            // Height to the saved coordinates.
            this.Size = new Size(200, 250);

            DataSet dsConfig = new DataSet();
            // Relative path, resolved against the process working directory. The file must yield a
            // first table whose first row has the smartWindow* columns; a missing column or a
            // non-numeric value throws here.
            dsConfig.ReadXml("../../data/config.xml");

            Point location = new Point(Convert.ToInt32(dsConfig.Tables[0].Rows[0]["smartWindowLocationX"].ToString()),
                                       Convert.ToInt32(dsConfig.Tables[0].Rows[0]["smartWindowLocationY"].ToString()));
            
            bool needSave = false;
            // When the saved X is negative or would push the right edge past the work area, the
            // window moves to 20 px inside the right edge. With a 1920-wide work area this gives
            // 1920 - 20 - 200 = 1700.
            if (location.X + Width > Screen.PrimaryScreen.WorkingArea.Width || location.X < 0)
            {
                location = new Point((Screen.PrimaryScreen.WorkingArea.Width - 20) - this.Width, location.Y);
                needSave = true;
            }
            // When the saved Y is out of range, the window is centred vertically. With a 1040-high
            // work area this gives (1040 - 250) / 2 = 395. A window closed while hidden at an edge
            // (for example X = -190) is brought back on screen this way on the next load.
            if (location.Y + Height > Screen.PrimaryScreen.WorkingArea.Height || location.Y < 0)
            {
                location = new Point(location.X,Convert.ToInt32((Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2.0));
                needSave = true;
            }
            this.Location = location;
            if (needSave)
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load("../../data/config.xml");
                //获得节点
                XmlNode root = xmlDoc.GetElementsByTagName("Obvilia_config")[0];
                // Writes by child position, not by element name: index 7 is expected to hold the X
                // coordinate and index 8 the Y coordinate. Reordering elements in config.xml, or
                // adding a comment node before them, would redirect these writes to other
                // settings.
                root.ChildNodes[7].ReplaceChild(xmlDoc.CreateTextNode(location.X.ToString()), root.ChildNodes[7].FirstChild);

                root.ChildNodes[8].ReplaceChild(xmlDoc.CreateTextNode(location.Y.ToString()), root.ChildNodes[8].FirstChild);

                //修改完成之后记得保存xml文件
                xmlDoc.Save("../../data/config.xml");
            }

            // Style number 1 to 4. It picks the background, the layout offsets and, further down,
            // whether row icons are shown. Any other number leaves the designer layout unchanged.
            int style = Convert.ToInt32(dsConfig.Tables[0].Rows[0]["smartWindowStyle"].ToString());
            // The two language branches differ only in the title X for style 1 (55 for CHS, 50
            // otherwise). Any layout change must be made in both branches and also in the matching
            // radStyleN_Click handler.
            switch (Form1._LANGVersion)
            {
                case "CHS":
                    switch (style)
                    {
                        case 1:
                            panMain.BackgroundImage = Image.FromFile(@"../../imgs/notes_style1.gif");

                            tabPanelMissions.Location = new Point(0, 60);
                            panBtns.Location = new Point(105, 35);
                            lblTitle.Location = new Point(55, 15);
                            lblTitle.ForeColor = Color.Black;

                            break;
                        case 2:
                            panMain.BackgroundImage = Image.FromFile(@"../../imgs/notes_style2.gif");

                            tabPanelMissions.Location = new Point(14, 68);
                            panBtns.Location = new Point(112, 30);
                            lblTitle.Location = new Point(25, 17);
                            lblTitle.ForeColor = Color.FromArgb(247, 244, 181);
                            break;
                        case 3:
                            panMain.BackgroundImage = Image.FromFile(@"../../imgs/notes_style3.gif");

                            tabPanelMissions.Location = new Point(2, 70);
                            // Style 3 is the only style that resizes the mission table. The
                            // truncation width below is derived from this table's Width, so this
                            // line must run before the rows are filled.
                            tabPanelMissions.Size=new Size(180, 165);
                            panBtns.Location = new Point(105, 45);
                            lblTitle.Location = new Point(23, 29);
                            lblTitle.ForeColor = Color.Black;
                            break;
                        case 4:
                            panMain.BackgroundImage = Image.FromFile(@"../../imgs/notes_style4.gif");

                            tabPanelMissions.Location = new Point(10, 55);
                            panBtns.Location = new Point(112, 27);
                            lblTitle.Location = new Point(40, 11);
                            lblTitle.ForeColor = Color.Black;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    switch (style)
                    {
                        case 1:
                            panMain.BackgroundImage = Image.FromFile(@"../../imgs/notes_style1.gif");

                            tabPanelMissions.Location = new Point(0, 60);
                            panBtns.Location = new Point(105, 35);
                            lblTitle.Location = new Point(50, 15);
                            lblTitle.ForeColor = Color.Black;
                            break;
                        case 2:
                            panMain.BackgroundImage = Image.FromFile(@"../../imgs/notes_style2.gif");

                            tabPanelMissions.Location = new Point(14, 68);
                            panBtns.Location = new Point(112, 30);
                            lblTitle.Location = new Point(25, 17);
                            lblTitle.ForeColor = Color.FromArgb(247, 244, 181);
                            break;
                        case 3:
                            panMain.BackgroundImage = Image.FromFile(@"../../imgs/notes_style3.gif");
                            tabPanelMissions.Location = new Point(2, 70);
                            tabPanelMissions.Size = new Size(180, 165);
                            panBtns.Location = new Point(105, 45);
                            lblTitle.Location = new Point(23, 29);
                            lblTitle.ForeColor = Color.Black;
                            break;
                        case 4:
                            panMain.BackgroundImage = Image.FromFile(@"../../imgs/notes_style4.gif");

                            tabPanelMissions.Location = new Point(10, 55);
                            panBtns.Location = new Point(112, 27);
                            lblTitle.Location = new Point(40, 11);
                            lblTitle.ForeColor = Color.Black;
                            break;
                    }
                    break;
            }

            // The window is set to stay above other windows only after it has been positioned and
            // styled.
            this.TopMost = true;

            // The value "1" enables auto-hide, so the timer slides the window on and off a docked
            // edge. Any other value keeps it floating in place. btnConfig and the effect radio
            // handler use the same 0/1 meaning.
            if (dsConfig.Tables[0].Rows[0]["smartWindowEffect"].ToString() == "1")
            {
                this.timer1.Enabled = true;
            }
            else
            {
                this.timer1.Enabled = false;
            }

            // With no missions, only the first row gets text: the "none" resource string. The
            // other rows keep their designer text.
            if (_todayMissions == null || _todayMissions.Length == 0)
            {
                lblMission1.Text = Resources.tipNone;
            }
            else
            {
                // One Graphics object measures every row and is disposed once after the fifth row.
                Graphics g=this.CreateGraphics();
                if (_todayMissions.Length > 0)
                {
                    // The row limit is 1.7 times the table width minus the width of "...". For a
                    // 180 px table with an ellipsis 12 px wide: 180 * 0.85 * 2 = 306, and 306 - 12
                    // = 294 px.
                    int _width = Convert.ToInt32(g.MeasureString("...", lblMission1.Font).Width);
                    if (g.MeasureString(_todayMissions[0], lblMission1.Font).Width > Convert.ToInt32(tabPanelMissions.Width * 0.85 * 2 - _width))
                    {
                        string _str = _todayMissions[0];
                        // Drops one trailing character per pass until the text fits the limit, so
                        // the final "..." still stays within 1.7 times the table width.
                        while (g.MeasureString(_str, lblMission1.Font).Width > Convert.ToInt32(tabPanelMissions.Width * 0.85 * 2 - _width))
                        {
                            _str = _str.Substring(0, _str.Length - 1);
                        }
                        lblMission1.Text = _str + "...";
                        // A tooltip carries the full text only when the row was truncated. Rows
                        // that fit get no tooltip here.
                        toolTip1.SetToolTip(lblMission1, _todayMissions[0]);
                    }
                    else
                    {
                        lblMission1.Text = _todayMissions[0];
                    }
                    // Styles 1 and 3 show no row marker. Styles 2 and 4 load the same marker
                    // bitmap for every filled row.
                    if (style == 1 || style == 3)
                    {
                        picIcon1.Image = null;
                    }
                    else
                    {
                        picIcon1.Image = System.Drawing.Image.FromFile(@"../../imgs/notes_style2_mark.bmp");
                    }
                }
                // Rows 2 to 5 repeat the same measure, truncate and icon steps, each guarded by
                // the array length, so a list of 3 fills only rows 1 to 3.
                if (_todayMissions.Length > 1)
                {
                    int _width = Convert.ToInt32(g.MeasureString("...", lblMission2.Font).Width);
                    if (g.MeasureString(_todayMissions[1], lblMission2.Font).Width > Convert.ToInt32(tabPanelMissions.Width * 0.85 * 2 - _width))
                    {
                        string _str = _todayMissions[1];
                        while (g.MeasureString(_str, lblMission2.Font).Width > Convert.ToInt32(tabPanelMissions.Width * 0.85 * 2 - _width))
                        {
                            _str = _str.Substring(0, _str.Length - 1);
                        }
                        lblMission2.Text = _str + "...";
                        toolTip1.SetToolTip(lblMission2, _todayMissions[1]);
                    }
                    else
                    {
                        lblMission2.Text = _todayMissions[1];
                    }
                    if (style == 1 || style == 3)
                    {
                        picIcon2.Image = null;
                    }
                    else
                    {
                        picIcon2.Image = System.Drawing.Image.FromFile(@"../../imgs/notes_style2_mark.bmp");
                    }
                }
                if (_todayMissions.Length > 2)
                {
                    int _width = Convert.ToInt32(g.MeasureString("...", lblMission3.Font).Width);
                    if (g.MeasureString(_todayMissions[2], lblMission3.Font).Width > Convert.ToInt32(tabPanelMissions.Width * 0.85 * 2 - _width))
                    {
                        string _str = _todayMissions[2];
                        while (g.MeasureString(_str, lblMission3.Font).Width > Convert.ToInt32(tabPanelMissions.Width * 0.85 * 2 - _width))
                        {
                            _str = _str.Substring(0, _str.Length - 1);

                        }
                        lblMission3.Text = _str + "...";
                        toolTip1.SetToolTip(lblMission3, _todayMissions[2]);
                    }
                    else
                    {
                        lblMission3.Text = _todayMissions[2];
                    }
                    if (style == 1 || style == 3)
                    {
                        picIcon3.Image = null;
                    }
                    else
                    {
                        picIcon3.Image = Image.FromFile(@"../../imgs/notes_style2_mark.bmp");
                    }
                }
                if (_todayMissions.Length > 3)
                {
                    int _width = Convert.ToInt32(g.MeasureString("...", lblMission4.Font).Width);
                    if (g.MeasureString(_todayMissions[3], lblMission4.Font).Width > Convert.ToInt32(tabPanelMissions.Width * 0.85 * 2 - _width))
                    {
                        string _str = _todayMissions[3];

                        while (g.MeasureString(_str, lblMission4.Font).Width > Convert.ToInt32(tabPanelMissions.Width * 0.85 * 2 - _width))
                        {
                            _str = _str.Substring(0, _str.Length - 1);

                        }
                        lblMission4.Text = _str + "...";
                        toolTip1.SetToolTip(lblMission4, _todayMissions[3]);
                    }
                    else
                    {
                        lblMission4.Text = _todayMissions[3];
                    }
                    if (style == 1 || style == 3)
                    {
                        picIcon4.Image = null;
                    }
                    else
                    {
                        picIcon4.Image = Image.FromFile(@"../../imgs/notes_style2_mark.bmp");
                    }
                }
                if (_todayMissions.Length > 4)
                {
                    int _width = Convert.ToInt32(g.MeasureString("...", lblMission5.Font).Width);
                    if (g.MeasureString(_todayMissions[4], lblMission5.Font).Width > Convert.ToInt32(tabPanelMissions.Width * 0.85 * 2 - _width))
                    {
                        string _str = _todayMissions[4];

                        while (g.MeasureString(_str, lblMission5.Font).Width > Convert.ToInt32(tabPanelMissions.Width * 0.85 * 2 - _width))
                        {
                            _str = _str.Substring(0, _str.Length - 1);

                        }
                        lblMission5.Text = _str + "...";
                        toolTip1.SetToolTip(lblMission5, _todayMissions[4]);
                    }
                    else
                    {
                        lblMission5.Text = _todayMissions[4];
                    }
                    if (style == 1 || style == 3)
                    {
                        picIcon5.Image = null;
                    }
                    else
                    {
                        picIcon5.Image = Image.FromFile(@"../../imgs/notes_style2_mark.bmp");
                    }
                }
                g.Dispose();
                // Missions beyond the fifth are not shown. In that case the whole form gets a
                // tooltip saying there are more items.
                if (_todayMissions.Length > 5)
                {
                    toolTip1.SetToolTip(this, Resources.tipMiniNotesMore5Items);
                }
                else
                {
                    toolTip1.SetToolTip(this, "");
                }
            }

            // Activate brings the window forward once loading is finished.
            this.Activate();
        }

        private void btnBrowserMainInterface_Click(object sender, EventArgs e)
        {
            // Clears the owner's reference before Close. FormClosed clears it again and also saves
            // the position.
            _mainForm._FormNotes = null;
            _mainForm.WindowState = FormWindowState.Maximized;
            // Calls the main form's tray-menu handler directly, with placeholder sender and
            // arguments.
            _mainForm.toolStripMenuHideToTray_Click(new object(), new EventArgs());
            _mainForm.Activate();
            this.Close();
        }

        /// <summary>
        /// Loads the stored settings into the config panel before showing it, then hides the main
        /// panel in its place.
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            DataSet dsConfig = new DataSet();
            dsConfig.ReadXml("../../data/config.xml");

            if (dsConfig.Tables[0].Rows[0]["smartWindowStyle"].ToString() == "1")
            {
                this.radStyle1.Checked = true;
            }
            else if (dsConfig.Tables[0].Rows[0]["smartWindowStyle"].ToString() == "2")
            {
                this.radStyle2.Checked = true;
            }
            else if (dsConfig.Tables[0].Rows[0]["smartWindowStyle"].ToString() == "3")
            {
                this.radStyle3.Checked = true;
            }
            else if (dsConfig.Tables[0].Rows[0]["smartWindowStyle"].ToString() == "4")
            {
                this.radStyle4.Checked = true;
            }

            // bool.Parse-style conversion: the stored text must be "True" or "False". This is the
            // same text that cbxEnableMiniNotes_CheckedChanged writes through bool.ToString().
            this.cbxEnableMiniNotes.Checked = Convert.ToBoolean(dsConfig.Tables[0].Rows[0]["enableSmartWindow"].ToString());

            this.cbxHideWhenEmpty.Checked = Convert.ToBoolean(dsConfig.Tables[0].Rows[0]["hideSmartWindowWhenEmpty"].ToString());

            // Setting Checked here can fire the CheckedChanged handlers, which rewrite config.xml
            // and switch the timer. Checking AutoDisplay unchecks AlwaysFloat in the same panel,
            // which runs its handler with Checked false.
            if (dsConfig.Tables[0].Rows[0]["smartWindowEffect"].ToString() == "0")
            {
                this.radBtnEffect_AlwaysFloat.Checked = true;
            }
            else
            {
                this.radBtnEffect_AutoDisplay.Checked = true;
            }

            // The config panel is moved to the origin because it occupies the same client area as
            // the main panel.
            panMain.Visible = false;
            panConfig.Location = new Point(0, 0);
            panConfig.Visible = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormNotes_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Fires for every close path, including the buttons, the double-click handlers and the
            // config panel's link.
            _mainForm._FormNotes = null;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load("../../data/config.xml");
            //获得节点
            XmlNode root = xmlDoc.GetElementsByTagName("Obvilia_config")[0];
            // Saves the current position at the same positional children that Load reads. If the
            // window was slid off an edge, that off-screen position is saved and then corrected by
            // the bounds checks on the next load.
            root.ChildNodes[7].ReplaceChild(xmlDoc.CreateTextNode(Location.X.ToString()), root.ChildNodes[7].FirstChild);

            root.ChildNodes[8].ReplaceChild(xmlDoc.CreateTextNode(Location.Y.ToString()), root.ChildNodes[8].FirstChild);

            //修改完成之后记得保存xml文件
            xmlDoc.Save("../../data/config.xml");
        }

        /// <summary>
        /// Leaves the config panel. If there are no missions and hide-when-empty is now checked,
        /// the window closes straight away instead of showing an empty list.
        /// </summary>
        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            panConfig.Visible = false;
            panMain.Visible = true;
            if (_currTasksNum == 0 && cbxHideWhenEmpty.Checked)
            {
                this.Close();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Bounds and Cursor.Position are both in screen coordinates, so this tests whether the
            // pointer is over the window.
            if (Bounds.Contains(Cursor.Position))
            {
                switch (_stopDock)
                {
                    case AnchorStyles.Top | AnchorStyles.Bottom:
                        break;
                    case AnchorStyles.Top:
                        // While the pointer is over a docked window, the window is placed fully on
                        // screen against its edge. The early returns skip the rest of the method.
                        Location = new Point(Location.X, 0);
                        return;
                    case AnchorStyles.Bottom:
                        Location = new Point(Location.X, Screen.PrimaryScreen.Bounds.Height - this.Height);
                        return;
                    case AnchorStyles.Left:
                        Location = new Point(0, Location.Y);
                        return;
                    case AnchorStyles.Right:
                        Location = new Point(Screen.PrimaryScreen.Bounds.Width - this.Width, Location.Y);
                        return;
                    default:
                        break;
                }
            }
            else
            {
                switch (_stopDock)
                {
                    case AnchorStyles.Top:
                        // With the pointer away, the window slides mostly off its edge. With
                        // Height 250, Top gives Y = -242, leaving 8 px visible; Left gives X =
                        // -(200 - 10) = -190, leaving 10 px visible.
                        Location = new Point(Location.X, (this.Height - 8) * -1);
                        return;
                    case AnchorStyles.Bottom:
                        // Uses the full screen bounds, not the working area, so at the bottom the
                        // 8 px strip may sit under the taskbar.
                        Location = new Point(Location.X, Screen.PrimaryScreen.Bounds.Height - 8);
                        return;
                    case AnchorStyles.Left:
                        Location = new Point((-1) * (this.Width - 10), Location.Y);
                        return;
                    case AnchorStyles.Right:
                        Location = new Point(Screen.PrimaryScreen.Bounds.Width - 8, Location.Y);
                        return;
                    case AnchorStyles.Top | AnchorStyles.Bottom:
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Classifies the new position by the first matching edge, checked in the order Top,
        /// Bottom, Left, Right, so a window in a top corner counts as Top. The positions the timer
        /// sets when hiding keep the same edge; for example Y = -242 still has Top &lt;= 0.
        /// </summary>
        private void FormNotes_LocationChanged(object sender, EventArgs e)
        {
            if (this.Top <= 0)
            {
                _stopDock = AnchorStyles.Top;
                return;
            }
            if (this.Bottom >= Screen.PrimaryScreen.Bounds.Height)
            {
                _stopDock = AnchorStyles.Bottom;
                return;
            }
            if (this.Left <= 0)
            {
                _stopDock = AnchorStyles.Left;
                return;
            }
            // Right counts as docked once the window's left edge reaches the screen width minus
            // its own width.
            if (this.Left >= Screen.PrimaryScreen.Bounds.Width - this.Width)
            {
                _stopDock = AnchorStyles.Right;
                return;
            }
            _stopDock = AnchorStyles.None;
        }

        /// <summary>
        /// The picture boxes share this handler, and a click on a picture box does not check the
        /// radio button. For that reason the handler checks this button itself and unchecks the
        /// other three.
        /// </summary>
        private void radStyle1_Click(object sender, EventArgs e)
        {
            if (!this.radStyle1.Checked)
            {
                this.radStyle1.Checked = true;
            }
            if (radStyle2.Checked)
            {
                this.radStyle2.Checked = false;
            }
            if (radStyle3.Checked)
            {
                this.radStyle3.Checked = false;
            }
            if (radStyle4.Checked)
            {
                this.radStyle4.Checked = false;
            }
            // Applies the style at once. It uses the same offsets as the style 1 case in Load, so
            // a change in either place must be repeated in the other.
            panMain.BackgroundImage = Image.FromFile(@"../../imgs/notes_style1.gif");
            lblTitle.ForeColor = Color.Black;
            switch (Form1._LANGVersion)
            {
                case "CHS":
                    tabPanelMissions.Location = new Point(0, 60);
                    panBtns.Location = new Point(105, 35);
                    lblTitle.Location = new Point(55, 15);
                    break;
                default:
                    tabPanelMissions.Location = new Point(0, 60);
                    panBtns.Location = new Point(105, 35);
                    lblTitle.Location = new Point(50, 15);
                    break;
            }
            
            // Only rows that have text get their icon changed. The designer-empty rows keep no
            // icon when the style changes.
            if (lblMission1.Text != string.Empty)
            {
                picIcon1.Image = null;
            }
            if (lblMission2.Text != string.Empty)
            {
                picIcon2.Image = null;
            }
            if (lblMission3.Text != string.Empty)
            {
                picIcon3.Image = null;
            }
            if (lblMission4.Text != string.Empty)
            {
                picIcon4.Image = null;
            }
            if (lblMission5.Text != string.Empty)
            {
                picIcon5.Image = null;
            }

            // Saves the style as text at child index 11, the same setting that Load and btnConfig
            // read as smartWindowStyle. The write is positional, like the others in this form.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load("../../data/config.xml");
            XmlNode root = xmlDoc.GetElementsByTagName("Obvilia_config")[0];
            root.ChildNodes[11].ReplaceChild(xmlDoc.CreateTextNode("1"), root.ChildNodes[11].FirstChild);
            xmlDoc.Save("../../data/config.xml");
        }

        /// <summary>
        /// Style 2 handler. It uses the same checking and saving steps as style 1, but its title
        /// uses the light foreground colour and filled rows get the marker bitmap.
        /// </summary>
        private void radStyle2_Click(object sender, EventArgs e)
        {
            if (!this.radStyle2.Checked)
            {
                this.radStyle2.Checked = true;
            }
            if (radStyle1.Checked)
            {
                this.radStyle1.Checked = false;
            }
            if (radStyle3.Checked)
            {
                this.radStyle3.Checked = false;
            }
            if (radStyle4.Checked)
            {
                this.radStyle4.Checked = false;
            }
            panMain.BackgroundImage = Image.FromFile(@"../../imgs/notes_style2.gif");
            lblTitle.ForeColor = Color.FromArgb(247, 244, 181);
            switch (Form1._LANGVersion)
            {
                case "CHS":
                    tabPanelMissions.Location = new Point(14, 68);
                    panBtns.Location = new Point(112, 30);
                    lblTitle.Location = new Point(25, 17);
                    break;
                default:
                    tabPanelMissions.Location = new Point(14, 68);
                    panBtns.Location = new Point(112, 30);
                    lblTitle.Location = new Point(25, 17);
                    break;
            }

            if (lblMission1.Text != string.Empty)
            {
                picIcon1.Image = Image.FromFile(@"../../imgs/notes_style2_mark.bmp");
            }
            if (lblMission2.Text != string.Empty)
            {
                picIcon2.Image = Image.FromFile(@"../../imgs/notes_style2_mark.bmp");
            }
            if (lblMission3.Text != string.Empty)
            {
                picIcon3.Image = Image.FromFile(@"../../imgs/notes_style2_mark.bmp");
            }
            if (lblMission4.Text != string.Empty)
            {
                picIcon4.Image = Image.FromFile(@"../../imgs/notes_style2_mark.bmp");
            }
            if (lblMission5.Text != string.Empty)
            {
                picIcon5.Image = Image.FromFile(@"../../imgs/notes_style2_mark.bmp");
            }

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load("../../data/config.xml");
            XmlNode root = xmlDoc.GetElementsByTagName("Obvilia_config")[0];
            root.ChildNodes[11].ReplaceChild(xmlDoc.CreateTextNode("2"), root.ChildNodes[11].FirstChild);
            xmlDoc.Save("../../data/config.xml");
        }

        /// <summary>
        /// Style 3 also resizes the mission table to 180 by 165. The other style handlers do not
        /// set Size, so that size stays until the window is reloaded.
        /// </summary>
        private void radStyle3_Click(object sender, EventArgs e)
        {
            if (!this.radStyle3.Checked)
            {
                this.radStyle3.Checked = true;
            }
            if (radStyle1.Checked)
            {
                this.radStyle1.Checked = false;
            }
            if (radStyle2.Checked)
            {
                this.radStyle2.Checked = false;
            }
            if (radStyle4.Checked)
            {
                this.radStyle4.Checked = false;
            }
            panMain.BackgroundImage = Image.FromFile(@"../../imgs/notes_style3.gif");
            lblTitle.ForeColor = Color.Black;

            switch (Form1._LANGVersion)
            {
                case "CHS":
                    tabPanelMissions.Location = new Point(2, 70);
                    tabPanelMissions.Size = new Size(180, 165);
                    panBtns.Location = new Point(105, 45);
                    lblTitle.Location = new Point(23, 29);
                    break;
                default:
                    tabPanelMissions.Location = new Point(2, 70);
                    tabPanelMissions.Size = new Size(180, 165);
                    panBtns.Location = new Point(105, 45);
                    lblTitle.Location = new Point(23, 29);
                    break;
            }

            if (lblMission1.Text != string.Empty)
            {
                picIcon1.Image = null;
            }
            if (lblMission2.Text != string.Empty)
            {
                picIcon2.Image = null;
            }
            if (lblMission3.Text != string.Empty)
            {
                picIcon3.Image = null;
            }
            if (lblMission4.Text != string.Empty)
            {
                picIcon4.Image = null;
            }
            if (lblMission5.Text != string.Empty)
            {
                picIcon5.Image = null;
            }

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load("../../data/config.xml");
            XmlNode root = xmlDoc.GetElementsByTagName("Obvilia_config")[0];
            root.ChildNodes[11].ReplaceChild(xmlDoc.CreateTextNode("3"), root.ChildNodes[11].FirstChild);
            xmlDoc.Save("../../data/config.xml");
        }

        /// <summary>
        /// Style 4 handler. It follows the same steps as the other style handlers, and filled rows
        /// get the marker bitmap as in style 2.
        /// </summary>
        private void radStyle4_Click(object sender, EventArgs e)
        {
            if (!this.radStyle4.Checked)
            {
                this.radStyle4.Checked = true;
            }
            if (radStyle2.Checked)
            {
                this.radStyle2.Checked = false;
            }
            if (radStyle3.Checked)
            {
                this.radStyle3.Checked = false;
            }
            if (radStyle1.Checked)
            {
                this.radStyle1.Checked = false;
            }
            panMain.BackgroundImage = Image.FromFile(@"../../imgs/notes_style4.gif");
            lblTitle.ForeColor = Color.Black;
            switch (Form1._LANGVersion)
            {
                case "CHS":
                    tabPanelMissions.Location = new Point(10, 55);
                    panBtns.Location = new Point(112, 27);
                    lblTitle.Location = new Point(40, 11);
                    break;
                default:
                    tabPanelMissions.Location = new Point(10, 55);
                    panBtns.Location = new Point(112, 27);
                    lblTitle.Location = new Point(40, 11);
                    break;
            }

            if (lblMission1.Text != string.Empty)
            {
                picIcon1.Image = Image.FromFile(@"../../imgs/notes_style2_mark.bmp");
            }
            if (lblMission2.Text != string.Empty)
            {
                picIcon2.Image = Image.FromFile(@"../../imgs/notes_style2_mark.bmp");
            }
            if (lblMission3.Text != string.Empty)
            {
                picIcon3.Image = Image.FromFile(@"../../imgs/notes_style2_mark.bmp");
            }
            if (lblMission4.Text != string.Empty)
            {
                picIcon4.Image = Image.FromFile(@"../../imgs/notes_style2_mark.bmp");
            }
            if (lblMission5.Text != string.Empty)
            {
                picIcon5.Image = Image.FromFile(@"../../imgs/notes_style2_mark.bmp");
            }

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load("../../data/config.xml");
            XmlNode root = xmlDoc.GetElementsByTagName("Obvilia_config")[0];
            root.ChildNodes[11].ReplaceChild(xmlDoc.CreateTextNode("4"), root.ChildNodes[11].FirstChild);
            xmlDoc.Save("../../data/config.xml");
        }

        /// <summary>
        /// Runs both when AlwaysFloat is checked and when it is unchecked because AutoDisplay was
        /// picked in the same panel. The timer state and the saved 0 or 1 at child index 10
        /// therefore always follow this button.
        /// </summary>
        private void radBtnEffect_AlwaysFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (radBtnEffect_AlwaysFloat.Checked)
            {
                this.timer1.Enabled = false;

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load("../../data/config.xml");
                XmlNode root = xmlDoc.GetElementsByTagName("Obvilia_config")[0];
                root.ChildNodes[10].ReplaceChild(xmlDoc.CreateTextNode("0"), root.ChildNodes[10].FirstChild);
                xmlDoc.Save("../../data/config.xml");
            }
            else
            {
                this.timer1.Enabled = true;

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load("../../data/config.xml");
                XmlNode root = xmlDoc.GetElementsByTagName("Obvilia_config")[0];
                root.ChildNodes[10].ReplaceChild(xmlDoc.CreateTextNode("1"), root.ChildNodes[10].FirstChild);
                xmlDoc.Save("../../data/config.xml");
            }
        }

        private void cbxEnableMiniNotes_CheckedChanged(object sender, EventArgs e)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load("../../data/config.xml");
            XmlNode root = xmlDoc.GetElementsByTagName("Obvilia_config")[0];
            // Stores "True" or "False" through bool.ToString(), which btnConfig reads back with
            // Convert.ToBoolean. The value is then passed on to the main form so its matching menu
            // item stays in step.
            root.ChildNodes[6].ReplaceChild(xmlDoc.CreateTextNode(cbxEnableMiniNotes.Checked.ToString()), root.ChildNodes[6].FirstChild);
            xmlDoc.Save("../../data/config.xml");

            _mainForm.setMiniNotesItemSelection(cbxEnableMiniNotes.Checked);
        }

        /// <summary>
        /// A double-click on the list or on any mission label opens the main window through the
        /// same path as the button.
        /// </summary>
        private void tabPanelMissions_DoubleClick(object sender, EventArgs e)
        {
            this.btnBrowserMainInterface_Click(sender, e);
        }

        private void lblMission_DoubleClick(object sender, EventArgs e)
        {
            this.btnBrowserMainInterface_Click(sender, e);
        }

        private void cbxHideWhenEmpty_CheckedChanged(object sender, EventArgs e)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load("../../data/config.xml");
            XmlNode root = xmlDoc.GetElementsByTagName("Obvilia_config")[0];
            // Stores "True" or "False" at child index 12. btnConfig reads this back as
            // hideSmartWindowWhenEmpty, and it takes effect when the config panel's link is
            // clicked.
            root.ChildNodes[12].ReplaceChild(xmlDoc.CreateTextNode(cbxHideWhenEmpty.Checked.ToString()), root.ChildNodes[12].FirstChild);
            xmlDoc.Save("../../data/config.xml");
        }
    }
}
