// Stands in for the ERP back end: the generic page calls Form/* (lists, records, bills), driven by
// the page configurations in data/pages.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using static StandIn.Store;

namespace StandIn
{
    public class FormApi
    {
        readonly Store st;
        readonly Reports rep;

        public FormApi(Store store, Reports reports)
        {
            st = store;
            rep = reports;
        }

        public void AddTo(Dictionary<string, Func<Req, object>> r)
        {
            r["Form/getListConfig"] = ListConfig;
            r["Form/list"] = List;
            r["Form/listBySelect"] = List;
            r["Form/get"] = q => Full(Page(q), Rec(q, q.Q("key")), q.User, false);
            r["Form/create"] = q => Full(Page(q), New(Page(q), q.Q("key"), q.User, true), q.User, true);
            r["Form/insert"] = Insert;
            r["Form/update"] = Update;
            r["Form/batchInsert"] = Batch;
            r["Form/batchUpdate"] = Batch;
            r["Form/delete"] = Delete;
            r["Form/confirm"] = q => Confirm(q, true);
            r["Form/unConfirm"] = q => Confirm(q, false);
            r["Form/close"] = q => Close(q, true);
            r["Form/unClose"] = q => Close(q, false);
            r["Form/importByPushDownBill"] = PushDown;
            r["Form/getEditLayout"] = EditLayout;
            r["Form/getListColumns"] = q => ListColumns(q);
            r["Form/saveListColumnsProfile"] = q => SaveProfile(q, "list", "columns");
            r["Form/deleteListColumnProfile"] = q => SaveProfile(q, "list", null);
            r["Form/saveListFilterTagProfile"] = q => SaveProfile(q, "tags", "tags");
            r["Form/getEditColumns"] = q => EditColumns(q);
            r["Form/saveEditColumnProfile"] = q => SaveProfile(q, "edit", "columns");
            r["Form/deleteEditColumnProfile"] = q => SaveProfile(q, "edit", null);
            r["Form/importConfig"] = ImportConfig;
            r["Form/importData"] = ImportData;
        }

        JObject Page(Req q)
        {
            return st.Page(q.Q("type"));
        }

        JObject Rec(Req q, string key)
        {
            var p = Page(q);
            var rec = st.Find(st.Table(p), key);
            if (rec == null) throw new Fail("记录不存在或已被删除！");
            return rec;
        }

        // ---- lists ----

        object ListConfig(Req q)
        {
            var p = Page(q);
            string lt = q.Q("listType");
            var c = st.Cfg(p, lt);
            // pages with filter items and no tags of their own get the date tags of schema.json
            var tags = (JArray)(c["tagFilters"] ?? (c["filterItems"] != null ? st.Schema["tagFilters"] : null) ?? new JArray()).DeepClone();
            foreach (var t in Profile(q.User, "tags", p, lt)?["tags"] ?? new JArray()) tags.Add(t);
            var actions = Actions(c["actions"]);
            foreach (var a in actions) a["permission"] = B(a["permission"]) && st.Can(q.User, S(p["function"]), Acl(S(a["key"])));
            return new JObject
            {
                ["title"] = c["title"],
                ["columns"] = ListColumns(q),
                ["filterItems"] = st.FilterItems(c["filterItems"]),
                ["tagFilters"] = tags,
                ["actionList"] = actions
            };
        }

        static int Acl(string button)
        {
            switch (button)
            {
                case "New": return 1;
                case "Save": case "Modify": return 2;
                case "Delete": return 3;
                case "Approl": return 4;
                case "UnApprol": return 5;
                case "Import": return 6;
                case "Export": return 7;
                case "Print": return 8;
                default: return 0;
            }
        }

        JArray ListColumns(Req q)
        {
            var p = Page(q);
            string lt = q.Q("listType");
            return Profile(q.User, "list", p, lt)?["columns"] as JArray ?? st.Columns(st.Cfg(p, lt)["columns"]);
        }

