/*
 * Runs the game's socket and HTTP clients against servers that the tests host themselves on
 * background threads. The constructor builds the same main-thread objects the game sets up at
 * start. Dispose unhooks the log listener and closes the shared GameSocket so the next test starts
 * clean. Helpers open a listener, connect GameSocket and wait for its success event, and build or
 * parse the two binary frame layouts. Log lines from any thread land in a concurrent queue so
 * tests can assert on the client's diagnostics.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // The server's part is played by small listeners on 127.0.0.1 (ephemeral ports, bounded waits).
    public class NetworkTests : IDisposable
    {
        /// <summary>
        /// Both socket-reply tests register their handlers and send their replies under this one
        /// command code.
        /// </summary>
        const int Code = 1048839;
        /// <summary>
        /// A concurrent queue because the threaded log event can fire on the socket's own threads
        /// while the test thread reads the log.
        /// </summary>
        readonly ConcurrentQueue<string> log = new ConcurrentQueue<string>();

        public NetworkTests()
        {
            TestEngine.Reset();
            EngineHost.FrameTime = 0f;   // real time: the socket's 3 s connect timeout runs on the clock its threads run on
            EngineHost.InternetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            // The threaded variant of the log event also catches messages written off the main
            // thread, such as read failures on the socket's reader thread.
            Application.logMessageReceivedThreaded += OnLog;
            // as GameMain.Awake joins them
            Loom.Initialize();
            GameController.Init();
            GameObject main = new GameObject("GameMain");
            main.AddComponent<CoroutineController>();
            main.AddComponent<HttpEasePost>();
            main.AddComponent<SocketEventHandle>();
            main.AddComponent<HttpEventHandle>();
        }

        public void Dispose()
        {
            Application.logMessageReceivedThreaded -= OnLog;
            EngineHost.InternetReachability = NetworkReachability.NotReachable;
            // GameSocket.Instance is shared by every test, so its connection is closed here rather
            // than left open for the next test.
            GameSocket.Instance.closeSocket();
        }

        void OnLog(string text, string stack, LogType type) => log.Enqueue(text);

        /// <summary>
        /// Passes its own limits to TestEngine.Until in place of the defaults that ResourceTests
        /// uses.
        /// </summary>
        static void Until(Func<bool> done) => TestEngine.Until(done, 500, 10);

        // The listener's side runs on a thread of its own, so a busy thread pool cannot hold it up.
        static void Serve(Action server) => Task.Factory.StartNew(server, TaskCreationOptions.LongRunning);

        static TcpListener Listen(out int port)
        {
            // Port 0 lets the OS pick a free port, which is read back from LocalEndpoint once the
            // listener has started.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            port = ((IPEndPoint)l.LocalEndpoint).Port;
            return l;
        }

        static void Connect(int port)
        {
            GameSocket.Instance.SetIPAdress("127.0.0.1", (ushort)port);
            bool up = false;
            // The listener is registered before Connect, so a success event raised quickly on
            // another thread is not missed.
            Dispatcher.addEventListener(EventName.SocketConnectSuccess, () => up = true);
            GameSocket.Instance.Connect();
            Until(() => up);   // the game sends after this event: the stream is set before it is queued
        }

        // The reply frame that GameSocket.readBuffer parses: '<', serial, code, body length (host order), body, '>'.
        static byte[] Reply(int serial, int code, string body)
        {
            byte[] b = Encoding.UTF8.GetBytes(body);
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            // BinaryWriter writes each int in little-endian order. A 200-byte body makes a frame
            // of 1 + 4 + 4 + 4 + 200 + 1 = 214 bytes.
            w.Write((byte)'<'); w.Write(serial); w.Write(code); w.Write(b.Length); w.Write(b); w.Write((byte)'>');
            return ms.ToArray();
        }

        // The request frame that ClientRequest.ToBytes writes: '<', flag, Len, code, serial (big-endian), body, '>'.
        static (int code, string body) ReadRequest(Stream s)
        {
            BinaryReader r = new BinaryReader(s);
            Assert.Equal((byte)'<', r.ReadByte());
            // The flag byte after '<' must be 1.
            Assert.Equal(1, r.ReadByte());
            // Len counts the code and serial as well as the body, which is why the body read is
            // len - 8 bytes; each int is converted from big-endian.
            int len = IPAddress.NetworkToHostOrder(r.ReadInt32());
            int code = IPAddress.NetworkToHostOrder(r.ReadInt32());
            Assert.Equal(0, IPAddress.NetworkToHostOrder(r.ReadInt32()));
            string body = Encoding.UTF8.GetString(r.ReadBytes(len - 8));
            Assert.Equal((byte)'>', r.ReadByte());
            return (code, body);
        }

        [Fact]
        public void PacketReachesServerAndReplyReachesTheCodesHandlerOnMainThread()
        {
            TcpListener server = Listen(out int port);
            // Carries the parsed request from the server thread back to the test thread.
            var got = new TaskCompletionSource<(int, string)>();
            Serve(() =>
            {
                using TcpClient c = server.AcceptTcpClient();
                c.ReceiveTimeout = 5000;
                NetworkStream s = c.GetStream();
                got.SetResult(ReadRequest(s));
                // The name arrives percent-encoded; the assertion expects the handler to see "fish
                // one", so string values are URL-decoded on receipt.
                s.Write(Reply(1, Code, "{\"gold\":5,\"name\":\"fish%20one\"}"));
                // Holds the connection open so the client can read the reply before the using
                // block closes the socket.
                Thread.Sleep(1000);
            });
            ClientResponse reply = null;
            int thread = 0, second = 0;
            GameController.login.AddGateServerListener(Code, r => { reply = r; thread = Environment.CurrentManagedThreadId; });
            // A second registration for a code that already has a handler: the test expects it to
            // be refused and logged, so only the first handler fires.
            new Controller().AddGateServerListener(Code, r => second++);
            Connect(port);

            LuaController.instance().SendGateNetPacket(Code, "{\"uid\":7}", 1);

            Assert.True(got.Task.Wait(5000));
            Assert.Equal((Code, "{\"uid\":7}"), got.Task.Result);
            Until(() => reply != null);
            // The handler must run on the test thread, which is the thread that steps the engine,
            // even though the bytes were read on a socket thread.
            Assert.Equal(Environment.CurrentManagedThreadId, thread);
            Assert.Equal("fish one", reply.data["name"]);
            Assert.Equal(0, second);
            // The expected log line is the duplicate-registration message followed by the code.
            Assert.Contains(log, l => l.StartsWith("命令重复注册：" + Code));
            server.Stop();
        }

        [Fact]
        public void ReplySplitAcrossReadsArrivesWholeAndAResetDoesNotEndTheGame()
        {
            TcpListener server = Listen(out int port);
            // Worked length: 9 characters of prefix, 189 x's and 2 closing characters make 200.
            string body = "{\"text\":\"" + new string('x', 189) + "\"}";   // length 200: the second read starts with byte 0xC8
            Serve(() =>
            {
                using TcpClient c = server.AcceptTcpClient();
                // NoDelay keeps the two writes as separate segments instead of letting them merge
                // into one.
                c.NoDelay = true;
                byte[] frame = Reply(2, Code, body);
                // The first 9 bytes are '<', the serial and the code, so the client's next read
                // begins with the low byte of the length, 200 = 0xC8.
                c.GetStream().Write(frame, 0, 9);
                Thread.Sleep(300);
                c.GetStream().Write(frame, 9, frame.Length - 9);
                Thread.Sleep(300);
                c.Client.Close(0);   // the server goes away: reset
            });
            string message = null;
            GameController.login.AddGateServerListener(Code, r => message = r.message);
            Connect(port);

            Until(() => message != null);
            Assert.Equal(body, message);
            // The test waits for the reader thread to log the failed read, and it must still be
            // running to see that line.
            Until(() => log.Any(l => l.StartsWith("Socket..............读取异常")));
            server.Stop();
        }

        [Fact]
        public void RefusedConnectionShowsTheRetryPopup()
        {
            // Starting and stopping a listener yields a port with nothing listening, so the
            // connect is refused.
            Listen(out int port).Stop();
            GameSocket.Instance.SetIPAdress("127.0.0.1", (ushort)port);
            GameSocket.Instance.Connect();

            // The ?. covers the frames before the popup exists. The text it waits for is the
            // failed-connection message asking the player to confirm a reconnect.
            Until(() => GameObject.Find("Content1")?.GetComponent<Text>().text == "连接服务器失败，请点击确定重新连接!");
            Assert.True(GameObject.Find("Program1").activeInHierarchy);
            Assert.False(GameSocket.Instance.isConnected);
        }

        [Fact]
        public void ReconnectWhileAConnectIsPendingStartsNoSecond()
        {
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start(1);   // a busy server: its accept queue is full, so the next connect waits
            int port = ((IPEndPoint)server.LocalEndpoint).Port;
            using TcpClient a = new TcpClient("127.0.0.1", port), b = new TcpClient("127.0.0.1", port);
            // Clients a and b have already used up the one-slot accept queue, so this connect
            // stays pending.
            GameSocket.Instance.SetIPAdress("127.0.0.1", (ushort)port);
            GameSocket.Instance.Connect();
            // The pending client is captured so the test can check that ReConnect did not replace
            // it.
            TcpClient first = GameSocket.Instance.tcpClient;

            GameSocket.Instance.ReConnect(1);
            TestEngine.Frames(2);
            Assert.Same(first, GameSocket.Instance.tcpClient);
            server.Stop();
        }

        [Fact]
        public void PostCarriesTokenAndRoutesByStatus()
        {
            TcpListener server = Listen(out int port);
            var forms = new ConcurrentDictionary<string, string>();
            Serve(() =>
            {
                for (int i = 0; i < 2; i++)
                {
                    using TcpClient c = server.AcceptTcpClient();
                    c.ReceiveTimeout = 5000;
                    StreamReader r = new StreamReader(c.GetStream());
                    // The request line has the form "POST /ok HTTP/1.1", so the path is the second
                    // space-separated field.
                    string path = r.ReadLine().Split(' ')[1];
                    int length = 0;
                    // Headers are read until the blank line. 15 is the length of
                    // "Content-Length:", so "Content-Length: 19" yields " 19", which int.Parse
                    // accepts.
                    for (string h; (h = r.ReadLine()) != ""; )
                        if (h.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(h.Substring(15));
                    char[] form = new char[length];
                    // ReadBlock keeps reading until all length characters have arrived, even if
                    // the body comes in pieces.
                    r.ReadBlock(form, 0, length);
                    forms[path] = new string(form);
                    byte[] json = Encoding.UTF8.GetBytes(path == "/ok" ? "{\"Status\":100,\"gold\":9}" : "{\"Status\":3}");
                    // Content-Length and Connection: close tell the client where the reply body
                    // ends.
                    c.GetStream().Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nContent-Length: " + json.Length + "\r\nConnection: close\r\n\r\n"));
                    c.GetStream().Write(json);
                }
            });
            string ok = "http://127.0.0.1:" + port + "/ok", bad = "http://127.0.0.1:" + port + "/bad";
            ClientResponse okReply = null, statusReply = null;
            GameController.login.AddHttpServerListener(ok, r => okReply = r);
            // "Status" is the key that replies whose Status is not 100 are routed to, instead of
            // the handler for their URL.
            GameController.login.AddHttpServerListener("Status", r => statusReply = r);

            LuaController.instance().SendHttpRequest(ok, "{\"name\":\"fish\"}", "tk1");
            LuaController.instance().SendHttpRequest(bad, null, "tk2");

            Until(() => okReply != null && statusReply != null);
            // The JSON body is expected to become form fields with Token appended; a null body
            // yields Token alone.
            Assert.Equal("name=fish&Token=tk1", forms["/ok"]);
            Assert.Equal("Token=tk2", forms["/bad"]);
            Assert.Equal(100, okReply.status);
            Assert.Equal(3, statusReply.status);
            // The rejected reply still carries the URL it was sent to, in httpUrl2.
            Assert.Equal(bad, statusReply.httpUrl2);
            server.Stop();
        }

        [Fact]
        public void ConversionSwapsTheFishColliderShape()
        {
            GameObject ball = new GameObject("ball");
            PolygonCollider2D poly = ball.AddComponent<PolygonCollider2D>();
            Conversion c = ball.AddComponent<Conversion>();
            c.enterFloor = new[] { Vector2.zero, Vector2.up, Vector2.right };
            c.exitFloor = new[] { Vector2.zero, Vector2.one, Vector2.right, Vector2.up };
            // The two arrays have different point counts (3 and 4), so the equality checks show
            // the collider's whole outline being replaced each time.
            c.EnterFloor();
            Assert.Equal(c.enterFloor, poly.points);
            c.ExitFloor();
            Assert.Equal(c.exitFloor, poly.points);
        }
    }
}
