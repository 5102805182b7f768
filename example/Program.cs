/*
 * Runs one pass through several libraries in turn: distance and direction between two command-line
 * points, reads from the sport and city tables, and one e-mail. It then does a socket.io exchange
 * through XmSocketClient and a multipart login upload through XmClient, printing the upload's
 * status, reply text and cookies. The socket step waits for Handler's Chat callback before
 * disconnecting.
 */
using EVVIVO.Core.MapCoordinates;
using EVVIVO.Core.Net.Email;
using EVVIVO.SocketClients;
using EVVIVO.SocketIO;
using EVVIVO.XmClients;
using EVVIVO.XmClients.Cookies;
using SELDANOR.Caches;
using SELDANOR.Models.Interface;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Example
{
    /// <summary>
    /// Calls each library's job once, against the stand-ins in stubs/ (see example/run.sh).
    /// Arguments: longitude and latitude of two places.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // Needs four invariant-culture numbers, longitude then latitude for each point; fewer
            // make v[3] throw IndexOutOfRangeException.
            double[] v = Array.ConvertAll(args, a => double.Parse(a, CultureInfo.InvariantCulture));
            DistanceAzimuth distance = new MapCoordinate(v[0], v[1]).GetDistance(new MapCoordinate(v[2], v[3]));
            Console.WriteLine("Distance: " + distance.ToString("{D} {L:km} {A}"));

            // The sport tables are filled by this call before being read, while GETCITYS builds
            // its table on its own first call.
            Cache.InitialSportProjects();
            Console.WriteLine("Sport: " + Cache._SPORTPROJECTS[2, 6] + " = " + Cache._SPORTPROJECTSENERGY[2, 6]);
            Console.WriteLine("City: " + Cache.GETCITYS()[0, 0] + " " + Cache.GETCITYS()[0, 1]);

            Console.WriteLine("Email: " + EmailSender.SendEmail("guest@example.com", "订单确认", "<p>您的订单已确认</p>"));

            var handler = new Handler();
            var socket = new XmSocketClient("http://127.0.0.1:5090/?user=example", handler);
            socket.Connect();
            // Line breaks in the ack's text form are removed so it prints on one line.
            socket.Send("Chat", new { text = "你好" }, ack => Console.WriteLine("Socket ack: " + ack.ToString().Replace(Environment.NewLine, "")));
            // Waits at most five seconds for a Chat message, then disconnects either way.
            handler.Received.WaitOne(5000);
            socket.Disconnect();

            string file = Path.Combine(Path.GetTempPath(), "example-upload.txt");
            File.WriteAllText(file, "hello");
            // POST with MultipartFormData sends UserName as a text part and the temporary file as
            // an 'avatar' file part.
            SendResult<R_Login> login = XmClient.Send<R_Login>("api/login", RequestMethod.POST,
                new Dictionary<string, List<object>>() { { "UserName", new List<object>() { "amy" } } },
                EncType.MultipartFormData,
                new Dictionary<string, List<FileInfo>>() { { "avatar", new List<FileInfo>() { new FileInfo(file) } } });
            Console.WriteLine("Web: " + (int)login.ResponseCode + " Status=" + login.Status + " Total=" + login.Total + " Message=" + login.Message + " UserName=" + login.Data.UserName);
            Console.WriteLine("Web reply: " + login.ResponseText);
            // Shows the cookies the shared store holds after the login reply was read.
            foreach (var cookie in Cookies.GetAllCookies().Values)
                Console.WriteLine("Cookie: " + cookie.Name + "=" + cookie.Value + " expires " + cookie.Expires);
        }
    }

    /// <summary>
    /// Chat sets Received, which ends Main's wait; the other callbacks print or do nothing.
    /// </summary>
    public class Handler : ISocketInter
    {
        public readonly AutoResetEvent Received = new AutoResetEvent(false);

        public void Connecting(XmSocketClient socket) { Console.WriteLine("Socket: connecting"); }
        public void Connected(XmSocketClient socket) { Console.WriteLine("Socket: connected as " + socket.SocketId); }
        public void Reconnecting(XmSocketClient socket) { }
        public void Reconnected(XmSocketClient socket) { }
        public void Disconnect(XmSocketClient socket, DisconnectEventArgs e) { Console.WriteLine("Socket: " + e.Reason); }
        public void Error(XmSocketClient socket, string socketId, EVVIVO.SocketIO.ErrorEventArgs e) { Console.WriteLine("Socket error: " + e.Message); }
        public void ForceOffline(XmSocketClient socket, OfflineType offlineType) { Console.WriteLine("Socket: forced offline, " + offlineType); }

        public void Chat(XmSocketClient socket, object data)
        {
            Console.WriteLine("Socket Chat: " + data.ToString().Replace(Environment.NewLine, ""));
            Received.Set();
        }
    }
}
