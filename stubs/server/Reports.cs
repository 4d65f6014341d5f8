// Stands in for the ERP back end: report rows (Form/list of a page with "report"), stock, prices,
// costs and the operations overview (jxc/*), all computed from the confirmed bills held.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using static StandIn.Store;

namespace StandIn
{
    public class Reports
    {
        readonly Store st;
        public FormApi Form;

        public Reports(Store store)
        {
            st = store;
        }

        public void AddTo(Dictionary<string, Func<Req, object>> r)
        {
            r["jxc/goodsRelatePrice"] = Prices;
            r["jxc/goodsRelateWch"] = q => st.T("warehouse").OrderBy(w => S(w["code"])).Select(w => WarehouseStock(w, q.Q("goodsId"))).ToList();
            r["jxc/customerQuery"] = CustomerQuery;
            r["jxc/getCustomerBala"] = q => Balance(q.Q("customerId"));
            r["jxc/loadOperations"] = Operations;
            r["jxc/getOperationProfit"] = Profit;
            r["System/getCurrentTransIdList"] = q => st.T("transMain").Where(t => B(t["confirmFlag"])).OrderBy(t => Day(t["transDate"])).ThenBy(t => S(t["transNum"]))
                .Select(t => new JObject { ["transId"] = t["transId"], ["transNum"] = t["transNum"] }).ToList();
            r["System/updateBillCost"] = UpdateBillCost;
            r["System/updateWarehouseGoodsInv"] = UpdateWarehouseGoodsInv;
        }

        /// <summary>
        /// The rows of a source (schema "sources"): for each part, the confirmed records of its table
        /// (joined with their lines when "lines"), matching "where", with "set" applied (and "outSet"
        /// when the sign is negative), the "signed" fields multiplied by the part's sign ("dc" = the
        /// bill type's dc), "date" and "value" added, names filled in.
        /// A record with confirmFlag false is left out; one without it (opening data) counts.
        /// </summary>
        public List<JObject> Source(string name)
        {
            var def = st.Schema["sources"][name] as JObject;
            if (def == null) throw new Fail("未配置数据源：" + name);
            var signed = Strs(def["signed"]).ToList();
            var rows = new List<JObject>();
            foreach (JObject part in def["parts"])
            {
                IEnumerable<JObject> src;
                if (part["source"] != null) src = Source(S(part["source"]));
                else
                {
                    string t = S(part["main"]), kf = st.Key(t);
                    string dt = B(part["lines"]) ? st.Details(t).First().Value : null;
                    var list = new List<JObject>();
                    foreach (var h in st.T(t))
                    {
                        if (h["confirmFlag"] != null && h["confirmFlag"].Type == JTokenType.Boolean && !(bool)h["confirmFlag"]) continue;
                        if (!Match(h, part["where"])) continue;
                        if (dt == null) { list.Add((JObject)h.DeepClone()); continue; }
                        foreach (var l in st.Lines(dt, S(h[kf])))
                        {
                            var m = (JObject)h.DeepClone();
                            foreach (var f in l.Properties()) if (f.Value.Type != JTokenType.Null) m[f.Name] = f.Value.DeepClone();
                            list.Add(m);
                        }
                    }
                    src = list;
                }
                foreach (var r in src)
                {
                    if (part["source"] != null && !Match(r, part["where"])) continue;
                    decimal sign = S(part["sign"]) == "dc" ? D(st.Find("billType", S(r["billTypeId"]))?["dc"]) : part["sign"] == null ? 1 : D(part["sign"]);
                    if (part["set"] is JObject)
                        foreach (var f in ((JObject)part["set"]).Properties()) r[f.Name] = Eval(f.Value, r, null);
                    if (sign < 0 && part["outSet"] is JObject)
                        foreach (var f in ((JObject)part["outSet"]).Properties()) r[f.Name] = Eval(f.Value, r, null);
                    foreach (var f in signed) if (r[f] != null && r[f].Type != JTokenType.Null) r[f] = D(r[f]) * sign;
                    if (part["date"] != null) r["date"] = Day(r[S(part["date"])]);
                    r["value"] = D(r[S(def["value"])]);
                    rows.Add(part["source"] != null ? r : st.Enrich(r));
                }
            }
            return rows;
        }

