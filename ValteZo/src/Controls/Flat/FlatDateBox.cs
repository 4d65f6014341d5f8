/*
 * Date picker that shows only the date, as a four-digit year, month and day joined by hyphens,
 * with calendar text in the data text colour.
 */
using System.Windows.Forms;

namespace ValteZo.Controls.Flat
{
    /// <summary>
    /// 平面样式日期框
    /// </summary>
    public class FlatDateBox : DateTimePicker
    {
        public FlatDateBox()
        {
            this.Format = DateTimePickerFormat.Custom;
            this.CustomFormat = "yyyy-MM-dd";
            this.CalendarForeColor = Common.CommonUtils.DATA_TEXT_COLOR;
        }
    }
}
