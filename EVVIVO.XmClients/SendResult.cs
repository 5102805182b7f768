using System.Net;

namespace EVVIVO.XmClients
{
    /// <summary>
    /// 发送结果模型
    /// </summary>
    /// <typeparam name="TEntity">请求结果类型</typeparam>
    public class SendResult<TEntity>
    {
        /// <summary>
        /// 状态码
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// Http响应状态码
        /// </summary>
        public HttpStatusCode ResponseCode { get; set; }

        /// <summary>
        /// Http响应
        /// </summary>
        public string ResponseText { get; set; }

        /// <summary>
        /// 结果总数
        /// </summary>
        public int Total { get; set; }

        /// <summary>
        /// 结果消息
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 结果数据
        /// </summary>
        public TEntity Data { get; set; }
    }
}
