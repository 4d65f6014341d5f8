/*
 * Supplies the single look switch that controls such as FlatComboBox read to pick flat or standard
 * style.
 */
namespace ValteZo.Controls
{
    /// <summary>
    /// 控件绘制样式：ControlLineStyle为true时编辑框只画下划线，否则画边框
    /// </summary>
    public interface IControlStyle
    {
        bool ControlLineStyle { get; set; }
    }
}
