using System.Drawing;
using System.Windows.Forms;

namespace ImgDataGridControl
{
    public class ImgDataGrid : DataGrid
    {
        public Image fsBackGroundImage { get; set; }
        public int fsBottomHeight { get; set; }
        public int fsCaptionHeight { get; set; }
        public int fsHeadHeight { get; set; }
        public int fsRowHeight { get; set; }
    }
}
