/*
 * Wires this list screen into its base list form. The overrides give the base its grid, tool
 * strip, current page and search text. Pager page clicks and search-panel changes are forwarded to
 * the base's DoPageChanged and DoSearchChanged.
 */
using ValteZo.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValteZo.Vo;

namespace CytaNex.service.goodsInit
{
    /// <summary>
    /// 初始库存：左边仓库，右边商品初始库存（可直接编辑）
    /// </summary>
    public partial class frmGoodsInitList : ValteZo.BaseForm.frmListBase
    {
        public frmGoodsInitList()
        {
            InitializeComponent();
            lblTitle.Text = "";
            lblCond.Text = "";
            // Subscribed in the constructor, so every pager action triggers a reload through the
            // base for as long as the form exists.
            listStatus1.PageEvent += ListStatus1_PageEvent;
            // Replaces the title that was cleared above with a fixed caption; setTitle can
            // overwrite it later.
            lblTitle.Text = "列表";
            searchPanel1.SearchChanged += SearchPanel1_SearchChanged;
        }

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
            // Base loading state is applied first and then the pager's own indicator; hideLoading
            // follows the same order.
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
            // Paging parameters come from the pager control, the same control that
            // setPageableStatus updates after a load.
            return listStatus1.getPage();
        }
    }
}
