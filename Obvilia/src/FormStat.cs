using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Obvilia
{
    /// <summary>
    /// 任务完成率统计: counts the missions of every weekly file in data/assignments, those still in the
    /// unfinished state against all others, as a pie with its numbers. The link below it shows the
    /// same counts week by week.
    /// </summary>
    public class FormStat : Form
    {
        //未完成状态的名称
        private string _stateUnfinished;
        //全部周计划中未完成及其他状态的任务数
        private int _unfinishedItems;
        private int _otherItems;

        public FormStat(string stateUnfinished)
        {
            _stateUnfinished = stateUnfinished;
            InitializeComponent();
            statMissions();
        }

        /// <summary>
        /// Reads each weekly file in date order (the files are named after their Sunday) and adds
        /// one row per week to the list. A file without any mission adds nothing.
        /// </summary>
        private void statMissions()
        {
            // Every .xml file in the folder counts as one week, whatever its name.
            string[] files = Directory.GetFiles("../../data/assignments", "*.xml");
            // Name order is date order only while the names sort like the dates they stand for.
            Array.Sort(files);
            foreach (string file in files)
            {
                DataSet ds = new DataSet();
                ds.ReadXml(file);
                if (ds.Tables.Count == 0)
                {
                    ds.Dispose();
                    continue;
                }
                int unfinished = 0;
                int others = 0;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Any state other than the exact unfinished name counts as other, including a
                    // blank one.
                    if (dr["state"].ToString() == _stateUnfinished)
                    {
                        unfinished++;
                    }
                    else
                    {
                        others++;
                    }
                }
                ds.Dispose();
                _unfinishedItems += unfinished;
                _otherItems += others;
                ListViewItem item = new ListViewItem(Path.GetFileNameWithoutExtension(file));
                item.SubItems.Add(unfinished.ToString());
                item.SubItems.Add(others.ToString());
                // The week's rate is the share of other missions. For example, 3 unfinished and 1
                // other give "25.0%".
                item.SubItems.Add(getRate(others, unfinished + others));
                listViewWeeks.Items.Add(item);
            }

            // With no missions at all the rates would divide by zero. Only a message is shown, and
            // the legend and the week link are hidden.
            if (_unfinishedItems + _otherItems == 0)
            {
                lblUnfinished.Text = Properties.Resources.msgStatNoResult;
                lblUnfinishedColor.Visible = false;
                lblOtherColor.Visible = false;
                lblOthers.Visible = false;
                linkLblMoreStat.Visible = false;
            }
            else
            {
                int total = _unfinishedItems + _otherItems;
                lblUnfinished.Text = Properties.Resources.tipUnfinishedItems + ": " + _unfinishedItems + " (" + getRate(_unfinishedItems, total) + ")";
                lblOthers.Text = Properties.Resources.tipOtherItems + ": " + _otherItems + " (" + getRate(_otherItems, total) + ")";
            }
        }

        /// <summary>
        /// total must be above zero. The result has one decimal in the current culture; for
        /// example, getRate(1, 3) gives "33.3%".
        /// </summary>
        private static string getRate(int part, int total)
        {
            return (100.0 * part / total).ToString("0.0") + "%";
        }

        private void panChart_Paint(object sender, PaintEventArgs e)
        {
            int total = _unfinishedItems + _otherItems;
            if (total == 0)
            {
                return;
            }
            // Leaves a 10-pixel margin on each side, so the 180-pixel panel gives a 160-pixel
            // circle.
            Rectangle rect = new Rectangle(10, 10, panChart.Width - 20, panChart.Height - 20);
            // For example, 1 unfinished mission out of 4 gives 90 degrees.
            float unfinishedAngle = 360f * _unfinishedItems / total;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Brush brushUnfinished = new SolidBrush(lblUnfinishedColor.BackColor))
            using (Brush brushOthers = new SolidBrush(lblOtherColor.BackColor))
            {
                // GDI+ angles run clockwise from 3 o'clock, so -90 starts at 12 o'clock. With 90
                // degrees unfinished, that slice covers -90 to 0 and the others fill 0 through
                // 270.
                e.Graphics.FillPie(brushOthers, rect, -90 + unfinishedAngle, 360f - unfinishedAngle);
                e.Graphics.FillPie(brushUnfinished, rect, -90, unfinishedAngle);
            }
        }

        private void linkLblMoreStat_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            listViewWeeks.Visible = !listViewWeeks.Visible;
            // The window ends 10 pixels below the list when it is shown, or below the link when it
            // is hidden. The list's bottom at 430 gives a height of 440.
            this.ClientSize = new Size(this.ClientSize.Width, listViewWeeks.Visible ? listViewWeeks.Bottom + 10 : linkLblMoreStat.Bottom + 10);
        }

        #region Windows Form Designer generated code

        private Panel panChart;
        private Label lblUnfinishedColor;
        private Label lblUnfinished;
        private Label lblOtherColor;
        private Label lblOthers;
        private LinkLabel linkLblMoreStat;
        private ListView listViewWeeks;

        private void InitializeComponent()
        {
            this.panChart = new Panel();
            this.lblUnfinishedColor = new Label();
            this.lblUnfinished = new Label();
            this.lblOtherColor = new Label();
            this.lblOthers = new Label();
            this.linkLblMoreStat = new LinkLabel();
            this.listViewWeeks = new ListView();
            this.SuspendLayout();
            // 
            // panChart
            // 
            this.panChart.Location = new Point(12, 12);
            this.panChart.Size = new Size(180, 180);
            this.panChart.Paint += new PaintEventHandler(this.panChart_Paint);
            // 
            // lblUnfinishedColor
            // 
            this.lblUnfinishedColor.BackColor = Color.IndianRed;
            this.lblUnfinishedColor.Location = new Point(205, 70);
            this.lblUnfinishedColor.Size = new Size(14, 14);
            // 
            // lblUnfinished
            // 
            this.lblUnfinished.AutoSize = true;
            this.lblUnfinished.Location = new Point(225, 70);
            // 
            // lblOtherColor
            // 
            this.lblOtherColor.BackColor = Color.SeaGreen;
            this.lblOtherColor.Location = new Point(205, 105);
            this.lblOtherColor.Size = new Size(14, 14);
            // 
            // lblOthers
            // 
            this.lblOthers.AutoSize = true;
            this.lblOthers.Location = new Point(225, 105);
            // 
            // linkLblMoreStat
            // 
            this.linkLblMoreStat.AutoSize = true;
            this.linkLblMoreStat.Location = new Point(12, 205);
            this.linkLblMoreStat.Text = Properties.Resources.tipShowMoreStat;
            this.linkLblMoreStat.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLblMoreStat_LinkClicked);
            // 
            // listViewWeeks
            // 
            this.listViewWeeks.Columns.Add("周", 100);
            this.listViewWeeks.Columns.Add(Properties.Resources.tipUnfinishedItems, 110);
            this.listViewWeeks.Columns.Add(Properties.Resources.tipOtherItems, 110);
            this.listViewWeeks.Columns.Add("完成率", 70);
            this.listViewWeeks.FullRowSelect = true;
            this.listViewWeeks.Location = new Point(12, 230);
            this.listViewWeeks.Size = new Size(416, 200);
            this.listViewWeeks.View = View.Details;
            this.listViewWeeks.Visible = false;
            // 
            // FormStat
            // 
            this.ClientSize = new Size(440, 230);
            this.Controls.Add(this.panChart);
            this.Controls.Add(this.lblUnfinishedColor);
            this.Controls.Add(this.lblUnfinished);
            this.Controls.Add(this.lblOtherColor);
            this.Controls.Add(this.lblOthers);
            this.Controls.Add(this.linkLblMoreStat);
            this.Controls.Add(this.listViewWeeks);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "任务完成率统计";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
