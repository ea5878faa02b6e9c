using System;
using System.Net.Sockets;
using System.Threading;
using AuthCommon;

namespace BaseLib.TelnoRio.Communication
{
    /// <summary>
    /// The network base of ClientSocket: one TCP connection to ip:port over System.Net.Sockets. start connects and
    /// then reads on a background thread; each whole message that netDataState.networkParser cuts from the stream
    /// goes to onMsgReady. onConnectStateChange gets 1 once connected and 0 when the connection fails or is lost
    /// (stop reports nothing: ClientSocket.Stop reports 2 itself). While connected, heartbeatMsg is sent every
    /// heartbeat interval and onTimeSendHeartbeat called. Times are given in seconds.
    /// </summary>
    public class SocketInitor
    {
        public Socket receiveSocket;

        public NetDataState netDataState;

        public byte[] heartbeatMsg;

        private readonly ZDLogger logger;

        private readonly string ip;

        private readonly int port;

        private readonly int heartbeatSeconds;

        private readonly int connectTimeoutSeconds;

        private readonly object sendLock = new object();

        private Timer heartbeatTimer;

        private volatile bool stopped;

        public SocketInitor(ZDLogger logger, string ip, string port, string heartbeatSeconds, string connectTimeoutSeconds)
        {
            this.logger = logger;
            this.ip = ip;
            this.port = int.Parse(port);
            this.heartbeatSeconds = int.Parse(heartbeatSeconds);
            this.connectTimeoutSeconds = int.Parse(connectTimeoutSeconds);
        }

        public virtual void onConnectStateChange(int code, string state)
        {
        }

        public virtual void onMsgReady(byte[] rawMsg)
        {
        }

        public virtual void onTimeSendHeartbeat()
        {
        }

        public void start()
        {
            stop();
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            receiveSocket = socket;
            stopped = false;
            Thread thread = new Thread(() => run(socket));
            thread.IsBackground = true;
            thread.Start();
        }

        public void stop()
        {
            stopped = true;
            stopHeartbeat();
            Socket socket = receiveSocket;
            if (socket != null)
            {
                socket.Close();
            }
        }

        public bool sendMsg(byte[] data)
        {
            return send(socket =>
            {
                int sent = 0;
                while (sent < data.Length)
                {
                    sent += socket.Send(data, sent, data.Length - sent, SocketFlags.None);
                }
            });
        }

        /// <summary>
        /// Sends data after the 8-byte header of NetworkLogic (length, code 0).
        /// </summary>
        public bool sendEncryptedMsg(byte[] data)
        {
            return send(socket => NetworkLogic.sendEncryptedData(socket, data));
        }

        private bool send(Action<Socket> write)
        {
            Socket socket = receiveSocket;
            if (socket == null || !socket.Connected)
            {
                return false;
            }
            try
            {
                lock (sendLock)
                {
                    write(socket);
                }
                return true;
            }
            catch (Exception e)
            {
                logError(e);
                return false;
            }
        }

        private void run(Socket socket)
        {
            try
            {
                IAsyncResult result = socket.BeginConnect(ip, port, null, null);
                if (!result.AsyncWaitHandle.WaitOne(connectTimeoutSeconds * 1000))
                {
                    throw new TimeoutException("connect " + ip + ":" + port);
                }
                socket.EndConnect(result);
            }
            catch (Exception e)
            {
                socket.Close();
                if (isCurrent(socket))
                {
                    logError(e);
                    onConnectStateChange(0, e.Message);
                }
                return;
            }
            if (!isCurrent(socket))
            {
                socket.Close();
                return;
            }
            onConnectStateChange(1, "");
            if (isCurrent(socket))
            {
                heartbeatTimer = new Timer(sendHeartbeat, null, heartbeatSeconds * 1000, heartbeatSeconds * 1000);
            }
            string reason = "";
            try
            {
                NetDataState state = netDataState;
                int count;
                while ((count = socket.Receive(state.readBuffer)) > 0)
                {
                    foreach (byte[] msg in state.networkParser.parse(state.readBuffer, 0, count))
                    {
                        onMsgReady(msg);
                    }
                }
            }
            catch (Exception e)
            {
                reason = e.Message;
                if (isCurrent(socket))
                {
                    logError(e);
                }
            }
            socket.Close();
            if (isCurrent(socket))
            {
                stopHeartbeat();
                onConnectStateChange(0, reason);
            }
        }

        private bool isCurrent(Socket socket)
        {
            return !stopped && socket == receiveSocket;
        }

        private void sendHeartbeat(object state)
        {
            if (stopped)
            {
                return;
            }
            if (heartbeatMsg != null)
            {
                sendMsg(heartbeatMsg);
            }
            onTimeSendHeartbeat();
        }

        private void stopHeartbeat()
        {
            Timer timer = heartbeatTimer;
            heartbeatTimer = null;
            if (timer != null)
            {
                timer.Dispose();
            }
        }

        private void logError(Exception e)
        {
            if (logger != null)
            {
                logger.log(ZDLogger.LVL_ERROR, ip + ":" + port + " " + e.Message);
            }
        }
    }
}
