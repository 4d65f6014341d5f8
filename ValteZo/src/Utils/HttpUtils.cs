/*
 * Builds and sends HTTP requests through Flurl with a fluent chain: Url creates an instance
 * holding the address, WithHeader and SetQueryParam collect values into two dictionaries, and a
 * final call sends the request and deserializes the JSON reply, usually into ResponseVO. Methods
 * whose names contain "Free" send only the query parameters, without any headers. The other
 * senders first put the logged-in user's token into the access_token header when SysGlobal.User is
 * set. Some senders return a Task, while others block on Result until the reply arrives.
 */
using ValteZo.Common;
using ValteZo.Http;
using Flurl;
using Flurl.Http;
using Flurl.Http.Configuration;
using Flurl.Http.Content;
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq.Expressions;
using System.Net.Http;
using System.Net.Security;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ValteZo.Utils
{
    public class HttpUtils
    {
        private String url = null;
        /// <summary>
        /// Add throws on a repeated name, but the access_token entry is written through the
        /// indexer, so it replaces any earlier value.
        /// </summary>
        private Dictionary<String, Object> Heads = new Dictionary<string, object>();
        private Dictionary<String, Object> Params = new Dictionary<string, object>();

        /// <summary>
        /// The handler accepts a server certificate only when validation reports
        /// SslPolicyErrors.None.
        /// </summary>
        public class UntrustedCertClientFactory : DefaultHttpClientFactory
        {
            public override HttpMessageHandler CreateMessageHandler()
            {
                return new HttpClientHandler
                {
                    ServerCertificateCustomValidationCallback = (request, cert, chain, errors) => errors == SslPolicyErrors.None
                };
            }
        }

        /// <summary>
        /// This is the only place url gets set, so an instance made with the default constructor
        /// keeps a null url.
        /// </summary>
        public static HttpUtils Url(String url)
        {
            var utils = new HttpUtils();
            utils.url = url;
            return utils;
        }

        /// <summary>
        /// Calling this twice with the same name throws ArgumentException, because Dictionary.Add
        /// rejects duplicate keys.
        /// </summary>
        public HttpUtils WithHeader(String name, Object value)
        {
            Heads.Add(name, value);
            return this;
        }

        /// <summary>
        /// Duplicate names throw here too, so each parameter can be set only once per instance.
        /// </summary>
        public HttpUtils SetQueryParam(String name, Object value)
        {
            Params.Add(name, value);
            return this;
        }

        /// <summary>
        /// Headers collected with WithHeader are not sent here, and neither is the token.
        /// </summary>
        public Task<T> getFree<T>()
        {
            return url.SetQueryParams(Params).GetAsync().ReceiveJson<T>();
        }

        public Task<ResponseVO<T>> getFreeResp<T>()
        {
            return url.SetQueryParams(Params).GetAsync().ReceiveJson<ResponseVO<T>>();
        }

        public Task<ResponseVO<T>> postFree<T>(Object body)
        {
            return url.SetQueryParams(Params).PostJsonAsync(body).ReceiveJson<ResponseVO<T>>();
        }

        /// <summary>
        /// Forwards a null body to the overload above.
        /// </summary>
        public Task<ResponseVO<T>> postFree<T>()
        {
            return postFree<T>(null);
        }

        /// <summary>
        /// Blocks the caller on Result, and any failure surfaces as an AggregateException.
        /// </summary>
        public ResponseVO<T> getResp<T>()
        {
            string token = null;
            if (SysGlobal.User != null)
            {
                token = SysGlobal.User.token;
                Heads["access_token"] = token;
            }

           var resp = url.SetQueryParams(Params).WithHeaders(Heads).GetAsync().ReceiveJson<ResponseVO<T>>();
          
            return resp.Result;
        }

        /// <summary>
        /// Like getResp, but deserializes the reply directly into T without the ResponseVO wrapper.
        /// </summary>
        public T get<T>()
        {
            string token = null;
            if (SysGlobal.User != null)
            {
                token = SysGlobal.User.token;
                Heads["access_token"] = token;
            }


            return url.SetQueryParams(Params).WithHeaders(Heads).GetAsync().ReceiveJson<T>().Result;
        }

        public ResponseVO<T> post<T>(Object body)
        {
            string token = null;
            if (SysGlobal.User != null)
            {
                token = SysGlobal.User.token;
                Heads["access_token"] = token;
            }

            // Headers and query parameters end up on the same request whichever order they are
            // chained in.
            var resp = url.WithHeaders(Heads).SetQueryParams(Params).PostJsonAsync(body).ReceiveJson<ResponseVO<T>>();
            int code = resp.Result.code;
            return resp.Result;
        }

        /// <summary>
        /// Runs the whole blocking post on a thread-pool task and shows the wait cursor meanwhile.
        /// </summary>
        public Task<ResponseVO<T>> postAsync<T>(Object body)
        {
            return Task.Run(() =>
            {
                Cursor.Current = Cursors.WaitCursor;
                string token = null;
                if (SysGlobal.User != null)
                {
                    token = SysGlobal.User.token;
                    Heads["access_token"] = token;
                }

                var resp = url.WithHeaders(Heads).SetQueryParams(Params).PostJsonAsync(body).ReceiveJson<ResponseVO<T>>();
                int code = resp.Result.code;
                // This line is not reached when the request throws, so in that case the wait
                // cursor is not restored here.
                Cursor.Current = Cursors.Default;
                return resp.Result;
            });
        }
        /// <summary>
        /// Uploads the file at path as a multipart part named "file". Despite the name, it blocks
        /// and returns the parsed reply.
        /// </summary>
        public ResponseVO<T> PostMultipartAsync<T>(String path)
        {
            string token = null;
            if (SysGlobal.User != null)
            {
                token = SysGlobal.User.token;
                Heads["access_token"] = token;
            }

            var resp = url.WithHeaders(Heads).SetQueryParams(Params).PostMultipartAsync(mp => mp.AddFile("file", path)).ReceiveJson<ResponseVO<T>>();
            int code = resp.Result.code;
            
            return resp.Result;
        }

        public Task DownloadFileAsync(String path, String name)
        {
            string token = null;
            if (SysGlobal.User != null)
            {
                token = SysGlobal.User.token;
                Heads["access_token"] = token;
            }
            // path is the local folder and name the local file name, and the query parameters are
            // not applied to this request.
            return url.WithHeaders(Heads).DownloadFileAsync(path, name);
        }

        public ResponseVO<T> post<T>()
        {
            return post<T>(null);
        }

        /// <summary>
        /// Shows an alert to the user and always returns false.
        /// </summary>
        private Boolean reLogin()
        {
            CommonUtils.alertMessage("当前登录授权已失效，请重新登录!");
            return false;
        }
    }

}
