namespace ValteZo.Controls
{
    /// <summary>
    /// 选择对话框用的查找框，与SearchPanel相同
    /// </summary>
    public class SearchPanel1 : SearchPanel
    {
    }
}
