using AuthCommon;
using CommonClassLib;
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;

namespace BaseLib.TelnoRio.Communication
{
    public partial class ClientSocket: SocketInitor
    {










        public ClientSocket(string serverIP, string strPort, bool isCompress = false, bool isencryption = false) : base(ClientSocket.errorLogger, serverIP, strPort, "10", "30")
        {
            try
            {
                this.serverIp = serverIP;
                this.serverPort = strPort;
                this.IsCompress = isCompress;
                this.Isencryption = isencryption;
                base.heartbeatMsg = CommonClassLib.CommonFunction.ObjectStringToBytes2("TEST0001@@@@@@@@@&");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        public override void onConnectStateChange(int code, string state)
        {
            try
            {
                if (code != 1)
                {
                    this.isConnected = false;
                    if (this.OnError != null)
                    {
                        this.OnError(this, null);
                    }
                }
                else
                {
                    this.isConnected = true;
                    this.receiveSocket.ReceiveBufferSize = 524288;
                    this.receiveSocket.SendBufferSize = 524288;
                    NetDataState netDataState = new NetDataState();
                    netDataState.readBuffer = new byte[10240];
                    this.netDataState = netDataState;
                    if (this.IsCompress)
                    {
                        AyersParser ayersParser = new AyersParser(5242880);
                        ayersParser.setErrLogger(ClientSocket.errorLogger);
                        this.netDataState.networkParser = ayersParser;
                    }
                    else
                    {
                        this.netDataState.networkParser = new NetInfoParserV2(5242880);
                    }
                    IPEndPoint iPEndPoint = this.receiveSocket.LocalEndPoint as IPEndPoint;
                    if (iPEndPoint != null)
                    {
                        this.localIp = iPEndPoint.Address.ToString();
                        this.localPort = iPEndPoint.Port.ToString();
                    }
                    if (!this.Isencryption)
                    {
                        if (this.OnConnect != null)
                        {
                            this.OnConnect(this, null);
                        }
                    }
                    else
                    {
                        this.isEncryptioning = true;
                        this.sessionWorkSate = SessionWorkState.noEncryption;
                        NetInfo netInfo = new NetInfo();
                        netInfo.code = "REQ_PUBLIC_KEY";
                        byte[] array = CommonClassLib.CommonFunction.ObjectStringToBytes2(netInfo.MyToString());
                        base.sendMsg(array);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        public void Connect()
        {
            try
            {
                base.start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        public bool sendData(string obj)
        {
            try
            {
                if (!this.Isencryption)
                {
                    byte[] msg = CommonClassLib.CommonFunction.ObjectStringToBytes2(obj);
                    return base.sendMsg(msg);
                }
                else
                {
                    byte[] obj2 = this.aesUtil.AESEncrypt(obj, false);
                    return base.sendEncryptedMsg(obj2);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        public void Stop()
        {
            try
            {
                base.stop();
                this.onConnectStateChange(2, "");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


    }

}
