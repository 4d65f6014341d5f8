/*
 * Holds one column's absolute width and horizontal text alignment; the parameterless constructor
 * leaves Width at 0 and Align at Near.
 */
using System.Drawing;

namespace ValteZo.Print.Common
{
    public class ColStyle
    {
        /// <summary>
        /// 宽度，绝对数值
        /// </summary>
        public int Width;
        /// <summary>
        /// 对齐方式的定义
        /// </summary>
        public StringAlignment Align;

        public ColStyle()
        {
        }
        public ColStyle(int width)
        {
            Width = width;
        }
        public ColStyle(int width, StringAlignment Align)
            : this(width)
        {
            this.Align = Align;
        }
    }
}
