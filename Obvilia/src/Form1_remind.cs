using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;

namespace Obvilia
{
    public partial class Form1
    {
        /// <summary>
        /// Runs every 60 seconds. While another of the program's windows is switching in, it
        /// does nothing. Otherwise it reloads the ads every 10 minutes, raises the alerts whose
        /// time has come, and brings the mini notes back an hour after they were last seen when
        /// they are enabled and closed.
        /// </summary>
        private void timerReminder_Tick(object sender, EventArgs e)
        {
            if (_WindowSwithingInner)
            {
                return;
            }

            if (DateTime.Now.Subtract(lastAdsTime).TotalMinutes >= 10)
            {
                lastAdsTime = DateTime.Now;
                loadAds();
            }

            #region alerts
            DateTime weekSunDay = DateTime.Today.AddDays(-Convert.ToDouble(DateTime.Today.DayOfWeek));
            string weekSunDayPath = "../../data/assignments/" + weekSunDay.ToString("yyyy-MM-dd") + ".xml";
            if (File.Exists(weekSunDayPath))
            {
                DataTable remindTable = new DataTable("remindTable");
                remindTable.Columns.Add("type");
                remindTable.Columns.Add("title");
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(weekSunDayPath);
                foreach (XmlNode mission in xmlDoc.SelectNodes("descendant::Missions"))
                {
                    string state = mission["state"].InnerText;
                    string alertTime = mission["alertTime"].InnerText;
                    // alertTime is "null" or an OLE Automation date. An alert that has come is
                    // raised once: its time is set back to "null" in the week file.
                    if (alertTime != "null" && DateTime.FromOADate(Convert.ToDouble(alertTime)) <= DateTime.Now
                        && (state == global::Obvilia.Properties.Resources.stateUnfinished || state == global::Obvilia.Properties.Resources.stateDealing))
                    {
                        DataRow newRow = remindTable.NewRow();
                        newRow["type"] = mission["type"].InnerText;
                        newRow["title"] = mission["title"].InnerText;
                        remindTable.Rows.Add(newRow);
                        mission["alertTime"].InnerText = "null";
                    }
                }
                if (remindTable.Rows.Count > 0)
                {
                    xmlDoc.Save(weekSunDayPath);
                    FormRemind formRemind = new FormRemind(remindTable);
                    // Later ticks wait while the alert is open.
                    _WindowSwithingInner = true;
                    formRemind.ShowDialog();
                    _WindowSwithingInner = false;
                }
            }
            #endregion

            #region mini notes
            if (_FormNotes != null)
            {
                _FormNotesLastShownTime = DateTime.Now;
            }
            else if (DateTime.Now.Subtract(_FormNotesLastShownTime).TotalHours >= 1)
            {
                DataSet dsConfig = new DataSet();
                dsConfig.ReadXml("../../data/config.xml");
                bool enabled = Convert.ToBoolean(dsConfig.Tables[0].Rows[0]["enableSmartWindow"].ToString());
                bool hideWhenEmpty = Convert.ToBoolean(dsConfig.Tables[0].Rows[0]["hideSmartWindowWhenEmpty"].ToString());
                dsConfig.Dispose();
                if (enabled && (!hideWhenEmpty || getTodayToFinishMissions().Length > 0))
                {
                    _FormNotes = new FormNotes(this);
                    _FormNotes.Show();
                    setMiniNotesItemSelection(true);
                    _FormNotesLastShownTime = DateTime.Now;
                }
            }
            #endregion
        }

        /// <summary>
        /// Turns the mini notes on or off: config.xml child [6] enableSmartWindow, the ticks of
        /// both menu items, and the window itself.
        /// </summary>
        private void mainMenuEnableMiniNotes_Click(object sender, EventArgs e)
        {
            DataSet dsConfig = new DataSet();
            dsConfig.ReadXml("../../data/config.xml");
            bool enable = !Convert.ToBoolean(dsConfig.Tables[0].Rows[0]["enableSmartWindow"].ToString());
            dsConfig.Dispose();

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load("../../data/config.xml");
            XmlNode root = xmlDoc.GetElementsByTagName("Obvilia_config")[0];
            root.ChildNodes[6].ReplaceChild(xmlDoc.CreateTextNode(enable.ToString()), root.ChildNodes[6].FirstChild);
            xmlDoc.Save("../../data/config.xml");
            showMiniNotes(enable);
        }

        /// <summary>
        /// Ticks the two menu items and opens or closes the mini notes as the setting says.
        /// </summary>
        internal void showMiniNotes(bool enable)
        {
            setMiniNotesItemSelection(enable);
            if (enable)
            {
                if (_FormNotes == null)
                {
                    _FormNotes = new FormNotes(this);
                    _FormNotes.Show();
                    _FormNotesLastShownTime = DateTime.Now;
                }
            }
            else if (_FormNotes != null)
            {
                // FormNotes_FormClosed clears _FormNotes and saves the position.
                _FormNotes.Close();
            }
        }

        /// <summary>
        /// Titles of this week's missions due today that are unfinished or in progress, the test
        /// checkRemind uses.
        /// </summary>
        public string[] getTodayToFinishMissions()
        {
            List<string> missions = new List<string>();
            DateTime weekSunDay = DateTime.Today.AddDays(-Convert.ToDouble(DateTime.Today.DayOfWeek));
            string weekSunDayPath = "../../data/assignments/" + weekSunDay.ToString("yyyy-MM-dd") + ".xml";
            if (!File.Exists(weekSunDayPath))
            {
                return missions.ToArray();
            }
            DataSet dsCur = new DataSet();
            dsCur.ReadXml(weekSunDayPath);
            if (dsCur.Tables.Count == 0)
            {
                return missions.ToArray();
            }
            for (int i = 0; i < dsCur.Tables[0].Rows.Count; i++)
            {
                if (dsCur.Tables[0].Rows[i]["state"].ToString() == global::Obvilia.Properties.Resources.stateUnfinished || dsCur.Tables[0].Rows[i]["state"].ToString() == global::Obvilia.Properties.Resources.stateDealing)
                {
                    DateTime deadLine = Convert.ToDateTime(dsCur.Tables[0].Rows[i]["deadLine"].ToString());
                    if (deadLine.ToString("yyyy-MM-dd") == DateTime.Today.ToString("yyyy-MM-dd"))
                    {
                        missions.Add(dsCur.Tables[0].Rows[i]["title"].ToString());
                    }
                }
            }
            return missions.ToArray();
        }

        /// <summary>
        /// Ticks or unticks the mini notes items of both menus.
        /// </summary>
        public void setMiniNotesItemSelection(bool enabled)
        {
            mainMenuEnableMiniNotes.Checked = enabled;
            menuItemEnableMiniNotes.Checked = enabled;
        }
    }
}
