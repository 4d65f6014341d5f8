/*
 * Lets the user pick a date range with two pickers and fill both from a drop-down of preset
 * periods. The constructor binds the image to the menu through SetDateLabel, which stores the
 * pickers the menu handlers write to. Clicking the image builds the menu once and shows it. Each
 * item's handler clears the top-level checks, checks itself and sets the pickers, mostly through
 * setDateFromToValue and the week helpers. DataValue1 and DateValue2 then read the range as whole
 * days.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace ValteZo.Controls.Data
{
    /// <summary>
    /// 时间范围控件
    /// </summary>
    public partial class xDateFromTo : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Pickers the menu handlers write to; SetDateLabel assigns them, and the constructor
        /// passes dtFrom and dtTo, so they are the same controls.
        /// </summary>
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        /// <summary>
        /// Null until the first image click builds it, then reused.
        /// </summary>
        private ContextMenuStrip DateMenu;

        public xDateFromTo()
        {
            InitializeComponent();

            this.dtFrom.ValueChanged += new System.EventHandler(this.ctlData_ValueChanged);
            this.dtTo.ValueChanged += new System.EventHandler(this.ctlData_ValueChanged);
            // Must run after InitializeComponent, since it needs picSelectDate and the pickers to
            // exist.
            SetDateLabel(picSelectDate, dtFrom, dtTo);
        }
        private void ctlData_ValueChanged(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// 返回实际开始日期
        /// </summary>
       public DateTime DataValue1
       {
           get
           {
               // Drops the time of day, e.g. a start of 14:30 becomes 00:00:00 of that day, so the
               // range covers the whole first day.
               return new DateTime(this.dtFrom.Value.Year, this.dtFrom.Value.Month, this.dtFrom.Value.Day, 0, 0, 0);
           }
       }
        /// <summary>
        /// 返回实际结束日期
        /// </summary>
       public DateTime DateValue2
       {
           get
           {
               // Pushes the end to 23:59:59 of the end day so anything later that day still falls
               // inside the range.
               return new DateTime(this.dtTo.Value.Year, this.dtTo.Value.Month, this.dtTo.Value.Day, 23, 59, 59, 0);
           }
       }
       public void setValue(DateTime dFrom, DateTime dTo)
       {
           // DateTimePicker throws when a value lies outside its MinDate and MaxDate.
           dtFrom .Value = dFrom;
           dtTo .Value = dTo;
       }
       public string Caption
       {
           get { return this.lblLabel.Text; }
           set { this.lblLabel.Text = value; } 
       }
       public override string Text
        {
            // The start uses a fixed year-month-day format while the end uses the culture's short
            // date format, so the two halves can look different.
            get { return dtFrom.Value.ToString("yyyy-MM-dd") + "至" + dtTo.Value.ToShortDateString(); }
            set { 
            }
        }
        //------------------菜单事件处理方法 ----------------
        public void SetDateLabel(Control lblDate, DateTimePicker _dtFrom, DateTimePicker _dtTo)
        {
            dtpFrom = _dtFrom;
            dtpTo = _dtTo;
            // The clicked control becomes the menu's anchor; the pickers passed here become the
            // targets of every menu item.
            lblDate.Click += new EventHandler(lblDate_Click);
        }
        /// <summary>
        /// 显示日期范围选择菜单
        /// </summary>
        void lblDate_Click(object sender, EventArgs e)
        {
            // Built once, so the month entries reflect the month of the first click.
            if (DateMenu == null)
            {
                DateMenu = new ContextMenuStrip();

                // Items with this shared handler are resolved by their display text in
                // setDateFromToValue, so these strings must match its case labels.
                EventHandler clickMnu = new EventHandler(DateMenuItemClick);
                this.DateMenu.Items.Add("本月", null, clickMnu);
                this.DateMenu.Items.Add("本周", null, clickMnu);
                this.DateMenu.Items.Add("昨日", null, clickMnu);
                this.DateMenu.Items.Add("今日", null, clickMnu);
                this.DateMenu.Items.Add(new ToolStripSeparator());
                
                this.DateMenu.Items.Add("上月", null, clickMnu);
                this.DateMenu.Items.Add("上周", null, clickMnu);
                this.DateMenu.Items.Add(new ToolStripSeparator());
                
                this.DateMenu.Items.Add("一周内", null, clickMnu);
                this.DateMenu.Items.Add("半月内",null, clickMnu);
                this.DateMenu.Items.Add("一月内", null, clickMnu);
                this.DateMenu.Items.Add("二月内", null, clickMnu);
                this.DateMenu.Items.Add("三月内", null, clickMnu);
                this.DateMenu.Items.Add("半年内", null, clickMnu);
                this.DateMenu.Items.Add("一年内", null, clickMnu);
                this.DateMenu.Items.Add(new ToolStripSeparator());
                // Has its own handler instead of the shared one, though setDateFromToValue also
                // has a case for this text.
                ToolStripMenuItem MnuCurrentPeriod = new ToolStripMenuItem("本期");
                MnuCurrentPeriod.Click += mnuCurrentPeriod_Click;
                this.DateMenu.Items.Add(MnuCurrentPeriod);
                
                this.DateMenu.Items.Add("所有", null, clickMnu);
                this.DateMenu.Items.Add(new ToolStripSeparator());
                
              ToolStripMenuItem mnuYearMonth = new ToolStripMenuItem("选择本年月份");
              int m = 1;
              ToolStripMenuItem mnuNew;
              // Lists months from one to the current one, e.g. five entries in May; Tag holds the
              // month number that YearMonthClick parses.
              while(  m <= DateTime.Now.Month)
              {
                  mnuNew = new ToolStripMenuItem();
                  mnuNew.Text = DateTime.Now.Year .ToString() + "年" + m.ToString() + "月";
                  mnuNew.Tag = m.ToString();
                  mnuNew.Click += new EventHandler(YearMonthClick);
                  mnuYearMonth.DropDown.Items.Add(mnuNew);
                  m++;
              }
              this.DateMenu.Items.Add(mnuYearMonth);
              mnuYearMonth = new ToolStripMenuItem("选择上年月份");
              // Last year always gets all twelve months, with the month number in Tag.
              for (int i = 1; i <= 12; i++)
              {
                  mnuNew = new ToolStripMenuItem();
                  mnuNew.Text = (DateTime.Now.Year -1).ToString() + "年" + i.ToString() + "月";
                  mnuNew.Tag = i.ToString();
                  mnuNew.Click += new EventHandler(PreYearMonthClick);
                  mnuYearMonth.DropDown.Items.Add(mnuNew);
              }
              this.DateMenu.Items.Add(mnuYearMonth);              
            }
            Control ctl = sender as Control;
            // Opens the menu just below the clicked control, at its left edge.
            DateMenu.Show(ctl, new Point(0, ctl.Height));
        }
        /// <summary>
        /// 设置本期
        /// </summary>
        void mnuCurrentPeriod_Click(object sender, EventArgs e)
        {
            dtpFrom.Value = new DateTime(2000, 1, 1);
            dtpTo.Value = DateTime.Now;

            // Unchecks only top-level items; the month entries live in sub-menus and are not
            // visited.
            foreach (Object item in DateMenu.Items)
            {
                ToolStripMenuItem mn = item as ToolStripMenuItem;
                if (mn != null)
                {
                    mn.Checked = false;
                }
            }
            (sender as ToolStripMenuItem).Checked = true;
        }
        /// <summary>
        /// 输入自定义日期
        /// </summary>
        void mnuCustom_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 按年月查询
        /// </summary>
        void YearMonthClick(object sender, EventArgs e)
        {           
            int nMonth;
            foreach (Object item in DateMenu.Items)
            {
                ToolStripMenuItem mn = item as ToolStripMenuItem;
                if (mn != null)
                {
                    mn.Checked = false;
                }
            }
            (sender as ToolStripMenuItem).Checked = true;
            // Tag holds the month number, e.g. 4 gives April 1 as the start and April 1 plus one
            // month minus one day, April 30, as the end.
            nMonth = int.Parse((sender as ToolStripMenuItem).Tag.ToString());
            dtpFrom.Value = new DateTime(DateTime.Now.Year, nMonth, 1);//设置起始时间
            dtpTo.Value = dtpFrom.Value.AddMonths(1).AddDays(-1);//设置截止时间
        }
        /// <summary>
        ///  按上年月查询
        /// </summary>
        void PreYearMonthClick(object sender, EventArgs e)
        {
            int nMonth;
            foreach (Object item in DateMenu.Items)
            {
                ToolStripMenuItem mn = item as ToolStripMenuItem;
                if (mn != null)
                {
                    mn.Checked = false;
                }
            }
            (sender as ToolStripMenuItem).Checked = true;
            // As in YearMonthClick but for the previous year; for month 2 the end is February 28
            // or 29, depending on that year.
            nMonth = int.Parse((sender as ToolStripMenuItem).Tag.ToString());
            dtpFrom.Value = new DateTime(DateTime.Now.Year - 1, nMonth, 1);//设置起始时间
            dtpTo.Value = dtpFrom.Value.AddMonths(1).AddDays(-1);//设置截止时间
        }
        /// <summary>
        ///  设置日期范围值
        /// </summary>
        void DateMenuItemClick(object sender, EventArgs e)
        {
            foreach (Object item in DateMenu.Items)
            {
                ToolStripMenuItem mn = item as ToolStripMenuItem;
                if (mn != null)
                {
                    mn.Checked = false;
                }
            }
            (sender as ToolStripMenuItem).Checked = true;
            // The item's text picks the range, so renaming an item without changing the matching
            // case leaves the range at its default.
            ToolStripMenuItem tsi = sender as ToolStripMenuItem;
            setDateFromToValue(tsi.Text);
        }
        public void setDateFromToValue(string text)
        {
            DateTime From, To, dt;

            // Defaults run from the same moment yesterday to now and stand when the text matches
            // no case.
            From = System.DateTime.Now.AddDays(-1);
            To = System.DateTime.Now;
            // Most cases keep the current time of day at both ends; DataValue1 and DateValue2
            // remove it when reading.
            dt = System.DateTime.Now;

            switch (text)
            {
                case "所有":
                    From = new DateTime(2000, 1, 1);
                    To = DateTime.Now;
                    break;
                case "本月":
                    From = new DateTime(dt.Year, dt.Month, 1, 0, 0, 0);
                    To = dt;
                    break;
                case "本周":
                    From = CalculateFirstDateOfWeek(dt);
                    To = dt;
                    break;
                case "昨日":
                    From = dt.AddDays(-1);
                    To = dt.AddDays(-1);
                    break;
                case "今日":
                    From = dt;
                    To = dt;
                    break;
                case "上月":
                    // AddMonths clamps the day, so on March 31 this gives February 28 or 29; the
                    // range then runs from February 1 to that month's last day.
                    dt = To.AddMonths(-1);
                    From = new DateTime(dt.Year, dt.Month, 1, 0, 0, 0);
                    To = From.AddMonths(1).AddDays(-1);
                    break;
                case "上周":
                    // Stepping back seven days lands in last week, whose Monday and Sunday the
                    // helpers then find.
                    dt = dt.AddDays(-7);
                    From = CalculateFirstDateOfWeek(dt);
                    To = CalculateLastDateOfWeek(dt);
                    break;
                case "一周内":
                    From = dt.AddDays(-7);
                    To = dt;
                    break;
                case "半月内":
                    To = dt;
                    From = dt.AddDays(-15);
                    break;
                case "一月内":
                    To = dt;
                    From = dt.AddMonths(-1);
                    break;
                case "二月内":
                    To = dt;
                    From = dt.AddMonths(-2);
                    break;
                case "三月内":
                    To = dt;
                    From = dt.AddMonths(-3);
                    break;
                case "半年内":
                    To = dt;
                    From = dt.AddMonths(-6);
                    break;
                case "一年内":
                    To = dt;
                    From = dt.AddYears(-1);
                    break;
                case "本期":
                    From = new DateTime(2000, 1, 1);
                    To = DateTime.Now;
                    break;
            }
            dtpFrom.Value = From;
            dtpTo.Value = To;
            // Runs the inherited size-change handling with null event arguments.
            OnSizeChanged(null);
        }
        public static DateTime CalculateFirstDateOfWeek(DateTime someDate)
        {
            // DayOfWeek numbers Sunday as 0, so subtracting one makes Monday 0 and Sunday -1,
            // remapped to 6; e.g. a Wednesday gives 2 and steps back to Monday, a Sunday steps
            // back six days.
            int i = (int)someDate.DayOfWeek - 1;
            if (i == -1)
            {
                i = 6;
            }
            TimeSpan ts = new TimeSpan(i, 0, 0, 0);
            return someDate.Subtract(ts);
        }
        public static DateTime CalculateLastDateOfWeek(DateTime someDate)
        {
            // Counts days forward to Sunday: a Wednesday (3) adds 7 - 3 = 4 days, while a Sunday
            // (0) stays put, so a Monday-to-Sunday week ends on its Sunday.
            int i = (int)someDate.DayOfWeek - 0;//DayOfWeek.Saturday=6
            if (i != 0)
            {
                i = 7 - i;
            }
            TimeSpan ts = new TimeSpan(i, 0, 0, 0);
            return someDate.Add(ts);
        }
    }
}
