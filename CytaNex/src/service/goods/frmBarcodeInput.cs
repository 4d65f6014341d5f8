/*
 * Lets the user scan or type barcodes one after another. Each Enter looks the barcode up through
 * the goods popup-list API, and the first matching goods row is raised through
 * goodsBarcodeInputEvent so the owning bill can add it. The subscriber sets isHandle to report
 * that it added the row, and only then is the scan logged. Failures show in red, and the window
 * stays open for the next scan.
 */
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Utils;
using ValteZo.Vo;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Http = ValteZo.Http;

namespace CytaNex.service.goods
{
    /// <summary>
    /// 条码录入：扫描一个条码，按条码找到商品后交给单据添加，窗口保持打开继续扫描
    /// </summary>
    public partial class frmBarcodeInput : ValteZo.BaseForm.frmBase
    {
        /// <summary>
        /// Passed to subscribers; they read selectRow and isCombin and set isHandle to true once
        /// the row is added.
        /// </summary>
        public class GoodsBarCodeInputEvent : EventArgs
        {
            public Dictionary<string, object> selectRow;
            //合并相同商品：已有的商品行数量加1
            public bool isCombin;
            //单据已处理
            public bool isHandle;
        }

        public event GoodsBarCodeInputEventHandle goodsBarcodeInputEvent;

        private Dictionary<string, object> goodsFilter;

        public frmBarcodeInput(Dictionary<string, object> goodsFilter)
        {
            InitializeComponent();
            // A null filter becomes empty, so the copy loop in inputBarcode needs no null check.
            this.goodsFilter = goodsFilter ?? new Dictionary<string, object>();
        }

        private void txtBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Stops Enter from going on as a keystroke; the box is then cleared and refocused
                // so the scanner can send the next code.
                e.SuppressKeyPress = true;
                inputBarcode(txtBarcode.Text.Trim());
                txtBarcode.Text = "";
                txtBarcode.Focus();
            }
        }

        /// <summary>
        /// 按条码查找商品，找到则通知单据添加
        /// </summary>
        public void inputBarcode(string barcode)
        {
            if (string.IsNullOrEmpty(barcode))
            {
                return;
            }
            ListParam param = new ListParam();
            param.type = PageComponentEnum.Goods;
            param.listType = ListTypeEnum.PopupList;
            // Only the first page of up to 10 rows is requested, and only the first row is used
            // when several goods share a barcode.
            param.page = PageVo.page(1, 10);
            foreach (var key in goodsFilter.Keys)
            {
                param.filter[key] = goodsFilter[key];
            }
            // Set after the caller's filters, so it replaces any barcode key they passed.
            param.filter["barcode"] = barcode;
            try
            {
                var resp = HttpUtils.Url(Http.Api.FormList).post<ListData>(param);
                if (!resp.isSuccess())
                {
                    showMessage(resp.message, true);
                    return;
                }
                var rows = ((JArray)resp.data.data.result).ToObject<List<Dictionary<string, object>>>();
                if (rows.Count == 0)
                {
                    showMessage("未找到条码[" + barcode + "]对应的商品", true);
                    return;
                }
                // 与商品搜索一样，用户有默认仓库时带入
                var warehouseId = CytaNex.service.system.UserVariableUtils.GetInstance().warehouseId;
                if (!string.IsNullOrEmpty(warehouseId))
                {
                    rows[0]["toWarehouseId"] = warehouseId;
                    rows[0]["toWarehouseName"] = CytaNex.service.system.UserVariableUtils.GetInstance().warehouseName;
                }
                var args = new GoodsBarCodeInputEvent()
                {
                    selectRow = rows[0],
                    isCombin = chkCombin.Checked,
                    isHandle = false
                };
                // With no subscriber, isHandle stays false, so the scan is not logged.
                goodsBarcodeInputEvent?.Invoke(this, args);
                if (args.isHandle)
                {
                    showMessage("[" + barcode + "] " + CommonUtils.getString(rows[0].ContainsKey("goodsName") ? rows[0]["goodsName"] : null), false);
                }
            }
            catch (Exception ex)
            {
                // Shows the inner exception's message when there is one, else the exception's own
                // message.
                showMessage((ex.InnerException ?? ex).Message, true);
            }
        }

        private void showMessage(string message, bool error)
        {
            lblMessage.ForeColor = error ? System.Drawing.Color.Red : System.Drawing.SystemColors.ControlText;
            lblMessage.Text = message;
            if (!error)
            {
                // Only successes are logged, newest at the top.
                lstLog.Items.Insert(0, message);
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
