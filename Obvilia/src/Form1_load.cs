/*
 * Completes form startup by reading settings from sysInfo.xml, loading the user guide, checking
 * reminders and moving the cover form's progress bar to 100 before closing it. A true
 * displayUpdateInfo flag opens the update-detail file once, then is saved back as false.
 */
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
        private void Form1_Load(object sender, EventArgs e)
        {
            DataSet dsSysInfo = new DataSet();
            dsSysInfo.ReadXml("../../data/sysInfo.xml");
            this.loadUserGuide();
            // 90 leaves the last step for when reminders and notes are done.
            _coverForm.progressBar1.Value = 90;
            _coverForm.progressBar1.Refresh();
            try
            {
                // Reminder errors are swallowed so startup still reaches 100 and closes the cover
                // form.
                this.checkRemind();
            }
            catch
            {
            }
            if (Convert.ToBoolean(dsSysInfo.Tables[0].Rows[0]["displayUpdateInfo"].ToString()))
            {
                Process.Start("../../update patch/" + Properties.Resources.updateDetailTxt);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load("../../data/sysInfo.xml");
                XmlNode xn = xmlDoc.GetElementsByTagName("Obvilia_sysInfo")[0];
                // The flag is found by position, as the tenth child node of the root element, so
                // reordering sysInfo.xml would overwrite a different setting.
                xn.ChildNodes[9].ReplaceChild(xmlDoc.CreateTextNode("false"), xn.ChildNodes[9].FirstChild);
                xmlDoc.Save("../../data/sysInfo.xml");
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
            // Exceptions from base disposal are discarded.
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
