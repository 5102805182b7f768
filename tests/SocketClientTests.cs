/*
 * Checks the socket client against a node stub server on port 5090 by turning every callback a
 * handler receives into a line of text. RecordingHandler puts each callback into two queues: All
 * keeps the whole history for counting, and a blocking queue feeds Next, which takes entries until
 * the wanted one shows up. xUnit builds a new test-class instance per test, so each test starts
 * its own stub and kills it on Dispose. Some tests stop and restart the stub to cut the
 * connection.
 */
using EVVIVO.SocketClients;
using EVVIVO.SocketIO;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using Xunit;

namespace EVVIVO.Tests
{
    /// <summary>
    /// Notes each callback it gets, as "Name" or "Name:detail".
    /// </summary>
    public class RecordingHandler : ISocketInter
    {
        /// <summary>
        /// All is never drained, so it keeps every callback, including ones Next has skipped past;
        /// the give-up test counts Reconnecting entries in it.
        /// </summary>
        public readonly ConcurrentQueue<string> All = new ConcurrentQueue<string>();
        /// <summary>
        /// Next takes from this queue, and whatever it passes over is removed, so a later Next
        /// cannot find a call that an earlier Next skipped.
        /// </summary>
        private readonly BlockingCollection<string> calls = new BlockingCollection<string>();

        private void Add(string call)
        {
            All.Enqueue(call);
            calls.Add(call);
        }

        public void Connecting(XmSocketClient socket) { Add("Connecting"); }
        public void Connected(XmSocketClient socket) { Add("Connected"); }
        public void Reconnecting(XmSocketClient socket) { Add("Reconnecting"); }
        public void Reconnected(XmSocketClient socket) { Add("Reconnected"); }
        public void Disconnect(XmSocketClient socket, DisconnectEventArgs e) { Add("Disconnect:" + e.Reason); }
        public void Error(XmSocketClient socket, string socketId, ErrorEventArgs e) { Add("Error:" + e.Message); }
        public void ForceOffline(XmSocketClient socket, OfflineType offlineType) { Add("ForceOffline:" + offlineType); }
        /// <summary>
        /// The payload is cast to JToken and its "text" member read, so a non-JToken payload throws
        /// here instead of being recorded.
        /// </summary>
        public void Chat(XmSocketClient socket, object data) { Add("Chat:" + ((JToken)data)["text"]); }

        /// <summary>
        /// Waits for the named call, passing over others.
        /// </summary>
        public string Next(string name)
        {
            string call;
            // Each TryTake waits up to 10 s for the next call, so the total wait can run longer
            // while unrelated calls keep arriving. For example, Next("Chat") drops "Connected" and
            // returns "Chat:你好".
            while (calls.TryTake(out call, 10000))
            {
                // Requiring either the exact name or the name plus ":" stops a call such as
                // "ChatRoom" from matching "Chat".
                if (call == name || call.StartsWith(name + ":"))
                    return call;
            }
            // Reaching here fails the test that called Next.
            throw new TimeoutException("no " + name);
        }
    }

    public class SocketClientTests : IDisposable
    {
        private const string Url = "http://127.0.0.1:5090/";
        private readonly StubServer server = new StubServer("socket-server.js", 5090);

        public void Dispose()
        {
            server.Dispose();
        }

        /// <summary>
        /// Returns only after both Connecting and Connected have been seen, so callers start from a
        /// connected client with those calls already consumed.
        /// </summary>
        private static XmSocketClient Connected(string query, RecordingHandler handler)
        {
            var client = new XmSocketClient(Url + query, handler);
            client.Connect();
            // Next("Connecting") also accepts "Connecting:…", so this assert checks that the call
            // carries no detail.
            Assert.Equal("Connecting", handler.Next("Connecting"));
            handler.Next("Connected");
            return client;
        }

