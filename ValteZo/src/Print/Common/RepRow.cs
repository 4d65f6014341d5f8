/*
 * Models one printed report line with up to three optional text items in left, middle and right
 * slots, each drawn at its own Location. Callers pass page numbers in through SetPageInfo before
 * Draw, so each item can swap page markers in its text for real numbers. An item with no Size
 * draws from a point; otherwise it draws inside a box.
 */
using System;
using System.Drawing;


namespace ValteZo.Print.Common
{
    /// <summary>
    /// 代表报表中的某行
    /// </summary>
    public class RepRow
    {

        private bool _hasCalculate = true;
        public bool hasCalculate
        {
            get { return _hasCalculate; }
            set { _hasCalculate = value; }
        }

        public RepRow()
        {
        }

        private RepItem _LeftItem;

        private RepItem _MiddItem;

        private RepItem _RightItem;
        /// <summary>
        /// Pushes the current page and the total page count into each slot that is set, skipping
        /// empty ones. Until this is called, items report page 1 of 1.
        /// </summary>
        public void SetPageInfo(int Page, int PageCount)
        {
            if (_LeftItem != null)
            {
                _LeftItem.CurrentPage = Page;
                _LeftItem.Pages = PageCount;
            }
            if (_MiddItem != null)
            {
                _MiddItem.CurrentPage = Page;
                _MiddItem.Pages = PageCount;
            }
            if (_RightItem != null)
            {
                _RightItem.CurrentPage = Page;
                _RightItem.Pages = PageCount;
            }
        }
        /// <summary>
        /// Draws the slots in left, middle, right order; null slots are skipped, so an empty row
        /// draws nothing.
        /// </summary>
        public void Draw(Graphics g)
        {
            if (_LeftItem != null)
            {
                _LeftItem.Draw(g);
            }
            if (_MiddItem != null)
            {
                _MiddItem.Draw(g);
            }
            if (_RightItem != null)
            {
                _RightItem.Draw(g);
            }
        }

        public RepItem LeftItem
        {
            get { return _LeftItem; }
            set
            {
                _LeftItem = value;
            }
        }

        public RepItem MiddItem
        {
            get { return _MiddItem; }
            set
            {
                _MiddItem = value;
            }
        }

        public RepItem RightItem
        {
            get
            {
                return _RightItem;
            }
            set
            {
                _RightItem = value;
            }
        }
    }

    public class RepItem
    {
        public Point Location = new Point();
        public Size Size = new System.Drawing.Size();
        private string _Text = "";
        public Font Font = new System.Drawing.Font("宋体", 12);
        public Color ForeColor = Color.Black;
        public StringAlignment Align = StringAlignment.Near;
        internal int CurrentPage = 1;
        internal int Pages = 1;

        public RepItem()
        {
        }

        public string Text
        {
            get
            {
                return _Text;
            }
            // Null is stored as an empty string so Draw never works on null text.
            set
            {
                if (value == null)
                {
                    _Text = "";
                }
                else
                {
                    _Text = value;
                }
            }
        }

        public void Draw(Graphics g)
        {
            StringFormat f = new StringFormat();
            f.Alignment = Align;
            f.LineAlignment = StringAlignment.Center;
            Size tmpSize = Size;
            SolidBrush _fontBrush = new SolidBrush(ForeColor);
            //计算实际输出的文本
            string tmpTxt = _Text.ToString();
            // Markers are replaced only in non-empty text. For example, on page 3 of 7 the
            // GridReport page-number marker becomes 3 and the page-count marker becomes 7.
            if (tmpTxt.Length > 0)
            {
                tmpTxt = tmpTxt.Replace(GridReport.PAGENUM, CurrentPage.ToString());
                tmpTxt = tmpTxt.Replace(GridReport.PAGES, Pages.ToString());
            }
            // A zero Size means no box was set, so the text is anchored at Location with no
            // wrapping. Otherwise it is laid out in a box 2 pixels narrower than Size and centred
            // vertically. A width of 100 gives a 98-pixel box.
            if (!Size.Equals(Size.Empty))
            {
                tmpSize.Width -= 2;
                g.DrawString(tmpTxt, Font, _fontBrush, new Rectangle(Location, tmpSize), f);
            }
            else
            {
                g.DrawString(tmpTxt, Font, _fontBrush, Location, f);
            }
            f.Dispose();
            _fontBrush.Dispose();
        }
    }
}
