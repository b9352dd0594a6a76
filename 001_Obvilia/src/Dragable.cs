using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Obvilia
{
    public class DragablePanel : Panel
    {
        public DragablePanel()
        {
            throw new NotImplementedException("#10");
        }
    }

    public class DragableLabel : Label
    {
        public DragableLabel(IContainer container)
        {
            throw new NotImplementedException("#10");
        }
    }

    public class DragableLayoutPanelInPanel : TableLayoutPanel
    {
        public DragableLayoutPanelInPanel()
        {
            throw new NotImplementedException("#10");
        }
    }

    public class DragableLableInPanel : Label
    {
        public DragableLableInPanel()
        {
            throw new NotImplementedException("#10");
        }
    }
}
