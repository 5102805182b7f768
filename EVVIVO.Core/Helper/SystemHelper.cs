/*
 * Resolves the application's root directory. When a web request context exists and the working
 * directory differs from the app-domain base, it returns the server-mapped site root; otherwise it
 * returns the app-domain base directory.
 */
using System;
using System.Web;

namespace EVVIVO.Core.Helper
{
    public static class SystemHelper
    {
        /// <summary>
        /// 当前是否处在WebForm中
        /// </summary>
        public static bool IsWebForm
        {
            get
            {
                // Both conditions must hold, so a request context alone is not enough to count as
                // a web form.
                return Environment.CurrentDirectory != AppDomain.CurrentDomain.BaseDirectory && HttpContext.Current != null;
            }
        }

        /// <summary>
        /// 查找当前程序根的目录
        /// </summary>
        public static string BasePath
        {
            get
            {
                if (IsWebForm)
                    return HttpContext.Current.Server.MapPath("~/");
                else
                    return AppDomain.CurrentDomain.BaseDirectory;
            }
        }
    }
}
