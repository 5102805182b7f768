/*
 * Sends form requests to a server whose address comes from the XmClient configuration section, and
 * reads each reply into a SendResult. Every public method builds an AsyncData and passes it to the
 * private Send. Send flattens parameters and files into name/value lists and puts text in the
 * query for GET and DELETE, or in a url-encoded or multipart body otherwise. It then hands the
 * reply to ReadResponse. The background versions run Send on a pool thread, gated by a shared
 * semaphore when MaxThreadCount is above zero, and cookies travel through the shared Cookies store
 * both ways.
 */
using EVVIVO.Core.Helper;
using EVVIVO.XmClients.XmClientSections;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace EVVIVO.XmClients
{
    /// <summary>
    /// 向服务器发送请求,服务器地址和后台最大并发数取自配置节"XmClient"
    /// <para>回复为JSON {Status, Total, Message, Data},Data按TEntity读取</para>
    /// </summary>
    public static class XmClient
    {
        /// <summary>
        /// Left null when MaxThreadCount is 0, so the null-conditional Wait and Release in
        /// SendAsync do nothing and background requests are unlimited.
        /// </summary>
        private static SemaphoreSlim threads;

        /// <summary>
        /// Runs once per application domain, before first use. If the section is missing, Create
        /// returns null and reading Domain throws, which surfaces as a TypeInitializationException.
        /// </summary>
        static XmClient()
        {
            XmClientSection section = SectionCreate.Create<XmClientSection>("XmClient");
            Domain = section.Domain;
            MaxThreadCount = section.MaxThreadCount;
            if (MaxThreadCount > 0)
                threads = new SemaphoreSlim(MaxThreadCount);
        }

        /// <summary>
        /// 服务器地址,请求地址相对于它
        /// </summary>
        public static string Domain { get; private set; }

        /// <summary>
        /// 后台同时发送的最大请求数,0为不限
        /// </summary>
        public static ushort MaxThreadCount { get; private set; }

        /// <summary>
        /// 发送请求
        /// </summary>
        /// <param name="requestUrl">相对于Domain的请求地址</param>
        /// <param name="method">请求方式</param>
        /// <param name="parameters">参数,GET、DELETE放在查询字符串中,POST、PUT放在正文中</param>
        /// <param name="encType">正文类型</param>
        /// <param name="paramFiles">随multipart/form-data发送的文件</param>
        public static SendResult<TEntity> Send<TEntity>(string requestUrl, RequestMethod method, Dictionary<string, List<Object>> parameters, EncType encType = EncType.ApplicationXWwwFormUrlencoded, Dictionary<string, List<FileInfo>> paramFiles = null)
        {
            return Send(new AsyncData<TEntity>() { RequestUrl = requestUrl, Method = method, Parameters = parameters, EncType = encType, ParamFiles = paramFiles });
        }

        /// <summary>
        /// 后台发送请求,结果交给callback
        /// </summary>
        public static void SendAsync<TEntity>(string requestUrl, RequestMethod method, Dictionary<string, List<Object>> parameters, Action<SendResult<TEntity>> callback, EncType encType = EncType.ApplicationXWwwFormUrlencoded, Dictionary<string, List<FileInfo>> paramFiles = null)
        {
            SendAsync(new AsyncData<TEntity>() { RequestUrl = requestUrl, Method = method, Parameters = parameters, EncType = encType, ParamFiles = paramFiles, Callback = callback });
        }

        /// <summary>
        /// 带图片发送,以multipart/form-data发送
        /// </summary>
        /// <param name="parametersImgInfos">参数,非文本值(如ImgInfo列表)以JSON发送</param>
        /// <param name="paramImgInfos">图片文件</param>
        public static SendResult<TEntity> SendImg<TEntity>(string requestUrl, RequestMethod method, Dictionary<string, Object> parametersImgInfos, Dictionary<string, FileInfo> paramImgInfos)
        {
            return Send(new AsyncData<TEntity>() { RequestUrl = requestUrl, Method = method, EncType = EncType.MultipartFormData, ParametersImgInfos = parametersImgInfos, ParamImgInfos = paramImgInfos });
        }

        /// <summary>
        /// 后台带图片发送,结果交给callback
        /// </summary>
        public static void SendImgAsync<TEntity>(string requestUrl, RequestMethod method, Dictionary<string, Object> parametersImgInfos, Dictionary<string, FileInfo> paramImgInfos, Action<SendResult<TEntity>> callback)
        {
            SendAsync(new AsyncData<TEntity>() { RequestUrl = requestUrl, Method = method, EncType = EncType.MultipartFormData, ParametersImgInfos = parametersImgInfos, ParamImgInfos = paramImgInfos, Callback = callback });
        }

        private static void SendAsync<TEntity>(AsyncData<TEntity> data)
        {
            ThreadPool.QueueUserWorkItem(state =>
            {
                // The wait happens on the pool thread, so work items beyond the limit each hold a
                // pool thread while blocked.
                threads?.Wait();
                SendResult<TEntity> result;
                try
                {
                    result = Send(data);
                }
                finally
                {
                    threads?.Release();
                }
                // Called after Release, so a slow callback keeps no slot; if Send throws, the
                // finally still releases but the callback is not called.
                data.Callback?.Invoke(result);
            });
        }

        private static SendResult<TEntity> Send<TEntity>(AsyncData<TEntity> data)
        {
            // Every text field as (name, value), and every file as (name, file).
            var fields = new List<KeyValuePair<string, string>>();
            var files = new List<KeyValuePair<string, FileInfo>>();
            if (data.Parameters != null)
                fields.AddRange(data.Parameters.SelectMany(p => p.Value.Select(v => new KeyValuePair<string, string>(p.Key, ToText(v)))));
            if (data.ParametersImgInfos != null)
                fields.AddRange(data.ParametersImgInfos.Select(p => new KeyValuePair<string, string>(p.Key, ToText(p.Value))));
            if (data.ParamFiles != null)
                files.AddRange(data.ParamFiles.SelectMany(p => p.Value.Select(f => new KeyValuePair<string, FileInfo>(p.Key, f))));
            if (data.ParamImgInfos != null)
                files.AddRange(data.ParamImgInfos);

            // The method alone decides placement, whatever EncType says: GET and DELETE never
            // write a body, so files given with them are not sent.
            bool inQuery = data.Method == RequestMethod.GET || data.Method == RequestMethod.DELETE;
            string url = data.RequestUrl;
            // Appends with '&' when the url already has a query: 'list?page=1' with a=1 becomes
            // 'list?page=1&a=1'.
            if (inQuery && fields.Count > 0)
                url += (url.Contains("?") ? "&" : "?") + UrlEncode(fields);

            Uri uri = new Uri(new Uri(Domain), url);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.Method = data.Method.ToString();
            // The container comes from the shared Cookies store for this uri, and ReadResponse
            // hands the reply's cookies back to that store.
            request.CookieContainer = Cookies.Cookies.ToCookies(uri);

            try
            {
                if (!inQuery)
                {
                    byte[] body;
                    if (data.EncType == EncType.MultipartFormData)
                    {
                        // A fresh boundary per request; format 'N' gives 32 hex digits without
                        // hyphens.
                        string boundary = "----XmClient" + Guid.NewGuid().ToString("N");
                        request.ContentType = "multipart/form-data; boundary=" + boundary;
                        body = Multipart(boundary, fields, files);
                    }
                    else
                    {
                        request.ContentType = "application/x-www-form-urlencoded";
                        body = Encoding.UTF8.GetBytes(UrlEncode(fields));
                    }
                    // Set before GetRequestStream, because the headers are sent when the stream
                    // opens and exactly this many bytes must then be written.
                    request.ContentLength = body.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(body, 0, body.Length);
                    }
                }
                return ReadResponse<TEntity>((HttpWebResponse)request.GetResponse());
            }
            catch (WebException ex)
            {
                // An error status still carries the server's reply; with no reply, only the message is known.
                if (ex.Response == null)
                    return new SendResult<TEntity>() { Message = ex.Message };
                return ReadResponse<TEntity>((HttpWebResponse)ex.Response);
            }
        }

        /// <summary>
        /// Serves both success and error replies, so ResponseCode can be a failure status while
        /// Status, Message and Data are still read from the body.
        /// </summary>
        private static SendResult<TEntity> ReadResponse<TEntity>(HttpWebResponse response)
        {
            SendResult<TEntity> result = null;
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                Cookies.Cookies.SetCookies(response.Cookies);
                string text = reader.ReadToEnd();
                try
                {
                    // An empty body deserializes to null, which the fallback below turns into an
                    // empty result.
                    result = JsonConvert.DeserializeObject<SendResult<TEntity>>(text);
                }
                catch (JsonException)
                {
                    // A reply that is not JSON keeps only its HTTP status and text.
                }
                result = result ?? new SendResult<TEntity>();
                result.ResponseCode = response.StatusCode;
                result.ResponseText = text;
                return result;
            }
        }

        /// <summary>
        /// 文本原样发送,数值、枚举、Guid、时间按文本发送,其余对象以JSON发送
        /// </summary>
        private static string ToText(object value)
        {
            if (value == null)
                return "";
            // Strings, numbers, booleans, enums and DateTime are IConvertible; the invariant
            // culture keeps 1.5 as '1.5', and an enum is sent by its name.
            if (value is IConvertible || value is Guid)
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            // Anything else, lists included, becomes JSON: new[] {1, 2} is sent as '[1,2]'.
            return JsonConvert.SerializeObject(value);
        }

        private static string UrlEncode(List<KeyValuePair<string, string>> fields)
        {
            // WebUtility.UrlEncode writes a space as '+' and non-ASCII as UTF-8 percent escapes;
            // fields keep their order and repeats.
            return string.Join("&", fields.Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value)));
        }

        private static byte[] Multipart(string boundary, List<KeyValuePair<string, string>> fields, List<KeyValuePair<string, FileInfo>> files)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                Action<string> write = s =>
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(s);
                    stream.Write(bytes, 0, bytes.Length);
                };
                foreach (var field in fields)
                {
                    write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field.Key + "\"\r\n\r\n" + field.Value + "\r\n");
                }
                foreach (var file in files)
                {
                    // Each file goes as application/octet-stream under its bare name. Its bytes
                    // are read here, so a missing file throws an IOException that Send's
                    // WebException handler does not catch.
                    write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + file.Key + "\"; filename=\"" + file.Value.Name + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                    byte[] content = File.ReadAllBytes(file.Value.FullName);
                    stream.Write(content, 0, content.Length);
                    write("\r\n");
                }
                // The closing boundary ends in '--'; with no fields and no files the body is this
                // line alone.
                write("--" + boundary + "--\r\n");
                return stream.ToArray();
            }
        }
    }
}
