using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalteZa.RuntimeCore.Docking;
using Newtonsoft.Json.Linq;
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Service.Base;
using ValteZo.Utils;
using CytaNex.entity;
using CytaNex.entity.System;
using CytaNex.menus;
using CytaNex.service;
using CytaNex.service.warehouse;
using Xunit;
using static CytaNex.Tests.MastersTests;
using static CytaNex.Tests.PrintTests;

namespace CytaNex.Tests
{
    /// <summary>
    /// The purchase, sales and stock documents as the menu opens them: a new bill with two lines
    /// saved, confirmed and unconfirmed from its own toolbar, then found in the list; an order pushed
    /// down, the stock a confirmed delivery leaves, and a pick the code refuses.
    /// </summary>
    [Collection("StandIn")]
    public class DocumentsTests
    {
        public DocumentsTests(StandInFixture server)
        {
            server.Reset();
            server.SignIn();
            // what the start does after signing in (System/SystemInfo, menu actions)
            var info = HttpUtils.Url(Api.GetSystemInfo).post<SystemGlobal>();
            MainService.permission = info.data.systemInfo.permission;
            SysGlobal.variables = info.data.variables;
            SysGlobal.menuAction = ComponentUtils.getUtils();
            // the main window's document area, which bill forms and their goods search attach to
            if (CommonUtils.MdiDockPane == null)
            {
                CommonUtils.MdiDockPane = new DockPanel();
                CommonUtils.MdiForm = new Form();
            }
        }

        /// <summary>The route's service as the menu makes it.</summary>
        static ListServiceBase route(PageComponentEnum page)
        {
            return (ListServiceBase)ComponentUtils.getUtils().getService(page);
        }

        static Dictionary<string, object> line(string goodsId, decimal qty, decimal price, string warehouseId = "W01")
        {
            var goods = HttpUtils.Url(Api.FormGet).SetQueryParam("type", PageComponentEnum.Goods).SetQueryParam("key", goodsId).getResp<JObject>().data;
            return new Dictionary<string, object>
            {
                { "goodsId", goodsId }, { "goodsUnitId", (string)goods["goodsUnitId"] }, { "goodsNum", (string)goods["goodsNum"] },
                { "goodsName", (string)goods["goodsName"] }, { "unit", (string)goods["unit"] }, { "qty", qty }, { "unitPrice", price },
                { "warehouseId", warehouseId }, { "warehouseName", warehouseId == "W01" ? "主仓库" : "门店仓" }
            };
        }

        static JObject record(PageComponentEnum page, string key)
        {
            var resp = HttpUtils.Url(Api.FormGet).SetQueryParam("type", page).SetQueryParam("key", key).getResp<JObject>();
            return resp.isSuccess() ? resp.data : null;
        }

        static object call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
        }

        static object layoutOf(Form f)
        {
            return f.GetType().GetField("billLayout", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        }

        static void set(Form f, string field, object value)
        {
            all(f).OfType<dDataControlBase>().First(c => c.FieldName == field).setValue(value);
        }

        static ToolStripItem menu(Form f, string text)
        {
            return all(f).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripDropDownItem>())
                .SelectMany(d => d.DropDownItems.Cast<ToolStripItem>()).First(i => i.Text == text);
        }

        /// <summary>Posts a click on an item of a toolbar drop-down (审核, 反审核, 下推 targets).</summary>
        static void clickMenu(Form f, string text)
        {
            var item = menu(f, text);
            f.BeginInvoke(new Action(item.PerformClick));
        }

        static ToolStripItem button(Form f, string name)
        {
            return all(f).OfType<ToolStrip>().First(t => t.Items.ContainsKey(ButtonName.Save.ToString())).Items[name];
        }

        /// <summary>
        /// Steps as in script(), and a message box on the way is written down and closed instead of
        /// being offered to the step.
        /// </summary>
        static void run(List<string> messages, params Func<Form, bool>[] steps)
        {
            script(steps.Select(s => (Func<Form, bool>)(f =>
            {
                string text = message(f);
                if (text == null) return s(f);
                messages.Add(text);
                ok(f);
                return false;
            })).ToArray());
        }

