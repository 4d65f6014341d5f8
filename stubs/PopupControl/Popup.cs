// Stands in for the Popup class of the PopupControl library ("Simple pop-up control" by
// Lukasz Swiatkowski, CodeProject, LGPL), which no package registry serves. Only the members
// that ValteZo's TreeComBoBox uses are here: a ToolStripDropDown that hosts one control, can be
// resized by dragging its bottom-right corner, and is opened under its combo box.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PopupControl
{
    public class Popup : ToolStripDropDown
    {
        private const int GripSize = 14;
        private Control content;
        private ToolStripControlHost host;
        private bool resizing;
        private bool opening;
        private Point resizeStart;
        private Size sizeStart;

        public Popup(Control content)
        {
            this.content = content;
            host = new ToolStripControlHost(content);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            host.ControlAlign = ContentAlignment.TopLeft;
            this.Padding = Padding.Empty;
            this.AutoSize = false;
            this.DropShadowEnabled = false;
            this.Items.Add(host);
            this.Size = content.Size;
            content.MouseDown += content_MouseDown;
            content.MouseMove += content_MouseMove;
            content.MouseUp += content_MouseUp;
            content.Paint += content_Paint;
        }

        /// <summary>
        /// When true, dragging the bottom-right corner of the content resizes the popup.
        /// </summary>
        public bool Resizable { get; set; }

        /// <summary>
        /// When the popup last closed; a click on the combo box right after it closed must not
        /// reopen it.
        /// </summary>
        public DateTime LastClosedTimeStamp { get; private set; }

        /// <summary>
        /// Mono keeps no size given to a drop-down before it first opens; a side still 0 then
        /// takes the default size.
        /// </summary>
        protected override void OnOpening(CancelEventArgs e)
        {
            if (this.Width == 0 || this.Height == 0)
            {
                this.Size = new Size(this.Width > 0 ? this.Width : content.Width, this.Height > 0 ? this.Height : content.Height);
            }
            opening = true;
            base.OnOpening(e);
        }

        protected override void OnOpened(EventArgs e)
        {
            opening = false;
            base.OnOpened(e);
        }

        /// <summary>
        /// Mono raises the hosted TreeView's AfterSelect when the popup first shows it, and the
        /// combo box closes the popup on every selection: a close asked while opening is ignored.
        /// </summary>
        protected override void OnClosing(ToolStripDropDownClosingEventArgs e)
        {
            if (opening && e.CloseReason == ToolStripDropDownCloseReason.CloseCalled)
            {
                e.Cancel = true;
            }
            base.OnClosing(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (host != null)
            {
                host.Size = this.Size;
            }
        }

        protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
        {
            LastClosedTimeStamp = DateTime.Now;
            base.OnClosed(e);
        }

        /// <summary>
        /// Opens the popup under the control, at least as wide as it.
        /// </summary>
        public void Show(Control control)
        {
            if (this.Width < control.Width)
            {
                this.Width = control.Width;
            }
            Point p = control.PointToScreen(new Point(0, control.Height));
            Rectangle screen = Screen.FromControl(control).WorkingArea;
            if (p.Y + this.Height > screen.Bottom)
            {
                p.Y -= this.Height + control.Height;
            }
            this.Show(p);
        }

        private bool onGrip(Point p)
        {
            return Resizable && p.X >= content.Width - GripSize && p.Y >= content.Height - GripSize;
        }

        private void content_Paint(object sender, PaintEventArgs e)
        {
            if (Resizable)
            {
                ControlPaint.DrawSizeGrip(e.Graphics, content.BackColor,
                    new Rectangle(content.Width - GripSize, content.Height - GripSize, GripSize, GripSize));
            }
        }

        private void content_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && onGrip(e.Location))
            {
                resizing = true;
                resizeStart = Control.MousePosition;
                sizeStart = this.Size;
            }
        }

        private void content_MouseMove(object sender, MouseEventArgs e)
        {
            if (resizing)
            {
                Point p = Control.MousePosition;
                this.Size = new Size(Math.Max(40, sizeStart.Width + p.X - resizeStart.X),
                    Math.Max(40, sizeStart.Height + p.Y - resizeStart.Y));
            }
            else
            {
                content.Cursor = onGrip(e.Location) ? Cursors.SizeNWSE : Cursors.Default;
            }
        }

        private void content_MouseUp(object sender, MouseEventArgs e)
        {
            resizing = false;
        }
    }
}
