/*
 * Wraps a SocketIOClient connection behind blocking calls and its own events. The constructor
 * moves the url's query into the handshake options and bridges the package's events into this
 * class's events, keeping Status and HandShake current. Connect waits on a reset event that the
 * connected handler sets. Incoming data and acknowledgements reach callers as Newtonsoft JTokens,
 * and outgoing data is serialized by Newtonsoft.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SocketIOClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading;

namespace EVVIVO.SocketIO
{
    /// <summary>
    /// socket.io客户端:协议由SocketIOClient包处理,事件数据以Newtonsoft的JToken交给调用者
    /// </summary>
    public class SocketIoClient
    {
        private readonly SocketIOClient.SocketIO socket;
        /// <summary>
        /// Reset at the start of each Connect and set by the connected handler, so Connect can wait
        /// for a connect that lands after ConnectAsync returns.
        /// </summary>
        private readonly ManualResetEventSlim connected = new ManualResetEventSlim();

        public event EventHandler OnConnecting;
        public event EventHandler OnConnected;
        public event EventHandler OnReconnecting;
        public event EventHandler OnReconnected;
        public event EventHandler<ErrorEventArgs> OnError;
        public event EventHandler<DisconnectEventArgs> OnDisconnect;

        /// <summary>
        /// 连接状态
        /// </summary>
        public ConnectStatus Status { get; private set; }

        /// <summary>
        /// 握手结果,连接成功前为null
        /// </summary>
        public HandShake HandShake { get; private set; }

        /// <summary>
        /// 连接断开后最多重连次数
        /// </summary>
        public int MaxReconnectCount
        {
            get { return socket.Options.ReconnectionAttempts; }
            set { socket.Options.ReconnectionAttempts = value; }
        }

        /// <param name="url">服务器地址,其查询字符串随握手发送,如 http://host:port/?user=a</param>
        public SocketIoClient(string url)
        {
            // The package sends only Options.Query in the handshake, so the url's query moves there.
            // System.Web's query parser is not used: under Mono it swaps the program's configuration for the web one.
            Uri uri = new Uri(url);
            // GetLeftPart(Path) keeps everything up to the path and drops the query. The query
            // splits on '&', each pair on its first '=' only, with both sides unescaped. So
            // '?user=a&x=1=2&flag' gives user=a, x=1=2 and flag with an empty value, and an empty
            // query gives no entries.
            socket = new SocketIOClient.SocketIO(uri.GetLeftPart(UriPartial.Path), new SocketIOOptions
            {
                Query = uri.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(pair => pair.Split(new[] { '=' }, 2))
                    .Select(pair => new KeyValuePair<string, string>(Uri.UnescapeDataString(pair[0]), pair.Length > 1 ? Uri.UnescapeDataString(pair[1]) : ""))
                    .ToList()
            });
            Status = ConnectStatus.Closed;

            // HandShake is assigned before the reset event is set, so Connect finds it filled once
            // released.
            socket.OnConnected += (sender, e) =>
            {
                HandShake = new HandShake(socket.Id);
                Status = ConnectStatus.Connected;
                connected.Set();
                OnConnected?.Invoke(this, EventArgs.Empty);
            };
            // Status stays Reconnecting until the connected, reconnect-failed or disconnected
            // handler changes it; the reconnected handler leaves Status alone.
            socket.OnReconnectAttempt += (sender, attempt) =>
            {
                Status = ConnectStatus.Reconnecting;
                OnReconnecting?.Invoke(this, EventArgs.Empty);
            };
            socket.OnReconnected += (sender, attempt) => OnReconnected?.Invoke(this, EventArgs.Empty);
            // Spent reconnection attempts reach callers through OnError, not OnDisconnect.
            socket.OnReconnectFailed += (sender, e) =>
            {
                Status = ConnectStatus.Closed;
                OnError?.Invoke(this, new ErrorEventArgs("reconnect failed"));
            };
            socket.OnError += (sender, message) => OnError?.Invoke(this, new ErrorEventArgs(message));
            socket.OnDisconnected += (sender, reason) =>
            {
                Status = ConnectStatus.Closed;
                OnDisconnect?.Invoke(this, new DisconnectEventArgs(reason));
            };
        }

        /// <summary>
        /// 连接服务器,连接成功或重连用尽后返回;失败时触发OnError
        /// </summary>
        public void Connect()
        {
            // Without this reset, a set left from an earlier connection would let the wait below
            // return at once.
            connected.Reset();
            Status = ConnectStatus.Connecting;
            OnConnecting?.Invoke(this, EventArgs.Empty);
            try
            {
                socket.ConnectAsync().Wait();
                // ConnectAsync can return before the server's connect packet has arrived.
                if (Status == ConnectStatus.Connecting)
                    connected.Wait(socket.Options.ConnectionTimeout);
            }
            catch (Exception ex)
            {
                // Wait wraps failures in AggregateException; GetBaseException reaches the
                // innermost cause so OnError carries its message.
                Status = ConnectStatus.Closed;
                OnError?.Invoke(this, new ErrorEventArgs(ex.GetBaseException().Message));
            }
        }

        /// <summary>
        /// 断开连接,触发OnDisconnect
        /// </summary>
        public void Disconnect()
        {
            socket.DisconnectAsync().Wait();
        }

        /// <summary>
        /// 监听事件,事件的第一个数据以JToken(可按dynamic读取成员)交给handler
        /// </summary>
        public void On(string eventName, Action<dynamic> handler)
        {
            // Only the first argument is passed on; an event with none gives the handler null.
            socket.On(eventName, response => handler(ToToken(response)));
        }

        /// <summary>
        /// 以JSON发送事件数据,服务器的回执(若有)交给ack
        /// </summary>
        public void Emit(string eventName, object data, Action<object> ack)
        {
            // Newtonsoft settings and attributes decide the JSON, which is then parsed into a
            // JsonElement for the package; null data becomes a JSON null.
            JsonElement payload = JsonDocument.Parse(JsonConvert.SerializeObject(data)).RootElement;
            if (ack == null)
                socket.EmitAsync(eventName, payload).Wait();
            else
                socket.EmitAsync(eventName, response => ack(ToToken(response)), payload).Wait();
        }

        private static JToken ToToken(SocketIOResponse response)
        {
            return response.Count > 0 ? JToken.Parse(response.GetValue(0).GetRawText()) : null;
        }
    }
}
