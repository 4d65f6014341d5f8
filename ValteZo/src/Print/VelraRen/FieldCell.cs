/*
 * Cell bound to a data column. At print time it renders the current data row's value, formatted by
 * the column's data type, or an aggregate from the grid through getTotal. In the designer a
 * right-click menu lists every column of each report source, and picking one fills FieldName, the
 * caption text and DisplayFormat. A column typed as Image is drawn as a picture instead of text,
 * and getContentHeith measures the text height a row needs for a given width.
 */
using ValteZo.Common;
using System;
using ValteZo.Print.TempletePrint;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValteZo.Print.VelraRen
{
    public class FieldCell : Cell
    {
        string _TableName;

        public FieldCell(Row row) : base(row) { _CellType = ValteZo.Print.VelraRen.CellType.Field; }

        FunType _FunType;
        bool _IsCNUCase;

        string _FieldName = "";
        [NodeAttrib("FieldName", "")]
        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }
        public string TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [NodeAttrib("Text", null)]
        public override string Text
        {
            get
            {
                return base.Text;

            }
            set
            {
                base.Text = value;
            }
        }

      
        /// <summary>
        /// Shown in the property grid; a non-empty Format takes precedence over the format derived
        /// from DisplayFormat in getPrintText.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [NodeAttrib("Format", null)]
        public override string Format
        {
            get
            {
                return base.Format;
            }
            set
            {
                base.Format = value;
            }
        }

        string _DisplayFormat = "";
        [System.ComponentModel.Editor(typeof(PropertyCustomUIList), typeof(System.Drawing.Design.UITypeEditor))]
        [NodeAttrib("DisplayFormat", "")]
        public string DisplayFormat
        {
            get
            {
                // Each read reloads the shared static choice list, so the list editor offers these
                // keys.
                PropertyCustomUIList.ListArray = new object[] { "Date", "Int", "NumDigit1", "NumDigit2", "NumDigit3", "NumUnitPrice", "NumQty", "NumAmount", "NumOther" };

                return _DisplayFormat;
            }
            set { _DisplayFormat = value; }
        }

        [NodeAttrib("FunType", FunType.无定义)]
        public FunType FunType
        {
            get { return _FunType; }
            set
            {
                _FunType = value;
            }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }
        /// <summary>
        /// Builds a new menu on every right-click, with one submenu per report source and one item
        /// per column. Each item is tagged with its FieldColumn for item_Click.
        /// </summary>
        public override void OnMouseRightClick(int x, int y)
        {
            base.OnMouseRightClick(x, y);
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (BestReportSource source in ownGrid.BestReportAction.ReportSource)
            {
                ToolStripMenuItem menu1 = new ToolStripMenuItem(source.Caption);
                foreach (FieldColumn column in source.Columns.Values)
                {
                    ToolStripMenuItem menu2 = new ToolStripMenuItem(column.Caption);
                    menu2.Tag = column;
                    menu2.Click += new EventHandler(item_Click);
                    menu1.DropDown.Items.Add(menu2);
                }
                menu.Items.Add(menu1);
            }
            menu.Show(ownGrid.Designner, x, y);


        }

        void item_Click(object sender, EventArgs e)
        {


            ToolStripMenuItem menu = sender as ToolStripMenuItem;
            FieldColumn column = menu.Tag as FieldColumn;
            // Binds the cell to the chosen column. The caption, prefixed with "#", becomes the
            // designer text, and the column's DisplayFormat is copied over.
            FieldName = column.FieldName;
            Text = "#" + column.Caption;
            DisplayFormat = column.DisplayFormat;
        }

        protected override string getPrintText()
        {
            // An explicit Format wins; DisplayFormat is mapped through DataFormat.GetFormat only
            // when Format is empty.
            string format = this.Format;

            if (string.IsNullOrEmpty(format))
            {
                format = DataFormat.GetFormat(_DisplayFormat);
            }
            // No data row means aggregate only. 无定义 returns null; otherwise the total is spelled
            // out by convRMB when IsCNUCase is set, or formatted with format.
            if (this.dataRow == null)
            {
                if (this._FunType.Equals(FunType.无定义)) { return null; }
                decimal amount = this.ownGrid.getTotal(this.ownRow.RowType, _FieldName, this._FunType, format);//反填数据
                string Text = amount.ToString();

                if (this.IsCNUCase)
                {
                    Text = CommonUtils.convRMB(amount);
                    return string.Format(this._StringFormat, Text);
                }
                return string.Format(this._StringFormat, amount.ToString(format));
            }
            else
            {
                if (_FunType.Equals(FunType.无定义))
                {
                    string strdata = "";

                    // An empty FieldName prints StringFormat around an empty string.
                    if (!string.IsNullOrEmpty(FieldName))
                    {
                        if (dataRow.Table.Columns.Contains(FieldName))
                        {
                            strdata = dataRow[FieldName].ToString().Trim();
                            // DBNull returns an empty string without StringFormat, and strdata
                            // from the line above is dropped.
                            if (dataRow[FieldName] == DBNull.Value)
                            {
                                return string.Empty;
                            }
                            // For every data type other than 文本 this test is true, so the switch
                            // runs. The switch has no case for 文本, so text values stay trimmed as
                            // read, and so do types the switch does not list.
                            if (!((string.IsNullOrEmpty(strdata) || string.IsNullOrEmpty(format) || (this._DataType == ColumnDataType.自增列)) && (this._DataType == ColumnDataType.文本)))
                            {
                                switch (this._DataType)
                                {
                                    case ColumnDataType.日期:
                                        {
                                            // Dates use the resolved format; 日期时间 ignores it and
                                            // always uses "yyyy-MM-dd HH:mm".
                                            strdata = dataRow[FieldName] != DBNull.Value ? ((DateTime)CommonUtils.cDateTime(dataRow[FieldName])).ToString(format) : "";
                                            break;
                                        }
                                    case ColumnDataType.日期时间:
                                        {
                                            strdata = dataRow[FieldName] != DBNull.Value ? ((DateTime)CommonUtils.cDateTime(dataRow[FieldName])).ToString("yyyy-MM-dd HH:mm") : "";
                                            break;
                                        }
                                    case ColumnDataType.数值:
                                        {
                                            // Numbers go through cDecimal and then the format:
                                            // 3.456 with "0.00" gives "3.46".
                                            decimal num2 = CommonUtils.cDecimal(dataRow[FieldName]);
                                            strdata = num2.ToString(format);

                                            break;
                                        }
                                }
                            }

                        }
                        else
                        {
                            // A field name that is not in the row's table prints "***".
                            return "***";
                        }
                    }

                    return string.Format(this._StringFormat, strdata);
                }
                else
                {
                    // Same aggregate handling as the branch without a row.
                    decimal amount = this.ownGrid.getTotal(this.ownRow.RowType, _FieldName, this._FunType, format);//反填数据
                    string Text = amount.ToString();

                    if (this.IsCNUCase)
                    {
                        Text = CommonUtils.convRMB(amount);
                        return string.Format(this._StringFormat, Text);
                    }
                    return string.Format(this._StringFormat, amount.ToString(format));
                }
            }
        }

        /// <summary>
        /// Sets dataRow to row as a side effect; getPrintText reads it, and it stays set
        /// afterwards. Text is measured within width minus 5, and 4 is added to the height, so a
        /// measured 30.2 returns 34.
        /// </summary>
        internal int getContentHeith(DataRow row, int width, Graphics g)
        {
            dataRow = row;

            return Convert.ToInt32(g.MeasureString(getPrintText(), this.Font, width - 5).Height) + 4;

        }

        [NodeAttrib("IsCNUCase", false)]
        public bool IsCNUCase
        {
            get { return _IsCNUCase; }
            set
            {
                _IsCNUCase = value;
            }
        }


        public override void Print(Graphics g, DrawCellEvent e)
        {

            // With a row whose table lacks FieldName, nothing is drawn at all.
            if ((dataRow != null) && !dataRow.Table.Columns.Contains(FieldName))
            {
                return;
            }
            // No row, or a column whose DataType is not exactly Image, takes the normal text
            // drawing of the base class.
            if ((dataRow == null) || (dataRow.Table.Columns[FieldName].DataType != typeof(Image)))
            {
                base.Print(g, e);
            }
            else
            {
                Image image = null;

                if (dataRow[FieldName] != DBNull.Value)
                {
                    image = (Image)dataRow[FieldName];
                }
                // Merged cells draw nothing here.
                if (!IsMerge)
                {
                    // Print bounds are shifted by the grid's left and top margins to reach page
                    // coordinates.
                    Rectangle printBounds = this.PrintBounds;
                    printBounds.X += this.ownGrid.LeftMargin;
                    printBounds.Y += this.ownGrid.TopMargin;

                    RectangleF rf = new RectangleF((float)printBounds.X, (float)printBounds.Y, (float)printBounds.Width, (float)printBounds.Height);
                    // The fill area is shrunk by 0.5 on each side, while the border is drawn on
                    // the unshrunk rectangle.
                    rf.Inflate(-0.5f, -0.5f);
                    using (Brush brush = new SolidBrush(this.FillColor))
                    {
                        g.FillRectangle(brush, rf);
                    }
                    if (this.BorderColor != Color.Empty)
                    {
                        using (Pen pen = new Pen(this.BorderColor))
                        {
                            pen.Width = (float)this.BorderWidth;
                            g.DrawRectangle(pen, printBounds);
                        }
                    }
                    if (image != null)
                    {
                        DrawImage(g, image, printBounds, this.Align);
                    }
                    if (this.Line_Bottom)
                    {
                        g.DrawLine(Pens.Black, rf.X, rf.Y + rf.Height, rf.X + rf.Width, rf.Y + rf.Height);
                    }
                }
            }
        }

        protected void DrawImage(Graphics g, Image image, Rectangle r, ContentAlignment align)
        {
            Rectangle rRender = CalcImageRenderBounds(image, r, align);
            // This overload scales the image to fill the cell's full print bounds r.
            g.DrawImage(image, r);
        }

        /// <summary>
        /// Places a w×h image inside r with an inset of 2 on the left and top and 4 on the right
        /// and bottom. For r = (10, 20, 100, 50) and a 30×10 image: right gives x = 10 + 96 - 30 =
        /// 76, centre gives 45, left gives 12; bottom gives y = 56, top 22, middle 40.
        /// </summary>
        protected Rectangle CalcImageRenderBounds(Image image, Rectangle r, ContentAlignment align)
        {
            Size size = image.Size;
            int x = r.X + 2;
            int y = r.Y + 2;
            if ((align == ContentAlignment.BottomRight) || (align == ContentAlignment.MiddleRight) || (align == ContentAlignment.TopRight))
            {
                x = r.X + (r.Width - 4) - size.Width;
            }
            else
            {
                switch (align)
                {
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.BottomCenter:
                    case ContentAlignment.TopCenter:
                        x = r.X + ((r.Width - size.Width) / 2);
                        break;
                }
            }
            if ((align == ContentAlignment.BottomRight) || (align == ContentAlignment.BottomLeft) || (align == ContentAlignment.BottomCenter))
            {
                y = (r.Y + r.Height) - 4 - size.Height;
            }
            else if ((align == ContentAlignment.TopRight) || (align == ContentAlignment.TopLeft) || (align == ContentAlignment.TopCenter))
            {
                y = r.Y + 2;
            }
            else
            {
                y = r.Y + ((r.Height - size.Height) / 2);
            }
            return new Rectangle(x, y, size.Width, size.Height);
        }
    }
}
