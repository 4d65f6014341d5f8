// Stands in for the ERP back end: sign-in (auth/*), system settings and jobs (System/*), users,
// roles and departments, print templates (resource/*), files (file/*) and the print queue (Print/*).
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using static StandIn.Store;

namespace StandIn
{
    public class SystemApi
    {
        readonly Store st;

        public SystemApi(Store store)
        {
            st = store;
        }

        public void AddTo(Dictionary<string, Func<Req, object>> r)
        {
            r["auth/login"] = Login;
            r["auth/loginByCloudPrint"] = Login;
            r["auth/getCatalogs"] = q => st.T("catalog");
            r["auth/getAllCatalogs"] = q => st.T("catalog");
            r["auth/modifyPassword"] = ModifyPassword;

            r["System/SystemInfo"] = SystemInfo;
            r["System/getPermission"] = q => st.Permissions(S(q.User["roleId"]));
            r["System/getSystemRolePermission"] = q => new JObject { ["modules"] = new JArray(st.T("roleModule")), ["operateItems"] = st.Schema["operateItems"] };
            r["System/getPageTypeByBillTypeId"] = q => new JObject(st.T("billType").Where(b => S(b["page"]) != "").Select(b => new JProperty(S(b["billTypeId"]), b["page"])));
            r["System/genBillNum"] = q => st.GenNum(q.Q("billTable"), q.Q("billTypeId"));
            r["System/loadSystemVariable"] = q => st.T("systemVariable");
            r["System/saveSystemVariable"] = SaveSystemVariables;
            r["System/loadUserVariable"] = q => st.T("userVariable").Where(v => S(v["userId"]) == S(q.User["userId"])).Select(v => new JObject { ["name"] = v["name"], ["value"] = v["value"] }).ToList();
            r["System/saveUserVariable"] = SaveUserVariables;
            r["System/startSystem"] = StartSystem;
            r["System/getBalaPeriodInv"] = q => Periods();
            r["System/startBalaPeriodInv"] = StartPeriod;
            r["System/completedBalaPeriod"] = CompletePeriod;
            r["System/dataInit"] = q => st.BusinessTables().Sum(t => { int n = st.T(t).Count; st.T(t).Clear(); return n; });

            r["user/list"] = q => Users(false);
            r["user/mangeList"] = q => Users(true);
            r["user/userCatalogList"] = q => st.T("userCatalog").Where(c => S(c["userId"]) == (q.Q("userId") ?? S(q.User["userId"]))).ToList();
            r["user/insert"] = q => SaveUser(q, true);
            r["user/update"] = q => SaveUser(q, false);
            r["user/delete"] = DeleteUser;
            r["user/permission"] = q => st.Permissions(S(st.Find("user", q.Q("userId") ?? S(q.User["userId"]))?["roleId"]));

            r["role/list"] = q => st.T("role").Select(x => { var o = (JObject)x.DeepClone(); o.Remove("permissions"); return o; }).ToList();
            r["role/insert"] = q => Save("role", q.Obj, true);
            r["role/update"] = q => Save("role", q.Obj, false);
            r["role/delete"] = DeleteRole;
            r["role/getRolePermission"] = q => st.Permissions(Id(q, "roleId"));
            r["role/updateRolePermission"] = UpdateRolePermission;

            r["dept/list"] = q => st.T("dept");
            r["dept/insert"] = q => Save("dept", q.Obj, true);
            r["dept/update"] = q => Save("dept", q.Obj, false);
            r["dept/delete"] = DeleteDept;

            r["resource/list"] = q => st.T("resource").Where(x => S(x["pageId"]) == q.Q("pageId") && Sys(x) == (q.Q("sys") ?? "0"))
                .OrderBy(x => S(x["title"])).Select(x => { var o = (JObject)x.DeepClone(); o.Remove("data"); return o; }).ToList();
            r["resource/insert"] = ResourceInsert;
            r["resource/update"] = ResourceUpdate;
            r["resource/delete"] = q => { if (st.T("resource").RemoveAll(x => S(x["id"]) == q.Q("id")) == 0) throw new Fail("模板不存在！"); return null; };
            r["resource/get"] = q => S((st.Find("resource", q.Q("id")) ?? throw new Fail("模板不存在！"))["data"]);
            r["resource/getVersion"] = q => st.T("version").FirstOrDefault();

            r["file/uploadGoodsPhoto"] = q => Upload(q, "goods");
            r["file/uploadAttachment"] = q => Upload(q, "attachment");
            r["file/getURL"] = q => st.FilesUrl + string.Join("/", (q.Q("filePath") ?? "").Split('/').Select(Uri.EscapeDataString));
            r["file/deleteGoodsPhoto"] = q => DeleteFile("goods/" + q.Q("fileName"));
            r["file/deleteAttachment"] = q => DeleteFile("attachment/" + q.Q("fileName"));

            r["Print/regPrintService"] = RegPrintServer;
            r["Print/unRegPrintService"] = q => st.T("printServer").RemoveAll(x => S(x["id"]) == (q.Q("serverId") ?? S(q.Obj["id"])) && S(x["catalogId"]) == S(q.User["catalogId"]));
            r["Print/getPrintServerList"] = q => st.T("printServer");
            r["Print/addPrintTask"] = AddPrintTask;
            r["Print/getPrintTask"] = q => st.T("printTask").Where(t => S(t["serverId"]) == q.Q("serverId")).ToList();
            r["Print/removePrintTask"] = RemovePrintTask;
        }