        object List(Req q)
        {
            var prm = q.Obj;
            var typeTok = prm["type"];
            if (typeTok != null && typeTok.Type == JTokenType.Integer) throw new Fail("type 须为页面名称，而不是数字");
            var p = st.Page(S(typeTok));
            string lt = S(prm["listType"]);
            var c = st.Cfg(p, lt);
            var filter = prm["filter"] as JObject ?? new JObject();
            bool pick = q.Path.EndsWith("listBySelect", StringComparison.OrdinalIgnoreCase);
            JObject reply;
            if (p["report"] != null) reply = rep.List(p, c, filter, prm["page"] as JObject);
            else
            {
                var rows = Filter(c, Rows(p, c, lt), filter);
                if (c["exclude"] != null) rows = rows.Where(r => !Match(r, c["exclude"])).ToList();
                // goods asked for a bill's line (fromPageType) carry its price: a sales page's first
                // sales price (schema "prices"), any other page's purchase price; and the stock (qty,
                // cost price) in the filter's warehouse, all warehouses without one
                string from = S(filter["fromPageType"]);
                if (from != "" && st.Table(p) == "goods")
                {
                    var stock = rep.Source("stock").Where(s => S(filter["warehouseId"]) == "" || S(s["warehouseId"]) == S(filter["warehouseId"])).ToList();
                    var pf = ((JObject)st.Schema["prices"][from.Contains("SALES") || from.Contains("销售") ? "sales" : "purchase"]).Properties().First().Name;
                    foreach (var r in rows)
                    {
                        r["unitPrice"] = r["taxPrice"] = D(r[pf]);
                        r["discount"] = 1;
                        r["tax"] = 0;
                        var g = stock.Where(s => S(s["goodsId"]) == S(r["goodsId"])).ToList();
                        decimal qty = g.Sum(s => D(s["qty"]));
                        r["stockQty"] = qty;
                        r["stockPrice"] = qty != 0 ? Math.Round(g.Sum(s => D(s["amount"])) / qty, 6) : 0;
                    }
                }
                // a pick list's rows carry the tick ("sel") that its check column binds to
                if (pick)
                    foreach (var r in rows) r["sel"] = false;
                reply = Reply(c, st.Columns(c["columns"]), rows, prm["page"] as JObject, null);
            }
            // a pick list has no total row: the client would add it to the rows one can tick
            if (pick) reply["data"]["footer"] = null;
            return reply;
        }

        /// <summary>The page's records (bills as one row per detail line when "lines"), with names filled in.</summary>
        List<JObject> Rows(JObject p, JObject c, string listType)
        {
            string table = st.Table(p), kf = st.Key(table);
            var det = st.Details(table).FirstOrDefault();
            bool lines = B(c["lines"]) && listType != "PopupList" && det.Value != null;
            var rows = new List<JObject>();
            foreach (var h in st.T(table).Where(r => Match(r, p["where"])))
            {
                var hc = st.Enrich((JObject)h.DeepClone());
                var ls = lines ? st.Lines(det.Value, S(h[kf])) : new List<JObject>();
                if (ls.Count == 0) rows.Add(hc);
                foreach (var l in ls)
                {
                    var m = (JObject)hc.DeepClone();
                    foreach (var f in st.Enrich((JObject)l.DeepClone()).Properties())
                        if (f.Value.Type != JTokenType.Null) m[f.Name] = f.Value;
                    rows.Add(m);
                }
            }
            foreach (var r in rows) Calc(r, c["calc"]);
            // as a query selects them: every column of the page is in each row, null where the record has none
            var fields = st.Columns(p["columns"]).Select(x => S(x["field"])).ToList();
            foreach (var r in rows)
                foreach (var f in fields)
                    if (r[f] == null) r[f] = null;
            return rows;
        }