        [Fact]
        public void ConnectsAndTellsItsState()
        {
            var handler = new RecordingHandler();
            var client = new XmSocketClient(Url, handler);
            // Before Connect the id is the empty string, not null.
            Assert.Equal("", client.SocketId);
            client.Connect();
            Assert.Equal(new[] { "Connecting", "Connected" }, new[] { handler.Next("Connecting"), handler.Next("Connected") });
            Assert.Equal(ConnectStatus.Connected, client.Status);
            Assert.NotEqual("", client.SocketId);

            client.Disconnect();
            Assert.Equal("Disconnect:io client disconnect", handler.Next("Disconnect"));
            Assert.Equal(ConnectStatus.Closed, client.Status);
        }

        [Fact]
        public void MessagesReachTheHandlerMethodOfTheirType()
        {
            var handler = new RecordingHandler();
            var client = Connected("", handler);
            var untreated = new BlockingCollection<UntreatedEventArgs>();
            // Events with no matching handler method are expected here rather than on the handler.
            client.UntreatedEvent += (socket, args) => untreated.Add(args);
            var acks = new BlockingCollection<object>();

            // The stub is expected to acknowledge with an object whose eventType names the event
            // it answers.
            client.Send("Chat", new { text = "你好" }, acks.Add);
            Assert.Equal("Chat:你好", handler.Next("Chat"));
            Assert.True(acks.TryTake(out object ack, 10000));
            Assert.Equal("Chat", (string)((JToken)ack)["eventType"]);

            // The padded name arrives as "Unknown", so the name is trimmed before it is matched,
            // and no handler method exists for it.
            client.Send(" Unknown ", 7);
            Assert.True(untreated.TryTake(out UntreatedEventArgs e, 10000));
            Assert.Equal("Unknown", e.EventName);
            Assert.Equal(7, (int)(JToken)e.Data);
            client.Disconnect();
        }

        [Fact]
        public void SecondLoginOfTheSameUserForcesTheFirstOffline()
        {
            var first = new RecordingHandler();
            var firstClient = Connected("?user=amy", first);
            var secondHandler = new RecordingHandler();
            Connected("?user=amy", secondHandler);
            Assert.Equal("ForceOffline:Supplant", first.Next("ForceOffline"));
            Assert.Equal(ConnectStatus.Closed, firstClient.Status);

            // A code the client does not know counts as SystemForced.
            var third = Connected("?user=amy&offlineType=7", new RecordingHandler());
            // The third login with the same user forces the second one offline, and unknown code 7
            // is reported as SystemForced.
            Assert.Equal("ForceOffline:SystemForced", secondHandler.Next("ForceOffline"));
            third.Disconnect();
        }

        [Fact]
        public void LostConnectionIsRetried()
        {
            var handler = new RecordingHandler();
            var client = Connected("", handler);
            server.Stop();
            // The server's death shows up as a disconnect first, and a retry follows.
            Assert.Equal("Disconnect:transport close", handler.Next("Disconnect"));
            Assert.Equal("Reconnecting", handler.Next("Reconnecting"));
            server.Start();
            // Start launches a new process on the same port, and the client's retries reach it.
            handler.Next("Reconnected");
            Assert.Equal(ConnectStatus.Connected, client.Status);
            client.Disconnect();
        }

        [Fact]
        public void GivesUpAfterMaxReconnectCount()
        {
            // The server is down before the client exists, so the first connect already fails.
            server.Stop();
            var handler = new RecordingHandler();
            var client = new XmSocketClient(Url, handler) { MaxReconnectCount = 2 };
            client.Connect();
            Assert.Equal("Error:reconnect failed", handler.Next("Error"));
            // With MaxReconnectCount = 2, exactly two retries happen before the error.
            Assert.Equal(2, Array.FindAll(handler.All.ToArray(), c => c == "Reconnecting").Length);
            Assert.Equal(ConnectStatus.Closed, client.Status);
            // Restarted so that Dispose has a running process to kill.
            server.Start();
        }

        [Fact]
        public void NullHandlerThrows()
        {
            Assert.Throws<ArgumentNullException>(() => new XmSocketClient(Url, null));
        }
    }
}
