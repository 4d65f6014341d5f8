/*
 * A WinForms user control that works as a design surface for a TblPrinter page. It paints the
 * page's background image and shapes, and turns mouse input into adding, box-selecting, moving and
 * resizing shapes. CreateBill or LoadBill must supply the page first; until then painting and
 * mouse handling return early. The selectShape field holds either a SelShape selection band or a
 * concrete shape. Mouse down chooses which one, moves with the button held resize it through its
 * ResizeFocus, and mouse up gathers the shapes the band encloses and returns to band mode.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValteZo.Print.TempletePrint
{
    public class TblPrintDesignerPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 选择结点改变
        /// </summary>
        public event EventHandler SelectNodeChanged;
        /// <summary>
        /// 添加结点
        /// </summary>
        public event EventHandler AddedNode;
        /// <summary>
        /// Starts in box-select mode. If a non-SelShape is assigned through SelectedShape, the next
        /// left click adds that shape to the page at the click point.
        /// </summary>
        private ShapeBase selectShape = new SelShape();
        private TblPrinter _billPrint;
        /// <summary>
        /// Checked only in OnMouseDown, after the right-click menu, so the menu still opens while
        /// locked.
        /// </summary>
        private bool _Lock = false;
        public TblPrintDesignerPanel()
        {
            // UserPaint lets OnPaint draw the whole surface, and Selectable lets the control take
            // focus.
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.Selectable, true);
            InitializeComponent();
        }

        public TblPrinter BillPrint
        {
            get
            {
                return _billPrint;
            }
        }

        public void CreateBill()
        {
            _billPrint = new TblPrinter();
            // The page is A4 (210 x 297 mm), converted to pixels by MillimeterToPixel.
            _billPrint.Width = TblPrinter.MillimeterToPixel(210);
            _billPrint.Height = TblPrinter.MillimeterToPixel(297);
            // The control follows the page size only when SizeChanged fires; this method does not
            // resize the control itself.
            _billPrint.SizeChanged += new EventHandler(_billPrint_SizeChanged);
        }

        private void _billPrint_SizeChanged(object sender, EventArgs e)
        {
            this.Size = new Size(_billPrint.Width, _billPrint.Height);
        }

        public void LoadBill(TblPrinter bp)
        {
            _billPrint = bp;
            // The loaded page gets the same size handler as a new one, so later size changes
            // resize the control.
            _billPrint.SizeChanged += new EventHandler(_billPrint_SizeChanged);
        }

        public ShapeBase SelectedShape
        {
            get
            {
                return selectShape;
            }
            set
            {
                selectShape = value;
            }

        }

        public bool Lock
        {
            get
            {
                return _Lock;
            }
            set
            {
                _Lock = value;
            }
        }
        /// <summary>
        /// 获得当前形状
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public ShapeBase getCurrentShape(int x, int y)
        {
            // Walks backwards because later shapes are painted on top, so the topmost shape under
            // the point wins. Returns null when no shape's AllFocus area contains the point.
            for (int i = _billPrint.Shapes.Count - 1; i >= 0; i--)
            {
                ShapeBase tt = _billPrint.Shapes[i];
                if (tt.AllFocus().Contains(x, y))
                    return tt;
            }
            return null;
        }
        /// <summary>
        /// 全部不选中
        /// </summary>
        private void UnSelectAll()
        {
            // Clears only each shape's own flag; a SelShape's SelectedShapes list is not emptied
            // here.
            foreach (ShapeBase tt in _billPrint.Shapes)
                tt.Selected = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_billPrint == null)
                return;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // Drawing order matters: white fill, the background image stretched to the page size,
            // then shapes in list order, so later shapes cover earlier ones.
            e.Graphics.Clear(Color.White);//首先画背景
            if (_billPrint.BackGroupImage != null)
            {
                e.Graphics.DrawImage(_billPrint.BackGroupImage, 0, 0, _billPrint.Width, _billPrint.Height);
            }

            foreach (ShapeBase tt in _billPrint.Shapes)
            {
                tt.Draw(e.Graphics);
            }

            // Drawn last so the selection band overlays the shapes; it is drawn only while
            // Selected.
            if (selectShape != null && selectShape.Selected)
                selectShape.Draw(e.Graphics);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

        }

        private bool isMouseDown = false;
        private int x;
        private int y;
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Reset before the page check so the drag state always ends on release.
            isMouseDown = false;
            if (_billPrint == null)
                return;
            if (selectShape is SelShape)
            {
                //如果是选择多个(框选择）
                SelShape ss = selectShape as SelShape;
                foreach (ShapeBase tt in _billPrint.Shapes)
                {
                    // A shape joins the group only if its whole AllFocus area lies inside the
                    // band, not if it just overlaps.
                    if (selectShape.AllFocus().Contains(tt.AllFocus()))
                    {
                        tt.Selected = true;//选中
                        ss.SelectedShapes.Add(tt);//将选择内的放到list中
                    }
                }
                // When something was boxed, the band's focus switches to whole-area moving, so the
                // next drag inside the group moves all of it.
                if (ss.SelectedShapes.Count > 0 && ss.ResizeFocus != null)
                {
                    ss.ResizeFocus.Cursor = Cursors.SizeAll;
                    ss.ResizeFocus.FocusType = focusType.All;
                }
            }
            else//否则
                selectShape = new SelShape();
            // Hides the band or the fresh SelShape so OnPaint stops drawing it; the boxed shapes
            // keep their own Selected flags.
            selectShape.Selected = false;
            this.Refresh();
            // The event's sender is the shape under the release point, or null over empty space.
            if (SelectNodeChanged != null)
                SelectNodeChanged(getCurrentShape(e.X, e.Y), null);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.BillPrint == null)
            {
                return;
            }
            // A locked layout also stops hover cursor changes, not just dragging.
            if (this.BillPrint.LockLayout)
            {
                return;
            }
            int X = e.X;
            int Y = e.Y;

            if (isMouseDown)
            {   //如果鼠标按下状态， 需要缩放或移动
                //主要是用鼠标滑动距离来实现缩放长宽
                selectShape.ResizeFocus.Resize(X - x, Y - y);
                // Deltas are incremental. For example, pressing at (100,50) and moving to (104,53)
                // calls Resize(4,3), then the anchor becomes (104,53), so the next move sends only
                // the new offset.
                x = X;
                y = Y;
                this.Refresh();
                this.Cursor = selectShape.ResizeFocus.Cursor;
            }
            else
            {   //如果鼠标没有按下（就是移动啊）
                // With the button up, a shape waiting to be placed follows the cursor.
                if (!(selectShape is SelShape))
                {
                    selectShape.MoveTo(X, Y);//如果不是框选择多个，选中的Shape跟随移动
                    this.Cursor = Cursors.Cross;
                }
                else
                {
                    ShapeBase current = getCurrentShape(X, Y);//获得当前被动作的shape
                    // Only a shape that is already selected reacts to hovering, and the cursor
                    // comes from its ResizeFocus.
                    if (current != null && current.Selected)//如果当前shape不空且被选中，换取鼠标并继续动作
                    {
                        current.MoveTo(X, Y);
                        this.Cursor = current.ResizeFocus.Cursor;
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                    }

                }
            }
        }
        /// <summary>
        /// 鼠标动作开始
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int X, Y;
            if (_billPrint == null)
                return;

            // A new menu is built on every right click. The click point rides in the item's Tag
            // and is read back in mnuAddLabel_Click.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                ContextMenuStrip mnu = new ContextMenuStrip();
                ToolStripMenuItem mnuAddLabel = new ToolStripMenuItem();
                mnuAddLabel.Text = "添加Label";
                mnuAddLabel.Tag = e.Location;
                mnuAddLabel.Click += new EventHandler(mnuAddLabel_Click);
                mnu.Items.Add(mnuAddLabel);
                mnu.Show(this, e.Location);
                return;
            }
            if (this.BillPrint.LockLayout)
            {
                return;
            }
            if (_Lock)
            {
                return;
            }
            X = e.X;
            Y = e.Y;
            isMouseDown = true;

            x = X;
            y = Y;
            // Places the waiting shape: it is added to the page, anchored at the click, selected,
            // and announced through AddedNode with the shape as sender. Dragging then resizes it,
            // and mouse up switches back to a new SelShape.
            if (!(selectShape is SelShape))
            {
                UnSelectAll();
                _billPrint.Shapes.Add(selectShape);
                selectShape.SetStartPoint(X, Y);
                selectShape.Selected = true;
                if (AddedNode != null)
                    AddedNode(selectShape, null);

            }
            else
            {
                // A click on empty space starts a new selection band at that point.
                if (getCurrentShape(X, Y) == null)
                {
                    UnSelectAll();
                    selectShape = new SelShape(X, Y);
                    selectShape.Selected = true;
                    selectShape.SetStartPoint(X, Y);
                }
                else
                {//选中Shape
                    if (selectShape is SelShape)
                    {
                        // A click on a shape outside the current boxed group replaces the
                        // selection with that shape alone.
                        if ((selectShape as SelShape).SelectedShapes.Count == 0 || !(selectShape as SelShape).SelectedShapes.Contains(getCurrentShape(X, Y)))
                        {
                            UnSelectAll();
                            selectShape = getCurrentShape(X, Y);
                            selectShape.MoveTo(X, Y);
                            selectShape.Selected = true;
                        }
                        else
                        {
                            // A click inside the boxed group re-anchors the band and keeps
                            // whole-area moving, so the drag moves the group.
                            selectShape.SetStartPoint(X, Y);
                            selectShape.ResizeFocus.FocusType = focusType.All;
                            selectShape.ResizeFocus.Cursor = Cursors.SizeAll;
                        }
                    }
                    else
                    {
                        selectShape = getCurrentShape(X, Y);
                        selectShape.MoveTo(X, Y);
                        selectShape.Selected = true;

                    }
                }
            }
        }

        void mnuAddLabel_Click(object sender, EventArgs e)
        {
            // The Point stored in Tag by OnMouseDown is where the menu was opened.
            Point p = (Point)((sender as ToolStripMenuItem).Tag);
            UnSelectAll();
            // The new label is a 50 x 20 cell anchored at the click point.
            cell l = new cell();
            l.Width = 50;
            l.Height = 20;
            l.Text = "Label";
            selectShape = l;
            _billPrint.Shapes.Add(l);
            selectShape.SetStartPoint(p.X, p.Y);
            selectShape.Selected = true;
            if (AddedNode != null)
                AddedNode(selectShape, null);
            // After AddedNode is raised, the selection is cleared and a fresh band is set at the
            // same point, so the new label is not left selected and the panel is back in
            // box-select mode.
            UnSelectAll();
            selectShape = new SelShape(p.X, p.Y);
            selectShape.Selected = true;
            selectShape.SetStartPoint(p.X, p.Y);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so the null check avoids
            // disposing nothing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TblPrintDesignerPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "TblPrintDesignerPanel";
            this.ResumeLayout(false);

        }
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
    }
}
