/*
 * Turns a list of options into one non-wrapping row of radio buttons, each carrying its option in
 * Tag. getValue and getDesc find the checked button by scanning the panel in order. setValue
 * checks or unchecks every button by comparing the text form of its option value with the given
 * value. The control re-raises a button's change as its own CheckedChanged event, with itself as
 * sender.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValteZo.Vo;

namespace ValteZo.Controls.Data
{
    /// <summary>
    /// 按选项动态生成的一排单选按钮，值为选中项的值
    /// </summary>
    public class DynRedio : UserControl
    {
        private FlowLayoutPanel pelItems;
        /// <summary>
        /// Never null: it starts empty, and InitData turns a null argument into an empty list.
        /// </summary>
        private List<OptionValue> options = new List<OptionValue>();

        public event EventHandler CheckedChanged;

        public DynRedio()
        {
            pelItems = new FlowLayoutPanel();
            pelItems.Dock = DockStyle.Fill;
            pelItems.WrapContents = false;
            pelItems.Margin = Padding.Empty;
            this.Controls.Add(pelItems);
        }

        /// <summary>
        /// Rebuilds every button, so any earlier selection is lost and no button is checked
        /// afterwards.
        /// </summary>
        public void InitData(List<OptionValue> options)
        {
            this.options = options == null ? new List<OptionValue>() : options;
            pelItems.Controls.Clear();
            foreach (OptionValue o in this.options)
            {
                RadioButton rb = new RadioButton();
                rb.AutoSize = true;
                rb.Text = o.text;
                rb.Tag = o;
                rb.CheckedChanged += Rb_CheckedChanged;
                pelItems.Controls.Add(rb);
            }
        }

        private void Rb_CheckedChanged(object sender, EventArgs e)
        {
            // 只在选中时通知，取消选中的那一项不重复通知
            if (((RadioButton)sender).Checked && CheckedChanged != null)
            {
                // The sender is this control, so listeners see the DynRedio rather than the inner
                // button.
                CheckedChanged(this, e);
            }
        }

        /// <summary>
        /// Returns the first checked button in panel order, or null when none is checked.
        /// </summary>
        private RadioButton getChecked()
        {
            foreach (Control c in pelItems.Controls)
            {
                RadioButton rb = c as RadioButton;
                if (rb != null && rb.Checked)
                {
                    return rb;
                }
            }
            return null;
        }

        public object getValue()
        {
            RadioButton rb = getChecked();
            // Null both when nothing is checked and when the checked option's own value is null.
            return rb == null ? null : ((OptionValue)rb.Tag).value;
        }

        /// <summary>
        /// 选中值相同（按文本比较）的选项，null取消全部选中
        /// </summary>
        public void setValue(object o)
        {
            foreach (Control c in pelItems.Controls)
            {
                RadioButton rb = c as RadioButton;
                if (rb != null)
                {
                    object v = ((OptionValue)rb.Tag).value;
                    // Values compare as text, so an int option value 1 matches the string "1".
                    // When o is null or an option's value is null, that button is unchecked.
                    rb.Checked = o != null && v != null && v.ToString().Equals(o.ToString());
                }
            }
        }

        /// <summary>
        /// 描述，如 "状态：已审核"
        /// </summary>
        public string getDesc()
        {
            RadioButton rb = getChecked();
            // With nothing checked only the caption and colon remain, for example "状态：".
            return this.Text + "：" + (rb == null ? "" : rb.Text);
        }
    }
}
