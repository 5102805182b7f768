/*
 * Checks XmClient's HTTP sends and its cookie store against a node web stub on port 5080 that
 * echoes each request back as JSON. Fields builds the form-field map from alternating names and
 * values, wrapping each value in a one-item list, and TempFile writes content for uploads.
 * XmClientTests covers bodies, query strings, multipart uploads, model round trips, background
 * sends and error replies. CookieTests covers cookies set by the stub: storage in a file, sending
 * back, encryption, expiry, and concurrent replies. Both classes run a stub on the same port,
 * which only works because parallel runs are off.
 */
using EVVIVO.Core.Helper;
using EVVIVO.XmClients;
using EVVIVO.XmClients.Cookies;
using Newtonsoft.Json.Linq;
using SELDANOR.Models.Interface;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace EVVIVO.Tests
{
    public class XmClientTests : IDisposable
    {
        /// <summary>
        /// The sends below pass only relative paths such as "api/store", so the client has to
        /// resolve them to this stub.
        /// </summary>
        private readonly StubServer server = new StubServer("web-server.js", 5080);

        public void Dispose()
        {
            server.Dispose();
        }

        /// <summary>
        /// Names sit at even positions and values at odd ones. For example, Fields("name", "小店",
        /// "count", 3) gives name → [小店] and count → [3]. An odd count throws
        /// IndexOutOfRangeException, and a repeated name makes Add throw ArgumentException.
        /// </summary>
        private static Dictionary<string, List<object>> Fields(params object[] nameValues)
        {
            var fields = new Dictionary<string, List<object>>();
            for (int i = 0; i < nameValues.Length; i += 2)
                fields.Add((string)nameValues[i], new List<object>() { nameValues[i + 1] });
            return fields;
        }

        private static FileInfo TempFile(string content)
        {
            // A GUID in "N" form keeps names from colliding; the files are left behind after the
            // test.
            string path = Path.Combine(Path.GetTempPath(), "evvivo-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(path, content);
            return new FileInfo(path);
        }

        [Fact]
        public void SendsARequestAndReadsTheReply()
        {
            SendResult<JObject> result = XmClient.Send<JObject>("api/store", RequestMethod.POST, Fields("name", "小店", "count", 3));
            Assert.Equal(HttpStatusCode.OK, result.ResponseCode);
            Assert.Equal(1, result.Status);
            Assert.Equal(2, result.Total);
            Assert.Equal("POST /api/store", result.Message);
            Assert.Equal("小店", (string)result.Data["name"]);
            // The number 3 comes back as the string "3", since form values travel as text.
            Assert.Equal("3", (string)result.Data["count"]);
            Assert.Contains("\"Message\":\"POST /api/store\"", result.ResponseText);
        }

        [Theory]
        [InlineData(RequestMethod.DELETE)]
        [InlineData(RequestMethod.PUT)]
        public void ParametersGoInTheQueryOrTheBody(RequestMethod method)
        {
            var fields = Fields("id", new Guid("11111111-2222-3333-4444-555555555555"), "tag", "a b&c");
            // A second value for "tag" gives it two entries. The space, '&' and non-ASCII
            // character check that values are encoded whether they go in the query or the body.
            fields["tag"].Add("二");
            SendResult<JObject> result = XmClient.Send<JObject>("api/verb", method, fields);
            Assert.Equal(method + " /api/verb", result.Message);
            Assert.Equal("11111111-2222-3333-4444-555555555555", (string)result.Data["id"]);
            Assert.Equal(new[] { "a b&c", "二" }, result.Data["tag"].ToObject<string[]>());
        }

        [Fact]
        public void MultipartSendsFieldsAndFiles()
        {
            var files = new Dictionary<string, List<FileInfo>>() { { "doc", new List<FileInfo>() { TempFile("hello"), TempFile("hi") } } };
            SendResult<JObject> result = XmClient.Send<JObject>("api/upload", RequestMethod.POST, Fields("note", "说明"), EncType.MultipartFormData, files);
            Assert.Equal("说明", (string)result.Data["note"]);
            // Both files under the one field name arrive in order; their sizes of 5 and 2 bytes
            // match "hello" and "hi".
            Assert.Equal(2, ((JArray)result.Data["Files"]).Count);
            Assert.Equal("doc", (string)result.Data["Files"][0]["Field"]);
            Assert.Equal(files["doc"][0].Name, (string)result.Data["Files"][0]["Name"]);
            Assert.Equal(5, (int)result.Data["Files"][0]["Size"]);
            Assert.Equal(2, (int)result.Data["Files"][1]["Size"]);
        }

        [Fact]
        public void ImageFormSendsImgInfosAsJsonAndImagesAsFiles()
        {
            var infos = new List<ImgInfo>() { new ImgInfo() { Title = "门头", ShowIndex = 2, HasImg = true } };
            SendResult<JObject> result = XmClient.SendImg<JObject>("api/images", RequestMethod.POST,
                new Dictionary<string, object>() { { "Images", infos }, { "StoreId", 9 } },
                new Dictionary<string, FileInfo>() { { "img0", TempFile("png!") } });
            // The ImgInfo list goes out as JSON, while StoreId arrives as the text "9".
            Assert.Equal("门头", (string)result.Data["Images"][0]["Title"]);
            Assert.Equal(2, (int)result.Data["Images"][0]["ShowIndex"]);
            Assert.Equal("9", (string)result.Data["StoreId"]);
            Assert.Equal("img0", (string)result.Data["Files"][0]["Field"]);
            // "png!" is four bytes.
            Assert.Equal(4, (int)result.Data["Files"][0]["Size"]);
        }

        [Fact]
        public void BackgroundSendsCallBackAtMostMaxThreadCountAtATime()
        {
            // Precondition: the 1.2 s lower bound below holds only if one background send runs at
            // a time.
            Assert.Equal(1, XmClient.MaxThreadCount);
            var results = new BlockingCollection<SendResult<JObject>>();
            var watch = Stopwatch.StartNew();
            for (int i = 0; i < 3; i++)
                XmClient.SendAsync<JObject>("api/slow", RequestMethod.GET, Fields("delay", 400, "n", i), results.Add);
            for (int i = 0; i < 3; i++)
            {
                Assert.True(results.TryTake(out SendResult<JObject> result, 10000));
                Assert.Equal("GET /api/slow", result.Message);
            }
            // One at a time: three replies held back 400 ms each take at least 1.2 s.
            Assert.InRange(watch.ElapsedMilliseconds, 1150, 10000);

            var images = new BlockingCollection<SendResult<JObject>>();
            // An empty file map still yields a reply through the callback.
            XmClient.SendImgAsync<JObject>("api/images", RequestMethod.PUT, new Dictionary<string, object>() { { "a", 1 } }, new Dictionary<string, FileInfo>(), images.Add);
            Assert.True(images.TryTake(out SendResult<JObject> image, 10000));
            Assert.Equal("PUT /api/images", image.Message);
        }

        [Fact]
        public void ErrorRepliesKeepTheirStatusAndText()
        {
            // Null fields are accepted.
            SendResult<JObject> result = XmClient.Send<JObject>("missing", RequestMethod.GET, null);
            Assert.Equal(HttpStatusCode.NotFound, result.ResponseCode);
            Assert.Equal("Not found: /missing", result.Message);
            Assert.Equal(0, result.Status);
            Assert.Null(result.Data);
            Assert.Contains("Not found", result.ResponseText);

            server.Stop();
            SendResult<JObject> refused = XmClient.Send<JObject>("api/x", RequestMethod.GET, null);
            // A refused connection gives status code 0 and a non-null Message instead of throwing.
            Assert.Equal(0, (int)refused.ResponseCode);
            Assert.NotNull(refused.Message);
            // Restarted so that Dispose has a running process to kill.
            server.Start();
        }

        [Fact]
        public void ModelsGoOutAndComeBackAsJson()
        {
            var id = Guid.NewGuid();
            SendResult<R_Login> login = XmClient.Send<R_Login>("api/login", RequestMethod.POST,
                Fields("Id", id, "UserName", "amy", "UserSerial", 18446744073709551615UL, "Sex", true,
                    "Functions", new List<Login_Function>() { new Login_Function() { Tag = "order", Name = "订单" } }));
            Assert.Equal(id, login.Data.Id);
            Assert.Equal("amy", login.Data.UserName);
            Assert.Equal(18446744073709551615UL, login.Data.UserSerial);
            Assert.True(login.Data.Sex);
            Assert.Equal("订单", login.Data.Functions[0].Name);

            var orders = new List<R_List_Order>() { new R_List_Order() { OrderNo = "A1", Status = 6, SubmitType = 2 }, new R_List_Order() { OrderNo = "A2", Status = 99 } };
            SendResult<List<R_List_Order>> list = XmClient.Send<List<R_List_Order>>("api/orders", RequestMethod.GET, Fields("Data", orders));
            Assert.Equal(2, list.Data.Count);
            Assert.Equal("A1", list.Data[0].OrderNo);
            // The display texts are expected to be derived from Status 6 and SubmitType 2; Status
            // 99 has no text and gives "".
            Assert.Equal("已结账", list.Data[0].IsStatus);
            Assert.Equal("店内手机点餐", list.Data[0].SubmitChinas);
            Assert.Equal("", list.Data[1].IsStatus);
        }
    }

    public class CookieTests : IDisposable
    {
        /// <summary>
        /// The cookie store is expected at Cookies\Cookies.dat under SystemHelper.BasePath.
        /// </summary>
        private static readonly string CookieFile = Path.Combine(Path.Combine(SystemHelper.BasePath, "Cookies\\"), "Cookies.dat");
        private readonly StubServer server = new StubServer("web-server.js", 5080);

        public void Dispose()
        {
            server.Dispose();
        }

        [Fact]
        public void CookiesAreKeptAndSentBack()
        {
            XmClient.Send<JObject>("api/first", RequestMethod.GET, null);
            Assert.True(File.Exists(CookieFile));
            Cookie persist = Cookies.GetCookieForKey("persist");
            // The stub sets persist to the URL-encoded request path, here "/api/first".
            Assert.Equal("%2Fapi%2Ffirst", persist.Value);
            // The 23–25 h window accepts an expiry about a day ahead.
            Assert.InRange(persist.Expires, DateTime.Now.AddHours(23), DateTime.Now.AddHours(25));
            string session = Cookies.GetCookieForKey("session").Value;
            Assert.Contains("persist", Cookies.GetAllCookies().Keys);

            SendResult<JObject> second = XmClient.Send<JObject>("api/second", RequestMethod.GET, null);
            Assert.Equal("%2Fapi%2Ffirst", (string)second.Data["Cookies"]["persist"]);
            // The second request sends back both cookies, and the session value stays the same.
            Assert.Equal(session, (string)second.Data["Cookies"]["session"]);
            // Each reply overwrites persist with its own path.
            Assert.Equal("%2Fapi%2Fsecond", Cookies.GetCookieForKey("persist").Value);
        }

        [Fact]
        public void PersistentCookiesAreEncryptedAndExpire()
        {
            // The 3 s sleep below must outlast the expiry the stub is asked for here.
            XmClient.Send<JObject>("api/short", RequestMethod.GET, new Dictionary<string, List<object>>() { { "expires", new List<object>() { 2 } } });
            string content = File.ReadAllText(CookieFile);
            // The cookie name is absent from the file's raw text, so the store is not written as
            // plain text.
            Assert.DoesNotContain("persist", content);
            Assert.Equal("%2Fapi%2Fshort", Cookies.GetCookieForKey("persist").Value);
            Thread.Sleep(3000);
            Assert.Null(Cookies.GetCookieForKey("persist"));
        }

        [Fact]
        public void DamagedCookieFileIsDeleted()
        {
            XmClient.Send<JObject>("api/first", RequestMethod.GET, null);
            File.WriteAllText(CookieFile, "not a cookie file");
            // Once the file is unreadable, only session is left, so persist was held only in the
            // file. Reading the file also deletes it.
            Assert.Equal(new[] { "session" }, Cookies.GetAllCookies().Keys);
            Assert.False(File.Exists(CookieFile));
        }

        [Fact]
        public void CookiesOfRequestsThatFinishTogetherAreAllKept()
        {
            // LongRunning gives each task its own thread, so the 20 requests overlap, and each
            // sets a cookie with a distinct name.
            Task[] requests = Enumerable.Range(0, 20).Select(i => Task.Factory.StartNew(() =>
                XmClient.Send<JObject>("api/together", RequestMethod.GET, new Dictionary<string, List<object>>() { { "cookie", new List<object>() { "together" + i } } }),
                TaskCreationOptions.LongRunning)).ToArray();
            Task.WaitAll(requests);
            Dictionary<string, Cookie> all = Cookies.GetAllCookies();
            // Every one of the 20 names must survive the concurrent writes to the store.
            for (int i = 0; i < 20; i++)
                Assert.Contains("together" + i, all.Keys);
        }
    }
}
