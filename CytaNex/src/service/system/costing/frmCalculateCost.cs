/*
 * Recalculates costs from a dialog. The start handler fetches the current bill list from the
 * server, posts updateBillCost for each bill in list order, then posts updateWarehouseGoodsInv
 * once, showing progress in a label and a progress bar. Each server call runs on a worker thread
 * through Task.Run, and the code after each await runs back on the UI thread, where it updates the
 * controls. While a run is in progress, the working flag makes the closing handler refuse to close
 * the form, and the finally block re-enables both buttons.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Http;
using ValteZo.Utils;
using CytaNex.entity;

namespace CytaNex.service.system.costing
{
    /// <summary>
    /// 成本计算：按顺序重算每张单据的成本（updateBillCost），再重算各仓库商品库存（updateWarehouseGoodsInv）
    /// </summary>
    public partial class frmCalculateCost : Form
    {
        /// <summary>
        /// True only while btStart_Click runs. FormClosing reads it, so it also blocks the window's
        /// close box, which disabling btClose does not cover.
        /// </summary>
        private bool working;

        public frmCalculateCost()
        {
            InitializeComponent();
        }

        private async void btStart_Click(object sender, EventArgs e)
        {
            working = true;
            // The UI stays responsive during each await, so btStart is disabled to stop a second
            // run from starting alongside this one.
            btStart.Enabled = false;
            btClose.Enabled = false;
            try
            {
                lblProgress.Text = "正在读取单据...";
                ResponseVO<List<TransIdNum>> vo = await Task.Run(() => HttpUtils.Url(Api.getCurrentTransIdList).post<List<TransIdNum>>());
                if (!vo.isSuccess())
                {
                    CommonUtils.alertMessage(vo.message);
                    // This return is inside the try, so the finally block still clears working and
                    // re-enables the buttons.
                    return;
                }
                List<TransIdNum> list = vo.data;
                // There is one step per bill plus one for the inventory recalculation. For
                // example, 3 bills give a Maximum of 4; Value reaches 3 after the loop and 4 after
                // the inventory call, and an empty list gives a Maximum of 1.
                progressBar.Maximum = list.Count + 1;
                progressBar.Value = 0;
                for (int i = 0; i < list.Count; i++)
                {
                    TransIdNum bill = list[i];
                    lblProgress.Text = "正在计算单据[" + bill.transNum + "]的成本（" + (i + 1) + "/" + list.Count + "）";
                    // bill is a new local in each iteration, so the lambda captures this bill's
                    // transId. Each call is awaited before the next starts, so bills are costed
                    // one at a time in the server's order.
                    ResponseVO<object> r = await Task.Run(() => HttpUtils.Url(Api.updateBillCost).SetQueryParam("transId", bill.transId).post<object>());
                    if (!r.isSuccess())
                    {
                        CommonUtils.alertMessage("单据[" + bill.transNum + "]" + r.message);
                        lblProgress.Text = "成本计算未完成。";
                        // Stops at the first bill that fails. Later bills and the inventory
                        // recalculation are not run.
                        return;
                    }
                    progressBar.Value = i + 1;
                }
                lblProgress.Text = "正在重算库存...";
                // Reached only after every bill has succeeded.
                ResponseVO<object> inv = await Task.Run(() => HttpUtils.Url(Api.updateWarehouseGoodsInv).post<object>());
                if (!inv.isSuccess())
                {
                    CommonUtils.alertMessage(inv.message);
                    lblProgress.Text = "成本计算未完成。";
                    return;
                }
                progressBar.Value = progressBar.Maximum;
                lblProgress.Text = "成本计算完成，共计算" + list.Count + "张单据。";
            }
            catch (Exception ex)
            {
                lblProgress.Text = "成本计算未完成。";
                CommonUtils.errorMessage(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
            finally
            {
                working = false;
                btStart.Enabled = true;
                btClose.Enabled = true;
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmCalculateCost_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 计算过程中不能关闭
            e.Cancel = working;
        }
    }
}