        /// <summary>Stock quantity per goods (in one warehouse when given).</summary>
        public Dictionary<string, decimal> Stock(string warehouseId)
        {
            return Source("stock").Where(r => warehouseId == "" || S(r["warehouseId"]) == warehouseId)
                .GroupBy(r => S(r["goodsId"])).ToDictionary(g => g.Key, g => g.Sum(r => D(r["qty"])));
        }

        JObject WarehouseStock(JObject w, string goodsId)
        {
            decimal qty = Source("stock").Where(r => S(r["warehouseId"]) == S(w["warehouseId"]) && S(r["goodsId"]) == goodsId).Sum(r => D(r["qty"]));
            return new JObject
            {
                ["warehouseId"] = w["warehouseId"],
                ["warehouseName"] = w["warehouseName"],
                ["qty"] = qty,
                ["title"] = S(w["warehouseName"]) + "（库存：" + qty.ToString("0.##") + "）"
            };
        }

        // ---- reports ----

        /// <summary>
        /// A report page's rows from its "report" settings: source, where, and kind: "lines" (each row,
        /// optional running balance), "group" (group and sum), "summary" (opening, in, out, closing
        /// per group), "ledger" (opening row, rows with in/out/balance, total and closing rows),
        /// "pivot" (one column per value of a field).
        /// </summary>
        public JObject List(JObject p, JObject c, JObject filter, JObject page)
        {
            var r = (JObject)c["report"];
            var rows = Source(S(r["source"])).Where(x => Match(x, r["where"])).ToList();
            string[] range = null;
            var rest = new JObject();
            foreach (var f in filter.Properties())
            {
                var v = f.Value;
                bool isRange = v is JObject || (v.Type == JTokenType.String && S(v).StartsWith("{"));
                if (isRange) range = DateRange(v) ?? range;
                else rest[f.Name] = v;
            }
            rows = Form.Filter(c, rows, rest);
            string from = range == null ? "0000" : range[0], to = range == null ? "9999" : range[1];
            Func<JObject, bool> before = x => string.CompareOrdinal(S(x["date"]), from) < 0;
            Func<JObject, bool> within = x => !before(x) && string.CompareOrdinal(S(x["date"]), to) <= 0;
            var group = Strs(r["group"]).ToList();
            var sums = Strs(r["sum"]).ToList();
            var outs = r["out"] as JObject ?? new JObject();
            string kind = S(r["kind"]) == "" ? "group" : S(r["kind"]);
            var cols = st.Columns(c["columns"]);
            JArray dataColumns = null;
            JObject footer = null;
            List<JObject> result;
            if (kind == "lines")
            {
                result = rows.Where(within).OrderBy(x => S(x["date"])).ToList();
                if (r["running"] != null)
                {
                    // an opening amount the client sends ("init": its filter name) stands for the rows before the range
                    string init = S(r["running"]["init"]);
                    decimal bala = init != "" && S(filter[init]) != "" ? D(filter[init]) : B(r["running"]["opening"]) ? rows.Where(before).Sum(x => D(x["value"])) : 0;
                    foreach (var x in result) x[S(r["running"]["field"])] = bala += D(x["value"]);
                }
            }
            else if (kind == "ledger")
            {
                string label = S(r["label"]), inF = S(outs["in"]), outF = S(outs["out"]), balaF = S(outs["bala"]);
                decimal open = rows.Where(before).Sum(x => D(x["value"])), bala = open, tin = 0, tout = 0;
                result = new List<JObject> { Mark(new JObject { [label] = "期初余额", [balaF] = open }) };
                foreach (var x in rows.Where(within).OrderBy(x => S(x["date"])))
                {
                    decimal v = D(x["value"]);
                    x[inF] = v > 0 ? v : 0;
                    x[outF] = v < 0 ? -v : 0;
                    x[balaF] = bala += v;
                    tin += D(x[inF]);
                    tout += D(x[outF]);
                    result.Add(x);
                }
                result.Add(Mark(new JObject { [label] = "本期合计", [inF] = tin, [outF] = tout }));
                result.Add(Mark(new JObject { [label] = "期末余额", [balaF] = bala }));
                if (!(r["footer"] != null && !B(r["footer"]))) footer = (JObject)result.Last().DeepClone();
                page = new JObject();
                c = (JObject)c.DeepClone();
                c.Remove("sort");
            }
            else
            {
                var groups = new Dictionary<string, JObject>();
                Func<JObject, JObject> slot = x =>
                {
                    string k = string.Join("|", group.Select(g => S(x[g])));
                    JObject o;
                    if (!groups.TryGetValue(k, out o))
                    {
                        groups[k] = o = new JObject();
                        foreach (var g in group) o[g] = x[g];
                        foreach (var s in sums) o[s] = 0m;
                        foreach (var n in outs.Properties()) o[S(n.Value)] = 0m;
                    }
                    return o;
                };
                if (r["base"] != null)
                    foreach (var b in st.T(S(r["base"])).Where(b => Match(b, r["baseWhere"])))
                        slot(new JObject { [group[0]] = b[st.Key(S(r["base"]))] });
                bool upto = S(r["range"]) == "upto";
                foreach (var x in rows)
                {
                    bool pre = before(x), inside = within(x);
                    if (!inside && !(pre && (upto || kind == "summary"))) continue;
                    var o = slot(x);
                    if (kind == "summary")
                    {
                        decimal v = D(x["value"]);
                        if (pre) o[S(outs["open"])] = D(o[S(outs["open"])]) + v;
                        else if (v > 0) o[S(outs["in"])] = D(o[S(outs["in"])]) + v;
                        else o[S(outs["out"])] = D(o[S(outs["out"])]) - v;
                        if (pre) continue;
                    }
                    foreach (var s in sums) o[s] = D(o[s]) + D(x[s]);
                    if (kind == "pivot")
                    {
                        string pf = S(r["pivot"]["prefix"]) + S(x[S(r["pivot"]["field"])]);
                        o[pf] = D(o[pf]) + D(x[S(r["pivot"]["value"])]);
                    }
                }
                result = groups.Values.ToList();
                foreach (var o in result)
                {
                    st.Enrich(o);
                    foreach (var e in (r["extra"] as JObject)?.Properties() ?? new JProperty[0])
                    {
                        var rec = st.Find(S(e.Value["table"]), S(o[e.Name]));
                        foreach (var f in Strs(e.Value["fields"])) o[f] = rec?[f];
                    }
                    if (kind == "summary")
                        o[S(outs["close"])] = D(o[S(outs["open"])]) + D(o[S(outs["in"])]) - D(o[S(outs["out"])]);
                }
                foreach (var h in r["having"] ?? new JArray())
                {
                    string op = S(h["op"]);
                    result = result.Where(o =>
                    {
                        decimal a = D(o[S(h["field"])]), b = h["ref"] != null ? D(o[S(h["ref"])]) : D(h["value"]);
                        return op == ">" ? a > b : op == "<" ? a < b : op == ">=" ? a >= b : op == "<=" ? a <= b : op == "!=" ? a != b : a == b;
                    }).ToList();
                }
                if (kind == "pivot")
                {
                    var pv = r["pivot"];
                    dataColumns = (JArray)cols.DeepClone();
                    foreach (var w in st.T(S(pv["table"])).OrderBy(w => S(w["code"])))
                    {
                        string pf = S(pv["prefix"]) + S(w[st.Key(S(pv["table"]))]);
                        dataColumns.Add(new JObject { ["field"] = pf, ["title"] = w[S(pv["title"])], ["width"] = 90, ["show"] = true, ["align"] = "Right", ["displayFormat"] = S(pv["format"]), ["needSum"] = true });
                        foreach (var o in result) if (o[pf] == null) o[pf] = 0m;
                    }
                    cols = dataColumns;
                }
            }
            foreach (var x in result)
            {
                st.Enrich(x);
                Calc(x, r["calc"]);
                foreach (var n in (r["rename"] as JObject)?.Properties() ?? new JProperty[0]) x[n.Name] = x[S(n.Value)];
                foreach (var k in Strs(r["keep"])) if (x[k] == null || x[k].Type == JTokenType.Null) x[k] = "";
            }
            if (footer != null) foreach (var k in Strs(r["keep"])) footer[k] = "";
            var reply = Form.Reply(c, cols, result, page, footer, dataColumns, kind == "group" || kind == "summary" || kind == "pivot" ? r["relate"] ?? new JArray(group) : null);
            var ft = reply["data"]["footer"] as JObject;
            if (ft != null) foreach (var k in Strs(r["keep"])) if (ft[k] == null || ft[k].Type == JTokenType.Null) ft[k] = "";
            return reply;
        }

