/*
 * A data-bound checkbox that shows and edits one boolean, with an optional label beside it. The
 * constructor hands the inner checkbox and label to the base class and forwards every checked
 * change to the base value-changed notice. Values come in through setValue or InitData, where null
 * and DBNull become unchecked, and go out through getValue as the checked state.
 */
using ValteZo.Common;
using System;
using System.Windows.Forms;

namespace ValteZo.Controls.Data
{
    public partial class dCheckedBox : dDataControlBase
    {

        /// <summary>
        /// Backs ShowLabel; it starts false, which matches the label the constructor hides.
        /// </summary>
        private bool _ShowLabel;

        public dCheckedBox()
        {
            InitializeComponent();
            this.ctlValueData = ctlData;
            this.lblDispLabel = lblLabel;
            ctlData.CheckedChanged  += new System.EventHandler(ctlData_CheckedChanged);
            // The label starts hidden and with no width until ShowLabel turns it on.
            this._LabelWidth = 0;
            this.lblLabel.Visible = false;
        }

        private void ctlData_CheckedChanged(object sender, EventArgs e)
        {
            // Any change of Checked, including one made by setValue or InitData, is reported as a
            // data value change.
            base.OnDataValueChanged(this, e);
        }

        /// <summary>
        /// DBNull and false give 否 and true gives 是; any other value must be a boxed bool for the
        /// cast.
        /// </summary>
        private String getBoolDesc(Object o)
        {

            if (o == DBNull.Value) return "否";
            else if (((bool)o)) return "是";
            else
                return "否";
        }
      
        protected override void InitData(object data) {
            
            // null and DBNull both show as unchecked.
            if (data == null || data == DBNull.Value)
            {
                 this.ctlData.Checked = false;
                 return;
            }
            this.ctlData.Checked = CommonUtils.cBool(data);
        }

        public override object getValue()
        {
           // Always returns a bool, never null, even after setValue(null).
           return this.ctlData.Checked;
        }

        /// <summary>
        /// Always reports a change, so the field is always included whenever changes are collected.
        /// </summary>
        public override bool hasChanged()
        {
            return true;
        }

        public override bool Valid()
        {
            return true;
        }

        public override void setValue(object o)
        {
            if (o == null || o == DBNull.Value)
            {
                this.ctlData.Checked = false;
                return;
            }
            else if (typeof(String).Equals(o.GetType()))
            {
                this.ctlData.Checked = CommonUtils.cBool(o);
                
                return;
            }
            else {
                // Convert.ToBoolean maps, for example, 0 to false and 5 to true.
                this.ctlData.Checked = Convert.ToBoolean(o);
            }
        }

        public override void setValue(object o, bool init)
        { 
            // The init flag is ignored, so both overloads behave the same.
            this.setValue(o);
        }
 

        /// <summary>
        /// Text input is ignored; the state changes only through setValue or a click.
        /// </summary>
        public override void setText(string text)
        { 
        }

        public override string Caption
        {
            get
            {
                // Caption is the checkbox's own text, not the separate label.
                return this.ctlData.Text;
            }
            set
            {
                this.ctlData.Text = value;
            }
        }

        public Boolean ShowLabel {

            get { return _ShowLabel;  }
            set {
                _ShowLabel = value;
                this.lblLabel.Visible = value;
                // Hiding the label also frees its width for the checkbox.
                if (!value) {
                    LabelWidth = 0;
                }
            }
        }

        public String LabelCaption {
            get { return this.lblLabel.Text; }
            set { this.lblLabel.Text = value; }
        }

        /// <summary>
        /// In a filter summary only a checked box contributes its text, followed by a space.
        /// </summary>
        public override String getFilterDesc()
        {
            if (ctlData.Checked)
            {
                return ctlData.Text+" ";
            }
            else { return ""; }
        }


    }
}
