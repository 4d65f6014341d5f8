/*
 * Holds which of a cell's four edges get a border line, gives a short label for that combination,
 * draws the chosen edges onto a Graphics surface, and turns the four flags into an XML node named
 * Border or fills them from one. The flags are marked with NodeAttrib names and defaults for that
 * XML exchange.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;

namespace ValteZo.Print.VelraRen
{
    public class CellBorder
    {
        /// <summary>
        /// All four edges start on, so a new border is a full border and ToString gives the
        /// full-border label until a flag is cleared.
        /// </summary>
        private bool _left = true;
        private bool _right = true;
        private bool _top = true;
        private bool _bottom = true;
        [NodeAttrib("left",true)]
        public bool left { get => _left; set => _left = value; }
        [NodeAttrib("right", true)]
        public bool right { get => _right; set => _right = value; }
        [NodeAttrib("top", true)]
        public bool top { get => _top; set => _top = value; }
        [NodeAttrib("bottom", true)]
        public bool bottom { get => _bottom; set => _bottom = value; }

        /// <summary>
        /// Only the all-off and all-on cases get their own labels; any mix, such as left and top
        /// only, falls through to the custom label.
        /// </summary>
        public override string ToString()
        {
            if (!left && !top && !right && !bottom)
            {
                return "无边框";
            }
            if (left && top && right && bottom)
            {
                return "全边框";
            }

            return "自定义";

        }

        public void Draw(Graphics g, Rectangle ContentBounds, Color borderColor,int BorderWidth)
        {
            // With every edge off, the method returns before any pen is created.
            if (!left && !top && !right && !bottom)
            {
                return;
            }
            using (Pen p = new Pen(borderColor))
            {

                // Each line runs along the rectangle's outer edge, so bottom and right use X +
                // Width and Y + Height; with bounds (10,10,50,20) the bottom line goes from
                // (10,30) to (60,30).
                p.Width = BorderWidth;
                if (top)
                    g.DrawLine(p, ContentBounds.X, ContentBounds.Y, ContentBounds.X + ContentBounds.Width, ContentBounds.Y);
                if (bottom)
                    g.DrawLine(p, ContentBounds.X, ContentBounds.Y + ContentBounds.Height, ContentBounds.X + ContentBounds.Width, ContentBounds.Y + ContentBounds.Height);
                if (left)
                    g.DrawLine(p, ContentBounds.X, ContentBounds.Y, ContentBounds.X, ContentBounds.Y + ContentBounds.Height);
                if (right)
                    g.DrawLine(p, ContentBounds.X + ContentBounds.Width, ContentBounds.Y, ContentBounds.X + ContentBounds.Width, ContentBounds.Y + ContentBounds.Height);
            }

        }


        public virtual XmlNode ToXmlNode(XmlDocument doc)
        {
            // Both directions go through XmlNodeActionHelp: this call builds the node from the
            // instance, and SetByXmlNode below hands a node to the same helper to fill this
            // instance.
            return XmlNodeActionHelp.WriteNodeForClass("Border", this, doc);
        }
        public virtual void SetByXmlNode(XmlNode node)
        {
            XmlNodeActionHelp.WriteClassForNode(this, node);
        }
    }
}
