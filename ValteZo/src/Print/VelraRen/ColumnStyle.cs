/*
 * Stores one grid column's width and finds its position by looking itself up in the owning grid's
 * ColumnStyles.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ValteZo.Print.VelraRen
{
    public class ColumnStyle
    {
        private Grid ownGrid = null;

        public ColumnStyle(Grid own)
        {
            ownGrid = own;

        }
        private int _Width = 70;
        [NodeAttrib("Width",70)]
        public int Width
        {
            get
            {
                return _Width;
            }
            set
            {
                // A negative width is ignored and the old width stays, so setting -5 on a 70-wide
                // column leaves 70.
                if(value<0)
                {
                    return;
                }
                _Width = value;
            }
        }
        public int ColumnIndex
        {
            get
            {
                return ownGrid.ColumnStyles.IndexOf(this);
            }
        }

    }
}
