namespace Obvilia
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Management;
    using System.Windows.Forms;
    using System.Xml;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs once at startup, reading settings, loading the guide and checking reminders, and it
        /// finishes by closing the splash form.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            DataSet set = new DataSet();
            set.ReadXml("../../data/sysInfo.xml");
            this.loadUserGuide();
            // 0x5a is 90, leaving the last step for when reminders and notes are done.
            _coverForm.progressBar1.Value = 0x5a;
            _coverForm.progressBar1.Refresh();
            try
            {
                this.checkRemind();
            }
            catch
            {
            }
            // The flag must hold text that Convert.ToBoolean accepts, such as "true" or "false",
            // or this throws.
            if (Convert.ToBoolean(set.Tables[0].Rows[0]["displayUpdateInfo"].ToString()))
            {
                Process.Start("../../update patch/" + Properties.Resources.updateDetailTxt);
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.Load("../../data/sysInfo.xml");
                XmlNode xn = document.GetElementsByTagName("Obvilia_sysInfo")[0];
                // Finds the flag by position as the tenth child node, so reordering the settings
                // file breaks this. Writing "false" makes the notes open only once.
                xn.ChildNodes[9].ReplaceChild(document.CreateTextNode("false"), xn.ChildNodes[9].FirstChild);
                document.Save("../../data/sysInfo.xml");
            }
            _coverForm.progressBar1.Value = 100;
            _coverForm.progressBar1.Refresh();
            _coverForm.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            try
            {
                base.Dispose(disposing);
            }
            catch
            {
            }
        }
    }
}
