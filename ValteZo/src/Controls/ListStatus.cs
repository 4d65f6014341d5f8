/*
 * Pager strip that keeps the requested page in a PageVo and shows the page number and row count of
 * the last reply. A button click writes the target page into page.pageNo and raises PageEvent. The
 * handler reads getPage, loads the data, then passes the server's Pageable to setPageStatus.
 * setPageStatus writes back currentPage, counts the rows in result and refreshes the label and
 * buttons.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;
using ValteZo.Vo;

namespace ValteZo.Controls
{
    /// <summary>
    /// 列表分页条：首页、上页、下页，翻页时发出PageEvent，由getPage取请求的页。
    /// 服务器返回的currentPage即实际页号。
    /// </summary>
    public partial class ListStatus : UserControl
    {
        public event EventHandler PageEvent;

        private PageVo page = PageVo.init();
        private int rowCount;

        public ListStatus()
        {
            InitializeComponent();
            showStatus();
        }

        public PageVo getPage()
        {
            return page;
        }

        public void setPageStatus(Pageable pageable)
        {
            if (pageable == null)
            {
                return;
            }
            page.pageNo = pageable.currentPage;
            JArray rows = pageable.result as JArray;
            // A result that is not a JArray, null included, counts as zero rows, so Next stays
            // disabled unless pageSize is zero or less.
            rowCount = rows == null ? 0 : rows.Count;
            showStatus();
        }

        public void showLoading()
        {
            lblLoading.Visible = true;
            lblLoading.Refresh();
        }

        public void hideLoading()
        {
            lblLoading.Visible = false;
        }

        private int currentPage
        {
            // Page numbers below 1, such as 0 in a reply, are shown and navigated as page 1. First
            // and Prev are therefore disabled there, and Next from 0 asks for page 2.
            get { return page.pageNo < 1 ? 1 : page.pageNo; }
        }

        private void showStatus()
        {
            lblStatus.Text = "第 " + currentPage + " 页，本页 " + rowCount + " 条";
            btFirst.Enabled = currentPage > 1;
            btPrev.Enabled = currentPage > 1;
            // 不足一页说明已是末页
            btNext.Enabled = rowCount >= page.pageSize;
        }

        private void gotoPage(int pageNo)
        {
            // pageNo is stored before the event fires, so a handler calling getPage already sees
            // the new page. It is only confirmed once setPageStatus runs with the reply.
            page.pageNo = pageNo;
            if (PageEvent != null)
            {
                PageEvent(this, EventArgs.Empty);
            }
        }

        private void btFirst_Click(object sender, EventArgs e)
        {
            gotoPage(1);
        }

        private void btPrev_Click(object sender, EventArgs e)
        {
            gotoPage(currentPage - 1);
        }

        private void btNext_Click(object sender, EventArgs e)
        {
            gotoPage(currentPage + 1);
        }
    }
}
