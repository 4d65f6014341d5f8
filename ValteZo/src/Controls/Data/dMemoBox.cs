/*
 * Turns the inherited labelled text box into a multi-line memo field with a vertical scroll bar.
 * It lays out the label and the input side by side again whenever the control is resized.
 */
using System;
using System.Windows.Forms;


namespace ValteZo.Controls.Data
{
    ///<summary>
    ///备注输入框
    ///</summary>
    public partial class dMemoBox  : dTextBox
    {
        public dMemoBox()
        {
            this.ctlData.Multiline = true;
            this.ctlData.ScrollBars = ScrollBars.Vertical;
            this.lblLabel.AutoSize = false;
            this.allowTips = false;
        }
       
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                // The input starts at the label width and fills the rest, e.g. 300 wide with a 60
                // label gives 240; errors here are ignored.
                this.ctlData.Left = _LabelWidth;
                this.ctlData.Width = this.Width - _LabelWidth;
                this.ctlData.Height = this.Height - 2;
                this.lblLabel.Width = _LabelWidth -2;
                this.lblLabel.Height = this.Height - 5;
            }
            catch { }
        }
        public override object getValue()
        {
            return ctlValueData.Text;
        }
    }
}
