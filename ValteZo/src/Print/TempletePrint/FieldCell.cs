/*
 * Prints a data field's value for one row, or an aggregate of that field when no row is attached.
 * The caller assigns dataRow (getContentHeith does this while measuring), and outside the designer
 * it also sets the Top and Height fields that place the cell vertically. getPrintText then formats
 * the row value by DataType and Format, or asks OwnerPrinter.getTotal for a total over the current
 * page or all rows. A Format naming a digit place cuts a single digit out of the value, and
 * IsCNUCase can turn that digit into an uppercase numeral.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using ValteZo.Common;
using System.Drawing.Design;
using ValteZo.Print.VelraRen;

namespace ValteZo.Print.TempletePrint
{
    public class FieldCell : cell
    {
        public FieldCell() : base()
        {
            _ItemType = ShapeItemType.Field;
        }

        #region 属性
        /// <summary>
        /// The same name is used both as the column looked up in dataRow and as the field passed to
        /// OwnerPrinter.getTotal.
        /// </summary>
        private string _FieldName = "";
        private string _DisplayFormat = "";
        private string _TableName;
        private string _Format;
        private FunType _FunType;
        private FunRange _FunRange = FunRange.所有;
        protected ColumnDataType _DataType;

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

        [NodeAttrib("Text", null), Browsable(false)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        [NodeAttrib("Format", null), Browsable(true)]
        public string Format
        {
            get { return _Format; }
            set { _Format = value; }
        }


        [NodeAttrib("DisplayFormat", "")]
        [Editor(typeof(PropertyCustomUIList), typeof(UITypeEditor))]
        public string DisplayFormat
        {
            get {
                // Every read overwrites PropertyCustomUIList.ListArray, a static field shared
                // across instances, with these nine choices for the property grid's drop-down.
                PropertyCustomUIList.ListArray = new object[9] { "Date", "Int", "NumDigit1", "NumDigit2", "NumDigit3", "NumUnitPrice", "NumQty", "NumAmount", "NumOther" };
                return _DisplayFormat; 
            }
            set { _DisplayFormat = value; }
        }

        [NodeAttrib("FunType", FunType.无定义)]
        public FunType FunType
        {
            get { return _FunType; }
            set { _FunType = value; }
        }
        [NodeAttrib("FunRange", FunRange.所有)]
        public FunRange FunRange
        {
            get { return _FunRange; }
            set { _FunRange = value; }
        }

        [NodeAttrib("ColumnDataType", ColumnDataType.常规)]
        public ColumnDataType DataType
        {
            get { return _DataType; }
            set { _DataType = value; }
        }

        /// <summary>
        /// 格式化显示值
        /// </summary>
        /// <param name="value"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        private string getSpecFormatValue(string value, string format)
        {
            // Returns one digit of value picked by a place name, or "-1" when format is null or
            // names no place; an empty string means the place exists but the number has no digit
            // there. Integer digits are reversed into values so index 0 is the units digit, while
            // decimal digits keep their order. Example: value 1234.56 with 百 gives values 4,3,2,1
            // and returns 2; 角 returns 5, 分 returns 6 and 万 returns empty.
            if (format != null)
            {
                // IndexOf matches any substring of the place list. An empty or multi-character
                // format therefore passes this test, matches no branch below and falls through to
                // "-1".
                if ("万千百十元角分".IndexOf(format) != -1)
                {
                    int dotIndex = value.IndexOf(".");
                    string intValue = dotIndex >= 0 ? value.Substring(0, dotIndex) : value;
                    List<string> values = new List<string>();

                    // For a negative value the minus sign becomes the last entry, so -12 with 百
                    // gives values 2,1,- and returns "-".
                    for (int i = 0; i < intValue.Length; i++)
                        values.Insert(0, intValue.Substring(i, 1));


                    List<string> decValue = new List<string>();
                    intValue = dotIndex >= 0 ? value.Substring(dotIndex + 1) : "";
                    for (int i = 0; i < intValue.Length; i++)
                        decValue.Add(intValue.Substring(i, 1));

                    if (format == "万")
                    {
                        if (values.Count >= 5)
                            return values[4];
                        return "";
                    }
                    else if (format == "千")
                    {
                        if (values.Count >= 4)
                            return values[3];
                        return "";
                    }
                    else if (format == "百")
                    {
                        if (values.Count >= 3)
                            return values[2];
                        return "";
                    }
                    else if (format == "十")
                    {
                        if (values.Count >= 2)
                            return values[1];
                        return "";
                    }
                    else if (format == "元")
                    {
                        if (values.Count >= 1)
                            return values[0];
                        return "";
                    }
                    else if (format == "角")
                    {
                        if (decValue.Count > 0)
                            return decValue[0];
                        return "";
                    }
                    else if (format == "分")
                    {
                        if (decValue.Count > 1)
                            return decValue[1];
                        return "";
                    }
                }
            }
            return "-1";
        }

        /// <summary>
        /// 格式化显示值
        /// </summary>
        /// <param name="value"></param>
        /// <param name="format"></param>
        /// <param name="isCnUCase"></param>
        /// <returns></returns>
        private string getSpecFormatValue(string value, string format, bool isCnUCase)
        {
            // When isCnUCase is set, the single digit found is replaced by the character at the
            // same index in uppZero. "-1", an empty string and anything not found in zero, such as
            // a minus sign, come back unchanged.
            string valueStr = getSpecFormatValue(value, format);
            if (isCnUCase)
            {
                if (valueStr == "-1" || valueStr == "")
                    return valueStr;
                string zero = "9876543210", uppZero = "玖捌柒陆伍肆叁贰壹零";
                int pos = zero.IndexOf(valueStr);
                return pos < 0 ? valueStr : uppZero.Substring(pos, 1);
            }
            return valueStr;
        }
        protected override string getPrintText()
        {
            #region 格式化
            // An explicit Format wins; otherwise DisplayFormat is mapped through
            // DataFormat.GetFormat. The digit-place checks below test Format itself, not this
            // derived format.
            string format = Format;
            if (string.IsNullOrEmpty(format))
            {
                format = DataFormat.GetFormat(_DisplayFormat);
            }
            #endregion

            if (dataRow == null)
            {//合计项
                #region 合计项
                // With no row and no function there is nothing to total, so null is returned
                // instead of a formatted string.
                if (_FunType.Equals(FunType.无定义))
                {
                    return null;
                }
                bool isCurrentPage = false;
                // 本页 restricts getTotal to the current page; every other FunRange, including the
                // default 所有, passes false.
                if (FunRange == FunRange.本页)
                {
                    isCurrentPage = true;
                }
                decimal tmpTotal = CommonUtils.cDecimal(OwnerPrinter.getTotal(isCurrentPage, _FieldName, _FunType, format));
                string tmpValue = tmpTotal.ToString();
                // A digit-place Format returns the bare digit and skips TextFormat.
                string strValue = getSpecFormatValue(tmpValue, Format, IsCNUCase);
                if (strValue != "-1")
                {
                    return strValue;
                }
                if (IsCNUCase)
                {
                    // convRMB receives the decimal total, not a formatted string, so format has no
                    // effect in this case.
                    tmpValue = CommonUtils.convRMB(tmpTotal);
                    return string.Format(_TextFormat, tmpValue);
                }
                else
                {
                    return string.Format(_TextFormat, tmpTotal.ToString(format));
                }

                #endregion
            }

            // Digit-place formats are checked first for detail rows too, on the raw ToString of
            // the column value.
            string isValue = getSpecFormatValue(dataRow[FieldName].ToString(), Format);
            if (isValue != "-1")
            {
                return isValue;
            }


            // A 平行 cell is printed once per detail row with that row's value.
            if (_FunType.Equals(FunType.无定义) || _FunType.Equals(FunType.平行))
            {
                #region 处理类型转换
                string str = "";
                if (dataRow.Table.Columns.Contains(FieldName))
                {
                    str = dataRow[FieldName].ToString().Trim();
                }
                // Because && binds tighter than ||, conversion runs for a non-empty value when
                // either a format is set and DataType is not 常规, or DataType is anything other
                // than 文本. 日期时间 always uses a fixed pattern and ignores format, and every other
                // type keeps the trimmed string.
                if (!string.IsNullOrEmpty(str) && (!string.IsNullOrEmpty(format) && DataType != ColumnDataType.常规 || DataType != ColumnDataType.文本))
                {
                    switch (_DataType)
                    {
                        case ColumnDataType.日期:
                            // The cast requires the column to hold a DateTime; the DBNull check
                            // turns a missing date into an empty string.
                            str = dataRow[FieldName] != DBNull.Value ? ((DateTime)dataRow[FieldName]).ToString(format) : "";
                            break;
                        case ColumnDataType.日期时间:
                            str = dataRow[FieldName] != DBNull.Value ? ((DateTime)dataRow[FieldName]).ToString("yyyy-MM-dd HH:mm") : "";
                            break;
                        case ColumnDataType.数值:
                            // cDecimal converts the raw column value. With an empty format,
                            // decimal.ToString gives its general form, so 12.50 stays 12.50.
                            decimal tmpValue = CommonUtils.cDecimal(dataRow[FieldName]);
                            str = tmpValue.ToString(format);
                            break;
                        default:
                            break;
                    }
                }
                #endregion

                return string.Format(_TextFormat, str);
            }
            else
            {
                // Aggregate cells in the detail area, meaning any function other than 无定义 or 平行,
                // print a total using the same page-or-all rule and ignore this row's own value.
                bool isCurrentPage = false;
                if (FunRange == FunRange.本页)
                {
                    isCurrentPage = true;
                }
                decimal tmpTotal = CommonUtils.cDecimal(OwnerPrinter.getTotal(isCurrentPage, _FieldName, _FunType, format));
                string tmpValue = tmpTotal.ToString();
                if (IsCNUCase)
                {
                    tmpValue = CommonUtils.convRMB(tmpTotal);
                    return string.Format(_TextFormat, tmpValue);
                }
                else
                {
                    return string.Format(_TextFormat, tmpTotal.ToString(format));
                }
            }
        }

        /// <summary>
        /// Set by the caller before printing; null selects the total path in getPrintText.
        /// </summary>
        public DataRow dataRow;

        internal int getContentHeith(DataRow row, int width, Graphics g)
        {
            // Measures the printed text wrapped to width less 6, then adds 4 after rounding with
            // Convert.ToInt32; a measured height of 15.6 becomes 16 and the method returns 20. The
            // row stays in dataRow after the call returns.
            dataRow = row;
            return Convert.ToInt32(g.MeasureString(getPrintText(), Font, width - 6).Height) + 4;
        }

        private bool _IsCNUCase;
        [NodeAttrib("IsCNUCase", false)]
        public bool IsCNUCase
        {
            get { return _IsCNUCase; }
            set
            {
                _IsCNUCase = value;
            }
        }

        public override Rectangle getRect()
        {
            Rectangle rect = base.getRect();
            // Outside the designer, the vertical place comes from the Top and Height fields set
            // for each row, in place of the template position.
            if (pntSeting != null && pntSeting.DrawMode != ItemDrawMode.Design)
            {
                rect.Y = Top - pntSeting.printMargin.Y;
                // Height here resolves to the public int field declared in this class, which hides
                // the inherited cell.Height property, not to _height.
                rect.Height = Height;
            }
            return rect;
        }
        /// <summary>
        /// 标识字段在该项中的位置
        /// </summary>
        public int Top;
        /// <summary>
        /// 字段所在行的高度
        /// </summary>
        public int Height;
        #endregion
    }
}
