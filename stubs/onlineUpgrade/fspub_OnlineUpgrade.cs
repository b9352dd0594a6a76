// Stand-in for the vendor's online-upgrade component and its update server, which cannot be had here.
// There is no server to ask, so no update is ever found: a check the user started says so, an automatic
// one stays silent, and runUpdate[0] (Main's "run the downloaded update" flag) is left as it is.
using System;
using System.Windows.Forms;

namespace onlineUpgrade
{
    public class fspub_OnlineUpgrade
    {
        private string lang;
        private bool automatic;
        private Form owner;

        public fspub_OnlineUpgrade(string productId, string productName, string lang, bool automatic, Form owner, string[] runUpdate)
        {
            this.lang = lang;
            this.automatic = automatic;
            this.owner = owner;
        }

        public void startOnlineUpgrade()
        {
            if (automatic)
                return;
            if (lang == "EN")
                MessageBox.Show(owner, "There is no update server to ask: no update can be found.", "Online upgrade");
            else
                MessageBox.Show(owner, "没有可连接的升级服务器，无法查找更新。", "在线升级");
        }
    }
}
