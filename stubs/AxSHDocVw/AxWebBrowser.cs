// Stand-in for the Internet Explorer ActiveX control (aximp's AxSHDocVw.AxWebBrowser), which does not exist
// outside Windows. It is a plain control with the members Obvilia calls: it renders no page, it keeps the
// history of the addresses it was sent to and raises the navigation events for each.
using System;
using System.Windows.Forms;

namespace AxSHDocVw
{
    public class AxWebBrowser : Control, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public AxHost.State OcxState { get; set; }

        public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
        public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;
        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

        private readonly System.Collections.Generic.List<string> history = new System.Collections.Generic.List<string>();

        public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            if (BeforeNavigate2 != null)
                BeforeNavigate2(this, new DWebBrowserEvents2_BeforeNavigate2Event { uRL = URL });
            history.Add(URL);
            Complete(URL);
        }

        public void GoBack()
        {
            if (history.Count < 2)
                return;
            history.RemoveAt(history.Count - 1);
            Complete(history[history.Count - 1]);
        }

        private void Complete(string url)
        {
            if (NavigateComplete2 != null)
                NavigateComplete2(this, new DWebBrowserEvents2_NavigateComplete2Event { uRL = url });
            if (DocumentComplete != null)
                DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent { uRL = url });
        }
    }

    public class DWebBrowserEvents2_BeforeNavigate2Event
    {
        public object uRL;
    }

    public class DWebBrowserEvents2_NavigateComplete2Event
    {
        public object uRL;
    }

    public class DWebBrowserEvents2_DocumentCompleteEvent
    {
        public object uRL;
    }

    public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);
    public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);
    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);
}
