using System.Drawing;
using System.Windows.Forms;

namespace FlatTabControl
{
    /// <summary>
    /// A tab control with flat tabs: the selected tab shows the skin image fsBackGroundImage,
    /// the others myBackColor.
    /// </summary>
    public class FlatTabControl : TabControl
    {
        private Image _backGroundImage;
        private Color _backColor = SystemColors.Control;

        public FlatTabControl()
        {
            // Owner drawing is what makes OnDrawItem run; without it the system draws the tabs.
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        public Image fsBackGroundImage
        {
            get { return _backGroundImage; }
            set { _backGroundImage = value; Invalidate(); }
        }

        public Color myBackColor
        {
            get { return _backColor; }
            set { _backColor = value; Invalidate(); }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Rectangle tab = GetTabRect(e.Index);
            // A selected tab with no image falls back to myBackColor like the others.
            if (e.Index == SelectedIndex && _backGroundImage != null)
            {
                e.Graphics.DrawImage(_backGroundImage, tab);
            }
            else
            {
                // A new brush is made and disposed for each tab, so myBackColor changes show at
                // once.
                using (Brush back = new SolidBrush(_backColor))
                {
                    e.Graphics.FillRectangle(back, tab);
                }
            }
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, tab, ForeColor);
            base.OnDrawItem(e);
        }
    }
}
