using System.Drawing;
using System.Windows.Forms;

namespace FlatTabControl
{
    public class FlatTabControl : TabControl
    {
        public Image fsBackGroundImage { get; set; }
        public Color myBackColor { get; set; }
    }
}
