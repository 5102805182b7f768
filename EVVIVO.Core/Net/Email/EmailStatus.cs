namespace EVVIVO.Core.Net.Email
{
    /// <summary>
    /// 邮件发送状态
    /// </summary>
    public enum EmailStatus
    {
        /// <summary>
        /// 发送成功
        /// </summary>
        Success,
        /// <summary>
        /// 配置中已关闭发送
        /// </summary>
        Disabled
    }
}
