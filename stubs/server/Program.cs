// Stands in for the ERP back end: answers the HTTP API of ValteZo/src/Http/Api.cs from the
// records it holds in memory, seeded from data/ (see data/README.md). Start:
//   mono Server.exe [http://127.0.0.1:8765/api]
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace StandIn
{
    /// <summary>A refusal: answered with code 1 and the message, which the client shows.</summary>
    public class Fail : Exception
    {
        public Fail(string message) : base(message) { }
    }

    /// <summary>One call: its path under the base address, query, JSON body and signed-in user.</summary>
    public class Req
    {
        public string Path;
        public Dictionary<string, string> Query = new Dictionary<string, string>();
        public JToken Body;
        public byte[] Raw;
        public string ContentType;
        public JObject User;

        public string Q(string name)
        {
            string v;
            return Query.TryGetValue(name, out v) ? v : null;
        }

        public JObject Obj { get { return Body as JObject ?? new JObject(); } }
    }

    public class Server
    {
        // the address shipped in CytaNex/App.config
        public const string DefaultUrl = "http://127.0.0.1:8765/api";

        // calls answered without a signed-in user
        static readonly HashSet<string> Free = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "auth/login", "auth/loginByCloudPrint", "auth/getCatalogs", "auth/getAllCatalogs" };

        public Store Store;
        readonly Dictionary<string, Func<Req, object>> routes = new Dictionary<string, Func<Req, object>>(StringComparer.OrdinalIgnoreCase);
        HttpListener listener;
        string basePath;

        public static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : DefaultUrl;
            Start(url, null);
            Console.WriteLine("stand-in back end listening on " + url);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Loads the data (default: the data folder beside the program) and listens on baseUrl.</summary>
        public static Server Start(string baseUrl, string dataDir)
        {
            var uri = new Uri(baseUrl);
            var s = new Server();
            string root = uri.GetLeftPart(UriPartial.Authority) + "/";
            s.basePath = uri.AbsolutePath.TrimEnd('/');
            s.Store = new Store(dataDir ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), root + "files/");
            var reports = new Reports(s.Store);
            reports.Form = new FormApi(s.Store, reports);
            reports.Form.AddTo(s.routes);
            reports.AddTo(s.routes);
            new SystemApi(s.Store).AddTo(s.routes);
            s.listener = new HttpListener();
            s.listener.Prefixes.Add(root);
            s.listener.Start();
            var t = new Thread(s.Loop) { IsBackground = true, Name = "stand-in back end" };
            t.Start();
            return s;
        }

        public void Stop()
        {
            listener.Stop();
        }

        void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                try
                {
                    Handle(ctx);
                    ctx.Response.Close();
                }
                catch (Exception e) { Console.Error.WriteLine(e.Message); }
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            string raw = ctx.Request.RawUrl;
            int qi = raw.IndexOf('?');
            string path = Uri.UnescapeDataString(qi < 0 ? raw : raw.Substring(0, qi));
            if (path.StartsWith("/files/"))
            {
                SendFile(ctx.Response, path.Substring(7));
                return;
            }
            var req = new Req { Path = path.StartsWith(basePath + "/") ? path.Substring(basePath.Length + 1) : path };
            if (qi >= 0)
            {
                foreach (var part in raw.Substring(qi + 1).Split('&'))
                {
                    if (part.Length == 0) continue;
                    int e = part.IndexOf('=');
                    string k = Unescape(e < 0 ? part : part.Substring(0, e));
                    req.Query[k] = e < 0 ? "" : Unescape(part.Substring(e + 1));
                }
            }
            var result = new JObject();
            try
            {
                using (var ms = new MemoryStream())
                {
                    ctx.Request.InputStream.CopyTo(ms);
                    req.Raw = ms.ToArray();
                }
                req.ContentType = ctx.Request.ContentType ?? "";
                if (!req.ContentType.StartsWith("multipart/") && req.Raw.Length > 0)
                {
                    using (var reader = new JsonTextReader(new StringReader(Encoding.UTF8.GetString(req.Raw))) { DateParseHandling = DateParseHandling.None })
                        req.Body = JToken.ReadFrom(reader);
                    if (req.Body.Type == JTokenType.Null) req.Body = null;
                }
                Func<Req, object> handler;
                if (!routes.TryGetValue(req.Path, out handler))
                    throw new Fail("未找到接口：" + req.Path);
                object data;
                lock (Store)
                {
                    if (!Free.Contains(req.Path))
                    {
                        req.User = Store.Session(ctx.Request.Headers["access_token"]);
                        if (req.User == null) throw new Fail("当前登录授权已失效，请重新登录!");
                    }
                    data = handler(req);
                }
                result["code"] = 0;
                result["data"] = data == null ? JValue.CreateNull() : JToken.FromObject(data);
            }
            catch (Fail f)
            {
                result["code"] = 1;
                result["message"] = f.Message;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(req.Path + ": " + e);
                result["code"] = 500;
                result["message"] = "服务器错误：" + e.Message;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(result.ToString(Formatting.None));
            ctx.Response.StatusCode = 200;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        static string Unescape(string s)
        {
            return Uri.UnescapeDataString(s.Replace('+', ' '));
        }

        void SendFile(HttpListenerResponse resp, string name)
        {
            string file = Store.FilePath(name);
            if (!File.Exists(file))
            {
                resp.StatusCode = 404;
                return;
            }
            byte[] bytes = File.ReadAllBytes(file);
            resp.ContentType = "application/octet-stream";
            resp.ContentLength64 = bytes.Length;
            resp.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
