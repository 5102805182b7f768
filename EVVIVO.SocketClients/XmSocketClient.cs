/*
 * Wraps a socket.io client so that one handler object receives both connection lifecycle callbacks
 * and application messages. The constructor first scans the handler's public methods by
 * reflection, mapping by name each one that takes exactly (XmSocketClient, object) and is not a
 * lifecycle callback. It then hooks the socket events. An incoming "message" carries eventType and
 * data: a matching mapped method is invoked, otherwise UntreatedEvent is raised. Send wraps
 * outgoing data in the same eventType/data shape. The handler must be non-null and is fixed for
 * the client's lifetime.
 */
using EVVIVO.SocketIO;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace EVVIVO.SocketClients
{
    public class XmSocketClient
    {
        SocketIoClient socketIO;
        public event UntreatedEventHandler UntreatedEvent;
        int maxReconnectCount;

        /// <summary>
        /// Message event type to handler method of the same name; filled once in the constructor
        /// and only read afterwards.
        /// </summary>
        Dictionary<string, MethodInfo> dicMethods;
        ISocketInter inter;

        public ConnectStatus Status
        {
            get { return socketIO.Status; }
        }
        public int MaxReconnectCount
        {
            get { return maxReconnectCount; }
            // Forwards the value to socketIO as well, so the wrapper and the underlying client
            // keep the same limit.
            set
            {
                socketIO.MaxReconnectCount = value;
                maxReconnectCount = value;
            }
        }

        public string SocketId
        {
            // Returns an empty string while there is no handshake or id yet, so callers such as
            // the error callback never receive null.
            get
            {
                return (socketIO != null
                    && socketIO.HandShake != null
                    && socketIO.HandShake.SocketId != null)
                    ? socketIO.HandShake.SocketId
                    : "";
            }
        }

        #region init
        public XmSocketClient(string url, ISocketInter inter)
        {
            this.maxReconnectCount = 10;
            this.dicMethods = new Dictionary<string, MethodInfo>();
            if (inter == null)
            {
                throw new ArgumentNullException("inter", "无相关事件接收接口");
            }
            this.inter = inter;
            // The dispatch table is built before the "message" handler below is registered,
            // because that handler reads dicMethods.
            GenrateMethod();

            socketIO = new SocketIoClient(url);
            socketIO.MaxReconnectCount = maxReconnectCount;
            socketIO.OnConnecting += socketIO_OnConnecting;
            socketIO.OnDisconnect += socketIO_OnDisconnect;
            socketIO.OnError += socketIO_OnError;
            socketIO.OnConnected += socketIO_OnConnected;
            socketIO.OnReconnecting += socketIO_OnReconnecting;
            socketIO.OnReconnected += socketIO_OnReconnected;
            socketIO.On("message", (currentData) =>
            {
                if (currentData != null && currentData.eventType != null)
                {
                    // The lookup is trimmed but case-sensitive: " chat " finds a method named
                    // chat, while "Chat" does not.
                    string eventType = currentData.eventType.ToString().Trim();
                    if (dicMethods.ContainsKey(eventType))
                    {
                        MethodInfo method = dicMethods[eventType];
                        // The handler gets this client and the raw data object; an exception
                        // inside the handler method reaches the caller wrapped in
                        // TargetInvocationException.
                        method.Invoke(inter, new object[] { this, currentData.data });
                    }
                    else if (this.UntreatedEvent != null)
                    {
                        UntreatedEvent(this, new UntreatedEventArgs(eventType, currentData.data));
                    }
                }
            });
            socketIO.On("forceOffline", (currentData) =>
            {
                // The connection is closed before the handler is told about the forced logout.
                this.socketIO.Disconnect();
                OfflineType offlineType = (OfflineType)currentData.offlineType;
                // Any value other than 0 or 1, for example 5, falls back to SystemForced.
                if (!Enum.IsDefined(typeof(OfflineType), offlineType))
                    offlineType = OfflineType.SystemForced;

                inter.ForceOffline(this, offlineType);
            });
        }
        void socketIO_OnReconnecting(object sender, EventArgs e)
        {
            inter.Reconnecting(this);
        }
        void socketIO_OnReconnected(object sender, EventArgs e)
        {
            inter.Reconnected(this);
        }
        void socketIO_OnConnecting(object sender, EventArgs e)
        {
            inter.Connecting(this);
        }
        void socketIO_OnConnected(object sender, EventArgs e)
        {
            inter.Connected(this);
        }
        void socketIO_OnError(object sender, EVVIVO.SocketIO.ErrorEventArgs e)
        {
            // SocketId is read when the error occurs, so it is empty if no handshake has
            // completed.
            inter.Error(this, SocketId, e);
        }
        void socketIO_OnDisconnect(object sender, EVVIVO.SocketIO.DisconnectEventArgs e)
        {
            inter.Disconnect(this, e);
        }

        public void Connect()
        {
            socketIO.Connect();
        }
        public void Disconnect()
        {
            socketIO.Disconnect();
        }
        public void Send(string eventType, object data)
        {
            Send(eventType, data, null);
        }
        public void Send(string eventType, object data, Action<object> callback)
        {
            // Uses the same {eventType, data} shape under "message" that the constructor unpacks,
            // so both sides share one envelope.
            socketIO.Emit("message", new { eventType = eventType, data = data }, callback);
        }
        #endregion init

        /// <summary>
        /// Methods named like the seven lifecycle callbacks are skipped even when their signature
        /// fits, so a message type "Error" always goes to UntreatedEvent. The second parameter must
        /// be exactly object; a method taking (XmSocketClient, string) is not registered.
        /// </summary>
        protected void GenrateMethod()
        {
            Type type = inter.GetType();
            MethodInfo[] allMethods = type.GetMethods();
            foreach (MethodInfo method in allMethods)
            {
                switch (method.Name)
                {
                    case "Connecting":
                    case "Connected":
                    case "Reconnecting":
                    case "Reconnected":
                    case "Disconnect":
                    case "Error":
                    case "ForceOffline":
                        continue;
                    default:
                        {
                            ParameterInfo[] parameters = method.GetParameters();
                            if (parameters != null
                                && parameters.Length == 2
                                && parameters[0].ParameterType.IsEquivalentTo(typeof(XmSocketClient))
                                && parameters[1].ParameterType.IsEquivalentTo(typeof(Object)))
                            {
                                dicMethods.Add(method.Name, method);
                            }
                        }
                        break;
                }
            }
        }
    }
}
