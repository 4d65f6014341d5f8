/*
 * Declares the resize callback and the enums the template printer shares: shape kinds, drag
 * handles, the summary range (all rows or this page), and whether shapes are drawn for design,
 * preview or print.
 */
namespace ValteZo.Print.TempletePrint
{
    public delegate void FocusResizeHandler(ResizeFocus sender, int x, int y);

    /// <summary>
    /// 图件类型，按名称保存在模板中
    /// </summary>
    public enum ShapeItemType
    {
        Unknow,
        Cell,
        Field,
        ReportVar,
        CommonVar
    }

    /// <summary>
    /// 拖动的控制点
    /// </summary>
    public enum focusType
    {
        None,
        Top,
        Left,
        Right,
        Bottom,
        BottomRight,
        All
    }

    /// <summary>
    /// 统计范围：所有行或本页
    /// </summary>
    public enum FunRange
    {
        所有,
        本页
    }

    /// <summary>
    /// 绘图模式：设计、预览、打印
    /// </summary>
    public enum ItemDrawMode
    {
        Design,
        PrintView,
        Print
    }
}
