using System;
using ValteZo.Controls;
using System.Windows.Forms;
using ValteZo.Vo;

namespace ValteZo.BaseForm
{
    /// <summary>
    /// Multi-select pick dialog: the adapter adds a tick column to the grid and closes the dialog
    /// with OK when rows are ticked. The config is loaded before the dialog is shown.
    /// </summary>
    public partial class frmCommonSelectListDialog : frmListBase
    {
        public frmCommonSelectListDialog()
        {
            InitializeComponent();
            listStatus1.PageEvent += ListStatus1_PageEvent;
            searchPanel11.SearchChanged += SearchPanel11_SearchChanged;
        }

        private void SearchPanel11_SearchChanged(object sender, EventArgs e)
        {
            DoSearchChanged();
        }

        public override string getSearchText()
        {
            return searchPanel11.SearchText;
        }

        private void ListStatus1_PageEvent(object sender, EventArgs e)
        {
            DoPageChanged();
        }

        public override void setPageableStatus(Pageable pageable)
        {
            listStatus1.setPageStatus(pageable);
        }

        public override void showLoading()
        {
            base.showLoading();
            listStatus1.showLoading();
        }

        public override void hideLoading()
        {
            base.hideLoading();
            listStatus1.hideLoading();
        }

        public override DataGridViewEx getGrid()
        {
            return dgv;
        }

        public override ToolStrip getToolStrip()
        {
            return toolStrip1;
        }

        public override PageVo getPage()
        {
            return listStatus1.getPage();
        }
    }
}
