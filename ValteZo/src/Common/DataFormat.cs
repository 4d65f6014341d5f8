/*
 * Formats values for display by type keys such as "Date", "NumAmount" or "Percent", each mapped to
 * a FormatBase subclass that supplies a .NET format string and converts an object to text.
 * DataFormat builds the key-to-formatter table once into a lazily created static instance, which
 * every static helper shares; Reset drops it so the next call rebuilds the table from the current
 * CommonUtils settings. FormatNum builds a "0.##"-style pattern from its digit count and padding
 * flag, FormatDate applies a date pattern, and FormatPercent uses a fixed percent pattern.
 */
using System;
using System.Collections.Generic;

namespace ValteZo.Common
{
    /// <summary>
    /// 数据格式化
    /// </summary>
    public class DataFormat
    {

        #region 属性
        /// <summary>
        /// 格式项目
        /// </summary>
        public Dictionary<string, FormatBase> Items = new Dictionary<string, FormatBase>();
        #endregion

        #region 构造函数
        /// <summary>
        /// Every key is first added with Add, which throws on a duplicate key, so each key appears
        /// once in this list.
        /// </summary>
        public DataFormat()
        {
            Items.Add("Date", new FormatDate());
            Items.Add("DateTime", new FormatDate("日期时间","yyyy-MM-dd HH:mm"));
            Items.Add("Int", new FormatNum(0, CommonUtils.NumFmt_Zero_digit, false, "整数"));
            Items.Add("NumDigit1", new FormatNum(1, CommonUtils.NumFmt_Zero_digit, false, "1位小数"));
            Items.Add("NumDigit2", new FormatNum(2, CommonUtils.NumFmt_Zero_digit, false, "2位小数"));
            Items.Add("NumDigit3", new FormatNum(3, CommonUtils.NumFmt_Zero_digit, false, "3位小数"));
            Items.Add("NumDigit4", new FormatNum(4, CommonUtils.NumFmt_Zero_digit, false, "4位小数"));
            Items.Add("NumDigit5", new FormatNum(5, CommonUtils.NumFmt_Zero_digit, false, "5位小数"));
            Items.Add("NumDigit6", new FormatNum(6, CommonUtils.NumFmt_Zero_digit, false, "6位小数"));
            Items.Add("NumUnitPrice", new FormatNum(2, CommonUtils.NumFmt_Zero_digit, false, "单价格式"));
            Items.Add("NumQty", new FormatNum(2, CommonUtils.NumFmt_Zero_digit, false, "数量格式"));
            Items.Add("NumAmount", new FormatNum(2, CommonUtils.NumFmt_Zero_digit, false, "金额格式"));
            Items.Add("NumOther", new FormatNum(2, CommonUtils.NumFmt_Zero_digit, false, "金额格式"));
            Items.Add("Percent", new FormatPercent());
            // These three entries were already added above, so they are replaced by indexer
            // assignment, taking their decimal places from the CommonUtils settings.
            Items["NumQty"] = new FormatNum(CommonUtils.DP_Qty,CommonUtils.NumFmt_Zero_digit,false,"数量格式");
            Items["NumUnitPrice"] = new FormatNum(CommonUtils.DP_UnitPrice, CommonUtils.NumFmt_Zero_digit, false, "单价格式");
            Items["NumAmount"] = new FormatNum(CommonUtils.DP_Amount, CommonUtils.NumFmt_Zero_digit, false, "金额格式");
        }
        #endregion

        #region 静态方法

        /// <summary>
        /// Shared table used by every static method; it is created on first use by GetValue or
        /// GetFormat.
        /// </summary>
        private static DataFormat objFormat = null;
        /// <summary>
        /// After Reset, the next GetValue or GetFormat call builds a new DataFormat, so changed
        /// CommonUtils digit settings take effect.
        /// </summary>
        public static void Reset()
        {
            objFormat = null;
        }