        static string Id(Req q, string name)
        {
            return q.Q(name) ?? q.Q("id") ?? q.Q("key") ?? S(q.Obj[name]);
        }

        // ---- auth ----

        /// <summary>Signs in with userName, password and catalogId (the default catalog when none); returns UserInfo with a new token.</summary>
        object Login(Req q)
        {
            var b = q.Obj;
            var u = st.T("user").FirstOrDefault(x => S(x["userName"]) == S(b["userName"]));
            if (u == null || S(u["password"]) != S(b["password"])) throw new Fail("用户名或密码错误！");
            if (B(u["disabled"])) throw new Fail("该用户已停用！");
            var cats = st.T("catalog");
            var cat = S(b["catalogId"]) != "" ? st.Find("catalog", S(b["catalogId"])) : cats.FirstOrDefault(c => B(c["isDefault"])) ?? cats.FirstOrDefault();
            if (cat == null) throw new Fail("账套不存在！");
            var uc = st.T("userCatalog").FirstOrDefault(c => S(c["userId"]) == S(u["userId"]) && S(c["catalogId"]) == S(cat["catalogId"]));
            if (B(u["catalogAcl"]) && uc == null) throw new Fail("没有账套[" + S(cat["catalogName"]) + "]的权限！");
            var co = st.T("company").First();
            var s = new JObject
            {
                ["token"] = NewId(),
                ["userId"] = u["userId"],
                ["name"] = u["name"],
                ["userName"] = u["userName"],
                ["companyId"] = co["companyId"],
                ["roleId"] = uc?["roleId"] ?? u["roleId"],
                // the user's default department (个人设置), else the user's own: "@deptId" of new records
                ["deptId"] = st.T("userVariable").FirstOrDefault(v => S(v["userId"]) == S(u["userId"]) && S(v["name"]) == "dept_id" && S(v["value"]) != "")?["value"] ?? u["deptId"],
                ["employeeId"] = uc?["employeeId"] ?? u["employeeId"],
                ["dataAcl"] = uc?["dataAcl"] ?? u["dataAcl"],
                ["catalogId"] = cat["catalogId"],
                ["catalogName"] = cat["catalogName"],
                ["ver"] = co["ver"],
                ["minVer"] = co["minVer"]
            };
            st.Sessions[S(s["token"])] = s;
            u["lastLoginTime"] = Now();
            return s;
        }

        object ModifyPassword(Req q)
        {
            var u = st.Find("user", S(q.User["userId"]));
            if (S(u["password"]) != S(q.Obj["oldPassword"])) throw new Fail("原密码不正确！");
            if (S(q.Obj["newPassword"]) == "") throw new Fail("新密码不能为空！");
            u["password"] = q.Obj["newPassword"];
            return null;
        }

        // ---- System ----

        // A menu or navigation item whose page's function the user's role may not view comes disabled.
        JArray Allowed(IEnumerable<JObject> items, JObject user)
        {
            var copy = new JArray(items.Select(i => i.DeepClone()));
            JObject p;
            foreach (var i in copy.Descendants().OfType<JObject>().Where(o => o["component"] != null).ToList())
                if (st.Pages.TryGetValue(S(i["component"]), out p) && !st.Can(user, S(p["function"]), 0)) i["enabled"] = false;
            return copy;
        }

