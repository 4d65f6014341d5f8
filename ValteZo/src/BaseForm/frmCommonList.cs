using System;
using ValteZo.Controls;
using System.Windows.Forms;
using ValteZo.Vo;

namespace ValteZo.BaseForm
{
    /// <summary>
    /// The standard list screen: title, quick-filter tags and search box above the grid, pager
    /// below. The adapter runs the first load before the form is shown.
    /// </summary>
    public partial class frmCommonList : frmListBase
    {
        public frmCommonList()
        {
            InitializeComponent();
            lblCond.Text = "";
            lblTitle.Text = "列表";
            listStatus1.PageEvent += ListStatus1_PageEvent;
            searchPanel1.SearchChanged += SearchPanel1_SearchChanged;
        }

        /// <summary>
        /// Writes to the header label; the adapter sets the window caption itself.
        /// </summary>
        public override void setTitle(string title)
        {
            lblTitle.Text = title;
        }

        private void SearchPanel1_SearchChanged(object sender, EventArgs e)
        {
            DoSearchChanged();
        }

        public override string getSearchText()
        {
            return searchPanel1.SearchText;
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
