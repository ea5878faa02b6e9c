// Stand-in for the outside stock (UFX/T2) SDK, which is not served: only the members that
// 015_StockCNLib calls. The connection opens a TCP socket to the configured server (the broker's
// gateway; stubs/Server's StockCNBroker answers it here) and carries each message as a frame of
// function, packet ID, error number, return code, head and body; a thread reads what arrives and
// hands answers to the callback, subscription answers to their waiting caller and pushes to the
// subscribers.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace hundsun.t2sdk
{
    /// <summary>Settings by section and key ("t2sdk"/"servers" holds "ip:port").</summary>
    public class CT2Configinterface
    {
        internal readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        public void SetString(string section, string key, string value)
        {
            Values[section + "." + key] = value;
        }
    }

    /// <summary>Callbacks of a request/answer connection.</summary>
    public abstract class CT2CallbackInterface
    {
        public virtual void OnClose(CT2Connection lpConnection) { }
        public virtual void OnConnect(CT2Connection lpConnection) { }
        public virtual void OnReceivedBiz(CT2Connection lpConnection, int hSend, string lppStr, CT2UnPacker lppUnPacker, int nResult) { }
        public virtual void OnReceivedBizEx(CT2Connection lpConnection, int hSend, CT2RespondData lpRetData, string lppStr, CT2UnPacker lppUnPacker, int nResult) { }
        public virtual void OnReceivedBizMsg(CT2Connection lpConnection, int hSend, CT2BizMessage lpMsg) { }
        public virtual void OnRegister(CT2Connection lpConnection) { }
        public virtual void OnSafeConnect(CT2Connection lpConnection) { }
        public virtual unsafe void OnSent(CT2Connection lpConnection, int hSend, void* lpData, int nLength, int nQueuingData) { }
    }

    public class CT2RespondData { }

    public class CT2Connection : IDisposable
    {
        /// <summary>Error codes of this stand-in: no connection, server unreachable, no answer in time.</summary>
        public const int ERR_NOT_CONNECTED = -1, ERR_CONNECT = -2, ERR_TIMEOUT = -3;

        /// <summary>Function numbers of the SDK's own frames: a subscription and its answer, and a push.</summary>
        internal const int SUBSCRIBE = -1, PUSH = -2;

        private readonly CT2Configinterface config;
        private CT2CallbackInterface callback;
        private TcpClient client;
        private int lastError, calls;
        private string lastMessage = "";
        private readonly ConcurrentDictionary<int, Reply> waiting = new ConcurrentDictionary<int, Reply>();
        internal event Action<byte[], byte[]> Pushed = (head, body) => { };

        internal class Reply
        {
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
            public int ErrorNo;
            public byte[] Body;
        }

        public CT2Connection(CT2Configinterface config)
        {
            this.config = config;
        }

        internal bool IsConnected { get { return client != null && client.Connected; } }

        public int Create(CT2CallbackInterface callback)
        {
            this.callback = callback;
            return 0;
        }

        public int Create2BizMsg(CT2CallbackInterface callback)
        {
            return Create(callback);
        }

        /// <summary>0 when the configured server accepts the socket within the time, else ERR_CONNECT.</summary>
        public int Connect(uint timeOut)
        {
            string servers;
            config.Values.TryGetValue("t2sdk.servers", out servers);
            var parts = (servers ?? "").Split(':');
            int port;
            try
            {
                client = new TcpClient();
                if (parts.Length != 2 || !int.TryParse(parts[1], out port) || !client.ConnectAsync(parts[0], port).Wait((int)timeOut) || !client.Connected)
                    throw new IOException("server " + servers + " not reached");
            }
            catch (Exception)
            {
                client.Close();
                client = null;
                return lastError = ERR_CONNECT;
            }
            var reader = new Thread(() => Receive(client)) { IsBackground = true, Name = "T2 receive" };
            reader.Start();
            if (callback != null) callback.OnConnect(this);
            return lastError = 0;
        }

        /// <summary>Reads frames until the socket closes.</summary>
        private void Receive(TcpClient socket)
        {
            try
            {
                var r = new BinaryReader(socket.GetStream());
                while (true)
                {
                    int function = r.ReadInt32(), packetId = r.ReadInt32(), errorNo = r.ReadInt32(), returnCode = r.ReadInt32();
                    byte[] head = r.ReadBytes(r.ReadInt32()), body = r.ReadBytes(r.ReadInt32());
                    Reply reply;
                    if (function == SUBSCRIBE && waiting.TryGetValue(packetId, out reply))
                    {
                        reply.ErrorNo = errorNo;
                        reply.Body = body;
                        reply.Done.Set();
                    }
                    else if (function == PUSH)
                        Pushed(head, body);
                    else if (callback != null)
                        using (var message = new CT2BizMessage(function, packetId, errorNo, returnCode, body))
                            callback.OnReceivedBizMsg(this, packetId, message);
                }
            }
            catch (Exception)
            {
            }
            if (client == socket) Dispose();
        }

        /// <summary>Sends a frame and waits for its answer; null when it cannot be sent or none comes in time.</summary>
        internal Reply Call(int function, byte[] head, byte[] body, int timeOut)
        {
            int id = Interlocked.Increment(ref calls);
            var reply = waiting[id] = new Reply();
            bool answered = Send(function, id, head, body) == 0 && reply.Done.Wait(timeOut);
            waiting.TryRemove(id, out reply);
            if (!answered && lastError == 0) SetError(ERR_TIMEOUT);
            return answered ? reply : null;
        }

        /// <summary>Writes the message as one frame: function, packet id, content length, content.</summary>
        public unsafe int SendBizMsg(CT2BizMessage message, int nAsyncMode)
        {
            if (!IsConnected) return lastError = ERR_NOT_CONNECTED;
            return Send(message.GetFunction(), message.GetPacketId(), new byte[0], message.Content);
        }

        internal int Send(int function, int packetId, byte[] head, byte[] body)
        {
            TcpClient socket = client;
            if (socket == null || !socket.Connected) return lastError = ERR_NOT_CONNECTED;
            lock (socket)
            {
                var w = new BinaryWriter(socket.GetStream());
                w.Write(function);
                w.Write(packetId);
                w.Write(0);
                w.Write(0);
                w.Write(head.Length);
                w.Write(head);
                w.Write(body.Length);
                w.Write(body);
                w.Flush();
            }
            return lastError = 0;
        }

        public hundsun.mcapi.CT2SubscribeInterface NewSubscriber(hundsun.mcapi.CT2SubCallbackInterface callback, string name, int timeOut, int initRecvQLen, int stepRecvQLen)
        {
            return new hundsun.mcapi.CT2SubscribeInterface(this, callback);
        }

        internal int SetError(int code, string message = "")
        {
            lastMessage = message;
            return lastError = code;
        }

        public int GetConnectError() { return lastError; }

        public string GetErrorMsg(int code)
        {
            switch (code)
            {
                case 0: return "";
                case ERR_NOT_CONNECTED: return "not connected";
                case ERR_CONNECT: return "server not reached";
                case ERR_TIMEOUT: return "no answer from server";
                default: return lastMessage;
            }
        }

        public string GetLastAnsError(bool bAnsError) { return GetErrorMsg(lastError); }

        public string GetMCLastError() { return GetErrorMsg(lastError); }

        public void Dispose()
        {
            TcpClient socket = client;
            if (socket == null) return;
            client = null;
            socket.Close();
            if (callback != null) callback.OnClose(this);
        }
    }
}
