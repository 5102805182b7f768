using EVVIVO.SocketIO;

namespace EVVIVO.SocketClients
{
    /// <summary>
    /// Raised for message types that have no matching handler method.
    /// </summary>
    public delegate void UntreatedEventHandler(XmSocketClient socket, UntreatedEventArgs e);

    /// <summary>
    /// Lifecycle callbacks. Any further public method shaped (XmSocketClient, object) also receives
    /// messages whose eventType equals its name.
    /// </summary>
    public interface ISocketInter
    {
        /// <summary>
        /// 开始连接
        /// </summary>
        void Connecting(XmSocketClient socket);
        /// <summary>
        /// 连接成功
        /// </summary>
        void Connected(XmSocketClient socket);
        /// <summary>
        /// 开始重连
        /// </summary>
        void Reconnecting(XmSocketClient socket);
        /// <summary>
        /// 重连成功
        /// </summary>
        void Reconnected(XmSocketClient socket);
        /// <summary>
        /// 连接关闭
        /// </summary>
        void Disconnect(XmSocketClient socket, DisconnectEventArgs e);
        /// <summary>
        /// 连接异常
        /// </summary>
        void Error(XmSocketClient socket, string socketId, ErrorEventArgs e);
        /// <summary>
        /// 被强制下线
        /// </summary>
        /// <param name="offlineType">强制下线类型</param>
        void ForceOffline(XmSocketClient socket, OfflineType offlineType);
    }

    /// <summary>
    /// 被强制下线类型
    /// </summary>
    public enum OfflineType
    {
        /// <summary>
        /// 被别人顶了
        /// </summary>
        Supplant = 1,
        /// <summary>
        /// 系统强制
        /// </summary>
        SystemForced = 0
    }
}
