using ValteZo.Controls;

namespace ValteZo.BaseForm
{
    /// <summary>
    /// A form that shows its rows in a grid; the report adapters style that grid.
    /// </summary>
    public interface IshowForm
    {
        DataGridViewEx getGrid();
    }
}