        object SystemInfo(Req q)
        {
            var co = st.T("company").First();
            var done = st.T("balaPeriod").Where(p => S(p["status"]) == "2").Select(p => S(p["dateTo"])).OrderBy(d => d).LastOrDefault();
            return new JObject
            {
                ["systemInfo"] = new JObject
                {
                    ["menus"] = Allowed(st.T("module"), q.User),
                    ["navModules"] = Allowed(st.T("navModule"), q.User),
                    ["permission"] = st.Permissions(S(q.User["roleId"])),
                    ["imageUrl"] = st.FilesUrl,
                    ["companyName"] = co["companyName"],
                    ["companyCode"] = co["companyCode"],
                    ["ServiceLimitDate"] = co["serviceLimitDate"],
                    ["copyRight"] = co["copyRight"],
                    ["description"] = co["description"],
                    ["status"] = 0
                },
                ["variables"] = new JArray(st.T("systemVariable")),
                ["date"] = Now(),
                ["title"] = co["title"],
                ["minTransDate"] = done == null ? "2000-01-01T00:00:00" : DateTime.Parse(done).AddDays(1).ToString("yyyy-MM-ddT00:00:00")
            };
        }

        void SetVariable(string name, JToken value)
        {
            var v = st.T("systemVariable").FirstOrDefault(x => S(x["variableName"]) == name);
            if (v == null) st.T("systemVariable").Add(v = new JObject { ["variableName"] = name });
            v["variableValue"] = value;
        }

        object SaveSystemVariables(Req q)
        {
            foreach (var v in q.Body as JArray ?? new JArray()) SetVariable(S(v["variableName"]), v["variableValue"]);
            return st.T("systemVariable");
        }

        object SaveUserVariables(Req q)
        {
            string uid = S(q.User["userId"]);
            var list = st.T("userVariable");
            foreach (var v in q.Body as JArray ?? new JArray())
            {
                list.RemoveAll(x => S(x["userId"]) == uid && S(x["name"]) == S(v["name"]));
                list.Add(new JObject { ["userId"] = uid, ["name"] = v["name"], ["value"] = v["value"] });
            }
            return null;
        }

        /// <summary>Starts the business: opening data becomes fixed (SYS_START) from the given date (body startDate, default today).</summary>
        object StartSystem(Req q)
        {
            if (B(st.T("systemVariable").FirstOrDefault(x => S(x["variableName"]) == "SYS_START")?["variableValue"]))
                throw new Fail("系统已经启用！");
            SetVariable("SYS_START", "1");
            SetVariable("SYS_START_DATE", Day(q.Obj["startDate"]) != "" ? Day(q.Obj["startDate"]) : Day(Today()));
            return null;
        }