        /// <summary>
        /// 获取格式化后的文本数据
        /// </summary>
        /// <param name="type">格式化类型</param>
        /// <param name="value">数据</param>
        /// <returns>格式化后的文本数据</returns>
        public static string GetValue(string type,object value)
        {
            // A null value returns null, but DBNull is passed on to the formatter, whose
            // ToString(object) returns an empty string for it.
            if (value == null)
                return null;
            if (objFormat==null)
                objFormat = new DataFormat();
            // An empty or unknown type key falls back to the value's own ToString, with no
            // formatting.
            if (!string.IsNullOrEmpty(type) && objFormat.Items.ContainsKey(type))
                return objFormat.Items[type].ToString(value);
            return value.ToString();
        }
        /// <summary>
        /// 获取格式化文本
        /// </summary>
        /// <param name="type">格式化类型</param>
        /// <returns></returns>
        public static string GetFormat(string type)
        {
            // An empty or unknown key gives string.Empty; passed to decimal.ToString, that gives
            // the general format.
            if (string.IsNullOrEmpty(type))
                return string.Empty;
            if (objFormat == null)
                objFormat = new DataFormat();
            if (objFormat.Items.ContainsKey(type))
                return objFormat.Items[type].Format;
            return string.Empty;
        }
        /// <summary>
        /// 获取金额格式化
        /// </summary>
        /// <returns></returns>
        public static string GetFormatAmount()
        {
           return GetFormat("NumAmount");
        }
        /// <summary>
        /// 获取价格格式化
        /// </summary>
        /// <returns></returns>
        public static string getFormatUnitPrice()
        {
            return GetFormat("NumUnitPrice");
        }
        /// <summary>
        /// 获取数量格式化
        /// </summary>
        /// <returns></returns>
        public static string getFormatQty()
        {
            return GetFormat("NumQty");
        }
        /// <summary>
        /// 获得百分比
        /// </summary>
        /// <param name="decAmt">数值</param>
        /// <returns></returns>
        public static string getPercent(decimal decAmt)
        {
            // Any exception from formatting is swallowed and an empty string is returned.
            string strRet = string.Empty;
            try
            {
                strRet = decAmt.ToString(GetFormat("Percent"));
            }
            catch
            {

            }
            return strRet;
        }
        /// <summary>
        /// 获取金额
        /// </summary>
        /// <param name="decAmt">金额</param>
        /// <returns></returns>
        public static string getAmount(decimal decAmt)
        {
            // As in getPercent, a formatting failure yields an empty string rather than an
            // exception.
            string strRet = string.Empty;
            try
            {
                strRet = decAmt.ToString(GetFormat("NumAmount"));
            }
            catch
            {

            }
            return strRet;
        }
        /// <summary>
        /// 获取数量
        /// </summary>
        /// <param name="decQty">数量</param>
        /// <returns></returns>
        public static string getQty(decimal decQty)
        {
            // Unlike getAmount, any exception from GetFormat or ToString reaches the caller.
            return decQty.ToString(GetFormat("NumQty"));
        }
        /// <summary>
        /// 获取价格
        /// </summary>
        /// <param name="decUnitPrice">价格</param>
        /// <returns></returns>
        public static string getUnitPrice(decimal decUnitPrice)
        {
            return decUnitPrice.ToString(GetFormat("NumUnitPrice"));
        }
        /// <summary>
        /// Rounds the price by formatting it with the unit price pattern and parsing the text back;
        /// with 2 digits, 3.456 becomes "3.46" and then 3.46. Both steps use the current culture.
        /// </summary>
        public static decimal cvUnitPrice(decimal decUnitPrice)
        {
            return decimal.Parse(decUnitPrice.ToString(GetFormat("NumUnitPrice")));
        }
        #endregion
    }

    public class FormatBase
    {
        protected string _caption;
        public string caption
        {
            get { return _caption; }
            set { _caption = value; }
        }
        /// <summary>
        /// 可以直接用于C#格式化的字符串 
        /// </summary>
        public virtual string Format
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// The parameterless ToString returns the caption, such as "整数", not formatted data.
        /// </summary>
        public override string ToString()
        {
            return _caption;
        }
        /// <summary>
        /// 将数据转换为特定格式的字符串
        /// </summary>
        /// <param name="value">需要格式化的数据</param>
        /// <returns>格式化后的字符串</returns>
        public virtual string ToString(object value)
        {
            return string.Empty;
        }
    }
    public class FormatDate : FormatBase
    {
        private string _Format;
        public override string Format
        {
            get { return _Format; }
        }
        /// <summary>
        /// The default pattern gives dates like 2000-01-31.
        /// </summary>
        public FormatDate()
        {
            _Format = "yyyy-MM-dd";
        }
        public FormatDate(string caption)
            : this()
        {
            _caption = caption;
        }
        /// <summary>
        /// This overload does not chain to this(), so the given format is used as is, even if it is
        /// null.
        /// </summary>
        public FormatDate(string caption,string format)
        {
            _caption = caption;
            _Format = format;
        }

        /// <summary>
        /// DBNull and null give an empty string. A DateTime is formatted, and a string is formatted
        /// only if DateTime.TryParse accepts it; otherwise the original text is returned. Any other
        /// type uses its own ToString.
        /// </summary>
        public override string ToString(object value)
        {
            if (value == DBNull.Value || value == null) return base.ToString(value);
            if (typeof(DateTime).Equals(value.GetType())) return ((DateTime)value).ToString(_Format);
            if (typeof(string).Equals(value.GetType())) { DateTime dt; return DateTime.TryParse((string)value, out dt) ? dt.ToString(_Format) : (string)value; }
            return value.ToString();
        }
    }
    public class FormatNum : FormatBase
    {
        private int _digit;
        private bool _zero_digit;
        private bool _kbit_spl;

        private string _currency_sign = "";//货币符号