        static JObject Mark(JObject row)
        {
            row["transId"] = "";
            row["billTypeId"] = "";
            return row;
        }

        // ---- jxc ----

        /// <summary>
        /// Prices offered for a goods line (type 1 sales, 2 purchase): the goods' (or unit's) price
        /// fields titled by schema "prices", then the last price to this customer from the stored bills.
        /// </summary>
        object Prices(Req q)
        {
            var cond = q.Obj;
            var goods = st.Find("goods", S(cond["goodsId"]));
            if (goods == null) throw new Fail("商品不存在！");
            var unit = st.Find("goodsUnit", S(cond["goodsUnitId"]));
            bool sales = D(cond["type"]) != 2;
            decimal tax = D(st.Find("invoiceType", S(cond["invoiceType"]))?["tax"]);
            var cust = st.Find("customer", S(cond["customerId"]));
            decimal disc = sales && cust != null && D(cust["sellPriceDiscount"]) > 0 ? D(cust["sellPriceDiscount"]) : 1;
            var list = new List<JObject>();
            foreach (var f in ((JObject)st.Schema["prices"][sales ? "sales" : "purchase"]).Properties())
            {
                decimal price = D(unit?[f.Name]) != 0 ? D(unit[f.Name]) : D(goods[f.Name]);
                if (price != 0) list.Add(PriceItem(S(f.Value), price, disc, tax));
            }
            var last = Source(sales ? "sales" : "purchase")
                .Where(r => S(r["goodsId"]) == S(goods["goodsId"]) && S(r["customerId"]) == S(cond["customerId"]) && D(r["qty"]) > 0)
                .OrderBy(r => S(r["date"])).LastOrDefault();
            if (last != null)
            {
                var item = PriceItem("上次价格", D(last["unitPrice"]), last["discount"] == null ? 1 : D(last["discount"]), D(last["tax"]));
                item["title"] = "上次价格（" + S(last["date"]) + "）：" + D(last["unitPrice"]).ToString("0.####");
                list.Add(item);
            }
            return list;
        }

