// Stand-in for the HPSocketCS socket library: the TCP server, over System.Net.Sockets. Each accepted connection
// gets a connId and its own receive thread; events are raised on those threads.
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace HPSocketCS
{
    /// <summary>
    /// Start binds to any address when ip is empty, listens, and runs an accept thread; each
    /// connection gets the next connId from an interlocked counter and stays in a concurrent map
    /// until closed, and it is dropped at once if OnAccept returns Error. Whichever path first
    /// removes a connId from the map raises its OnClose, so a connection closed by Stop or
    /// Disconnect is reported once: its receive thread then finds the id gone and returns quietly.
    /// </summary>
    public class TcpServerEvent
    {
        public delegate HandleResult OnAcceptEventHandler(IntPtr connId, IntPtr pClient);
        public delegate HandleResult OnSendEventHandler(IntPtr connId, IntPtr pData, int length);
        public delegate HandleResult OnReceiveEventHandler(IntPtr connId, IntPtr pData, int length);
        public delegate HandleResult OnCloseEventHandler(IntPtr connId);
        public delegate HandleResult OnErrorEventHandler(IntPtr connId, SocketOperation enOperation, int errorCode);
        public delegate HandleResult OnShutdownEventHandler();
    }

    public class TcpServer
    {
        public event TcpServerEvent.OnAcceptEventHandler OnAccept;
        public event TcpServerEvent.OnSendEventHandler OnSend;
        public event TcpServerEvent.OnReceiveEventHandler OnReceive;
        public event TcpServerEvent.OnCloseEventHandler OnClose;
        public event TcpServerEvent.OnErrorEventHandler OnError;
        public event TcpServerEvent.OnShutdownEventHandler OnShutdown;

        private string logPath = "";
        private string logFileName = "";
        private Socket listener;
        private int lastConnId;
        private volatile ServiceState state = ServiceState.Stoped;
        private readonly ConcurrentDictionary<int, Socket> connections = new ConcurrentDictionary<int, Socket>();

        /// <summary>Where the server's log is; this stand-in writes no socket log of its own beside it.</summary>
        public void setLogObj(string path, string fileName)
        {
            logPath = path;
            logFileName = fileName;
        }

        public bool Start(string ip, ushort port)
        {
            if (state != ServiceState.Stoped) return false;
            try
            {
                listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                listener.Bind(new IPEndPoint(string.IsNullOrEmpty(ip) ? IPAddress.Any : IPAddress.Parse(ip), port));
                listener.Listen(100);
            }
            catch (Exception)
            {
                listener?.Close();
                return false;
            }
            state = ServiceState.Started;
            new Thread(AcceptLoop) { IsBackground = true }.Start();
            return true;
        }

        private void AcceptLoop()
        {
            while (state == ServiceState.Started)
            {
                Socket s;
                try { s = listener.Accept(); }
                catch (Exception) { return; }
                int id = Interlocked.Increment(ref lastConnId);
                connections[id] = s;
                if (OnAccept != null && OnAccept((IntPtr)id, s.Handle) == HandleResult.Error)
                {
                    connections.TryRemove(id, out s);
                    s.Close();
                    continue;
                }
                new Thread(() => Receive(id, s)) { IsBackground = true }.Start();
            }
        }

        private void Receive(int id, Socket s)
        {
            byte[] buffer = new byte[65536];
            while (true)
            {
                int n;
                try { n = s.Receive(buffer); }
                catch (SocketException e) when (connections.ContainsKey(id))
                {
                    Close(id);
                    OnError?.Invoke((IntPtr)id, SocketOperation.Receive, (int)e.SocketErrorCode);
                    return;
                }
                catch (Exception) { n = 0; }
                if (n == 0)
                {
                    if (Close(id))
                        OnClose?.Invoke((IntPtr)id);
                    return;
                }
                TcpClient.Raise(OnReceive == null ? null : new Func<IntPtr, int, HandleResult>((p, l) => OnReceive((IntPtr)id, p, l)), buffer, n);
            }
        }

        private bool Close(int id)
        {
            if (!connections.TryRemove(id, out Socket s)) return false;
            try { s.Shutdown(SocketShutdown.Both); } catch (Exception) { }
            s.Close();
            return true;
        }

        /// <summary>Sends length bytes of data on one connection.</summary>
        public bool Send(IntPtr connId, byte[] data, int length)
        {
            if (!connections.TryGetValue((int)connId, out Socket s)) return false;
            try
            {
                lock (s) s.Send(data, length, SocketFlags.None);
            }
            catch (Exception)
            {
                return false;
            }
            if (OnSend != null) TcpClient.Raise((p, l) => OnSend(connId, p, l), data, length);
            return true;
        }

        public bool GetRemoteAddress(IntPtr connId, ref string ip, ref ushort port)
        {
            if (!connections.TryGetValue((int)connId, out Socket s) || !(s.RemoteEndPoint is IPEndPoint ep)) return false;
            ip = ep.Address.ToString();
            port = (ushort)ep.Port;
            return true;
        }

        /// <summary>Closes one connection; its thread then raises OnClose.</summary>
        public bool Disconnect(IntPtr connId, bool force = true)
        {
            if (!connections.TryGetValue((int)connId, out Socket s)) return false;
            try { s.Shutdown(SocketShutdown.Both); } catch (Exception) { }
            return true;
        }

        /// <summary>Stops listening and closes every connection (OnClose for each), then raises OnShutdown.</summary>
        public bool Stop()
        {
            if (state != ServiceState.Started) return false;
            state = ServiceState.Stoping;
            listener.Close();
            foreach (int id in connections.Keys)
                if (Close(id))
                    OnClose?.Invoke((IntPtr)id);
            state = ServiceState.Stoped;
            OnShutdown?.Invoke();
            return true;
        }

        public void Destroy() => Stop();
    }
}
