/*
 * Label used as a toggle tag. Selected switches it between highlight colours and a transparent
 * background with normal text; the flag is its only state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValteZo.Controls
{
    /// <summary>
    /// 快捷过滤标签，选中时高亮
    /// </summary>
    public class TagLabel : Label
    {
        private bool _Selected;

        public bool Selected
        {
            get { return _Selected; }
            set
            {
                _Selected = value;
                this.BackColor = value ? SystemColors.Highlight : Color.Transparent;
                this.ForeColor = value ? SystemColors.HighlightText : SystemColors.ControlText;
            }
        }
    }
}
