namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// Credentials sent to log in; the reply comes back as R_Login or StoresLoginData.
    /// </summary>
    public class P_Login
    {
        /// <summary>
        /// 账号
        /// </summary>
        public string UserName { get; set; }//账号
        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }//密码
        
    }
}
