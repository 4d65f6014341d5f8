/*
 * Combines a preset date-range drop-down and two date pickers into one data control. Its value is
 * a DateRangItem holding the preset's enum name and both dates as yyyy-MM-dd. Picking a preset
 * runs CtlData_SelectedIndexChanged, which writes the matching range into the pickers. Editing a
 * picker runs FlatDateBox1_ValueChanged, which switches the drop-down to the custom entry once the
 * dates stop matching the selected preset. The shared handleDateBox flag keeps these two handlers
 * from feeding each other. Change tracking through InitData, hasChanged and getChangdDesc compares
 * only the drop-down's text.
 */
using ValteZo.Common;
using ValteZo.Controls.Flat;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Vo;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValteZo.Controls.Data
{
    public partial class dDateRange : dDataControlBase
    {
        /// <summary>
        /// Set to false only while CtlData_SelectedIndexChanged writes the pickers. Those
        /// programmatic writes are then not taken as user edits that would flip the drop-down to
        /// the custom entry.
        /// </summary>
        bool handleDateBox = true;

        public dDateRange()
        {
            InitializeComponent();
            // ctlValueData stays null until this line, and OnSizeChanged positions it, which is
            // why OnSizeChanged checks it for null.
            this.ctlValueData = ctlData;
            this.lblDispLabel = lblLabel;
            ctlData.SelectedIndexChanged += CtlData_SelectedIndexChanged;
            // Each item pairs a display label with a DateRange name. Both handlers and getText
            // switch on the displayed label, so the labels here must match their case strings
            // exactly. There are thirteen items: index 0 is the all entry and index 12 the custom
            // one.
            List<object> list = new List<object>();
            list.Add(ComboxItem.parse("(所有)", DateRange.All.ToString()));
            list.Add(ComboxItem.parse("今日", DateRange.Today.ToString()));
            list.Add(ComboxItem.parse("昨日", DateRange.Yesterday.ToString()));
            list.Add(ComboxItem.parse("本周", DateRange.ThisWeek.ToString()));
            list.Add(ComboxItem.parse("上月", DateRange.LastMonth.ToString()));
            list.Add(ComboxItem.parse("本月", DateRange.ThisMonth.ToString()));
            list.Add(ComboxItem.parse("最近7天", DateRange.LastDay7.ToString()));
            list.Add(ComboxItem.parse("最近30天", DateRange.LastDay30.ToString()));
            list.Add(ComboxItem.parse("最近60天", DateRange.LastDay60.ToString()));
            list.Add(ComboxItem.parse("最近90天", DateRange.LastDay90.ToString()));
            list.Add(ComboxItem.parse("最近半年", DateRange.LastHalfYear.ToString()));
            list.Add(ComboxItem.parse("最近一年", DateRange.LastYear.ToString()));
            list.Add(ComboxItem.parse("自定义时间段", DateRange.Custom.ToString()));
            // _IsSelectValue is initialised before this constructor body runs, so setList makes
            // the drop-down a fixed list here.
            this.setList(list, "text", "value");
            // These handlers are attached after setList, so the initial selection fills the
            // pickers without reaching them. Both pickers share one handler because an edit to
            // either can break the preset.
            flatDateBox1.ValueChanged += FlatDateBox1_ValueChanged;
            flatDateBox2.ValueChanged += FlatDateBox1_ValueChanged;
        }

        private void FlatDateBox1_ValueChanged(object sender, EventArgs e)
        {
            if (!handleDateBox) return;
            // Presets are measured from the login time, not the current clock; only the end of the
            // this-week preset uses DateTime.Now.
            DateTime now = SysGlobal.loginTime;
            DateTime firstDateTime = DateTime.Now;
            DateTime toDateTime = DateTime.Now;
            // Recomputes the range the selected preset would produce, mirroring
            // CtlData_SelectedIndexChanged. For the custom entry no case matches, so both expected
            // dates stay at today.
            switch (ctlData.Text)
            {
                case "(所有)":
                    firstDateTime = new DateTime(2000, 1, 1);
                    toDateTime = now;
                    break;
                case "今日":

                    firstDateTime = now;
                    toDateTime = now;
                    break;
                case "昨日":
                    firstDateTime = now.AddDays(-1);
                    toDateTime = now.AddDays(-1);
                    break;
                case "本周":
                    firstDateTime = CalculateFirstDateOfWeek(now);
                    toDateTime = DateTime.Now;
                    break;
                case "上月":
                    now = now.AddMonths(-1);
                    firstDateTime = new DateTime(now.Year, now.Month, 1, 0, 0, 0);
                    // The expected end here comes from the start picker's current value plus one
                    // month minus a day, not from firstDateTime.
                    toDateTime = this.flatDateBox1.Value.AddMonths(1).AddDays(-1);
                    break;
                case "本月":
                    firstDateTime = new DateTime(now.Year, now.Month, 1, 0, 0, 0);
                    toDateTime = now;
                    break;
                case "最近7天":
                    firstDateTime = now.AddDays(-7);
                    toDateTime = now;
                    break;
                case "最近30天":
                    firstDateTime = now.AddDays(-30);
                    toDateTime = now;
                    break;
                case "最近60天":
                    firstDateTime = now.AddDays(-60);
                    toDateTime = now;
                    break;
                case "最近90天":
                    firstDateTime = now.AddDays(-90);
                    toDateTime = now;
                    break;
                case "最近半年":
                    firstDateTime = now.AddMonths(-6);
                    toDateTime = now;
                    break;
                case "最近一年":
                    firstDateTime = now.AddYears(-1);
                    toDateTime = now;
                    break;
            }

            // Compares calendar dates only via ToShortDateString, so a differing time of day alone
            // does not count as an edit.
            if (!this.flatDateBox1.Value.ToShortDateString().Equals(firstDateTime.ToShortDateString())
                    || !this.flatDateBox2.Value.ToShortDateString().Equals(toDateTime.ToShortDateString()))
            {
                // For the custom entry CtlData_SelectedIndexChanged leaves the pickers alone, so
                // the user's dates stay as entered.
                ctlData.Text = "自定义时间段";
            }
        }

        public override String getText()
        {
            // A custom range renders as both dates joined by " - " in yyyy-MM-dd form; a preset
            // renders as its label.
            if (ctlData.Text.Equals("自定义时间段"))
            {
                return this.flatDateBox1.Value.ToString("yyyy-MM-dd") + " - " + this.flatDateBox2.Value.ToString("yyyy-MM-dd");
            }
            return ctlData.Text;
        }
        /// <summary>
        /// 设置下拉选项
        /// </summary>
        /// <param name="list"></param>
        /// <param name="dispField"></param>
        /// <param name="valueField"></param>
        public void setList(List<Object> list, String dispField, String valueField)
        {
            // A fixed list stops free typing from producing text the label switches do not know.
            if (this.IsSelectValue) ctlData.DropDownStyle = ComboBoxStyle.DropDownList;
            ctlData.DisplayMember = dispField;
            ctlData.ValueMember = valueField;
            ctlData.DataSource = list;
            // Starts on the first item, which is the all entry for the constructor's list.
            ctlData.SelectedIndex = 0;
        }

        protected override void InitData(object data)
        {
            this.setValue(data);
            // The label after setValue becomes the baseline for hasChanged and getChangdDesc.
            // Picker dates are not part of it, so editing dates while the custom entry stays
            // selected is not reported as a change.
            this.initText = ctlData.Text;
        }


        /// <summary>
        /// 计算周的第一天
        /// </summary>
        /// <param name="someDate"></param>
        /// <returns></returns>
        public static DateTime CalculateFirstDateOfWeek(DateTime someDate)
        {
            // Shifts DayOfWeek so that Monday is 0, and Sunday (0 in DayOfWeek) wraps to 6. For
            // example, Wednesday (3) gives i = 2 and Sunday gives i = 6; both land on the Monday
            // of the same week, with the time of day kept.
            int i = (int)someDate.DayOfWeek - 1;
            if (i == -1) i = 6;
            TimeSpan ts = new TimeSpan(i, 0, 0, 0);
            return someDate.Subtract(ts);
        }

        /// <summary>
        /// 计算周最后一天
        /// </summary>
        /// <param name="someDate"></param>
        /// <returns></returns>
        public static DateTime CalculateLastDateOfWeek(DateTime someDate)
        {
            // Counts forward to Sunday: Wednesday (3) adds 7 - 3 = 4 days, and Sunday (0) adds
            // nothing, so weeks end on Sunday.
            int i = (int)someDate.DayOfWeek - 0;
            if (i != 0) i = 7 - i;
            TimeSpan ts = new TimeSpan(i, 0, 0, 0);
            return someDate.Add(ts);
        }

        private void CtlData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Suppresses the pickers' handler while this method writes them; it is re-enabled at
            // the end.
            handleDateBox = false;
            // The base change notification runs before the pickers are updated below.
            base.OnDataValueChanged(this, e);
            if (!ctlData.Text.Equals("自定义时间段"))
            {
                DateTime now = SysGlobal.loginTime;
                switch (ctlData.Text)
                {
                    case "(所有)":
                        this.flatDateBox1.Value = new DateTime(2000, 1, 1);
                        this.flatDateBox2.Value = now;
                        break;
                    case "今日":
                        this.flatDateBox1.Value = now;
                        this.flatDateBox2.Value = now;
                        break;
                    case "昨日":
                        this.flatDateBox1.Value = now.AddDays(-1);
                        this.flatDateBox2.Value = now.AddDays(-1);
                        break;
                    case "本周":
                        this.flatDateBox1.Value = CalculateFirstDateOfWeek(now);
                        this.flatDateBox2.Value = DateTime.Now;
                        break;
                    case "上月":
                        // Steps back a month first, so the start is day 1 of the previous month.
                        // The end is that start plus one month minus one day, its last day; for
                        // example, any login day in March yields 1 February through the last day
                        // of February.
                        now = now.AddMonths(-1);
                        this.flatDateBox1.Value = new DateTime(now.Year, now.Month, 1, 0, 0, 0);
                        this.flatDateBox2.Value = this.flatDateBox1.Value.AddMonths(1).AddDays(-1);
                        break;
                    case "本月":
                        this.flatDateBox1.Value = new DateTime(now.Year, now.Month, 1, 0, 0, 0);
                        this.flatDateBox2.Value = now;
                        break;
                    case "最近7天":
                        this.flatDateBox1.Value = now.AddDays(-7);
                        this.flatDateBox2.Value = now;
                        break;
                    case "最近30天":
                        this.flatDateBox1.Value = now.AddDays(-30);
                        this.flatDateBox2.Value = now;
                        break;
                    case "最近60天":
                        this.flatDateBox1.Value = now.AddDays(-60);
                        this.flatDateBox2.Value = now;
                        break;
                    case "最近90天":
                        this.flatDateBox1.Value = now.AddDays(-90);
                        this.flatDateBox2.Value = now;
                        break;
                    case "最近半年":
                        this.flatDateBox1.Value = now.AddMonths(-6);
                        this.flatDateBox2.Value = now;
                        break;
                    case "最近一年":
                        this.flatDateBox1.Value = now.AddYears(-1);
                        this.flatDateBox2.Value = now;
                        break;

                }
            }

            handleDateBox = true;

        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            try
            {
                // InitializeComponent sets Size before the constructor assigns ctlValueData, so
                // this guard skips that early call.
                if (ctlValueData == null) return;
                // Height is pinned to 25. The nested size change this triggers finds the height
                // already 25, so it changes nothing more.
                this.Height = 25;
                ctlValueData.Left = this._LabelWidth;
                // The drop-down fills the gap between the label width and the right-docked date
                // panel, less 2 pixels. For example, a width of 476, a label width of 90 and a
                // panel width of 243 give 476 - 90 - 2 - 243 = 141.
                ctlValueData.Width = (this.Width - _LabelWidth) - 2 - panel1.Width;
            }
            catch { }
        }
        public override string Caption
        {
            get
            {
                return base.Caption;
            }

            set
            {
                base.Caption = value;
            }
        }

        public override string Text
        {
            get
            {
                // Text reads and writes the drop-down's label rather than the control's own text,
                // so it names the preset, not the dates.
                return ctlData.Text;
            }

            set
            {
                ctlData.Text = value;
            }
        }
        private bool _IsSelectValue = true;
        public bool IsSelectValue
        {
            get { return _IsSelectValue; }
            set { _IsSelectValue = value; }
        }
        public override string getChangdDesc()
        {
            String oldValue = "";
            // A null baseline is shown as empty in the old-value slot.
            if (this.initText != null) oldValue = this.initText.ToString();
            if (!ctlData.Text.Equals(oldValue))
            {
                return Caption + "：" + oldValue + " => " + ctlData.Text;
            }
            return string.Empty;
        }

        public override bool hasChanged()
        {
            // Before InitData runs, initText is null, so this reports a change.
            return !(ctlData.Text.Equals(this.initText));
        }

        public override void setValue(object o)
        {
            // Null and DBNull reset the control to the first item rather than clearing it.
            if (o == null || o == DBNull.Value)
            {
                ctlData.SelectedIndex = 0;
                return;
            }
            DateRangItem val = null;
            if (o is DateRangItem)
            {
                val = o as DateRangItem;
            }
            else if (o is string)
            {
                string s = (string)o;
                // Text that does not start with "{" is taken as a preset label; anything else is
                // parsed as JSON for a DateRangItem.
                if (!s.TrimStart().StartsWith("{"))
                {
                    ctlData.Text = s;
                    return;
                }
                val = JObject.Parse(s).ToObject<DateRangItem>();
            }
            else
            {
                // Any other input must be a JObject; other types fail this cast.
                val = ((JObject)o).ToObject<DateRangItem>();
            }

            // Selects by the DateRange name stored as each item's value. The dates are written
            // afterwards, so stored dates replace the preset's computed range. Because
            // handleDateBox is true again at that point, a stored range that no longer matches the
            // preset can turn the drop-down to the custom entry.
            ctlData.SelectedValue = val.value;
            // dateTo is read only when dateFrom is present.
            if (val.dateFrom != null)
            {
                this.flatDateBox1.Value = DateTime.Parse(val.dateFrom);
                this.flatDateBox2.Value = DateTime.Parse(val.dateTo);

            }
        }

        public override void setValue(object o, bool init)
        {
            // The init flag is ignored; both overloads behave the same.
            setValue(o);
        }

        public override void setText(string text)
        {
            // Routes text through setValue, so it accepts either a preset label or a JSON
            // DateRangItem.
            setValue(text);
        }

        public override object getValue()
        {

            // Returns null when nothing is selected. Otherwise it returns the enum name and both
            // dates with times dropped, in the same shape setValue reads back.
            if (ctlData.SelectedIndex == -1) return null;
            return new DateRangItem() { 
                value = ctlData.SelectedValue.ToString()
                ,dateFrom=flatDateBox1.Value.ToString("yyyy-MM-dd")
                ,dateTo = flatDateBox2.Value.ToString("yyyy-MM-dd")
            };
        }

        public String getValueString()
        {
            Object obj = this.getValue();
            if (obj == null) return null;
            return obj.ToString();
        }

        public int getSelectIndex()
        {
            return ctlData.SelectedIndex;
        }

        public void setSelectIndex(int index)
        {
            // Indexes follow the constructor's list, from 0 for the all entry through 12 for the
            // custom entry.
            ctlData.SelectedIndex = index;
        }

    }
}
