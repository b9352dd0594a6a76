using System;
using System.Data;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using Obvilia.Properties;

namespace Obvilia
{
    /// <summary>
    /// Lists the missions a reminder is about (columns "type" and "title") and plays the sound of
    /// remind.xml when its sound setting is on.
    /// </summary>
    public class FormRemind : Form
    {
        private Label lblToDo;
        private Label lblAlertTime;
        private Label lblImportant;
        private ListBox lstMissions;
        private Button btnClose;

        /// <summary>
        /// Each row needs "type" and "title". A row with type "Work" and title "Report" is listed
        /// as "[Work] Report".
        /// </summary>
        public FormRemind(DataTable remindTable)
        {
            InitializeComponent();
            // The time shown is when the form was built, not when the reminder fell due.
            lblAlertTime.Text = Resources.tipAlertTime + "：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            for (int i = 0; i < remindTable.Rows.Count; i++)
            {
                lstMissions.Items.Add("[" + remindTable.Rows[i]["type"].ToString() + "] " + remindTable.Rows[i]["title"].ToString());
            }
        }

        private void InitializeComponent()
        {
            this.lblToDo = new Label();
            this.lblAlertTime = new Label();
            this.lblImportant = new Label();
            this.lstMissions = new ListBox();
            this.btnClose = new Button();
            this.SuspendLayout();

            this.lblToDo.AutoSize = true;
            this.lblToDo.Font = new Font(this.Font, FontStyle.Bold);
            this.lblToDo.Location = new Point(12, 12);
            this.lblToDo.Text = Resources.msgMissionToDo;

            this.lblAlertTime.AutoSize = true;
            this.lblAlertTime.Location = new Point(12, 36);

            this.lblImportant.AutoSize = true;
            this.lblImportant.ForeColor = Color.DarkRed;
            this.lblImportant.Location = new Point(12, 60);
            this.lblImportant.Text = Resources.tipImportantTipRemind;

            this.lstMissions.Location = new Point(12, 82);
            this.lstMissions.Size = new Size(316, 134);
            this.lstMissions.HorizontalScrollbar = true;

            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Location = new Point(253, 226);
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.Text = Resources.tipClose;

            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(340, 263);
            this.Controls.Add(this.lblToDo);
            this.Controls.Add(this.lblAlertTime);
            this.Controls.Add(this.lblImportant);
            this.Controls.Add(this.lstMissions);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Resources.tipAlertsTitle;
            this.TopMost = true;
            this.Load += new EventHandler(this.FormRemind_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// remind.xml is read again on every load, so a changed sound setting applies from the next
        /// reminder.
        /// </summary>
        private void FormRemind_Load(object sender, EventArgs e)
        {
            DataSet dsRemind = new DataSet();
            dsRemind.ReadXml("../../data/remind.xml");
            // Child [1] turns the sound on, child [2] holds the path of the wave file.
            if (Convert.ToBoolean(dsRemind.Tables[0].Rows[0][1].ToString()))
            {
                // A wave file that was moved or deleted leaves the reminder silent. It is loaded
                // here, because a load that fails inside the asynchronous Play ends the program
                // under Mono.
                try
                {
                    SoundPlayer player = new SoundPlayer(dsRemind.Tables[0].Rows[0][2].ToString());
                    player.Load();
                    player.Play();
                }
                catch
                {
                }
            }
            dsRemind.Dispose();
        }
    }
}