        /// <summary>
        /// With this constructor, digit is 0 and the pattern is "0".
        /// </summary>
        public FormatNum() { }
        public FormatNum(int digit)
            : this(digit, false)
        {

        }
        public FormatNum(int digit, bool zero_digit)
            : this(digit, zero_digit, false)
        {

        }
        public FormatNum(int digit, bool zero_digit, bool kbit_spli)
        {
            _digit = digit;
            _zero_digit = zero_digit;
            _kbit_spl = kbit_spli;
        }
        /// <summary>
        /// Same as the three-flag constructor, but also sets the caption shown by ToString().
        /// </summary>
        public FormatNum(int digit, bool zero_digit, bool kbit_spli, string caption)
        {
            _digit = digit;
            _zero_digit = zero_digit;
            _kbit_spl = kbit_spli;
            _caption = caption;
        }


        /// <summary>
        /// 保留小数位数
        /// </summary>
        public int digit
        {
            get { return _digit; }
            set { _digit = value; }
        }
        /// <summary>
        /// 是否补0
        /// </summary>
        public bool zero_digit
        {
            get { return _zero_digit; }
            set { _zero_digit = value; } 
        }
        /// <summary>
        /// 是否千分位分隔
        /// </summary>
        public bool kbit_spl
        {
            get { return _kbit_spl; }
            set { _kbit_spl = value; }
        }
        /// <summary>
        /// 货币符号
        /// </summary>
        public string currency_sign
        {
            get { return _currency_sign; }
            set { _currency_sign = value; }
        }

        /// <summary>
        /// Builds the pattern from digit and zero_digit: digit 2 gives "0.##", so 3.1 shows as
        /// "3.1", or "0.00" with zero_digit, showing "3.10". Digit 0 leaves fmt empty and gives
        /// "0".
        /// </summary>
        public override string Format
        {
            get
            {

                string fmt = "################################";
                if (_zero_digit)
                {
                    fmt = 
                        "00000000000000000000000000000000000000";
                }
                // Substring needs digit between 0 and the filler length, which is 32 '#' or 38
                // '0'; a value outside that range throws ArgumentOutOfRangeException.
                fmt = fmt.Substring(0, _digit);
                string strFmt = "0";
                if (!string.IsNullOrEmpty(fmt))
                    strFmt += "." + fmt;
                return strFmt;
            }
        }

        public override string ToString(object value)
        {

            // Format is built before the null check, so an out-of-range digit throws even for null
            // input.
            string fmt = Format;

            if (value == DBNull.Value || value == null) return base.ToString(value);
            // Types are matched exactly, so a boxed value of another numeric type, such as a byte,
            // reaches the last line unformatted.
            if (typeof(string).Equals(value.GetType()))
            {
                decimal d;
                // A string that parses as a decimal is formatted; other text is returned
                // unchanged.
                return decimal.TryParse((string)value, out d) ? d.ToString(fmt) : (string)value;
            }
            if (typeof(Int16).Equals(value.GetType()))
                return ((Int16)value).ToString(fmt);
            if (typeof(Int32).Equals(value.GetType()))
                return ((Int32)value).ToString(fmt);
            if (typeof(Int64).Equals(value.GetType()))
                return ((Int64)value).ToString(fmt);
            if (typeof(decimal).Equals(value.GetType()))
               return ((decimal)value).ToString(fmt);
            if (typeof(Single).Equals(value.GetType()))
                return ((Single)value).ToString(fmt);
            if (typeof(float).Equals(value.GetType()))
                return ((float)value).ToString(fmt);
            
            if (typeof(Double).Equals(value.GetType()))
                return ((Double)value).ToString(fmt);
            return value.ToString();
        }

    }
    /// <summary>
    /// Percent formatter with a fixed pattern; the '%' in the pattern multiplies by 100.
    /// </summary>
    public class FormatPercent : FormatBase
    {
        public override string Format
        {
            // For example, 0.1234 gives "12.34%", and 0.5 gives "50%".
            get { return "0.##%"; }
        }

        /// <summary>
        /// Follows the same dispatch as FormatNum.ToString: DBNull and null give an empty string,
        /// numeric strings are parsed as decimal, and exactly matched numeric types are formatted.
        /// </summary>
        public override string ToString(object value)
        {
            string fmt = Format;

            if (value == DBNull.Value || value == null) return base.ToString(value);
            if (typeof(string).Equals(value.GetType()))
            {
                decimal d;
                return decimal.TryParse((string)value, out d) ? d.ToString(fmt) : (string)value;
            }
            if (typeof(Int16).Equals(value.GetType()))
                return ((Int16)value).ToString(fmt);
            if (typeof(Int32).Equals(value.GetType()))
                return ((Int32)value).ToString(fmt);
            if (typeof(Int64).Equals(value.GetType()))
                return ((Int64)value).ToString(fmt);
            if (typeof(decimal).Equals(value.GetType()))
                return ((decimal)value).ToString(fmt);
            if (typeof(Single).Equals(value.GetType()))
                return ((Single)value).ToString(fmt);
            if (typeof(float).Equals(value.GetType()))
                return ((float)value).ToString(fmt);

            if (typeof(Double).Equals(value.GetType()))
                return ((Double)value).ToString(fmt);
            // Types not matched above use their own ToString, with no percent formatting.
            return value.ToString();
        }
    }
}