        /// <summary>The closed periods and, last, the open one (the month after the last closed, else the month of the first bill).</summary>
        List<JObject> Periods()
        {
            var list = st.T("balaPeriod").OrderBy(p => S(p["period"])).ToList();
            var last = list.LastOrDefault();
            DateTime from;
            if (last != null) from = DateTime.Parse(S(last["dateTo"])).AddDays(1);
            else
            {
                string first = st.T("transMain").Select(t => Day(t["transDate"])).Where(d => d != "").OrderBy(d => d).FirstOrDefault() ?? Day(Today());
                from = DateTime.Parse(first.Substring(0, 7) + "-01");
            }
            if (last == null || S(last["status"]) == "2")
                list.Add(new JObject { ["period"] = from.ToString("yyyy-MM"), ["dateFrom"] = from.ToString("yyyy-MM-dd"), ["dateTo"] = from.AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd"), ["status"] = "0" });
            return list;
        }

        /// <summary>Closes the stock of the open period (query or body "period"): one row per warehouse and goods with the quantity at its end.</summary>
        object StartPeriod(Req q)
        {
            var p = Periods().Last();
            if (S(p["status"]) == "2") throw new Fail("没有需要结账的期间！");
            if (S(st.Find("balaPeriod", S(p["period"]))?["status"]) == "1") throw new Fail("期间[" + S(p["period"]) + "]正在结账！");
            p["status"] = "1";
            st.T("balaPeriod").Add(p);
            var rows = new Reports(st).Source("stock").Where(r => string.CompareOrdinal(S(r["date"]), S(p["dateTo"])) <= 0)
                .GroupBy(r => S(r["warehouseId"]) + "|" + S(r["goodsId"]))
                .Select(g => new JObject { ["id"] = S(p["period"]) + "|" + g.Key, ["period"] = p["period"], ["warehouseId"] = g.First()["warehouseId"], ["goodsId"] = g.First()["goodsId"], ["qty"] = g.Sum(r => D(r["qty"])), ["amount"] = g.Sum(r => D(r["amount"])) });
            st.T("balaPeriodInv").RemoveAll(r => S(r["period"]) == S(p["period"]));
            st.T("balaPeriodInv").AddRange(rows);
            return p;
        }

        object CompletePeriod(Req q)
        {
            var p = st.T("balaPeriod").FirstOrDefault(x => S(x["status"]) == "1");
            if (p == null) throw new Fail("请先结账！");
            p["status"] = "2";
            return p;
        }

        // ---- users, roles, departments ----

        List<JObject> Users(bool withCatalogs)
        {
            return st.T("user").Select(u =>
            {
                var o = st.Enrich((JObject)u.DeepClone());
                o.Remove("password");
                o["roleName"] = st.Find("role", S(u["roleId"]))?["roleName"];
                if (withCatalogs) o["catalogList"] = new JArray(st.T("userCatalog").Where(c => S(c["userId"]) == S(u["userId"])));
                return o;
            }).ToList();
        }

        object SaveUser(Req q, bool insert)
        {
            var b = (JObject)q.Obj.DeepClone();
            if (S(b["userName"]) == "") throw new Fail("用户名不能为空！");
            if (st.T("user").Any(x => S(x["userName"]) == S(b["userName"]) && S(x["userId"]) != S(b["userId"]))) throw new Fail("用户名已存在！");
            if (insert && S(b["password"]) == "") throw new Fail("密码不能为空！");
            if (!insert && S(b["password"]) == "") b.Remove("password");
            var cats = b["catalogList"] as JArray;
            b.Remove("catalogList");
            var u = (JObject)Save("user", b, insert);
            if (cats != null)
            {
                st.T("userCatalog").RemoveAll(c => S(c["userId"]) == S(u["userId"]));
                foreach (JObject c in cats)
                {
                    var n = (JObject)c.DeepClone();
                    n["userId"] = u["userId"];
                    n["id"] = st.T("userCatalog").Select(x => (long)D(x["id"])).DefaultIfEmpty(0).Max() + 1;
                    st.T("userCatalog").Add(n);
                }
            }
            var o = (JObject)u.DeepClone();
            o.Remove("password");
            return o;
        }

        object DeleteUser(Req q)
        {
            string id = Id(q, "userId");
            if (id == S(q.User["userId"])) throw new Fail("不能删除当前登录的用户！");
            if (st.T("user").RemoveAll(u => S(u["userId"]) == id) == 0) throw new Fail("用户不存在！");
            st.T("userCatalog").RemoveAll(c => S(c["userId"]) == id);
            return null;
        }

        object DeleteRole(Req q)
        {
            string id = Id(q, "roleId");
            if (st.T("user").Any(u => S(u["roleId"]) == id) || st.T("userCatalog").Any(u => S(u["roleId"]) == id)) throw new Fail("角色已被用户使用，不能删除！");
            if (st.T("role").RemoveAll(x => S(x["roleId"]) == id) == 0) throw new Fail("角色不存在！");
            return null;
        }

        object UpdateRolePermission(Req q)
        {
            var role = st.Find("role", Id(q, "roleId"));
            if (role == null) throw new Fail("角色不存在！");
            role["permissions"] = q.Body as JArray ?? q.Obj["permissions"];
            role["updateTime"] = Now();
            return null;
        }

        object DeleteDept(Req q)
        {
            string id = Id(q, "deptId");
            if (st.T("employee").Any(e => S(e["deptId"]) == id) || st.T("user").Any(e => S(e["deptId"]) == id)) throw new Fail("部门已被使用，不能删除！");
            if (st.T("dept").RemoveAll(x => S(x["deptId"]) == id) == 0) throw new Fail("部门不存在！");
            return null;
        }

        /// <summary>Adds a record (new key when none) or merges the fields sent onto the stored one.</summary>
        object Save(string table, JObject body, bool insert)
        {
            string kf = st.Key(table);
            var old = st.Find(table, S(body[kf]));
            if (insert)
            {
                if (old != null) throw new Fail("记录已存在！");
                var rec = (JObject)body.DeepClone();
                if (S(rec[kf]) == "") rec[kf] = NewId();
                rec["createTime"] = Now();
                st.T(table).Add(rec);
                return rec;
            }
            if (old == null) throw new Fail("记录不存在！");
            foreach (var f in body.Properties()) old[f.Name] = f.Value.DeepClone();
            old["updateTime"] = Now();
            return old;
        }

        // ---- print templates ----

        static string Sys(JObject r)
        {
            return S(r["sys"]) == "" ? "0" : S(r["sys"]);
        }

        object ResourceInsert(Req q)
        {
            var r = (JObject)q.Obj.DeepClone();
            if (S(r["id"]) == "") r["id"] = NewId();
            if (st.Find("resource", S(r["id"])) != null) throw new Fail("模板已存在！");
            r["sys"] = q.Q("sys") ?? "0";
            r["ver"] = 1;
            st.T("resource").Add(r);
            return null;
        }

        /// <summary>Merges the fields sent (those not null) onto the stored template and raises its version.</summary>
        object ResourceUpdate(Req q)
        {
            var r = st.Find("resource", S(q.Obj["id"]));
            if (r == null) throw new Fail("模板不存在！");
            foreach (var f in q.Obj.Properties())
                if (f.Value.Type != JTokenType.Null && f.Name != "ver" && f.Name != "sys") r[f.Name] = f.Value.DeepClone();
            r["ver"] = (int)D(r["ver"]) + 1;
            return null;
        }

        // ---- files ----

        /// <summary>Keeps the multipart field "file" as folder/fileName; returns that path.</summary>
        object Upload(Req q, string folder)
        {
            string name = Path.GetFileName(q.Q("fileName") ?? "");
            if (name == "") throw new Fail("文件名不能为空！");
            int b = q.ContentType.IndexOf("boundary=");
            if (b < 0) throw new Fail("没有上传文件！");
            var raw = Encoding.GetEncoding("ISO-8859-1").GetString(q.Raw);
            string boundary = "--" + q.ContentType.Substring(b + 9).Trim('"');
            int start = raw.IndexOf("name=file");
            if (start < 0) start = raw.IndexOf("name=\"file\"");
            if (start < 0) throw new Fail("没有上传文件！");
            start = raw.IndexOf("\r\n\r\n", start) + 4;
            int end = raw.IndexOf("\r\n" + boundary, start);
            string path = folder + "/" + name;
            string file = st.FilePath(path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, q.Raw.Skip(start).Take(end - start).ToArray());
            return path;
        }

        object DeleteFile(string path)
        {
            string file = st.FilePath(path);
            if (File.Exists(file)) File.Delete(file);
            return path;
        }

        // ---- print servers and tasks ----

        /// <summary>Registers the machine for the caller's catalog: one record per server id and catalog, updated when it registers again.</summary>
        object RegPrintServer(Req q)
        {
            var s = (JObject)q.Obj.DeepClone();
            if (S(s["id"]) == "") s["id"] = NewId();
            var old = st.T("printServer").FirstOrDefault(x => S(x["id"]) == S(s["id"]) && S(x["catalogId"]) == S(q.User["catalogId"]));
            if (old == null) st.T("printServer").Add(old = new JObject());
            foreach (var f in s.Properties()) old[f.Name] = f.Value;
            old["catalogId"] = q.User["catalogId"];
            old["user"] = q.User["name"];
            old["regTime"] = Now();
            return old;
        }

        object AddPrintTask(Req q)
        {
            var t = (JObject)q.Obj.DeepClone();
            if (st.Find("printServer", S(t["serverId"])) == null) throw new Fail("打印服务不存在或未启动！");
            t["id"] = NewId();
            t["createTime"] = Now();
            t["user"] = q.User["name"];
            t["catalogId"] = q.User["catalogId"];
            JObject page;
            if (S(t["pageTypeName"]) == "" && st.Pages.TryGetValue(S(t["pageType"]), out page)) t["pageTypeName"] = page["title"];
            st.T("printTask").Add(t);
            return t;
        }

        object RemovePrintTask(Req q)
        {
            var t = st.T("printTask").FirstOrDefault(x => S(x["id"]) == q.Q("taskId") && S(x["serverId"]) == q.Q("serverId"));
            if (t == null) throw new Fail("打印任务不存在！");
            st.T("printTask").Remove(t);
            return t;
        }
    }
}
