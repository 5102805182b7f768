/*
 * Keeps cookies for the configured client domain: cookies with an expiry date go into a
 * DES-encrypted JSON file under the application base path, and cookies without one stay in a
 * static in-memory dictionary. SetCookies merges incoming cookies into what GetAllCookies returns
 * and rewrites the file. GetCookieForKey and ToCookies both build on GetAllCookies. All file and
 * dictionary access runs under one lock, and the lock is re-entrant for a thread, so SetCookies
 * can call GetAllCookies while holding it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace EVVIVO.XmClients.Cookies
{
    public static class Cookies
    {
        static Encoding charset = Encoding.UTF8;

        private static Guid encKeys = new Guid("3954a04d-a345-4412-8aa6-53b0a54fed31");
        private static byte[] encKey; //8
        private static byte[] iv;     //8
        private static string cookieFile = "";
        private static string cookiePath = "";
        private static string cookieFileName = "Cookies.dat";
        private static readonly object fileLock = new object();
        private static Dictionary<string, Cookie> sessionCookies = new Dictionary<string, Cookie>();

        static Cookies()
        {
            // Guid.ToByteArray gives 16 bytes: the first 8 become the DES key and the remaining 8
            // the IV.
            byte[] keys = encKeys.ToByteArray();
            encKey = keys.Take(8).ToArray();
            iv = keys.Skip(8).ToArray();

            cookiePath = Path.Combine(EVVIVO.Core.Helper.SystemHelper.BasePath, "Cookies\\");
            cookieFile = Path.Combine(cookiePath, cookieFileName);
        }

        internal static void SetCookies(CookieCollection cookies)
        {
            // 读出、合并、写回在同一个锁内,同时完成的请求不会互相覆盖
            lock (fileLock)
            {
                Dictionary<string, Cookie> valuePairs = GetAllCookies();

                // A default DateTime equals the Expires value of a cookie that has no expiry, so a
                // match marks a session cookie.
                DateTime noneDate = new DateTime();

                foreach (Cookie cookie in cookies)
                {
                    // 获取session级别的cookie
                    if (cookie.Expires.CompareTo(noneDate) == 0)
                    {
                        // 缓存session级别的cookie
                        if (sessionCookies.ContainsKey(cookie.Name))
                            sessionCookies[cookie.Name] = cookie;
                        else
                            sessionCookies.Add(cookie.Name, cookie);
                    }
                    else
                    {
                        // Cookies are keyed by name only, so a later cookie with the same name
                        // replaces an earlier one whatever its domain or path.
                        if (valuePairs.ContainsKey(cookie.Name)) valuePairs[cookie.Name] = cookie;
                        else valuePairs.Add(cookie.Name, cookie);
                    }
                }

                // 有cookie时写回一次
                if (cookies.Count > 0)
                {
                    // The values from GetAllCookies include the in-memory session cookies, so they
                    // are written too. On reading they fail the expiry check because their Expires
                    // is the minimum date. Expired file cookies were already dropped, so they
                    // vanish from the rewritten file.
                    string content = Newtonsoft.Json.JsonConvert.SerializeObject(valuePairs.Values.ToList());

                    content = EVVIVO.Core.Helper.CommonTools.DesEncrypt(content, encKey, iv);

                    File.WriteAllText(cookieFile, content, charset);
                }
            }
        }

        public static Dictionary<string, Cookie> GetAllCookies()
        {
            Dictionary<string, Cookie> valuePairs = new Dictionary<string, Cookie>();

            // 文件和session级别的cookie只在锁内读写
            lock (fileLock)
            {
                if (!Directory.Exists(cookiePath)) Directory.CreateDirectory(cookiePath);

                if (File.Exists(cookieFile))
                {
                    string content = File.ReadAllText(cookieFile, charset);
                    if (content.Length > 0)
                    {
                        try
                        {
                            content = EVVIVO.Core.Helper.CommonTools.DesDecrypt(content, encKey, iv);
                            // Keeps a cookie when either domain contains the other. For example,
                            // ".example.com" contains "example.com" at index 1, so it is kept.
                            IEnumerable<Cookie> cookies = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Cookie>>(content).Where(e => e.Domain.IndexOf(XmClient.Domain) >= 0 || XmClient.Domain.IndexOf(e.Domain) >= 0).ToList();

                            DateTime date = DateTime.Now;

                            foreach (Cookie cookie in cookies)
                            {
                                // Only cookies expiring now or later are loaded.
                                if (DateTime.Compare(date, cookie.Expires) <= 0)
                                {
                                    // A repeated name makes Add throw, and the catch below handles
                                    // that like an unreadable file.
                                    valuePairs.Add(cookie.Name, cookie);
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // 加载cookie失败
                            valuePairs.Clear();

                            // A failed delete is ignored, and the result then holds only session
                            // cookies.
                            try
                            {
                                File.Delete(cookieFile);
                            }
                            catch (Exception) { }
                        }
                    }
                }

                // session级别的cookie只在内存中,文件读取失败时也保留
                foreach (Cookie cookie in sessionCookies.Values)
                {
                    // A file cookie wins over a session cookie with the same name.
                    if (!valuePairs.ContainsKey(cookie.Name))
                    {
                        valuePairs.Add(cookie.Name, cookie);
                    }
                }
            }

            return valuePairs;
        }

        /// <summary>
        /// Returns null when no cookie has that name. Each call reads the file again.
        /// </summary>
        public static Cookie GetCookieForKey(string key)
        {
            Dictionary<string, Cookie> valuePairs = GetAllCookies();

            if (valuePairs.ContainsKey(key))
            {
                return valuePairs[key];
            }

            return null;
        }

        internal static CookieContainer ToCookies(Uri uri)
        {
            Dictionary<string, Cookie> valuePairs = GetAllCookies();

            CookieContainer container = new CookieContainer();

            foreach (string key in valuePairs.Keys)
            {
                // Every cookie is registered against the given uri, not against its own stored
                // domain.
                container.Add(uri, valuePairs[key]);
            }

            return container;
        }
    }
}
