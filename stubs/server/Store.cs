// Stands in for the ERP back end: the records (one list per table), the page configurations and
// the sessions, all in memory, seeded from data/ at start.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace StandIn
{
    public class Store
    {
        public JObject Schema;
        public readonly Dictionary<string, List<JObject>> Tables = new Dictionary<string, List<JObject>>();
        public readonly Dictionary<string, JObject> Pages = new Dictionary<string, JObject>();
        public readonly Dictionary<string, JObject> Sessions = new Dictionary<string, JObject>();
        readonly Dictionary<string, int> seq = new Dictionary<string, int>();
        public readonly string FilesUrl;
        readonly string filesDir;

        readonly string dir;

        public Store(string dir, string filesUrl)
        {
            this.dir = dir;
            Schema = Read(Path.Combine(dir, "schema.json")) as JObject;
            Reload();
            foreach (var f in Directory.GetFiles(Path.Combine(dir, "pages"), "*.json").OrderBy(f => f))
            {
                foreach (var p in ((JObject)Read(f)).Properties())
                {
                    var page = (JObject)p.Value;
                    page["name"] = p.Name;
                    foreach (var n in new[] { p.Name }.Concat(Strs(page["names"])))
                    {
                        if (Pages.ContainsKey(n)) throw new Exception("page name twice: " + n + " (" + f + ")");
                        Pages[n] = page;
                    }
                }
            }
            FilesUrl = filesUrl;
            filesDir = Path.Combine(Path.GetTempPath(), "standin-files-" + new Uri(filesUrl).Port);
            Directory.CreateDirectory(filesDir);
        }

        /// <summary>Puts the records back as seeded (sessions stay signed in).</summary>
        public void Reload()
        {
            Tables.Clear();
            seq.Clear();
            foreach (var f in Directory.GetFiles(Path.Combine(dir, "records"), "*.json").OrderBy(f => f))
                Tables[Path.GetFileNameWithoutExtension(f)] = ((JArray)Read(f)).Cast<JObject>().ToList();
        }

        static JToken Read(string file)
        {
            using (var r = new JsonTextReader(new StringReader(File.ReadAllText(file))) { DateParseHandling = DateParseHandling.None })
                return JToken.ReadFrom(r);
        }

        // ---- records ----

        public List<JObject> T(string table)
        {
            List<JObject> rows;
            if (!Tables.TryGetValue(table, out rows)) Tables[table] = rows = new List<JObject>();
            return rows;
        }

        public JObject Def(string table)
        {
            return Schema["tables"][table] as JObject ?? new JObject();
        }

        public string Key(string table)
        {
            return S(Def(table)["key"]) is string k && k != "" ? k : "id";
        }

        public JObject Find(string table, string key)
        {
            if (string.IsNullOrEmpty(key)) return null;
            string kf = Key(table);
            return T(table).FirstOrDefault(r => S(r[kf]) == key);
        }

        /// <summary>The detail lists of a table: property name in the bill → detail table.</summary>
        public IEnumerable<KeyValuePair<string, string>> Details(string table)
        {
            var d = Def(table)["details"] as JObject;
            if (d == null) return new KeyValuePair<string, string>[0];
            return d.Properties().Select(p => new KeyValuePair<string, string>(p.Name, S(p.Value)));
        }

        public List<JObject> Lines(string detailTable, string parentKey)
        {
            string pf = S(Def(detailTable)["parent"]);
            return T(detailTable).Where(r => S(r[pf]) == parentKey).OrderBy(r => D(r["orderNum"])).ToList();
        }

        /// <summary>Fills the display names of the ids a row carries (schema "refs"): names always (a name the client sent back may belong to an id since changed), other fields where the row has none.</summary>
        public JObject Enrich(JObject row)
        {
            foreach (var r in ((JObject)Schema["refs"]).Properties())
            {
                string id = S(row[r.Name]);
                if (id == "") continue;
                var spec = r.Value;
                string table = spec is JArray ? S(spec[0]) : S(spec["table"]);
                var target = Find(table, id);
                if (target == null) continue;
                IEnumerable<KeyValuePair<string, string>> copy = spec is JArray
                    ? spec.Skip(1).Select(x => new KeyValuePair<string, string>(S(x), S(x)))
                    : ((JObject)spec["copy"]).Properties().Select(p => new KeyValuePair<string, string>(p.Name, S(p.Value)));
                foreach (var c in copy)
                    if (row[c.Key] == null || row[c.Key].Type == JTokenType.Null || c.Key.EndsWith("Name")) row[c.Key] = target[c.Value];
            }
            return row;
        }

        /// <summary>Names of the tables holding business records (cleared by dataInit).</summary>
        public IEnumerable<string> BusinessTables()
        {
            return ((JObject)Schema["tables"]).Properties().Where(p => B(p.Value["business"])).Select(p => p.Name);
        }

        // ---- pages ----

        public JObject Page(string type)
        {
            JObject p;
            if (string.IsNullOrEmpty(type) || !Pages.TryGetValue(type, out p))
                throw new Fail("未配置页面：" + type);
            return p;
        }

        /// <summary>The page's settings for one list type: its "lists" entry laid over the page.</summary>
        public JObject Cfg(JObject page, string listType)
        {
            var over = page["lists"]?[listType ?? ""] as JObject;
            if (over == null) return page;
            var c = (JObject)page.DeepClone();
            foreach (var p in over.Properties()) c[p.Name] = p.Value.DeepClone();
            return c;
        }

        public string Table(JObject page)
        {
            string t = S(page["table"]);
            if (t == "") throw new Fail("页面没有数据表：" + page["name"]);
            return t;
        }

        JObject Preset(string field)
        {
            var f = Schema["fields"][field];
            if (f is JObject) return (JObject)f.DeepClone();
            return new JObject { ["title"] = f == null ? field : S(f) };
        }

        /// <summary>Expands columns given as a field name or an object over the field's preset (schema "fields").</summary>
        public JArray Columns(JToken spec)
        {
            var cols = new JArray();
            foreach (var c in spec ?? new JArray())
            {
                string field = c is JObject ? S(c["field"]) : S(c);
                var col = Preset(field);
                col.Remove("filter");
                col.Remove("control");
                col["field"] = field;
                // every column sorts on its own field (a header click sends "field asc|desc")
                col["sortField"] = field;
                if (c is JObject) foreach (var p in ((JObject)c).Properties()) col[p.Name] = p.Value.DeepClone();
                if (col["show"] == null) col["show"] = true;
                cols.Add(col);
            }
            return cols;
        }

        /// <summary>Filter items: a field name takes its title and its preset's "filter" part.</summary>
        public JArray FilterItems(JToken spec)
        {
            var items = new JArray();
            foreach (var c in spec ?? new JArray())
            {
                string field = c is JObject ? S(c["field"]) : S(c);
                var pre = Preset(field);
                var item = pre["filter"] as JObject ?? new JObject();
                item["field"] = field;
                if (item["title"] == null) item["title"] = pre["title"];
                if (c is JObject) foreach (var p in ((JObject)c).Properties()) item[p.Name] = p.Value.DeepClone();
                items.Add(item);
            }
            return items;
        }

        /// <summary>Edit layout items of one group: a field name takes its title and its preset's "control" part.</summary>
        public IEnumerable<JObject> Items(JToken spec, string groupId)
        {
            foreach (var c in spec ?? new JArray())
            {
                string field = c is JObject ? S(c["fieldName"]) : S(c);
                var pre = Preset(field);
                var item = pre["control"] as JObject ?? new JObject();
                item["fieldName"] = field;
                if (item["caption"] == null) item["caption"] = pre["title"];
                if (item["type"] == null) item["type"] = "TextBox";
                if (groupId != null) item["groupId"] = groupId;
                if (c is JObject) foreach (var p in ((JObject)c).Properties()) item[p.Name] = p.Value.DeepClone();
                yield return item;
            }
        }

        /// <summary>Button states: a name is a visible, enabled, permitted button.</summary>
        public static JArray Actions(JToken spec)
        {
            var list = new JArray();
            foreach (var a in spec ?? new JArray())
            {
                var b = new JObject { ["key"] = a is JObject ? a["key"] : a, ["disabled"] = false, ["visible"] = true, ["permission"] = true };
                if (a is JObject) foreach (var p in ((JObject)a).Properties()) b[p.Name] = p.Value.DeepClone();
                list.Add(b);
            }
            return list;
        }

        // ---- sessions and permissions ----

        public JObject Session(string token)
        {
            JObject s;
            return token != null && Sessions.TryGetValue(token, out s) ? s : null;
        }

        /// <summary>The role's permission entries: functionId with a comma list of operation codes.</summary>
        public JArray Permissions(string roleId)
        {
            var role = Find("role", roleId);
            return role?["permissions"] as JArray ?? new JArray();
        }

        /// <summary>Whether the user's role allows operation code acl on function (no function: allowed).</summary>
        public bool Can(JObject user, string function, int acl)
        {
            if (string.IsNullOrEmpty(function) || user == null) return true;
            var fp = Permissions(S(user["roleId"])).FirstOrDefault(p => S(p["functionId"]) == function);
            return fp != null && S(fp["permissions"]).Split(',').Contains(acl.ToString());
        }

        // ---- numbering ----

        /// <summary>The next number for a bill table and type: prefix + date part (the rule's, none when it is empty; yyyyMMdd without a rule) + sequence of numLen digits + suffix.</summary>
        public string GenNum(string billTable, string billTypeId)
        {
            var bt = Schema["billTables"][billTable] as JObject;
            if (bt == null) throw new Fail("未知的单据表：" + billTable);
            var rule = Find(S(bt["rule"]), billTypeId) ?? new JObject();
            string datePart = S(rule["codeType"]);
            if (!rule.HasValues && !B(bt["noDate"])) datePart = "yyyyMMdd";
            string head = S(rule["prefix"]) + (datePart == "" ? "" : DateTime.Today.ToString(datePart));
            int len = rule["numLen"] != null && rule["numLen"].Type == JTokenType.Integer ? (int)rule["numLen"] : 4;
            string k = billTable + "|" + billTypeId + "|" + head;
            int n;
            seq.TryGetValue(k, out n);
            string table = S(bt["table"]), field = S(bt["field"]), num;
            do num = head + (++n).ToString().PadLeft(len, '0') + S(rule["suffix"]);
            while (T(table).Any(r => S(r[field]) == num));
            seq[k] = n;
            return num;
        }

        // ---- files ----

        public string FilePath(string name)
        {
            string full = Path.GetFullPath(Path.Combine(filesDir, name));
            if (!full.StartsWith(Path.GetFullPath(filesDir))) throw new Fail("文件名无效");
            return full;
        }

        // ---- values ----

        public static string S(JToken t)
        {
            if (t == null || t.Type == JTokenType.Null) return "";
            if (t.Type == JTokenType.Boolean) return (bool)t ? "true" : "false";
            if (t.Type == JTokenType.Float || t.Type == JTokenType.Integer) return ((decimal)t).ToString(CultureInfo.InvariantCulture);
            return t.Type == JTokenType.String ? (string)t : t.ToString(Formatting.None);
        }

        public static decimal D(JToken t)
        {
            decimal d;
            return decimal.TryParse(S(t), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        public static bool B(JToken t)
        {
            string s = S(t).ToLowerInvariant();
            return s == "true" || s == "1";
        }

        public static IEnumerable<string> Strs(JToken t)
        {
            if (t == null || t.Type == JTokenType.Null) return new string[0];
            return t is JArray ? t.Select(S) : new[] { S(t) };
        }

        /// <summary>Equal as numbers when both are numbers, else as text ignoring case.</summary>
        public static bool Eq(JToken a, JToken b)
        {
            string x = S(a), y = S(b);
            decimal m, n;
            if (decimal.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out m) && decimal.TryParse(y, NumberStyles.Float, CultureInfo.InvariantCulture, out n))
                return m == n;
            return string.Equals(x, y, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Whether the row has each field of where (an array means any of its values).</summary>
        public static bool Match(JObject row, JToken where)
        {
            if (!(where is JObject)) return true;
            foreach (var p in ((JObject)where).Properties())
            {
                var v = p.Value is JArray ? p.Value : new JArray(p.Value);
                if (!v.Any(x => Eq(row[p.Name], x))) return false;
            }
            return true;
        }

        public static string NewId()
        {
            return Guid.NewGuid().ToString("N");
        }

        public static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
        }

        public static string Today()
        {
            return DateTime.Today.ToString("yyyy-MM-ddT00:00:00");
        }

        /// <summary>A template value: "$f" is field f of the row, "-$f" its negative, "@today", "@now", "@userId", "@userName"; else itself.</summary>
        public static JToken Eval(JToken v, JObject row, JObject user)
        {
            string s = v.Type == JTokenType.String ? (string)v : null;
            if (s == null) return v.DeepClone();
            if (s.StartsWith("-$")) return -D(row[s.Substring(2)]);
            if (s.StartsWith("$")) return row[s.Substring(1)]?.DeepClone() ?? JValue.CreateNull();
            if (s == "@today") return Today();
            if (s == "@now") return Now();
            if (s == "@userId") return user?["userId"];
            if (s == "@userName") return user?["name"];
            if (s == "@deptId") return user?["deptId"];
            if (s == "@employeeId") return user?["employeeId"];
            return s;
        }

        /// <summary>
        /// A date range filter value (a DateRangItem object or its JSON text: value = All, Today,
        /// ThisMonth, LastDay30, ..., or dateFrom/dateTo) as "yyyy-MM-dd" bounds; null when it sets none.
        /// </summary>
        public static string[] DateRange(JToken v)
        {
            if (v.Type == JTokenType.String && S(v).StartsWith("{")) v = JObject.Parse(S(v));
            if (!(v is JObject)) return null;
            string from = S(v["dateFrom"]), to = S(v["dateTo"]);
            if (from.Length >= 10) from = from.Substring(0, 10);
            if (to.Length >= 10) to = to.Substring(0, 10);
            DateTime t = DateTime.Today, f;
            switch (S(v["value"]))
            {
                case "Today": f = t; break;
                case "Yesterday": f = t = t.AddDays(-1); break;
                case "ThisWeek": f = t.AddDays(-(((int)t.DayOfWeek + 6) % 7)); break;
                case "LastWeek": t = t.AddDays(-(((int)t.DayOfWeek + 6) % 7) - 1); f = t.AddDays(-6); break;
                case "ThisMonth": f = new DateTime(t.Year, t.Month, 1); t = f.AddMonths(1).AddDays(-1); break;
                case "LastMonth": f = new DateTime(t.Year, t.Month, 1).AddMonths(-1); t = f.AddMonths(1).AddDays(-1); break;
                case "ThisYear": f = new DateTime(t.Year, 1, 1); t = new DateTime(t.Year, 12, 31); break;
                case "LastDay7": f = t.AddDays(-6); break;
                case "LastDay30": f = t.AddDays(-29); break;
                case "LastDay60": f = t.AddDays(-59); break;
                case "LastDay90": f = t.AddDays(-89); break;
                case "LastHalfYear": f = t.AddMonths(-6); break;
                case "LastYear": f = t.AddYears(-1); break;
                default:
                    if (from == "" && to == "") return null;
                    return new[] { from == "" ? "0000" : from, to == "" ? "9999" : to };
            }
            return new[] { f.ToString("yyyy-MM-dd"), t.ToString("yyyy-MM-dd") };
        }

        /// <summary>Sets computed fields: name → expression of field names with + - * / and &amp; (joins text with a space).</summary>
        public static void Calc(JObject row, JToken calc)
        {
            if (calc is JObject)
                foreach (var p in ((JObject)calc).Properties()) row[p.Name] = Expr(S(p.Value).Replace(" ", ""), row);
        }

        static JToken Expr(string e, JObject row)
        {
            foreach (var ops in new[] { "&", "+-", "*/" })
            {
                int i = e.LastIndexOfAny(ops.ToCharArray());
                if (i <= 0) continue;
                JToken a = Expr(e.Substring(0, i), row), b = Expr(e.Substring(i + 1), row);
                switch (e[i])
                {
                    case '&': return (S(a) + " " + S(b)).Trim();
                    case '+': return D(a) + D(b);
                    case '-': return D(a) - D(b);
                    case '*': return D(a) * D(b);
                    default: return D(b) == 0 ? 0 : Math.Round(D(a) / D(b), 6);
                }
            }
            decimal n;
            if (decimal.TryParse(e, NumberStyles.Float, CultureInfo.InvariantCulture, out n)) return n;
            return row[e] ?? JValue.CreateNull();
        }

        /// <summary>The date part ("yyyy-MM-dd") of a stored date, "" when none.</summary>
        public static string Day(JToken t)
        {
            string s = S(t);
            return s.Length >= 10 ? s.Substring(0, 10) : s;
        }
    }
}
