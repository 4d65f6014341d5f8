/*
 * Connects a goods-picking dialog to the frmListBase list machinery. The constructor routes the
 * search panel's SearchChanged event to DoSearchChanged and the status bar's PageEvent to
 * DoPageChanged. The overrides give the base class dgv as the result grid, dgv1 as the second
 * grid, toolStrip1, the search text and the current page from listStatus1. Loading and paging
 * state are passed on to listStatus1, so the bar follows what the base class does.
 */
using ValteZo.Controls;
using System;
using System.Windows.Forms;
using ValteZo.Vo;

namespace CytaNex.service.goods
{
    /// <summary>
    /// 选择商品：左边商品类别，上面查询结果，下面已选择的商品
    /// </summary>
    public partial class frmGoodsSelectListDialog : ValteZo.BaseForm.frmListBase
    {
        public frmGoodsSelectListDialog()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            listStatus1.PageEvent += ListStatus1_PageEvent;
            searchPanel11.SearchChanged += SearchPanel11_SearchChanged;
            // The filter starts with two fixed entries and index 0 selected, so it has a selection
            // before any search runs.
            cmbFilter.Items.Add("全部");
            cmbFilter.Items.Add("有库存");
            cmbFilter.SelectedIndex = 0;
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

        public override DataGridViewEx getGrid1()
        {
            return dgv1;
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