        static JObject PriceItem(string title, decimal price, decimal discount, decimal tax)
        {
            return new JObject
            {
                ["title"] = title + "：" + price.ToString("0.####"),
                ["unitPrice"] = price,
                ["discount"] = discount,
                ["tax"] = tax,
                ["taxPrice"] = Math.Round(price * discount * (1 + tax), 6)
            };
        }

        object CustomerQuery(Req q)
        {
            string s = q.Q("search") ?? "";
            return st.T("customer")
                .Where(c => new[] { "customerName", "customerNum", "likeCode", "contactMan", "tel", "mobile" }.Any(f => S(c[f]).IndexOf(s, StringComparison.OrdinalIgnoreCase) >= 0))
                .Take(100).Select(c => st.Enrich((JObject)c.DeepClone())).ToList();
        }

        /// <summary>Receivable balance of a customer (payable balance of a supplier).</summary>
        decimal Balance(string customerId)
        {
            var c = st.Find("customer", customerId);
            return Source(S(c?["customerType"]) == "2" ? "ap" : "ar").Where(r => S(r["customerId"]) == customerId).Sum(r => D(r["value"]));
        }

        static string Rate(decimal a, decimal b)
        {
            return b == 0 ? "0.00%" : (a * 100 / b).ToString("0.00") + "%";
        }

