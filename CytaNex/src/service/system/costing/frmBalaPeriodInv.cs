/*
 * Closes accounting periods for inventory. loadData fetches the periods from getBalaPeriodInv,
 * shows them with status text, and keeps the last one that is not closed as current; the close
 * button is enabled only when one is found. btBala_Click asks for confirmation and calls
 * startBalaPeriodInv for that period unless its status is already "1". It then calls
 * completedBalaPeriod and reloads after success, failure or error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ValteZo.Common;
using ValteZo.Http;
using ValteZo.Utils;

namespace CytaNex.service.system.costing
{
    /// <summary>
    /// 期末结账：计算当前期间的期末库存（startBalaPeriodInv），再完成结账（completedBalaPeriod）
    /// </summary>
    public partial class frmBalaPeriodInv : Form
    {
        /// <summary>
        /// 当前未结账的期间，没有则为null
        /// </summary>
        private JObject current;

        public frmBalaPeriodInv()
        {
            InitializeComponent();
            CommonUtils.InitialDataGridView(dgv);
            dgv.Columns.Add(CommonUtils.mappingTextColumn("会计期间", "period", 90));
            dgv.Columns.Add(CommonUtils.mappingTextColumn("开始日期", "dateFrom", 100));
            dgv.Columns.Add(CommonUtils.mappingTextColumn("结束日期", "dateTo", 100));
            dgv.Columns.Add(CommonUtils.mappingTextColumn("状态", "status", 80));
        }

        private void frmBalaPeriodInv_Load(object sender, EventArgs e)
        {
            loadData();
        }

        private void loadData()
        {
            // Reset first so that a stale period from an earlier load is not kept.
            current = null;
            try
            {
                ResponseVO<List<JObject>> vo = HttpUtils.Url(Api.getBalaPeriodInv).post<List<JObject>>();
                if (!vo.isSuccess())
                {
                    CommonUtils.alertMessage(vo.message);
                    return;
                }
                dgv.Rows.Clear();
                foreach (JObject p in vo.data)
                {
                    string status = p.Value<string>("status");
                    dgv.Rows.Add(p.Value<string>("period"), date(p["dateFrom"]), date(p["dateTo"]),
                        "2".Equals(status) ? "已结账" : "1".Equals(status) ? "结账中" : "未结账");
                    // Status "2" is closed, "1" in progress and anything else open; the loop keeps
                    // overwriting current, so it ends as the last non-closed row, e.g. statuses 2,
                    // 1, 0 pick the third.
                    if (!"2".Equals(status))
                    {
                        current = p;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtils.errorMessage(ex.Message);
            }
            lblPeriod.Text = current == null ? "没有需要结账的期间。"
                : "当前期间：" + current.Value<string>("period") + "（" + date(current["dateFrom"]) + " 至 " + date(current["dateTo"]) + "）";
            // The close button acts on current, so it is enabled only when an open period was
            // found.
            btBala.Enabled = current != null;
        }

        private static string date(JToken t)
        {
            // A missing or JSON-null token gives an empty string; any other token is converted to
            // DateTime and formatted as yyyy-MM-dd.
            DateTime? d = t == null || t.Type == JTokenType.Null ? null : (DateTime?)t.ToObject<DateTime>();
            return d == null ? "" : d.Value.ToString("yyyy-MM-dd");
        }

        private void btBala_Click(object sender, EventArgs e)
        {
            string period = current.Value<string>("period");
            if (!CommonUtils.confirmMessage("确定要对期间[" + period + "]结账吗？结账后该期间的单据不能再修改。"))
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                btBala.Enabled = false;
                ResponseVO<object> vo;
                // 已开始结账（结账中）的期间只需完成结账
                if (!"1".Equals(current.Value<string>("status")))
                {
                    lblPeriod.Text = "正在计算期间[" + period + "]的期末库存...";
                    // Lets the label repaint before the blocking HTTP call on the UI thread.
                    Application.DoEvents();
                    // Step one computes the closing inventory; if it fails, completion is not
                    // attempted and the list is reloaded.
                    vo = HttpUtils.Url(Api.startBalaPeriodInv).SetQueryParam("period", period).post<object>();
                    if (!vo.isSuccess())
                    {
                        this.Cursor = Cursors.Default;
                        CommonUtils.alertMessage(vo.message);
                        loadData();
                        return;
                    }
                }
                // Step two runs for both fresh and in-progress periods; if it fails, the reload
                // shows the status the server now reports, and a status of "1" makes the next
                // click skip step one.
                vo = HttpUtils.Url(Api.completedBalaPeriod).SetQueryParam("period", period).post<object>();
                this.Cursor = Cursors.Default;
                if (!vo.isSuccess())
                {
                    CommonUtils.alertMessage(vo.message);
                    loadData();
                    return;
                }
                // Reloaded before the success message so that the grid and label already show the
                // new state.
                loadData();
                CommonUtils.alertMessage("期间[" + period + "]结账完成！");
            }
            catch (Exception ex)
            {
                // The exception path resets the cursor itself, since the resets inside the try
                // block may not have run.
                this.Cursor = Cursors.Default;
                CommonUtils.errorMessage(ex.Message);
                loadData();
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
