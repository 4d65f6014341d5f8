/*
 * Flat combo box in the data text colour. It reroutes JObject row lists through JObjectBindingList
 * so bound fields resolve, and switches between flat and standard looks according to a control
 * style.
 */
using System.Windows.Forms;

namespace ValteZo.Controls.Flat
{
    /// <summary>
    /// 平面样式下拉框
    /// </summary>
    public class FlatComboBox : ComboBox
    {
        public FlatComboBox()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.ForeColor = Common.CommonUtils.DATA_TEXT_COLOR;
        }

        protected override void OnDataSourceChanged(System.EventArgs e)
        {
            object rows = JObjectBindingList.wrap(this.DataSource);
            if (rows != this.DataSource)
            {
                // Assigning the wrapped list raises this handler again. On that pass wrap returns
                // the same list, so the base handler runs for the wrapped source rather than the
                // raw one.
                this.DataSource = rows;
                return;
            }
            base.OnDataSourceChanged(e);
        }

        /// <summary>
        /// 下划线样式用平面外观，边框样式用标准外观
        /// </summary>
        public void setControlStyle(IControlStyle style)
        {
            if (style == null)
            {
                // A null style keeps the current look.
                return;
            }
            this.FlatStyle = style.ControlLineStyle ? FlatStyle.Flat : FlatStyle.Standard;
        }
    }
}
