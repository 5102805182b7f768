namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// Store sign-up request; Token is the verification code sent to Tel, and uName is the
    /// contact's name.
    /// </summary>
    public class P_StoreRegister
    {
        /// <summary>
        /// 联系人姓名
        /// </summary>
        public string uName { get; set; }//联系人姓名
        /// <summary>
        /// 联系电话
        /// </summary>
        public string Tel { get; set; }//联系电话
        /// <summary>
        /// 验证码
        /// </summary>
        public string Token { get; set; }//验证码
        /// <summary>
        /// 密码
        /// </summary>
        public string Pwd { get; set; }//密码
    }
}
