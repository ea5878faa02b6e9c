// Stand-in for the HPSocketCS socket library: the TCP client, over System.Net.Sockets. Events are raised on its
// own receive thread; each whole packet cut by the request info is handed to OnReceivedWholeDataHandler.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace HPSocketCS
{
    /// <summary>
    /// Connetion moves the state from Stoped through Starting to Started, then a background thread
    /// reads up to 64 KiB at a time, raising OnReceive with a pointer pinned only for that call and
    /// passing the same bytes to the request info. A zero-length read, or any read failure once
    /// Stop has set Stoping, ends in OnClose; any other socket error ends in OnError. Both paths
    /// close the socket and return the state to Stoped, so Connetion can be called again.
    /// </summary>
    public class TcpClientEvent
    {
        public delegate HandleResult OnConnectEventHandler(TcpClient sender, IntPtr pClient);
        public delegate HandleResult OnSendEventHandler(TcpClient sender, IntPtr pData, int length);
        public delegate HandleResult OnReceiveEventHandler(TcpClient sender, IntPtr pData, int length);
        public delegate HandleResult OnCloseEventHandler(TcpClient sender);
        public delegate HandleResult OnErrorEventHandler(TcpClient sender, SocketOperation enOperation, int errorCode);
        public delegate HandleResult OnReceivedWholeDataEventHandler(TcpClient sender, InfoEventData data);
    }

    public class TcpClient
    {
        public event TcpClientEvent.OnConnectEventHandler OnConnect;
        public event TcpClientEvent.OnSendEventHandler OnSend;
        public event TcpClientEvent.OnReceiveEventHandler OnReceive;
        public event TcpClientEvent.OnCloseEventHandler OnClose;
        public event TcpClientEvent.OnErrorEventHandler OnError;
        public event TcpClientEvent.OnReceivedWholeDataEventHandler OnReceivedWholeDataHandler;

        public bool isConnected;
        public int versionNo;
        public RequestInfo selfRequestInfo;
        public string ErrorMessage = "";
        private Socket socket;
        private Thread thread;
        private volatile ServiceState state = ServiceState.Stoped;

        public void SetRequestInfo(RequestInfo requestInfo) => selfRequestInfo = requestInfo;

        public ServiceState SYSGetState() => state;

        /// <summary>Connects to ip:port; with async the connect runs on the client's thread and this returns at once.</summary>
        public bool Connetion(string ip, ushort port, bool async = false)
        {
            lock (this)
            {
                if (state != ServiceState.Stoped) return false;
                state = ServiceState.Starting;
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            }
            Socket s = socket;
            if (!async)
            {
                if (!Open(s, ip, port)) return false;
                Start(() => Receive(s));
            }
            else
                Start(() => { if (Open(s, ip, port)) Receive(s); });
            return true;
        }

        private void Start(ThreadStart run)
        {
            thread = new Thread(run) { IsBackground = true };
            thread.Start();
        }

        private bool Open(Socket s, string ip, ushort port)
        {
            try
            {
                s.Connect(IPAddress.Parse(ip), port);
                state = ServiceState.Started;
                isConnected = true;
                OnConnect?.Invoke(this, s.Handle);
                return true;
            }
            catch (Exception e)
            {
                Fail(s, SocketOperation.Connect, e);
                return false;
            }
        }

        private void Fail(Socket s, SocketOperation op, Exception e)
        {
            ErrorMessage = e.Message;
            s.Close();
            isConnected = false;
            state = ServiceState.Stoped;
            OnError?.Invoke(this, op, e is SocketException se ? (int)se.SocketErrorCode : 0);
        }

        private void Receive(Socket s)
        {
            byte[] buffer = new byte[65536];
            while (true)
            {
                int n;
                try
                {
                    n = s.Receive(buffer);
                }
                catch (SocketException e) when (state != ServiceState.Stoping)
                {
                    Fail(s, SocketOperation.Receive, e);
                    return;
                }
                catch (Exception)
                {
                    n = 0;
                }
                if (n == 0)
                {
                    s.Close();
                    isConnected = false;
                    state = ServiceState.Stoped;
                    OnClose?.Invoke(this);
                    return;
                }
                Raise(OnReceive == null ? null : new Func<IntPtr, int, HandleResult>((p, l) => OnReceive(this, p, l)), buffer, n);
                if (selfRequestInfo != null && OnReceivedWholeDataHandler != null)
                    foreach (InfoEventData data in selfRequestInfo.FilterRequestInfo(buffer, n))
                        OnReceivedWholeDataHandler(this, data);
            }
        }

        internal static unsafe void Raise(Func<IntPtr, int, HandleResult> handler, byte[] data, int length)
        {
            if (handler == null) return;
            fixed (byte* p = data) handler((IntPtr)p, length);
        }

        /// <summary>Frames the text with the request info (version 200 with SendInfoOld) and sends it.</summary>
        public bool ClientSendInfoStr(string obj, bool isZip = false, bool isEncode = false)
        {
            RequestInfo info = selfRequestInfo;
            Socket s = socket;
            if (info == null || s == null || state != ServiceState.Started) return false;
            byte[] data = versionNo == 200 ? info.SendInfoOld(obj, isZip, isEncode) : info.SendInfo(obj, isZip, isEncode);
            try
            {
                lock (s) s.Send(data);
            }
            catch (Exception)
            {
                return false;
            }
            if (OnSend != null) Raise((p, l) => OnSend(this, p, l), data, data.Length);
            return true;
        }

        public bool GetListenAddress(ref string ip, ref ushort port)
        {
            if (!(socket?.LocalEndPoint is IPEndPoint ep)) return false;
            ip = ep.Address.ToString();
            port = (ushort)ep.Port;
            return true;
        }

        /// <summary>Closes the connection; OnClose is raised on the client's thread, which this waits for.</summary>
        public bool Stop()
        {
            Socket s = socket;
            if (s == null || state == ServiceState.Stoped) return false;
            state = ServiceState.Stoping;
            try { s.Shutdown(SocketShutdown.Both); } catch (Exception) { }
            s.Close();
            if (thread != null && thread != Thread.CurrentThread) thread.Join(5000);
            return true;
        }

        public void Destroy() => Stop();
    }
}
