/*
 * Builds the business overview screen. loadData posts the chosen date range to the server and
 * shows the result three ways: grouped rows in the list view, a QR code holding a short text
 * summary, and then the profit grid for the chosen year. The profit grid is filled by a separate
 * call that changing the year also triggers on its own. The constructor sets the starting range to
 * this month and the year to the login year, and Load performs the first fetch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QRCoder;
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Utils;
using ValteZo.Vo;
using CytaNex.entity;

namespace CytaNex.servicerep.cw
{
    /// <summary>
    /// 经营概况：所选期间的销售、采购、往来、资金和费用（jxc/loadOperations），所选年度的
    /// 月度利润（jxc/getOperationProfit），以及供手机扫码查看的概况二维码。
    /// </summary>
    public partial class frmOperationsRep : frmBase
    {
        public frmOperationsRep()
        {
            InitializeComponent();
            // With auto-generation off, only the seven mapped columns show. Their data property
            // names must match those of RepOperationProfit.
            dgvProfit.AutoGenerateColumns = false;
            dgvProfit.Columns.Add(CommonUtils.mappingTextColumn("月份", "yymm", 80, DataGridViewContentAlignment.MiddleCenter, null));
            dgvProfit.Columns.Add(CommonUtils.mappingTextColumn("销售金额", "amount", 110, DataGridViewContentAlignment.MiddleRight, DataFormat.GetFormatAmount()));
            dgvProfit.Columns.Add(CommonUtils.mappingTextColumn("销售成本", "cost", 110, DataGridViewContentAlignment.MiddleRight, DataFormat.GetFormatAmount()));
            dgvProfit.Columns.Add(CommonUtils.mappingTextColumn("销售毛利", "salesGrossProfit", 110, DataGridViewContentAlignment.MiddleRight, DataFormat.GetFormatAmount()));
            dgvProfit.Columns.Add(CommonUtils.mappingTextColumn("其他收入", "otherRec", 110, DataGridViewContentAlignment.MiddleRight, DataFormat.GetFormatAmount()));
            dgvProfit.Columns.Add(CommonUtils.mappingTextColumn("其他支出", "otherPay", 110, DataGridViewContentAlignment.MiddleRight, DataFormat.GetFormatAmount()));
            dgvProfit.Columns.Add(CommonUtils.mappingTextColumn("利润", "profit", 110, DataGridViewContentAlignment.MiddleRight, DataFormat.GetFormatAmount()));
            // Setting the year here already raises ValueChanged; the handle check in the handler
            // keeps that from loading early.
            nudYear.Value = SysGlobal.loginTime.Year;
            dtDateRange.setValue(new DateRangItem() { value = DateRange.ThisMonth.ToString() });
        }

        private void frmOperationsRep_Load(object sender, EventArgs e)
        {
            loadData();
        }

        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            loadData();
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void nudYear_ValueChanged(object sender, EventArgs e)
        {
            // 构造时设置年度也会触发，此时窗口尚未加载
            if (IsHandleCreated)
            {
                // Only the profit grid is refreshed, so the overview list and QR code keep the
                // figures of the current period.
                loadProfit();
            }
        }

        /// <summary>
        /// 按所选期间取经营概况，再取年度利润。
        /// </summary>
        public void loadData()
        {
            showLoading();
            // The finally block hides the loading indicator on every exit, including the early
            // return after a failed response. It also catches errors thrown by loadProfit when it
            // is called from here.
            try
            {
                DateRangItem range = dtDateRange.getValue() as DateRangItem;
                ResponseVO<RepOperations> resp = HttpUtils.Url(Api.loadOperations).post<RepOperations>(range);
                if (!resp.isSuccess())
                {
                    alertMessage(resp.message);
                    return;
                }
                // The period shown in the QR text is the range control's display text, not the
                // value that was posted.
                showOperations(resp.data, dtDateRange.getText());
                // The profit is fetched only after the overview has succeeded.
                loadProfit();
            }
            catch (Exception ex)
            {
                errorMessage(ex.Message);
            }
            finally
            {
                hideLoading();
            }
        }

        private void loadProfit()
        {
            // The year is sent as the yy query parameter. The server's list is bound as is, so an
            // empty list leaves an empty grid.
            ResponseVO<List<RepOperationProfit>> resp = HttpUtils.Url(Api.getOperationProfit)
                .SetQueryParam("yy", (int)nudYear.Value)
                .post<List<RepOperationProfit>>();
            if (!resp.isSuccess())
            {
                alertMessage(resp.message);
                return;
            }
            dgvProfit.DataSource = resp.data;
        }

        private void showOperations(RepOperations o, string period)
        {
            // BeginUpdate and EndUpdate hold off repainting while every row is cleared and
            // rebuilt.
            lvOverview.BeginUpdate();
            lvOverview.Items.Clear();
            addItem(grpSales, "销售金额", o.SalesAmount);
            addItem(grpSales, "销售出库", o.salesOut);
            addItem(grpSales, "销售退货", o.salesBack);
            addItem(grpSales, "销售成本", o.salesCost);
            addItem(grpSales, "销售毛利", o.salesGrossProfit);
            addItem(grpSales, "毛利率", o.salesGrossProfitRate);
            addItem(grpPurchase, "采购金额", o.purchaseAmount);
            addItem(grpPurchase, "采购入库", o.purchaseIn);
            addItem(grpPurchase, "采购退货", o.purchaseBack);
            addItem(grpArap, "回款金额", o.receiveAmount);
            addItem(grpArap, "回款率", o.receiveRate);
            addItem(grpArap, "付款金额", o.paymentAmount);
            addItem(grpArap, "付款率", o.paymentRate);
            addItem(grpArap, "应收余额", o.ArBalaAmount);
            addItem(grpArap, "本期新增应收", o.thisArAmount);
            addItem(grpArap, "应付余额", o.ApBalaAmount);
            addItem(grpArap, "本期新增应付", o.thisApAmount);
            addItem(grpFunds, "资金余额", o.fundsBalance);
            // A null breakdown map is treated as empty. Each entry is indented with a full-width
            // space under its group total, for example a funds account listed beneath the funds
            // balance.
            foreach (var item in o.mapFunds ?? new Dictionary<string, decimal?>())
            {
                addItem(grpFunds, "　" + item.Key, item.Value);
            }
            addItem(grpCosts, "其他收入", o.otherReceive);
            foreach (var item in o.inCosts ?? new Dictionary<string, decimal?>())
            {
                addItem(grpCosts, "　" + item.Key, item.Value);
            }
            addItem(grpCosts, "其他支出", o.otherPayment);
            foreach (var item in o.outCosts ?? new Dictionary<string, decimal?>())
            {
                addItem(grpCosts, "　" + item.Key, item.Value);
            }
            lvOverview.EndUpdate();

            StringBuilder text = new StringBuilder();
            // The QR text keeps only seven headline figures, which limits the code's size.
            text.AppendLine("经营概况 " + period);
            text.AppendLine("销售金额：" + amount(o.SalesAmount));
            text.AppendLine("销售毛利：" + amount(o.salesGrossProfit) + "（" + o.salesGrossProfitRate + "）");
            text.AppendLine("采购金额：" + amount(o.purchaseAmount));
            text.AppendLine("回款金额：" + amount(o.receiveAmount));
            text.AppendLine("应收余额：" + amount(o.ArBalaAmount));
            text.AppendLine("应付余额：" + amount(o.ApBalaAmount));
            // The last line uses Append, so the text has no trailing line break.
            text.Append("资金余额：" + amount(o.fundsBalance));
            showQrCode(text.ToString());
        }

        private void addItem(ListViewGroup group, string title, object value)
        {
            // Rate fields arrive as strings and are shown unchanged. Any other value is cast to
            // decimal? and formatted as an amount, so it must be a decimal or null.
            ListViewItem item = new ListViewItem(new string[] { title, value is string ? (string)value : amount((decimal?)value) }, group);
            lvOverview.Items.Add(item);
        }

        private static string amount(decimal? value)
        {
            // A missing value is formatted as zero, so absent figures read 0 rather than blank.
            return DataFormat.getAmount(value ?? 0);
        }

        private void showQrCode(string text)
        {
            // The final true forces UTF-8 encoding, which the Chinese summary text needs. ECC
            // level M lets part of the code be damaged and still scan.
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.M, true))
            using (QRCode code = new QRCode(data))
            {
                // The new image is assigned before the old one is disposed, so the picture box
                // never holds a disposed image. The generator objects are released by the using
                // blocks, while the returned bitmap stays with the picture box.
                Image old = picQrCode.Image;
                picQrCode.Image = code.GetGraphic(4);
                if (old != null)
                {
                    old.Dispose();
                }
            }
        }
    }
}
