/*
 * Wraps one ClientSocket per server endpoint and turns its events into overridable hooks and
 * ServerManager notifications. Connect stops any previous socket, builds a new one from the stored
 * address and compression and encryption options, subscribes to its four events and starts it. The
 * socket's connect and error events then reset or report state through OnConnect and OnError,
 * while received text and raw frames go to the virtual handlers. The reconnect fields are shared
 * state that isEndReconnectStepTime reads to decide when a retry is due. stop, shutdown and
 * dispose clear reconnectFlag and halt the socket.
 */
using System;
using CommonClassLib;

namespace BaseLib.TelnoRio.Communication
{
    public partial class ClientConnectionBase
    {
        /// <summary>
        /// Replaced on every Connect and null before the first Connect and after stop; the localIp,
        /// localPort and connectedFlag getters treat null as no connection.
        /// </summary>
        public ClientSocket client;

        public ServerType ServerType { get; set; }

        public bool IsCompress { get; private set; }

        public bool Isencryption { get; set; }

        public string serverIp { get; set; }

        public string serverPort { get; set; }

        /// <summary>
        /// Reads through to the socket and gives an empty string while there is no socket.
        /// </summary>
        public string localIp
        {
            get
            {
                if (client == null)
                {
                    return "";
                }
                return client.localIp;
            }
        }

        public string localPort
        {
            get
            {
                if (client == null)
                {
                    return "";
                }
                return client.localPort;

            }
        }

        /// <summary>
        /// In encrypted mode this turns true as soon as the transport connects, before the key
        /// exchange finishes and before OnConnect runs.
        /// </summary>
        public bool connectedFlag
        {
            get
            {
                if (client == null || client.isConnected == false)
                {
                    return false;
                }
                else
                    return true;
            }
        }

        public bool reconnectFlag;

        public bool needReconnectFlag;

        /// <summary>
        /// At DateTime.MinValue the elapsed time in isEndReconnectStepTime is huge, so a pending
        /// reconnect counts as due at once.
        /// </summary>
        public DateTime reconnectBeginDateTime = DateTime.MinValue;

        /// <summary>
        /// Wait in milliseconds for the first ten attempts; isEndReconnectStepTime raises it to
        /// reconnectStepMinTime if it has been set lower.
        /// </summary>
        public int reconnectStepTime = 10 * 1000;

        public int reconnectStepMinTime = 1 * 1000;

        /// <summary>
        /// Wait in milliseconds once reconnectedNumber reaches 10.
        /// </summary>
        public int reconnectStepLongTime = 30 * 1000;

        /// <summary>
        /// Incremented by each Connect that starts a socket and reset to zero by OnConnect, so it
        /// holds the current run of unsuccessful attempts.
        /// </summary>
        public int reconnectedNumber;

        public bool isOnReconnecting;

        public bool exitFlag;

        /// <summary>
        /// Only stores settings; no socket exists until Connect is called.
        /// </summary>
        public ClientConnectionBase(string serverIP, string strPort, ServerType type, bool isCompress = false,bool isencryption = false)
        {
            try
            {
                this.serverIp = serverIP;
                this.serverPort = strPort;
                this.ServerType = type;
                this.IsCompress = isCompress;
                this.Isencryption = isencryption;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public virtual void Connect()
        {
            try
            {
                // The old socket is stopped before being replaced; any error it raises afterwards
                // is dropped by OnError because sender no longer equals client.
                if (client != null)
                {
                    client.stop();
                }
                client = new ClientSocket(serverIp, serverPort, IsCompress, Isencryption);
                client.OnConnect += new EventHandler(OnConnect);
                client.OnRawDataReceived += OnReceiveRawData;
                client.OnReceived += new Action<object, string>(OnReceive);
                client.OnError += new EventHandler(OnError);
                // The attempt is counted and needReconnectFlag cleared before start, so
                // isEndReconnectStepTime stops reporting a due retry while this attempt runs.
                lock (client)
                {
                    if (!client.isConnected)
                    {
                        ++reconnectedNumber;
                        needReconnectFlag = false;
                        client.start();
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public virtual void ServerConnected()
        {
        }

        public virtual void ServerDisconnected()
        {
        }

        public virtual void doOneReceivedData(string data)
        {
        }

        public virtual bool ReceiveRawDataHandle(byte[] data)
        {
            return false;
        }

        void OnConnect(object sender, EventArgs pClient)
        {
            try
            {
                reconnectedNumber = 0;
                needReconnectFlag = false;
                ServerConnected();
                ServerManager.ServerConnectChanged(this, true, serverIp, serverPort.ToString());
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public void OnError(object sender, EventArgs pClient)
        {
            try
            {
                // Ignores sockets that Connect has replaced. ClientSocket.Stop raises this event,
                // and stop calls it before nulling client, so a deliberate stop still reaches
                // ServerDisconnected.
                if (client != sender)
                {
                    return;
                }
                ServerDisconnected();
                ServerManager.ServerConnectChanged(this, false, serverIp, serverPort);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        void OnReceive(object sender, string pData)
        {
            try
            {
                doOneReceivedData(pData);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Returning true tells the socket the frame was consumed and must not be decoded further;
        /// an exception counts as not handled.
        /// </summary>
        bool OnReceiveRawData(object sender, byte[] pData)
        {
            try
            {
                return ReceiveRawDataHandle(pData);
            }
            catch(Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        /// <summary>
        /// With no socket the call throws, is logged and returns false.
        /// </summary>
        public virtual bool sendData(NetInfo netInfo)
        {
            try
            {
                return client.sendData(netInfo);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            return false;
        }

        public bool sendData(string obj)
        {
            try
            {
                return client.sendData(obj);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            return false;
        }

        /// <summary>
        /// Example: reconnectedNumber 3 and reconnectStepTime 500 raise the step to 1000, so it
        /// returns true once 1000 ms have passed since reconnectBeginDateTime; with
        /// reconnectedNumber 12 it waits 30000 ms. Always false while needReconnectFlag is off.
        /// </summary>
        public bool isEndReconnectStepTime()
        {
            try
            {
                if (needReconnectFlag) 
                { 
                    int t = 0;
                    if (reconnectedNumber < 10)
                    {
                        if (reconnectStepTime < reconnectStepMinTime)
                        {
                            reconnectStepTime = reconnectStepMinTime;
                        }
                        t = reconnectStepTime;
                    }
                    else
                        t = reconnectStepLongTime;

                    if ((DateTime.Now - reconnectBeginDateTime).TotalMilliseconds >= t)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 用于停止重连线程的运行
        /// </summary>
        public void stop()
        {
            try
            {
                if (client != null)
                {
                    // reconnectFlag is cleared first; client.Stop then raises OnError, and only
                    // after that is client nulled so the getters report no connection.
                    reconnectFlag = false;
                    client.Stop();
                    client = null;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public void shutdown()
        {
            try
            {
                dispose();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public void dispose()
        {
            try
            {
                // Unlike stop, this sets exitFlag and keeps the client reference.
                exitFlag = true;
                if (client != null)
                {
                    reconnectFlag = false;
                    client.Stop();
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
    }
}
