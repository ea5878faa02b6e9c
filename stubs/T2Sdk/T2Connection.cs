// Stand-in for the outside stock (UFX/T2) SDK, which is not served: only the members that
// 015_StockCNLib calls. The connection opens a TCP socket to the configured server and sends each
// message as a frame; no broker speaks to it here, so every answer the SDK would deliver comes
// back as its error code instead.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;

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

        private readonly CT2Configinterface config;
        private CT2CallbackInterface callback;
        private TcpClient client;
        private int lastError;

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
            if (callback != null) callback.OnConnect(this);
            return lastError = 0;
        }

        /// <summary>Writes the message as one frame: function, packet id, content length, content.</summary>
        public unsafe int SendBizMsg(CT2BizMessage message, int nAsyncMode)
        {
            if (!IsConnected) return lastError = ERR_NOT_CONNECTED;
            return Send(message.GetFunction(), message.GetPacketId(), message.Content);
        }

        internal int Send(int function, int packetId, byte[] content)
        {
            if (!IsConnected) return lastError = ERR_NOT_CONNECTED;
            var w = new BinaryWriter(client.GetStream());
            w.Write(function);
            w.Write(packetId);
            w.Write(content.Length);
            w.Write(content);
            w.Flush();
            return 0;
        }

        public hundsun.mcapi.CT2SubscribeInterface NewSubscriber(hundsun.mcapi.CT2SubCallbackInterface callback, string name, int timeOut, int initRecvQLen, int stepRecvQLen)
        {
            return new hundsun.mcapi.CT2SubscribeInterface(this, name);
        }

        internal int SetError(int code)
        {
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
                default: return "no answer from server";
            }
        }

        public string GetLastAnsError(bool bAnsError) { return GetErrorMsg(lastError); }

        public string GetMCLastError() { return GetErrorMsg(lastError); }

        public void Dispose()
        {
            if (client == null) return;
            client.Close();
            client = null;
            if (callback != null) callback.OnClose(this);
        }
    }
}
