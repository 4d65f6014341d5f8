/*
 * Text box with a single-line border and text in the shared data text colour.
 */
using System.Windows.Forms;

namespace ValteZo.Controls.Flat
{
    /// <summary>
    /// 平面样式文本框
    /// </summary>
    public class FlatTextBox : TextBox
    {
        public FlatTextBox()
        {
            this.BorderStyle = BorderStyle.FixedSingle;
            this.ForeColor = Common.CommonUtils.DATA_TEXT_COLOR;
        }
    }
}
