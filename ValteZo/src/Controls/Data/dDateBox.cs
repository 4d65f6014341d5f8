/*
 * Wraps a label and a flat date picker as a data field whose value is a DateTime. The display
 * format is fixed when the control loads: date only, date with hours and minutes when ShowTime is
 * on, or a named displayFormat resolved through DataFormat.GetFormat, which overrides both.
 * InitData records the picker's text so hasChanged and getChangdDesc can compare against it later,
 * and each picker value change is forwarded through OnDataValueChanged.
 */
using ValteZo.Common;
using System;
using System.Windows.Forms;
using System.Drawing;
using ValteZo.Service;
using ValteZo.Service.Base;
using ValteZo.Controls.Flat;
using Newtonsoft.Json.Linq;

namespace ValteZo.Controls.Data
{
    public partial class dDateBox : dDataControlBase
    {
        public dDateBox()
        {
            InitializeComponent();
            ctlValueData = this.ctlData;
            lblDispLabel = this.lblLabel;
            this.ctlData.ValueChanged += ctlData_ValueChanged;
            // Formatting waits for Load so ShowTime and displayFormat set after construction still
            // apply; changes made after loading are not picked up.
            this.Load += dDateBox_Load;
        }

        private void dDateBox_Load(object sender, EventArgs e)
        {
            this.ctlData.Format = DateTimePickerFormat.Custom;
            if (this._ShowTime)
            {
                this.ctlData.CustomFormat = "yyyy-MM-dd HH:mm";
            }
            else
            {
                this.ctlData.CustomFormat = "yyyy-MM-dd";
            }
            if (!String.IsNullOrEmpty(displayFormat))
            {
                this.ctlData.CustomFormat = DataFormat.GetFormat(this.displayFormat);
            }
           

        }

        public override string getText()
        {
            // Always date only, even with ShowTime on or a custom displayFormat, so the time part
            // is dropped here and in Text.
            return this.ctlData.Value.ToString("yyyy-MM-dd");
        }

        private void ctlData_ValueChanged(object sender, EventArgs e)
        {
            this.OnDataValueChanged(this, e);

        }

        public override string Text
        {
            get
            {
                return this.ctlData.Value.ToString("yyyy-MM-dd");
            }
            set
            {
                // Writes the picker's text directly, unlike setText, which converts through
                // setValue.
                this.ctlData.Text = value;
            }
        }

        public override object getValue()
        {
            return this.ctlData.Value;
        }

        private bool _ShowTime;

        public bool ShowTime
        {
            get
            {
                return _ShowTime;
            }
            set
            {
                _ShowTime = value;
            }
        }

        protected override void InitData(object data)
        {
            // A null leaves the picker's current date in place, yet initText is still taken from
            // it, so that date becomes the baseline for hasChanged.
            if (data != null)
            {
                this.ctlData.Value = Convert.ToDateTime(data);
            }
            this.initText = this.ctlData.Text ;
            
        }
        public override string getChangdDesc()
        {
            string o = "";
            if (this.initText != null)
            {
                o = this.initText.ToString();
            }
            if (!this.ctlData.Text.Equals(o))
            {
                return this.Caption + "：" + o + " => " + this.ctlData.Text;
            }
            return string.Empty;
        }

        public override bool hasChanged()
        {
            return !this.ctlData.Text.Equals(this.initText);
        }

        /// <summary>
        /// Always passes and resets the label colour to black.
        /// </summary>
        public override bool Valid()
        {
            lblLabel.ForeColor = Color.Black;
            return true;
        }

        public override void setValue(object o)
        {
            // A null is ignored, so the previous date stays; strings are parsed by
            // Convert.ToDateTime using the current culture.
            if (o != null)
            {
                this.ctlData.Value = Convert.ToDateTime(o);
            }
            
        }
        public override void setValue(object o,bool init)
        {
            setValue(o);
        }
        public override void setText(string text)
        {
            setValue(text);
        }
    }
}
