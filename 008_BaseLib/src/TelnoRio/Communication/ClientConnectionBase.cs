using System;
using CommonClassLib;

namespace BaseLib.TelnoRio.Communication
{
    public partial class ClientConnectionBase
    {
        public ClientSocket client;

        public ServerType ServerType { get; set; }

        public bool IsCompress { get; private set; }

        public bool Isencryption { get; set; }

        public string serverIp { get; set; }

        public string serverPort { get; set; }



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

        public DateTime reconnectBeginDateTime = DateTime.MinValue;

        public int reconnectStepTime = 10 * 1000;

        public int reconnectStepMinTime = 1 * 1000;

        public int reconnectStepLongTime = 30 * 1000;

        public int reconnectedNumber;

        public bool isOnReconnecting;

        public bool exitFlag;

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
                if (client != null)
                {
                    client.stop();
                }
                client = new ClientSocket(serverIp, serverPort, IsCompress, Isencryption);
                client.OnConnect += new EventHandler(OnConnect);
                client.OnRawDataReceived += OnReceiveRawData;
                client.OnReceived += new Action<object, string>(OnReceive);
                client.OnError += new EventHandler(OnError);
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





    }
}
