// Stand-in for the vendor's online-upgrade component and its update server, which cannot be had here.
using System;
using System.Windows.Forms;

namespace onlineUpgrade
{
    public class fspub_OnlineUpgrade
    {
        public fspub_OnlineUpgrade(string productId, string productName, string lang, bool automatic, Form owner, string[] runUpdate)
        {
            throw new NotImplementedException("#12");
        }

        public void startOnlineUpgrade()
        {
            throw new NotImplementedException("#12");
        }
    }
}
