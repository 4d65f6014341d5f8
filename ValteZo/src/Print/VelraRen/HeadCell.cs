/*
 * Describes a row or column header of a Grid and edits the grid through it. Type and Index pick
 * either ColumnStyles[Index] or Rows[Index], and Size and RowType read and write that entry rather
 * than holding values of their own. ShowToLastPage does the same for row headers and keeps its own
 * field for column headers. ColumnHeaderCell overrides RowType only to hide it with
 * Browsable(false), and Size only to give it a column-width label.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace ValteZo.Print.VelraRen
{
    public class HeadCell
    {
        public enum HeadType
        {
            Row, Column
        };
     

        public HeadCell(Grid Grid)
        {
            ownGrid = Grid;
        }
        private Grid ownGrid = null;
        /// <summary>
        /// Bounds, Text, Index and Type are public fields set by callers; Index must be a valid
        /// position in the list that Type selects before any property is used.
        /// </summary>
        public Rectangle Bounds;
        public string Text;
        public int Index;
        public HeadType Type;
        [DisplayName("行高")]
        public virtual int Size
        {
            get
            {
                if (Type == HeadCell.HeadType.Column)
                {
                    return ownGrid.ColumnStyles[Index].Width;
                }
                else
                {
                    return ownGrid.Rows[Index].Height;
                }

            }
            set
            {
                if (Type == HeadType.Column)
                {
                    ownGrid.ColumnStyles[Index].Width = value;
                }
                else
                {
                    ownGrid.Rows[Index].Height = value;
                }
                // Both grid calls follow every size change made here; setSize below calls only
                // resetBound and leaves any Refresh to its caller.
                ownGrid.resetBound();
                ownGrid.Refresh();
            }

        }
        [DisplayName("输出类型")]
        public virtual RowType RowType
        {
            get
            {
                if (Type.Equals(HeadType.Column))
                {
                    // Column headers have no output type, so they report Unknow, and the setter
                    // ignores them.
                    return RowType.Unknow;
                }
                return ownGrid.Rows[Index].RowType;
            }
            set
            {
                if (Type.Equals(HeadType.Row))
                {
                    ownGrid.Rows[Index].RowType = value;
                    ownGrid.Refresh();
                }

            }
        }
        /// <summary>
        /// For row headers the getter reads the row instead, so this field decides the result only
        /// for column headers.
        /// </summary>
        private bool _ShowToLastPage = true;
        [DisplayName("最后一页是否显示")]
        public bool ShowToLastPage
        {
            get
            {

                if (Type.Equals(HeadType.Row))
                {
                    return ownGrid.Rows[Index].ShowToLastPage;
                }
                return _ShowToLastPage;
            }
            set
            {
                _ShowToLastPage = value;
                if (Type.Equals(HeadType.Row))
                {
                    ownGrid.Rows[Index].ShowToLastPage = value;
                    ownGrid.Refresh();
                }
            }
        }
        /// <summary>
        /// Adds a delta rather than setting a size, using only width for a column and only height
        /// for a row; setSize(5, 8) on a 70-wide column makes it 75 and ignores the 8.
        /// </summary>
        public void setSize(int width, int height)
        {
            if (Type.Equals(HeadType.Column))
            {
                ownGrid.ColumnStyles[Index].Width += width;
            }
            else
            {
                ownGrid.Rows[Index].Height += height;
            }
            ownGrid.resetBound();
        }


        public override string ToString()
        {
            // The label comes from RowType, so a column-type header, which reports Unknow, falls
            // to the default and gives an empty string.
            switch (RowType)
            {
                case RowType.PageHead:
                    return "页眉";
                case RowType.PageDetail:
                    return "明细";
                case RowType.PageFooter:
                    return "页脚";
                case RowType.ReportHader:
                    return "表头";
                case RowType.PaportFooter:
                    return "表尾";
                default:
                    return string.Empty;
            }
        }
    }

    public class ColumnHeaderCell : HeadCell
    {
        public ColumnHeaderCell(Grid gd) : base(gd) { }
        
        /// <summary>
        /// Hidden from the property browser because the base reports Unknow for column-type
        /// headers; both accessors only forward to the base.
        /// </summary>
        [Browsable(false)]
        public override RowType RowType
        {
            get
            {
                return base.RowType;
            }
            set
            {
                base.RowType = value;
            }
        }
        [DisplayName("列宽")]
        public override int Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                base.Size = value;
            }
        }
    }
}
