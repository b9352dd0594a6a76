using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Obvilia
{
    /// <summary>
    /// Moves the borderless form that holds a control while the left button drags it. Only plain
    /// mouse events are used: the offset between the cursor and the form is kept on MouseDown and
    /// the form follows the cursor on MouseMove. A click or double-click without movement leaves
    /// the form where it is, so those events still reach the form's handlers.
    /// </summary>
    internal static class Dragable
    {
        /// <summary>
        /// Shared by every draggable control, so one drag runs at a time; the pressed control keeps
        /// the mouse until release.
        /// </summary>
        private static Point _offset;
        private static bool _dragging = false;

        public static void MouseDown(Control ctrl, MouseEventArgs e)
        {
            Form form = ctrl.FindForm();
            if (e.Button == MouseButtons.Left && form != null)
            {
                // Screen offset from the form's corner to the cursor: cursor (500,300) with form
                // at (400,250) gives (100,50), and a cursor at (520,310) then puts the form at
                // (420,260).
                _offset = new Point(Cursor.Position.X - form.Left, Cursor.Position.Y - form.Top);
                _dragging = true;
            }
        }

        public static void MouseMove(Control ctrl, MouseEventArgs e)
        {
            Form form = ctrl.FindForm();
            // Also needs the left button still down, so moves after a release the control never
            // saw do not drag the form.
            if (_dragging && e.Button == MouseButtons.Left && form != null)
            {
                form.Location = new Point(Cursor.Position.X - _offset.X, Cursor.Position.Y - _offset.Y);
            }
        }

        public static void MouseUp()
        {
            _dragging = false;
        }
    }

    public class DragablePanel : Panel
    {
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Dragable.MouseDown(this, e);
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            Dragable.MouseMove(this, e);
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Dragable.MouseUp();
            base.OnMouseUp(e);
        }
    }

    public class DragableLabel : Label
    {
        public DragableLabel(IContainer container)
        {
            // Registered with the container so it is disposed with it.
            container.Add(this);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Dragable.MouseDown(this, e);
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            Dragable.MouseMove(this, e);
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Dragable.MouseUp();
            base.OnMouseUp(e);
        }
    }

    public class DragableLayoutPanelInPanel : TableLayoutPanel
    {
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Dragable.MouseDown(this, e);
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            Dragable.MouseMove(this, e);
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Dragable.MouseUp();
            base.OnMouseUp(e);
        }
    }

    public class DragableLableInPanel : Label
    {
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Dragable.MouseDown(this, e);
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            Dragable.MouseMove(this, e);
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Dragable.MouseUp();
            base.OnMouseUp(e);
        }
    }
}
