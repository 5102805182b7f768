using System;

namespace EVVIVO.SocketIO
{
    /// <summary>
    /// 连接状态
    /// </summary>
    public enum ConnectStatus
    {
        /// <summary>
        /// 未连接或已断开
        /// </summary>
        Closed,
        /// <summary>
        /// 正在连接
        /// </summary>
        Connecting,
        /// <summary>
        /// 已连接
        /// </summary>
        Connected,
        /// <summary>
        /// 正在重连
        /// </summary>
        Reconnecting
    }

    /// <summary>
    /// 握手结果
    /// </summary>
    public class HandShake
    {
        public HandShake(string socketId)
        {
            SocketId = socketId;
        }

        /// <summary>
        /// 服务器分配的连接Id
        /// </summary>
        public string SocketId { get; private set; }
    }

    /// <summary>
    /// 连接异常
    /// </summary>
    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(string message)
        {
            Message = message;
        }

        /// <summary>
        /// 协议报告的错误
        /// </summary>
        public string Message { get; private set; }
    }

    /// <summary>
    /// 连接关闭
    /// </summary>
    public class DisconnectEventArgs : EventArgs
    {
        public DisconnectEventArgs(string reason)
        {
            Reason = reason;
        }

        /// <summary>
        /// 协议报告的关闭原因,如 "io client disconnect"、"transport close"
        /// </summary>
        public string Reason { get; private set; }
    }
}
