using System;
using System.Drawing;
using System.Windows.Forms;

namespace ImgDataGridControl
{
    /// <summary>
    /// A DataGrid for skins: the space below its rows shows fsBackGroundImage. The rows take
    /// fsRowHeight pixels; above an empty list the caption and header strips (fsCaptionHeight,
    /// fsHeadHeight) stay clear of the image, as does fsBottomHeight at the bottom.
    /// </summary>
    public class ImgDataGrid : DataGrid
    {
        private Image _backGroundImage;
        private int _bottomHeight;
        private int _captionHeight;
        private int _headHeight;
        private int _rowHeight;

        public Image fsBackGroundImage
        {
            get { return _backGroundImage; }
            set { _backGroundImage = value; Invalidate(); }
        }

        public int fsBottomHeight
        {
            get { return _bottomHeight; }
            set { _bottomHeight = value; Invalidate(); }
        }

        public int fsCaptionHeight
        {
            get { return _captionHeight; }
            set { _captionHeight = value; Invalidate(); }
        }

        public int fsHeadHeight
        {
            get { return _headHeight; }
            set { _headHeight = value; Invalidate(); }
        }

        public int fsRowHeight
        {
            get { return _rowHeight; }
            set { _rowHeight = value; PreferredRowHeight = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_backGroundImage == null)
            {
                return;
            }
            int top = 0;
            int rows = 0;
            if (DataSource != null && BindingContext != null)
            {
                rows = BindingContext[DataSource, DataMember].Count;
            }
            if (rows > 0)
            {
                try
                {
                    top = GetCellBounds(rows - 1, 0).Bottom + 1;
                }
                catch (IndexOutOfRangeException)
                {
                    // The list was reloaded and the grid still holds its old rows; it paints
                    // again once they are built.
                    return;
                }
            }
            else
            {
                top = _captionHeight + _headHeight;
            }
            Rectangle empty = new Rectangle(0, top, ClientSize.Width, ClientSize.Height - top - _bottomHeight);
            if (empty.Height > 0)
            {
                // The image is laid over the whole grid and shows where no row is drawn.
                e.Graphics.SetClip(empty);
                e.Graphics.DrawImage(_backGroundImage, ClientRectangle);
                e.Graphics.ResetClip();
            }
        }
    }
}