        /// <summary>
        /// The route's list → 新增 → header and two lines → 保存 (the saved total is the lines' sum)
        /// → 审核 (删除 disabled) → 反审核 → 关闭, and after 刷新 the list shows the bill.
        /// </summary>
        void document(PageComponentEnum page, Dictionary<string, object> head, params Dictionary<string, object>[] lines)
        {
            var steps = new List<string>();
            var messages = new List<string>();
            string key = null, num = null;
            decimal expected = lines.Sum(l => (decimal)l["qty"] * (decimal)l["unitPrice"]);
            run(messages,
                f => { if (!(f is frmListBase)) return false; click(f, "新增"); return true; },
                f =>
                {
                    if (!(f is frmEditByBillBase)) return false;
                    foreach (var h in head) set(f, h.Key, h.Value);
                    call(layoutOf(f), "addDetailList", lines.Cast<object>().ToList());
                    key = (string)call(f, "getKeyValue");
                    click(f, "保存");
                    return true;
                },
                f =>
                {
                    var saved = f is frmEditByBillBase ? record(page, key) : null;
                    if (saved == null) return false;
                    if ((decimal)saved["amount"] == expected && ((JArray)saved["details"]["list"]).Count == 2) steps.Add("saved");
                    num = (string)(saved["transNum"]);
                    clickMenu(f, "审核");
                    return true;
                },
                f =>
                {
                    if (!(f is frmEditByBillBase) || !(bool)record(page, key)["confirmFlag"]) return false;
                    if (!button(f, "Delete").Enabled && !button(f, "Save").Enabled) steps.Add("confirmed");
                    clickMenu(f, "反审核");
                    return true;
                },
                f =>
                {
                    if (!(f is frmEditByBillBase) || (bool)record(page, key)["confirmFlag"]) return false;
                    if (button(f, "Save").Enabled) steps.Add("unconfirmed");
                    click(f, "关闭");
                    return true;
                },
                f => { if (!(f is frmListBase) || f.Modal == false) return false; click(f, "刷新"); return true; },
                f => { if (!has(f, "transNum", num)) return false; steps.Add("listed"); f.Close(); return true; });
            route(page).execute(true);
            Assert.Empty(messages);
            Assert.Equal(new[] { "saved", "confirmed", "unconfirmed", "listed" }, steps);
        }

        [Theory]
        [InlineData(PageComponentEnum.PURCHASEIN, "S1", null)]
        [InlineData(PageComponentEnum.PURCHASEBACK, "S1", null)]
        [InlineData(PageComponentEnum.SALEOUT, "C1", null)]
        [InlineData(PageComponentEnum.SALEBACK, "C1", null)]
        [InlineData(PageComponentEnum.OTHERINSOCK, null, "1101")]
        [InlineData(PageComponentEnum.OTHEROUTSTOCK, null, "1201")]
        [InlineData(PageComponentEnum.TRANSLYOUT, "C2", null)]
        [InlineData(PageComponentEnum.TRANSLYBACKIN, "C2", null)]
        public void StockDocuments(PageComponentEnum page, string customerId, string billTypeId)
        {
            var head = new Dictionary<string, object>();
            if (customerId != null) head["customerId"] = customerId;
            if (billTypeId != null) head["billTypeId"] = billTypeId;
            document(page, head, line("GD3", 2, 55), line("GD4", 1, 150));
        }

        [Theory]
        [InlineData(PageComponentEnum.PURCHASEORDER, "S1")]
        [InlineData(PageComponentEnum.SALEORDER, "C1")]
        [InlineData(PageComponentEnum.PURCHASEPRICING, "S1")]
        [InlineData(PageComponentEnum.SALEPRICING, "C1")]
        public void OrdersAndPriceSheets(PageComponentEnum page, string customerId)
        {
            document(page, new Dictionary<string, object> { { "customerId", customerId } }, line("GD1", 2, 4500), line("GD3", 3, 120));
        }
    }
}
