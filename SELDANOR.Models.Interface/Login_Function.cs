using System;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 登录用户拥有的功能
    /// </summary>
    public class Login_Function
    {
        /// <summary>
        /// 功能Id
        /// </summary>
        public Guid Id { get; set; }//功能Id
        /// <summary>
        /// 功能标识
        /// </summary>
        public string Tag { get; set; }//功能标识
        /// <summary>
        /// 功能名称
        /// </summary>
        public string Name { get; set; }//功能名称
    }
}
