using System;
using System.Windows.Forms;
using ValteZo.Controls;
using ValteZo.Vo;

namespace ValteZo.BaseForm
{
    /// <summary>
    /// The list adapter's view: the form with its grid, toolbar, pager and search box.
    /// </summary>
    public interface IListView
    {
        event EventHandler PageChanged;

        event EventHandler SearchChanged;

        frmBase getForm();

        DataGridViewEx getGrid();

        ToolStrip getToolStrip();

        string getSearchText();

        PageVo getPage();

        void setPageableStatus(Pageable pageable);

        void setTitle(string title);

        void showLoading();

        void hideLoading();
    }
}
