/*
 * Represents one grid row: its cells, a height, an output type, and a flag for showing it on the
 * last page. The three settings carry NodeAttrib names and defaults for XML storage. RowIndex is
 * not stored; each read looks the row up in the owning grid's Rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace ValteZo.Print.VelraRen
{
    public class Row
    {
       public   List<Cell> Cells = new List<Cell>();
        public Grid ownGrid;
        public Row(Grid grid)
        {
            ownGrid = grid;
        }


        public int RowIndex
        {
            get
            {
                return ownGrid.Rows.IndexOf(this);
            }
        }

        /// <summary>
        /// The setter stores any value as given, and the NodeAttrib default of 20 matches this
        /// starting value.
        /// </summary>
        private int _Height = 20;
        [NodeAttrib("Height", 20)]
        public int Height
        {
            get
            {
                return _Height;
            }

            set
            {
                _Height = value;
            }
        }
        /// <summary>
        /// A new row starts as Unknow, which HeadCell.ToString turns into an empty label until a
        /// type is set.
        /// </summary>
        private RowType _RowType = RowType.Unknow;
        [NodeAttrib("RowType", RowType.Unknow)]
        public RowType RowType
        {
            get
            {
                return _RowType;
            }

            set
            {
                _RowType = value;
            }
        }
        /// <summary>
        /// Starts true, matching the NodeAttrib default below; HeadCell reads and writes this flag
        /// for row headers.
        /// </summary>
        private bool _ShowToLastPage = true;
        
        [DisplayName("最后一页是否显示")]
        [NodeAttrib("ShowToLastPage", true)]
        public bool ShowToLastPage
        {
            get
            {

                return _ShowToLastPage;
            }
            set
            {
                _ShowToLastPage = value;
            }
        }
    }
}