        /// <summary>
        /// Applies the list filter: "search" over the search fields, "outIds" leaves keys out, a date
        /// range value on the page's date field, "params" rules (tree, date, field, hasStock,
        /// customerGoods, ignore), else equality on a field the rows have. Empty values are skipped.
        /// </summary>
        public List<JObject> Filter(JObject c, List<JObject> rows, JObject filter)
        {
            foreach (var f in filter.Properties())
            {
                var v = f.Value;
                if (v == null || v.Type == JTokenType.Null || S(v) == "" || (v is JArray && !v.Any())) continue;
                string name = f.Name;
                var rule = c["params"]?[name];
                var ro = rule as JObject;
                if (S(rule) == "ignore" || (c["filterFields"] != null && !Strs(c["filterFields"]).Contains(name))) continue;
                if (name == "search")
                {
                    var fields = Strs(c["search"]).ToList();
                    if (fields.Count == 0) fields = st.Columns(c["columns"]).Select(x => S(x["field"])).ToList();
                    string s = S(v);
                    rows = rows.Where(r => fields.Any(x => S(r[x]).IndexOf(s, StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
                }
                else if (name == "outIds" || S(ro?["notIn"]) != "")
                {
                    string field = S(ro?["notIn"]) == "" ? S(c["keyField"]) == "" ? st.Key(st.Table(c)) : S(c["keyField"]) : S(ro["notIn"]);
                    var ids = new HashSet<string>(Strs(v));
                    rows = rows.Where(r => !ids.Contains(S(r[field]))).ToList();
                }
                else if (S(rule) == "hasStock")
                {
                    if (!B(v)) continue;
                    var stock = rep.Stock(S(filter["warehouseId"]));
                    rows = rows.Where(r => stock.ContainsKey(S(r["goodsId"])) && stock[S(r["goodsId"])] > 0).ToList();
                }
                else if (S(rule) == "customerGoods")
                {
                    if (!B(v)) continue;
                    string cust = S(filter["fromCustomerId"]) != "" ? S(filter["fromCustomerId"]) : S(filter["customerId"]);
                    var goods = new HashSet<string>(rep.Source("sales").Where(r => S(r["customerId"]) == cust).Select(r => S(r["goodsId"])));
                    rows = rows.Where(r => goods.Contains(S(r["goodsId"]))).ToList();
                }
                else if (ro?["tree"] != null)
                {
                    var ids = Descendants(S(ro["tree"]), S(v));
                    rows = rows.Where(r => ids.Contains(S(r[S(ro["field"])]))).ToList();
                }
                else if (ro?["date"] != null || v is JObject || S(v).StartsWith("{"))
                {
                    var range = DateRange(v);
                    if (range == null) continue;
                    string field = S(ro?["date"]) != "" ? S(ro["date"]) : S(c["date"]);
                    rows = rows.Where(r => string.CompareOrdinal(Day(r[field]), range[0]) >= 0 && string.CompareOrdinal(Day(r[field]), range[1]) <= 0).ToList();
                }
                else
                {
                    string field = S(ro?["field"]) != "" ? S(ro["field"]) : name;
                    if (ro?["field"] == null && !rows.Any(r => r.Property(field) != null)) continue;
                    var vals = v is JArray ? v.ToList() : new List<JToken> { v };
                    rows = rows.Where(r => vals.Any(x => Eq(r[field], x))).ToList();
                }
            }
            return rows;
        }

        /// <summary>The id and the ids of every group under it in a tree table.</summary>
        public HashSet<string> Descendants(string table, string id)
        {
            string kf = st.Key(table), pf = S(st.Def(table)["parent"]);
            var ids = new HashSet<string> { id };
            for (bool grew = true; grew;)
            {
                grew = false;
                foreach (var r in st.T(table))
                    if (ids.Contains(S(r[pf])) && ids.Add(S(r[kf]))) grew = true;
            }
            return ids;
        }

        /// <summary>
        /// Sorts (page.orderBy "field asc|desc", else the page's "sort"), sums the needSum columns
        /// into a footer over all rows, pages, and answers ListData. footer: null = computed, else given.
        /// </summary>
        public JObject Reply(JObject c, JArray cols, List<JObject> rows, JObject page, JObject footer, JArray dataColumns = null, JToken relateFields = null)
        {
            string order = S(page?["orderBy"]).Trim();
            if (order == "") order = S(c["sort"]);
            if (order != "")
            {
                var o = order.Split(' ');
                bool desc = o.Length > 1 && o[1].Equals("desc", StringComparison.OrdinalIgnoreCase);
                string f = o[0];
                rows = (desc ? rows.OrderByDescending(r => r[f], Cmp.I) : rows.OrderBy(r => r[f], Cmp.I)).ToList();
            }
            var fields = cols.Select(x => S(x["field"])).ToList();
            string kf = S(c["keyField"]) != "" ? S(c["keyField"]) : c["table"] != null ? st.Key(S(c["table"])) : "";
            var sums = cols.Where(x => B(x["needSum"])).Select(x => S(x["field"])).ToList();
            if (footer == null && (sums.Count > 0 || B(c["footer"])))
            {
                footer = new JObject();
                foreach (var k in fields.Concat(rows.Count > 0 ? rows[0].Properties().Select(x => x.Name) : new string[0]).Concat(new[] { kf }))
                    if (k != "") footer[k] = JValue.CreateNull();
                foreach (var s in sums) footer[s] = rows.Sum(r => D(r[s]));
            }
            foreach (var r in rows)
                foreach (var f in fields)
                    if (r[f] == null) r[f] = JValue.CreateNull();
            int size = (int)D(page?["pageSize"]), total = rows.Count;
            int pages = size > 0 ? Math.Max(1, (total + size - 1) / size) : 1;
            int no = Math.Min(Math.Max(1, (int)D(page?["pageNo"])), pages);
            var result = size > 0 ? rows.Skip((no - 1) * size).Take(size) : rows;
            return new JObject
            {
                ["keyField"] = kf,
                ["relateFields"] = relateFields,
                ["data"] = new JObject
                {
                    ["result"] = new JArray(result),
                    ["footer"] = footer,
                    ["currentPage"] = no,
                    ["pageSize"] = size,
                    ["totalCount"] = total,
                    ["totalPage"] = pages,
                    ["columns"] = dataColumns
                }
            };
        }

        /// <summary>Orders numbers as numbers and anything else as text.</summary>
        class Cmp : IComparer<JToken>
        {
            public static readonly Cmp I = new Cmp();

            public int Compare(JToken a, JToken b)
            {
                decimal x, y;
                if (decimal.TryParse(S(a), out x) && decimal.TryParse(S(b), out y)) return x.CompareTo(y);
                return string.CompareOrdinal(S(a), S(b));
            }
        }

        // ---- records ----

        /// <summary>A record as the client reads it: names filled in, detail lists, child lists, button states.</summary>
        JObject Full(JObject p, JObject rec, JObject user, bool isNew)
        {
            string table = st.Table(p), key = S(rec[st.Key(table)]);
            var o = st.Enrich((JObject)rec.DeepClone());
            Calc(o, p["calc"]);
            o.Remove("postedBy");
            foreach (var d in st.Details(table))
                if (o[d.Key] == null) o[d.Key] = new JObject { ["list"] = new JArray(st.Lines(d.Value, key).Select(l => st.Enrich((JObject)l.DeepClone()))) };
            foreach (var ch in Children(p))
                if (o[ch.Name] == null) o[ch.Name] = new JArray(st.Lines(S(ch.Value["table"]), key).Select(l => st.Enrich((JObject)l.DeepClone())));
            // "latest": a field from the newest related row (a customer's last follow-up)
            foreach (var l in (p["latest"] as JObject)?.Properties() ?? new JProperty[0])
                o[l.Name] = st.T(S(l.Value["table"])).Where(r => S(r[S(l.Value["by"])]) == key)
                    .Select(r => r[S(l.Value["field"])]).Where(v => S(v) != "").OrderByDescending(S, StringComparer.Ordinal).FirstOrDefault();
            string fn = S(p["function"]);
            bool done = B(o["confirmFlag"]) || B(o["closeFlag"]);
            var a = new JArray
            {
                Btn("View", true, true, st.Can(user, fn, 0)),
                Btn("Save", !done, true, st.Can(user, fn, isNew ? 1 : 2)),
                Btn("Delete", !isNew && !B(o["confirmFlag"]), true, st.Can(user, fn, 3)),
                Btn("Print", true, true, st.Can(user, fn, 8))
            };
            if (p["bill"] != null)
            {
                a.Add(Btn("Approl", !isNew, !B(o["confirmFlag"]), st.Can(user, fn, 4)));
                a.Add(Btn("UnApprol", true, B(o["confirmFlag"]), st.Can(user, fn, 5)));
                a.Add(Btn("PushDown", true, B(o["confirmFlag"]) && p["layout"]?["pushDownToBills"] != null, true));
            }
            o["actionList"] = a;
            return o;
        }

        static JObject Btn(string key, bool enabled, bool visible, bool permission)
        {
            return new JObject { ["key"] = key, ["disabled"] = !enabled, ["visible"] = visible, ["permission"] = permission };
        }

        IEnumerable<JProperty> Children(JObject p)
        {
            return (p["children"] as JObject)?.Properties() ?? new JProperty[0];
        }

        /// <summary>
        /// A new record: key, the page's fixed "where" values, "defaults" and a new number. Form/create
        /// (create) leaves the key empty on a page with "clientKey": its form gives the key on saving.
        /// </summary>
        JObject New(JObject p, string key, JObject user, bool create = false)
        {
            string table = st.Table(p);
            var rec = new JObject { [st.Key(table)] = !string.IsNullOrEmpty(key) ? key : create && B(p["clientKey"]) ? null : NewId() };
            if (p["where"] is JObject)
                foreach (var w in ((JObject)p["where"]).Properties()) rec[w.Name] = w.Value is JArray ? w.Value.First : w.Value;
            Defaults(p, rec, user);
            Number(p, rec);
            foreach (var d in st.Details(table)) rec[d.Key] = new JObject { ["list"] = new JArray() };
            foreach (var ch in Children(p)) rec[ch.Name] = new JArray();
            return rec;
        }

        /// <summary>Sets the page's "defaults" on the fields the record leaves empty.</summary>
        static void Defaults(JObject p, JObject rec, JObject user)
        {
            if (p["defaults"] is JObject)
                foreach (var d in ((JObject)p["defaults"]).Properties())
                    if (S(rec[d.Name]) == "") rec[d.Name] = Eval(d.Value, rec, user);
        }

        /// <summary>Gives the record a number when the page numbers its records ("number") and it has none and its type (or group) is known.</summary>
        void Number(JObject p, JObject rec)
        {
            var n = p["number"];
            if (n == null || S(rec[S(n["field"])]) != "") return;
            string type = S(Eval(n["billTypeId"] ?? "$billTypeId", rec, null));
            if (type != "") rec[S(n["field"])] = st.GenNum(S(n["billTable"]), type);
        }

        object Insert(Req q)
        {
            var p = Page(q);
            string table = st.Table(p), kf = st.Key(table);
            var rec = (JObject)q.Obj.DeepClone();
            if (B(st.Def(table)["autoInc"]) && D(rec[kf]) == 0) rec[kf] = (long)st.T(table).Select(r => D(r[kf])).DefaultIfEmpty(0).Max() + 1;
            if (S(rec[kf]) == "") rec[kf] = NewId();
            string key = S(rec[kf]);
            if (st.Find(table, key) != null) throw new Fail("记录已存在！");
            if (p["where"] is JObject)
                foreach (var w in ((JObject)p["where"]).Properties())
                    if (S(rec[w.Name]) == "") rec[w.Name] = w.Value is JArray ? w.Value.First : w.Value;
            // a row the client built itself (not from Form/create) gets the create defaults too
            Defaults(p, rec, q.User);
            Open(p, rec);
            Number(p, rec);
            Unique(p, table, rec);
            rec["createTime"] = Now();
            rec["createBy"] = q.User["userId"];
            rec["createUser"] = q.User["name"];
            SaveLines(p, table, key, rec);
            rec.Remove("actionList");
            Calc(rec, p["save"]);
            st.T(table).Add(rec);
            return Full(p, rec, q.User, false);
        }

        object Update(Req q)
        {
            var p = Page(q);
            string table = st.Table(p), kf = st.Key(table);
            var body = (JObject)q.Obj.DeepClone();
            var rec = Rec(q, S(body[kf]));
            if (B(rec["confirmFlag"])) throw new Fail("单据已审核，不能修改！");
            Open(p, rec);
            Open(p, body);
            SaveLines(p, table, S(rec[kf]), body);
            body.Remove("actionList");
            foreach (var f in body.Properties())
                if (!(f.Name.StartsWith("create") && f.Value.Type == JTokenType.Null)) rec[f.Name] = f.Value;
            Unique(p, table, rec);
            rec["updateTime"] = Now();
            rec["updateBy"] = q.User["userId"];
            rec["updateUser"] = q.User["name"];
            Calc(rec, p["save"]);
            return Full(p, rec, q.User, false);
        }

        /// <summary>Refuses a bill dated in a closed period (on or before the end of a period closed by System/completedBalaPeriod).</summary>
        void Open(JObject p, JObject rec)
        {
            string day = Day(rec[S(p["date"])]);
            if (p["bill"] != null && day != "" && st.T("balaPeriod").Any(x => S(x["status"]) == "2" && string.CompareOrdinal(day, S(x["dateTo"])) <= 0))
                throw new Fail("单据日期[" + day + "]所在的期间已结账！");
        }

        /// <summary>Refuses a record whose "unique" fields repeat another record's.</summary>
        void Unique(JObject p, string table, JObject rec)
        {
            string kf = st.Key(table);
            foreach (var f in Strs(p["unique"]))
                if (S(rec[f]) != "" && st.T(table).Any(r => r != rec && S(r[kf]) != S(rec[kf]) && Match(r, p["where"]) && Eq(r[f], rec[f])))
                    throw new Fail("编号[" + S(rec[f]) + "]已存在！");
        }

        /// <summary>
        /// Stores a bill's detail lists from their inserts/updates/deletes (or, when none of the three
        /// is sent, replaces the lines with "list"), and the page's saved child lists; removes them from rec.
        /// </summary>
        void SaveLines(JObject p, string table, string key, JObject rec)
        {
            foreach (var d in st.Details(table))
            {
                var lists = rec[d.Key] as JObject;
                rec.Remove(d.Key);
                if (lists == null) continue;
                Apply(d.Value, key, lists);
            }
            // other detail-shaped properties (RpbillOther sends its lines as details and otherDetails)
            foreach (var extra in rec.Properties().Where(f => f.Value is JObject && (f.Value["list"] != null || f.Value["inserts"] != null)).ToList())
                extra.Remove();
            foreach (var ch in Children(p))
            {
                var list = rec[ch.Name] as JArray;
                rec.Remove(ch.Name);
                if (list == null || !B(ch.Value["save"])) continue;
                // rows left without the "required" field are not kept (the goods form empties a unit to drop it)
                string need = S(ch.Value["required"]);
                string dt = S(ch.Value["table"]);
                Apply(dt, key, new JObject { ["list"] = new JArray(list.Where(l => need == "" || S(l[need]) != "")) });
                // "base": fields of the record set from its row that matches "where" (a goods' base unit)
                var bs = ch.Value["base"];
                var row = bs == null ? null : st.Lines(dt, key).FirstOrDefault(l => Match(l, bs["where"]));
                if (row != null)
                    foreach (var f in ((JObject)bs["set"]).Properties()) rec[f.Name] = Eval(f.Value, row, null);
            }
        }

        void Apply(string dt, string parentKey, JObject lists)
        {
            string dk = st.Key(dt), pf = S(st.Def(dt)["parent"]);
            var rows = st.T(dt);
            JToken ins = lists["inserts"], upd = lists["updates"], del = lists["deletes"];
            if (!(ins is JArray) && !(upd is JArray) && !(del is JArray))
            {
                rows.RemoveAll(r => S(r[pf]) == parentKey);
                ins = lists["list"];
            }
            foreach (JObject r in del as JArray ?? new JArray())
                rows.RemoveAll(x => S(x[dk]) == S(r[dk]));
            foreach (JObject r in upd as JArray ?? new JArray())
            {
                var old = rows.FirstOrDefault(x => S(x[dk]) == S(r[dk]));
                if (old == null) { ins = new JArray((ins as JArray ?? new JArray()).Concat(new[] { r })); continue; }
                foreach (var f in r.Properties()) old[f.Name] = f.Value.DeepClone();
                old.Remove("_state");
            }
            foreach (JObject r in ins as JArray ?? new JArray())
            {
                var n = (JObject)r.DeepClone();
                if (S(n[dk]) == "" || rows.Any(x => S(x[dk]) == S(n[dk]))) n[dk] = NewId();
                n[pf] = parentKey;
                n.Remove("_state");
                rows.Add(n);
            }
        }

        /// <summary>Adds, changes and removes records of a page in one call (DetailListBase, or a plain list to add).</summary>
        object Batch(Req q)
        {
            var p = Page(q);
            string table = st.Table(p), kf = st.Key(table);
            var lists = q.Body is JArray ? new JObject { ["inserts"] = q.Body } : q.Obj;
            var rows = st.T(table);
            int n = 0;
            foreach (JObject r in lists["deletes"] as JArray ?? new JArray())
                n += rows.RemoveAll(x => S(x[kf]) == S(r[kf]));
            var adds = (lists["inserts"] as JArray ?? new JArray()).Cast<JObject>().ToList();
            foreach (JObject r in lists["updates"] as JArray ?? new JArray())
            {
                var old = st.Find(table, S(r[kf]));
                if (old == null) { adds.Add(r); continue; }
                foreach (var f in r.Properties()) old[f.Name] = f.Value.DeepClone();
                old.Remove("_state");
                n++;
            }
            foreach (var r in adds)
            {
                var rec = (JObject)r.DeepClone();
                if (S(rec[kf]) == "" || st.Find(table, S(rec[kf])) != null) rec[kf] = NewId();
                if (p["where"] is JObject)
                    foreach (var w in ((JObject)p["where"]).Properties())
                        if (S(rec[w.Name]) == "") rec[w.Name] = w.Value is JArray ? w.Value.First : w.Value;
                rec.Remove("_state");
                rec["createTime"] = Now();
                rows.Add(rec);
                n++;
            }
            return n;
        }

        object Delete(Req q)
        {
            var p = Page(q);
            string table = st.Table(p), kf = st.Key(table), key = q.Q("key");
            var rec = Rec(q, key);
            if (B(rec["confirmFlag"])) throw new Fail("单据已审核，不能删除！");
            Open(p, rec);
            string pf = S(st.Def(table)["parent"]);
            if (pf != "" && st.T(table).Any(r => S(r[pf]) == key)) throw new Fail("存在下级分类，不能删除！");
            var own = new HashSet<string>(st.Details(table).Select(d => d.Value).Concat(Children(p).Select(c => S(c.Value["table"])))) { table };
            if (kf != "id")
                foreach (var t in st.Tables.Where(t => !own.Contains(t.Key)))
                    if (t.Value.Any(r => S(r[kf]) == key)) throw new Fail("该记录已被使用，不能删除！");
            foreach (var u in (p["usedBy"] as JObject)?.Properties() ?? new JProperty[0])
                if (st.T(u.Name).Any(r => S(r[S(u.Value)]) == key)) throw new Fail("该记录已被使用，不能删除！");
            st.T(table).Remove(rec);
            foreach (var d in own.Where(t => t != table))
            {
                string parent = S(st.Def(d)["parent"]);
                st.T(d).RemoveAll(r => S(r[parent]) == key);
            }
            return null;
        }

        /// <summary>Confirms (or withdraws) a bill and applies (or reverses) the page's "confirm" effects.</summary>
        object Confirm(Req q, bool on)
        {
            var p = Page(q);
            var rec = Rec(q, q.Q("key"));
            string key = q.Q("key");
            if (on == B(rec["confirmFlag"])) throw new Fail(on ? "单据已审核！" : "单据未审核！");
            Open(p, rec);
            var fx = p["confirm"] as JObject ?? new JObject();
            if (!on)
            {
                if (B(rec["closeFlag"])) throw new Fail("单据已关闭，不能反审核！");
                foreach (var post in fx["post"] ?? new JArray())
                    if (st.T(S(post["table"])).Any(r => S(r["postedBy"]) == key && D(r["settledAmount"]) != 0))
                        throw new Fail("单据已核销，不能反审核！");
            }
            // without ALLOW_NEGATIVE_STORE a bill may not take a goods' stock in a warehouse below zero
            if (on && !B(st.T("systemVariable").FirstOrDefault(v => S(v["variableName"]) == "ALLOW_NEGATIVE_STORE")?["variableValue"]))
            {
                rec["confirmFlag"] = true;
                var stock = rep.Source("stock");
                rec["confirmFlag"] = false;
                string kf = st.Key(st.Table(p));
                var low = stock.FirstOrDefault(r => S(r[kf]) == key && D(r["qty"]) < 0
                    && stock.Where(x => S(x["warehouseId"]) == S(r["warehouseId"]) && S(x["goodsId"]) == S(r["goodsId"])).Sum(x => D(x["qty"])) < 0);
                if (low != null) throw new Fail("商品[" + S(low["goodsName"]) + "]在仓库[" + S(low["warehouseName"]) + "]的库存不足，不允许负库存！");
            }
            int dir = on ? 1 : -1;
            foreach (var post in fx["post"] ?? new JArray())
            {
                string t = S(post["table"]);
                if (!on) { st.T(t).RemoveAll(r => S(r["postedBy"]) == key); continue; }
                if (!Match(rec, post["when"])) continue;
                var row = new JObject { [st.Key(t)] = NewId(), ["postedBy"] = key };
                foreach (var f in ((JObject)post["set"]).Properties()) row[f.Name] = Eval(f.Value, rec, q.User);
                st.T(t).Add(row);
            }
            foreach (var s in fx["settle"] ?? new JArray())
            {
                string dt = st.Details(st.Table(p)).FirstOrDefault(d => d.Key == S(s["from"] ?? "details")).Value;
                foreach (var line in dt == null ? new List<JObject>() : st.Lines(dt, key))
                {
                    var target = st.Find(S(s["table"]), S(line[S(s["key"])]));
                    if (target != null) target[S(s["field"])] = D(target[S(s["field"])]) + dir * D(line[S(s["value"])]);
                }
            }
            rec["confirmFlag"] = on;
            rec["confirmUserId"] = on ? q.User["userId"] : null;
            rec["confirmUser"] = on ? q.User["name"] : null;
            rec["confirmDate"] = on ? (JToken)Now() : null;
            return null;
        }

        object Close(Req q, bool on)
        {
            var rec = Rec(q, q.Q("key"));
            if (on && !B(rec["confirmFlag"])) throw new Fail("单据未审核，不能关闭！");
            if (on == B(rec["closeFlag"])) throw new Fail(on ? "单据已关闭！" : "单据未关闭！");
            rec["closeFlag"] = on;
            return null;
        }

        /// <summary>
        /// A new bill of this page built from a confirmed source bill: its header fields, and its
        /// (chosen) lines with the quantity not yet taken by other bills; or, with "pushLines", rows
        /// of another table tied to the source ("by" field) mapped through "set".
        /// </summary>
        object PushDown(Req q)
        {
            var p = Page(q);
            var src = q.Obj;
            var sp = st.Page(S(src["sourceType"]));
            string stable = st.Table(sp), skey = S(src["sourceKey"]);
            var s = st.Find(stable, skey);
            if (s == null) throw new Fail("源单不存在！");
            if (s["confirmFlag"] != null && !B(s["confirmFlag"])) throw new Fail("源单未审核！");
            string table = st.Table(p);
            var bill = New(p, null, q.User);
            var skip = new HashSet<string> { st.Key(stable), "billTypeId", "amount", "actionList", "postedBy", "closeFlag", S(sp["date"]), S(p["date"]), S(sp["number"]?["field"]) };
            // the source's header wins over the page's defaults (its department, employee), not over its fixed values
            var defaults = p["defaults"] as JObject;
            foreach (var f in s.Properties())
                if (!skip.Contains(f.Name) && !f.Name.StartsWith("confirm") && !f.Name.StartsWith("create") && !f.Name.StartsWith("update")
                    && (S(bill[f.Name]) == "" || defaults?[f.Name] != null && S(f.Value) != ""))
                    bill[f.Name] = f.Value.DeepClone();
            bill["orgBillType"] = s["billTypeId"];
            bill["orgBillId"] = skey;
            bill["orgBillNum"] = s[S(sp["number"]?["field"])];
            if (S(src["invoiceTypeId"]) != "") bill["invoiceTypeId"] = src["invoiceTypeId"];
            var target = st.Details(table).FirstOrDefault();
            var lines = new JArray();
            var pl = p["pushLines"] as JObject;
            if (pl != null)
            {
                foreach (var r in st.T(S(pl["table"])).Where(r => S(r[S(pl["by"])]) == skey))
                {
                    var x = st.Enrich((JObject)r.DeepClone());
                    Calc(x, pl["calc"]);
                    var line = new JObject { [st.Key(target.Value)] = NewId() };
                    foreach (var f in ((JObject)pl["set"]).Properties()) line[f.Name] = Eval(f.Value, x, q.User);
                    lines.Add(line);
                }
            }
            else if (target.Value != null)
            {
                string sdt = st.Details(stable).First().Value, sdk = st.Key(sdt), tdk = st.Key(target.Value);
                var ids = new HashSet<string>(Strs(src["detailIds"]));
                foreach (var l in st.Lines(sdt, skey).Where(l => ids.Count == 0 || ids.Contains(S(l[sdk]))))
                {
                    decimal qty = D(l["qty"]);
                    decimal taken = st.Details(table).SelectMany(d => st.T(d.Value)).Where(x => S(x["orgDetailId"]) == S(l[sdk])).Sum(x => D(x["qty"]));
                    if (l["qty"] != null && qty - taken <= 0) continue;
                    var line = st.Enrich((JObject)l.DeepClone());
                    line.Remove(sdk);
                    line.Remove(S(st.Def(sdt)["parent"]));
                    line[tdk] = NewId();
                    line["orgBillType"] = s["billTypeId"];
                    line["orgBillId"] = skey;
                    line["orgDetailId"] = l[sdk];
                    line["orgBillNum"] = bill["orgBillNum"];
                    line["orgQty"] = l["qty"];
                    if (taken > 0 && qty != 0)
                    {
                        foreach (var f in new[] { "qty", "baseQty", "amount", "amountNtax", "taxAmount" })
                            if (line[f] != null && line[f].Type != JTokenType.Null) line[f] = Math.Round(D(line[f]) * (qty - taken) / qty, 2);
                    }
                    lines.Add(line);
                }
            }
            if (lines.Count == 0) throw new Fail("源单已没有可生成的明细！");
            if (target.Value != null) bill[target.Key] = new JObject { ["list"] = lines };
            bill["amount"] = lines.Sum(l => D(l["amount"]));
            return st.Enrich(bill);
        }

        // ---- edit layout and profiles ----

        object EditLayout(Req q)
        {
            var p = Page(q);
            var l = p["layout"] as JObject;
            if (l == null) throw new Fail("页面没有编辑布局：" + q.Q("type"));
            var o = new JObject
            {
                ["component"] = q.Q("type"),
                ["title"] = l["title"] ?? p["title"],
                ["cols"] = l["cols"] ?? 4,
                ["lineStyle"] = l["lineStyle"] ?? false,
                ["items"] = new JArray(st.Items(l["head"], "head").Concat(st.Items(l["footer"], "footer")).Concat(st.Items(l["items"], null))),
                ["pushDownToBills"] = l["pushDownToBills"],
                ["importByBills"] = l["importByBills"],
                ["relateBills"] = l["relateBills"]
            };
            if (l["detail"] != null) o["detailList"] = new JObject { ["title"] = p["title"], ["columns"] = EditColumns(q) };
            if (l["detail1"] != null) o["detailList1"] = new JObject { ["title"] = p["title"], ["columns"] = st.Columns(l["detail1"]) };
            return o;
        }

        JArray EditColumns(Req q)
        {
            var p = Page(q);
            return Profile(q.User, "edit", p, null)?["columns"] as JArray ?? st.Columns(p["layout"]?["detail"]);
        }

        JObject Profile(JObject user, string kind, JObject p, string listType)
        {
            return st.Find("profile", S(user?["userId"]) + "|" + kind + "|" + p["name"] + "|" + listType);
        }

        /// <summary>Keeps (or, with no part, drops) the user's columns or filter tags of a page.</summary>
        object SaveProfile(Req q, string kind, string part)
        {
            var p = Page(q);
            string lt = kind == "edit" ? null : q.Q("listType");
            string id = S(q.User["userId"]) + "|" + kind + "|" + p["name"] + "|" + lt;
            // one filter tag (frmFilter) joins the user's saved tags, replacing one with its tagId
            var tag = part == "tags" && q.Obj["tagId"] != null ? q.Obj : null;
            var kept = tag == null ? null : (st.Find("profile", id)?["tags"] as JArray ?? new JArray()).Where(t => S(t["tagId"]) != S(tag["tagId"]));
            st.T("profile").RemoveAll(r => S(r["id"]) == id);
            if (part != null)
            {
                var data = tag != null ? new JArray(kept.Concat(new[] { tag })) : q.Body is JArray ? q.Body : q.Obj[part];
                st.T("profile").Add(new JObject { ["id"] = id, [part] = data });
            }
            return null;
        }

        // ---- Excel import ----

        object ImportConfig(Req q)
        {
            var p = Page(q);
            var imp = p["import"] as JObject ?? new JObject();
            var req = new HashSet<string>(Strs(imp["required"]));
            var fields = imp["fields"] != null ? st.Columns(imp["fields"]) : st.Columns(p["columns"]);
            return new JObject
            {
                ["title"] = p["title"],
                ["hasTemplateData"] = false,
                ["items"] = new JArray(fields.Select(f => new JObject { ["fieldName"] = f["field"], ["title"] = f["title"], ["isNull"] = !req.Contains(S(f["field"])) }))
            };
        }

        /// <summary>Imports rows: clearData empties the page first; a row whose "import.key" matches a record replaces it only with canCover.</summary>
        object ImportData(Req q)
        {
            var p = Page(q);
            string table = st.Table(p), kf = st.Key(table);
            var body = q.Obj;
            var imp = p["import"] as JObject ?? new JObject();
            string match = S(imp["key"]) != "" ? S(imp["key"]) : kf;
            var rows = (body["list"] ?? new JArray()).Cast<JObject>().ToList();
            Func<JObject, JObject> find = row => S(row[match]) == "" ? null : st.T(table).FirstOrDefault(r => Match(r, p["where"]) && Eq(r[match], row[match]));
            for (int i = 0; i < rows.Count; i++)
            {
                foreach (var f in Strs(imp["required"]))
                    if (S(rows[i][f]) == "") throw new Fail("第" + (i + 1) + "行：" + f + " 不能为空！");
                if (!B(body["canCover"]) && !B(body["clearData"]) && find(rows[i]) != null) throw new Fail("[" + S(rows[i][match]) + "]已存在！");
            }
            if (B(body["clearData"])) st.T(table).RemoveAll(r => Match(r, p["where"]));
            int n = 0;
            foreach (var row in rows)
            {
                var old = find(row);
                if (old != null)
                    foreach (var f in row.Properties()) old[f.Name] = f.Value;
                else
                {
                    var rec = New(p, null, q.User);
                    foreach (var f in row.Properties()) rec[f.Name] = f.Value;
                    // "import.children": a child row made from the row (a goods' base unit), saved as Form/insert saves it
                    foreach (var ch in (imp["children"] as JObject)?.Properties() ?? new JProperty[0])
                        rec[ch.Name] = new JArray(new JObject(((JObject)ch.Value).Properties().Select(f => new JProperty(f.Name, Eval(f.Value, rec, q.User)))));
                    SaveLines(p, table, S(rec[kf]), rec);
                    rec["createTime"] = Now();
                    Calc(rec, p["save"]);
                    st.T(table).Add(rec);
                }
                n++;
            }
            return n;
        }
    }
}
