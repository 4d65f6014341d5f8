/*
 * Provides a labelled plain text field whose text is its value, with change detection against the
 * text captured when data was loaded. Every text change raises DataValueChanged and updates a flag
 * that allows a tooltip when the text is wider than the box. The class also offers key-press
 * filters for integer and decimal entry, which callers attach to a box with IntHandle or
 * DecimalHandle.
 */
using ValteZo.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValteZo.Controls.Data
{
    public partial class dTextBox : dDataControlBase
    {
        public dTextBox()
        {
            InitializeComponent();
            ctlValueData = ctlData;
            lblDispLabel = lblLabel;
            ctlData.TextChanged += new System.EventHandler(this.ctlData_TextChanged);
        }
        protected override void InitData(Object data) {
            // Loads the value, then records the displayed text as the baseline for hasChanged.
            setValue(data);
            this.initText = ctlData.Text;
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            // Fixes the height at 25 and places the text box after the label, 2 pixels short of
            // the right edge.
            base.OnSizeChanged(e);
            try
            {
                this.Height = 25;
                ctlData.Left = _LabelWidth;
                ctlData.Width = this.Width - _LabelWidth - 2;
            }
            catch { }
        }
        public override string Text
        {
            get { return ctlData.Text; }
            // Writes the text directly, without the formatting that setValue applies.
            set { ctlData.Text = value; }
        }
        public override string getChangdDesc()
        {
            string initText = "";
            if (this.initText != null)
            {
                initText = this.initText.ToString();
            }
            if (!ctlData.Text.Equals(this.initText))
            {
                return Caption + "：" + initText + " => " + ctlData.Text;
            }
            return string.Empty;
        }
        public override bool hasChanged()
        {
            //数据和初始化数据进行比较
            return !this.ctlData.Text.Equals(this.initText) ;
        }
        public override void setValue(object o)
        {
            // null and DBNull both show as empty text.
            if (o == null || o == System.DBNull.Value)
            {
                ctlData.Text = "";
                return;                
            }
            // A display format only changes how decimal values are shown. Other types still use
            // plain ToString.
            if (!string.IsNullOrEmpty(displayFormat)) {
                String format=Common.DataFormat.GetFormat(displayFormat);
                if (o is decimal) { 
                   decimal value=CommonUtils.cDecimal(o);
                   ctlData.Text = value.ToString(format);
                    return;
                }
                ctlData.Text = o.ToString();
                return;
            }
            ctlData.Text = o.ToString();
        }
        /// <summary>
        /// The init flag has no effect for a plain text box.
        /// </summary>
        public override void setValue(object o, bool init) {
            setValue(o);
        }
        public override void setText(string text)
        {
            setValue(text);
        }
      
        public override bool DataEnable
        {
            set
            {
                // A control that is ReadOnly ignores this setter, so it stays read-only. Otherwise
                // disabling greys the text and the label.
                if (!this.ReadOnly)
                {
                    ctlData.ReadOnly = !value;
                    if (ctlData.ReadOnly)
                    {
                        ctlData.ForeColor = System.Drawing.SystemColors.ControlDark;
                        lblDispLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                    }
                    else
                    {
                        ctlData.ForeColor = Common.CommonUtils.DATA_TEXT_COLOR;
                        lblDispLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                    }
                }
            }
        }

        /// <summary>
        /// 文本按键事件，一次性程序的调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ValidDecimal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits '0'–'9' (48–57), Backspace and Enter pass freely. '-' (45) is accepted
            // only at caret 0 when no minus is present. '.' (46) is accepted once, and not at
            // position 0. For example, with "12" and the caret at 2, '.' is accepted but '-' is
            // rejected. Key 0 marks a rejection, and Handled drops the character.
            TextBox txt = (TextBox)sender;
            int Key = e.KeyChar;
            if (Key >= 48 && Key <= 57)
            {
            }
            else switch (Key)
                {
                    case (int)Keys.Back: break;
                    case (int)Keys.Enter: break;
                    case 45:
                        if (txt.Text.StartsWith("-"))
                            Key = 0;
                        if (txt.SelectionStart != 0)
                            Key = 0;
                        break;
                    case 46:
                        if (txt.Text.IndexOf(".") >= 0)
                            Key = 0;
                        if (txt.SelectionStart == 0)
                            Key = 0;
                        break;
                    default: Key = 0; break;
                }
            if (Key == 0)
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }
        protected void ValidInt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as the decimal version, without the decimal point.
            TextBox txt = (TextBox)sender;
            int Key = e.KeyChar;
            if (Key >= 48 && Key <= 57)
            {
            }
            else switch (Key)
                {
                    case (int)Keys.Back: break;
                    case (int)Keys.Enter: break;                   
                    case 45:
                        if (txt.Text.StartsWith("-"))
                            Key = 0;
                        if (txt.SelectionStart != 0)
                            Key = 0;
                        break;
                    default: Key = 0; break;
                }
            if (Key == 0)
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }
        public void DecimalHandle(TextBox txt)
        {
            // Each call adds one more subscription, so the filter runs once for every call.
            txt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValidDecimal_KeyPress);
        }

        public void IntHandle(TextBox txt)
        {
            txt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValidInt_KeyPress);
        }
        /// <summary>
        /// Created on first use when a tooltip is needed.
        /// </summary>
        private ToolTip tips;
        private bool _ShowTips=false;
        private void ctlData_MouseMove(object sender, MouseEventArgs e)
        {
            if (this._ShowTips && this.allowTips)
            {
                if (tips == null)
                {
                    tips = new ToolTip();
                }
                tips.SetToolTip(this.ctlData, ctlData.Text);
            }
        }
        private Graphics tempGh;
        private void ctlData_TextChanged(object sender, System.EventArgs e)
        {
                // The Graphics object is created once and reused for every measurement.
                if (tempGh == null)
                {
                    tempGh = ctlData.CreateGraphics();
                }
                //计算宽度
                int length = (int)tempGh.MeasureString(ctlData.Text, ctlData.Font).Width;
                // For example, text measuring 250 pixels in a 189-pixel box turns tooltips on.
                // Shorter text turns them off and clears any shown tip.
                if (length > this.ctlData.Width)
                {
                    _ShowTips = true;
                }
                else
                {
                    _ShowTips = false;
                    //取消
                    if (tips != null)
                    {
                        tips.SetToolTip(this.ctlData, string.Empty);
                    }
                }
            // Raised for every change, including text set through setValue or Text.
            OnDataValueChanged(this,e);

        }
        /// <summary>
        /// Lets derived controls turn off the overflow tooltip.
        /// </summary>
        protected bool allowTips = true;
        public override object getValue()
        {
            // The value is the raw text of the value control, never the formatted input object.
            return ctlValueData.Text;
        }
    }
}