        /// <summary>The business overview for a period (body: dateFrom/dateTo, or a date range value).</summary>
        object Operations(Req q)
        {
            var range = DateRange(q.Obj["dateRange"] ?? q.Obj) ?? new[] { "0000", "9999" };
            Func<JObject, bool> within = x => string.CompareOrdinal(S(x["date"]), range[0]) >= 0 && string.CompareOrdinal(S(x["date"]), range[1]) <= 0;
            Func<JObject, bool> upto = x => string.CompareOrdinal(S(x["date"]), range[1]) <= 0;
            var sales = Source("sales").Where(within).ToList();
            var purchase = Source("purchase").Where(within).ToList();
            decimal salesOut = sales.Where(x => D(x["amount"]) > 0).Sum(x => D(x["amount"])), salesBack = -sales.Where(x => D(x["amount"]) < 0).Sum(x => D(x["amount"]));
            decimal salesCost = sales.Sum(x => D(x["cost"])), salesAmount = salesOut - salesBack;
            decimal pin = purchase.Where(x => D(x["amount"]) > 0).Sum(x => D(x["amount"])), pback = -purchase.Where(x => D(x["amount"]) < 0).Sum(x => D(x["amount"]));
            var ar = Source("ar");
            var ap = Source("ap");
            decimal receive = -ar.Where(within).Where(x => S(x["rpbillId"]) != "").Sum(x => D(x["value"]));
            decimal pay = -ap.Where(within).Where(x => S(x["rpbillId"]) != "").Sum(x => D(x["value"]));
            var funds = Source("funds").Where(upto).ToList();
            var inCosts = Source("otherIn").Where(within).ToList();
            var outCosts = Source("otherOut").Where(within).ToList();
            return new JObject
            {
                ["SalesAmount"] = salesAmount,
                ["salesOut"] = salesOut,
                ["salesBack"] = salesBack,
                ["salesCost"] = salesCost,
                ["salesGrossProfit"] = salesAmount - salesCost,
                ["salesGrossProfitRate"] = Rate(salesAmount - salesCost, salesAmount),
                ["purchaseAmount"] = pin - pback,
                ["purchaseIn"] = pin,
                ["purchaseBack"] = pback,
                ["receiveAmount"] = receive,
                ["receiveRate"] = Rate(receive, salesAmount),
                ["paymentAmount"] = pay,
                ["paymentRate"] = Rate(pay, pin - pback),
                ["ArBalaAmount"] = ar.Where(upto).Sum(x => D(x["value"])),
                ["thisArAmount"] = ar.Where(within).Where(x => D(x["value"]) > 0).Sum(x => D(x["value"])),
                ["ApBalaAmount"] = ap.Where(upto).Sum(x => D(x["value"])),
                ["thisApAmount"] = ap.Where(within).Where(x => D(x["value"]) > 0).Sum(x => D(x["value"])),
                ["otherReceive"] = inCosts.Sum(x => D(x["value"])),
                ["otherPayment"] = outCosts.Sum(x => D(x["value"])),
                ["fundsBalance"] = funds.Sum(x => D(x["value"])),
                ["mapFunds"] = ByName(funds, "accountName"),
                ["thisInCost"] = inCosts.Sum(x => D(x["value"])),
                ["thisOutCost"] = outCosts.Sum(x => D(x["value"])),
                ["inCosts"] = ByName(inCosts, "incexpTypeName"),
                ["outCosts"] = ByName(outCosts, "incexpTypeName")
            };
        }

