/*
 * Models printable template items and the resize handles used to edit them. ResizeFocus pairs a
 * handle kind with a cursor and forwards resize requests to whoever subscribes to its FocusResize
 * event. ShapeBase keeps the owning printer, its print settings, position, name and item type. Its
 * drawing, moving and focus members do nothing and are meant to be overridden. getShape picks a
 * subclass by item type and wires it to its printer, and the XML methods pass the object to
 * XmlNodeActionHelp for writing and reading.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using System;
using ValteZo.Print.VelraRen;

namespace ValteZo.Print.TempletePrint
{
    public class ResizeFocus
    {
        /// <summary>
        /// The cursor is marked to be left out of serialization, so only the handle kind is kept.
        /// </summary>
        [NonSerialized]
        Cursor _cursor;
        focusType _focusType;

        public ResizeFocus()
        { }
        public ResizeFocus(focusType type, Cursor c)
        {
            _focusType = type;
            _cursor = c;
        }

        public Cursor Cursor
        {
            get { return _cursor; }
            set { _cursor = value; }
        }
        public focusType FocusType
        {
            get { return _focusType; }
            set { _focusType = value; }
        }

        public event FocusResizeHandler FocusResize;
        /// <summary>
        /// Raises FocusResize with this handle as sender, and does nothing when no handler is
        /// attached.
        /// </summary>
        public void Resize(int x, int y)
        {
            if (FocusResize != null) FocusResize(this, x, y);
        }
    }




    public class ShapeBase : IXmlAction
    {
        public TblPrinter OwnerPrinter;
        public ITblPrintSeting pntSeting;

        protected ShapeItemType _ItemType = ShapeItemType.Unknow;
        [NodeAttrib("ItemType", ShapeItemType.Unknow)]
        public virtual ShapeItemType ItemType
        {
            get { return _ItemType; }
            set { _ItemType = value; }
        }



        protected int _x;
        [System.ComponentModel.Category("位置")]
        [NodeAttrib("X", 0)]
        public virtual int X
        {
            get { return _x; }
            set { _x = value; }
        }

        protected int _y;
        [System.ComponentModel.Category("位置")]
        [NodeAttrib("Y", 0)]
        public virtual int Y
        {
            get { return _y; }
            set { _y = value; }
        }

        private string _Name;
        [NodeAttrib("Name", "")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }



        protected int _MinWidth = 2;
        public virtual void SetStartPoint(int x, int y)
        {

        }

        public virtual void Draw(Graphics g)
        {

        }

        protected ResizeFocus resizeFocus;

        /// <summary>
        /// Builds a 5 by 5 hit square centred on p; for p = (10, 10) it spans x and y from 8 to 12.
        /// </summary>
        protected Rectangle getFocusRect(Point p)
        {
            return new Rectangle(p.X - 2, p.Y - 2, 5, 5);
        }

        /// <summary>
        /// The base shape has no handles and returns Rectangle.Empty.
        /// </summary>
        public virtual Rectangle AllFocus()
        {
            return Rectangle.Empty;
        }

        public virtual void MoveTo(int x, int y)
        {
        }
        [Browsable(false)]
        public ResizeFocus ResizeFocus
        {
            get { return resizeFocus; }
            set { resizeFocus = value; }
        }


        protected bool _Selected;
        public virtual bool Selected
        {
            get
            { return _Selected; }
            set { _Selected = value; }
        }
        /// <summary>
        /// Its parameters match how Resize raises FocusResize; the base shape ignores the call.
        /// </summary>
        public virtual void resizeFocus_FocusResize(ResizeFocus sender, int x, int y)
        {

        }


        /// <summary>
        /// ownContainer must not be null, because its pntSetting is read after any type is matched.
        /// </summary>
        public static ShapeBase getShape(ShapeItemType type, TblPrinter ownContainer)
        {
            // Created first so that any unlisted type, Unknow included, yields a plain blank
            // shape.
            ShapeBase rt = new ShapeBase();
            if (type == ShapeItemType.Cell)
            {
                rt = new cell();
            }
            else if (type == ShapeItemType.Field)
            {
                rt = new FieldCell();
            }
            else if (type == ShapeItemType.ReportVar)
            {
                rt = new ReportVarCell();
            }
            else if (type == ShapeItemType.CommonVar)
            {
                rt = new CommonVarCell();
            }
            else
            {
                //空白单元格
            }
            rt.OwnerPrinter = ownContainer;
            rt.pntSeting = ownContainer.pntSetting;
            return rt;

        }



        public virtual XmlNode ToXmlNode(XmlDocument doc)
        {
            // Every subclass that does not override this is written under the node name "Cell".
            return XmlNodeActionHelp.WriteNodeForClass("Cell", this, doc);
        }
        public virtual void SetByXmlNode(XmlNode node)
        {
            XmlNodeActionHelp.WriteClassForNode(this, node);
        }

        public override string ToString()
        {
            return base.ToString();
        }

        public virtual void OnDoubleClick()
        { }
    }
}
