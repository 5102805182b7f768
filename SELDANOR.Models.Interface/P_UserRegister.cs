namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 用户注册
    /// </summary>
    public class P_UserRegister
    {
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