        JObject ByName(List<JObject> rows, string name)
        {
            var o = new JObject();
            foreach (var g in rows.Select(x => st.Enrich(x)).GroupBy(x => S(x[name])))
                o[g.Key == "" ? "其他" : g.Key] = g.Sum(x => D(x["value"]));
            return o;
        }

        /// <summary>Monthly sales, cost, gross profit, other income and expense and profit of a year (query yy).</summary>
        object Profit(Req q)
        {
            int yy = q.Q("yy") != null ? int.Parse(q.Q("yy")) : q.Obj["yy"] != null ? (int)D(q.Obj["yy"]) : DateTime.Today.Year;
            var sales = Source("sales");
            var inc = Source("otherIn");
            var exp = Source("otherOut");
            var list = new List<JObject>();
            for (int mm = 1; mm <= 12; mm++)
            {
                string ym = yy + "-" + mm.ToString("00");
                Func<JObject, bool> m = x => S(x["date"]).StartsWith(ym);
                decimal amount = sales.Where(m).Sum(x => D(x["amount"])), cost = sales.Where(m).Sum(x => D(x["cost"]));
                decimal rec = inc.Where(m).Sum(x => D(x["value"])), pay = exp.Where(m).Sum(x => D(x["value"]));
                list.Add(new JObject
                {
                    ["yy"] = yy, ["mm"] = mm, ["yymm"] = ym, ["amount"] = amount, ["cost"] = cost,
                    ["salesGrossProfit"] = amount - cost, ["otherRec"] = rec, ["otherPay"] = pay, ["profit"] = amount - cost + rec - pay
                });
            }
            return list;
        }

        // ---- costs ----

        /// <summary>
        /// Costs the outgoing lines of a bill (query transId) at the moving average of the goods'
        /// stock value up to the bill's date; returns the bill's cost.
        /// </summary>
        object UpdateBillCost(Req q)
        {
            var bill = st.Find("transMain", q.Q("transId"));
            if (bill == null) throw new Fail("单据不存在！");
            var moves = Source("stock").Where(r => S(r["transId"]) != S(bill["transId"]) && string.CompareOrdinal(S(r["date"]), Day(bill["transDate"])) <= 0).ToList();
            decimal dc = D(st.Find("billType", S(bill["billTypeId"]))?["dc"]), total = 0;
            foreach (var line in st.Lines("transDetail", S(bill["transId"])))
            {
                if (dc >= 0) { line["cost"] = line["amount"]; total += D(line["amount"]); continue; }
                var g = moves.Where(r => S(r["goodsId"]) == S(line["goodsId"])).ToList();
                decimal qty = g.Sum(r => D(r["qty"])), amount = g.Sum(r => D(r["amount"]));
                decimal avg = qty > 0 ? amount / qty : D(st.Find("goods", S(line["goodsId"]))?["buyPrice"]);
                line["cost"] = Math.Round(avg * D(line["qty"]), 2);
                total += D(line["cost"]);
            }
            return total;
        }

        /// <summary>Rebuilds the warehouseGoods table (quantity and value per warehouse and goods) from the stock moves.</summary>
        object UpdateWarehouseGoodsInv(Req q)
        {
            var rows = Source("stock").GroupBy(r => S(r["warehouseId"]) + "|" + S(r["goodsId"]))
                .Select(g => new JObject
                {
                    ["id"] = g.Key,
                    ["warehouseId"] = g.First()["warehouseId"],
                    ["goodsId"] = g.First()["goodsId"],
                    ["qty"] = g.Sum(r => D(r["qty"])),
                    ["amount"] = g.Sum(r => D(r["amount"]))
                }).ToList();
            st.Tables["warehouseGoods"] = rows;
            return rows.Count;
        }
    }
}
