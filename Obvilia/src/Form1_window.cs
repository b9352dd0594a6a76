using System;
using System.Xml;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Obvilia
{
    public partial class Form1
    {
        #region 开机自启动
        /// <summary>
        /// Switches start-with-Windows on or off: the Run value ObviliaRun (the exe path), the three
        /// menu ticks and child position 3 of the config file are kept in step. When the registry
        /// refuses, nothing else changes.
        /// </summary>
        private void toolStripMenuAutoRun_Click(object sender, EventArgs e)
        {
            bool autoRun = !menuItem71.Checked;
            try
            {
                RegistryKey keyCur = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                if (autoRun)
                {
                    keyCur.SetValue("ObviliaRun", Application.ExecutablePath);
                }
                else
                {
                    keyCur.DeleteValue("ObviliaRun", false);
                }
                keyCur.Close();
            }
            catch (Exception)
            {
                MessageBox.Show(Obvilia.Properties.Resources.mbxSetAutoStartFail);
                return;
            }
            menuItem71.Checked = autoRun;
            menuItem9.Checked = autoRun;
            toolStripMenuAutoRun.Checked = autoRun;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load("../../data/config.xml");
            XmlNode rootNode = xmlDoc.GetElementsByTagName("Obvilia_config")[0];
            rootNode.ChildNodes[3].ReplaceChild(xmlDoc.CreateTextNode(autoRun.ToString()), rootNode.ChildNodes[3].FirstChild);
            xmlDoc.Save("../../data/config.xml");
        }
        #endregion
    }
}
