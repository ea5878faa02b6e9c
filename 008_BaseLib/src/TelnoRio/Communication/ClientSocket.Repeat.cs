/*
 * Wraps a SocketInitor client connection: it turns received frames into strings for OnReceived
 * subscribers and sends NetInfo objects or plain strings back. In a frame, the first four bytes
 * hold the payload length and the payload starts at byte 8. Depending on flags fixed at
 * construction, payloads may be Deflate-compressed, AES-encrypted or both. With encryption on,
 * onConnectStateChange and onMsgReady run a key exchange. It sends REQ_PUBLIC_KEY, builds an
 * RSAUtil from the reply, sends an RSA-wrapped AES key and IV, then waits for SEND_KEY before
 * raising OnConnect. The isEncryptioning and sessionWorkSate fields carry that handshake between
 * the two callbacks, and sendData relies on the aesUtil created during it.
 */
using AuthCommon;
using CommonClassLib;
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;

namespace BaseLib.TelnoRio.Communication
{
    public class ClientSocket: SocketInitor
    {
        public string serverIp
        {
            get;
            set;
        }

        public string serverPort
        {
            get;
            set;
        }

        public string localIp
        {
            get;
            set;
        }

        public string localPort
        {
            get;
            set;
        }

        public bool isConnected
        {
            get;
            private set;
        }

        public bool IsCompress
        {
            get;
            private set;
        }

        /// <summary>
        /// Read on every receive and send, so changing it mid-session switches the framing path;
        /// when true, sendData needs the aesUtil created by the handshake.
        /// </summary>
        public bool Isencryption
        {
            get;
            set;
        }

        /// <summary>
        /// Static and read in the constructor's call to the base, so it must be set before the
        /// first ClientSocket is created; it is also handed to AyersParser on connect.
        /// </summary>
        public static ZDLogger errorLogger;
        public static string gatewayErrorFile = "gatewayLog.txt";

        public event EventHandler OnConnect;
        public event EventHandler OnError;
        public event Action<object, string> OnReceived;

        /// <summary>
        /// True from the connect until the SEND_KEY reply arrives; while true, onMsgReady treats
        /// incoming messages as handshake NetInfo and does not forward them.
        /// </summary>
        private bool isEncryptioning;
        private AESUtil aesUtil;
        /// <summary>
        /// Stays noEncryption until the REQ_PUBLIC_KEY reply is handled, then becomes encryption;
        /// it selects whether onMsgReady reads the payload as plain UTF-8 or AES-decrypts it.
        /// </summary>
        private SessionWorkState sessionWorkSate;

        /// <summary>
        /// Exceptions are logged, not rethrown, so a partly initialised instance can still be
        /// returned.
        /// </summary>
        public ClientSocket(string serverIP, string strPort, bool isCompress = false, bool isencryption = false) : base(ClientSocket.errorLogger, serverIP, strPort, "10", "30")
        {
            try
            {
                this.serverIp = serverIP;
                this.serverPort = strPort;
                this.IsCompress = isCompress;
                this.Isencryption = isencryption;
                // The heartbeat bytes use the same ObjectStringToBytes2 encoding that sendData
                // uses for plain messages.
                base.heartbeatMsg = CommonClassLib.CommonFunction.ObjectStringToBytes2("TEST0001@@@@@@@@@&");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        ~ClientSocket()
        {
        }

        public override void onConnectStateChange(int code, string state)
        {
            try
            {
                // Any code other than 1 counts as a drop, including the 2 that Stop passes;
                // OnError gets null event args.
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
                    // 524288 bytes is 512 KiB for both socket buffers. A fresh NetDataState with a
                    // 10240-byte read buffer replaces any previous one, so each connection starts
                    // parsing from empty.
                    this.receiveSocket.ReceiveBufferSize = 524288;
                    this.receiveSocket.SendBufferSize = 524288;
                    NetDataState netDataState = new NetDataState();
                    netDataState.readBuffer = new byte[10240];
                    this.netDataState = netDataState;
                    // AyersParser handles compressed streams and NetInfoParserV2 handles the rest,
                    // chosen once per connection from IsCompress.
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
                    // Without encryption the client is ready at once; with it, OnConnect waits
                    // until onMsgReady sees SEND_KEY.
                    if (!this.Isencryption)
                    {
                        if (this.OnConnect != null)
                        {
                            this.OnConnect(this, null);
                        }
                    }
                    else
                    {
                        // The key request goes out as plain bytes because no AES key exists yet.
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

        public override void onMsgReady(byte[] rawMsg)
        {
            try
            {
                if (this.Isencryption)
                {
                    // Bytes 0–3 give the payload length in machine byte order and the payload
                    // starts at offset 8; for example, a length of 5 reads bytes 8 to 12.
                    int num = BitConverter.ToInt32(rawMsg, 0);
                    string text = null;
                    if (this.sessionWorkSate == SessionWorkState.noEncryption)
                    {
                        text = Encoding.UTF8.GetString(rawMsg, 8, num);
                    }
                    else if (this.sessionWorkSate == SessionWorkState.encryption)
                    {
                        text = this.aesUtil.AESDecrypt(rawMsg, 8, num, false);
                    }
                    // After the handshake, decoded text is forwarded. In compressed mode the
                    // payload is instead decrypted with AESDecrypt_Welvetro and passed to
                    // DeCompress, which drops the first 8 bytes of that result.
                    if (!this.isEncryptioning)
                    {
                        string obj;
                        if (this.IsCompress)
                        {
                            obj = this.DeCompress(this.aesUtil.AESDecrypt_Welvetro(rawMsg, 8, num, false));
                        }
                        else
                        {
                            obj = text;
                        }
                        if (this.OnReceived != null)
                        {
                            this.OnReceived(this, obj);
                        }
                    }
                    else
                    {
                        NetInfo netInfo = new NetInfo();
                        netInfo.MyReadString(text);
                        if (netInfo.code == "REQ_PUBLIC_KEY")
                        {
                            // The reply's localSystemCode and systemCode build the RSAUtil.
                            // sessionWorkSate switches before the key is sent so that the next
                            // reply is AES-decrypted. The key and IV go out RSA-encrypted through
                            // NetworkLogic.sendEncryptedData on receiveSocket rather than through
                            // base.sendMsg.
                            RSAUtil rSAUtil = new RSAUtil(netInfo.localSystemCode, netInfo.systemCode);
                            this.aesUtil = new AESUtil(256);
                            this.sessionWorkSate = SessionWorkState.encryption;
                            NetInfo netInfo2 = new NetInfo();
                            netInfo2.code = "SEND_KEY";
                            netInfo2.localSystemCode = this.aesUtil.Key;
                            netInfo2.systemCode = this.aesUtil.IV;
                            byte[] bytes = rSAUtil.RSAEncrypt(netInfo2.MyToString(), false);
                            rSAUtil.Dispose();
                            NetworkLogic.sendEncryptedData(this.receiveSocket, bytes);
                        }
                        else if (netInfo.code == "SEND_KEY")
                        {
                            this.isEncryptioning = false;
                            if (this.OnConnect != null)
                            {
                                this.OnConnect(this, null);
                            }
                        }
                    }
                }
                else
                {
                    string str;
                    // Without encryption, compressed frames go whole to DeCompress, which skips
                    // the 8-byte header itself.
                    if (this.IsCompress)
                    {
                        str = this.DeCompress(rawMsg);
                    }
                    else
                    {
                        int count = BitConverter.ToInt32(rawMsg, 0);
                        str = Encoding.UTF8.GetString(rawMsg, 8, count);
                    }
                    if (this.OnReceived != null)
                    {
                        this.OnReceived(this, str);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Only starts the base socket. isConnected and OnConnect change later in
        /// onConnectStateChange, and start failures are logged rather than thrown.
        /// </summary>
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

        /// <summary>
        /// Returns the base send result, or false if serialising, encrypting or sending throws.
        /// With encryption on, aesUtil is null until the key reply is handled, so calls made before
        /// then end in the catch and return false.
        /// </summary>
        public bool sendData(NetInfo netInfo)
        {
            try
            {
                if (!this.Isencryption)
                {
                    byte[] msg = CommonClassLib.CommonFunction.ObjectStringToBytes2(netInfo.MyToString());
                    return base.sendMsg(msg);
                }
                else
                {
                    byte[] obj = this.aesUtil.AESEncrypt(netInfo.MyToString(), false);
                    return base.sendEncryptedMsg(obj);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        /// <summary>
        /// Works like the NetInfo overload but sends the string as given.
        /// </summary>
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

        /// <summary>
        /// Calls onConnectStateChange with code 2 after stopping, so isConnected becomes false and
        /// OnError fires.
        /// </summary>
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

        /// <summary>
        /// 解压
        /// </summary>
        private string DeCompress(byte[] inputData)
        {
            try
            {
                // Skips the 8-byte frame header and inflates the rest as raw Deflate data.
                MemoryStream memoryStream = new MemoryStream(inputData, 8, inputData.Length - 8);
                MemoryStream memoryStream2 = new MemoryStream();
                DeflateStream deflateStream = new DeflateStream(memoryStream, CompressionMode.Decompress, true);
                deflateStream.CopyTo(memoryStream2);
                deflateStream.Close();
                byte[] array = memoryStream2.ToArray();
                memoryStream2.Close();
                memoryStream.Close();
                deflateStream.Close();
                // The text is decoded as ASCII and cut to what lies after the first ')' and before
                // the last '}'. For "ab)xyz}" the start is 3 and the length is 3, giving "xyz".
                // With no ')' the cut starts at 0; with no '}' the length is negative, Substring
                // throws, and "" is returned.
                string text = Encoding.ASCII.GetString(array);
                int num = text.IndexOf(")") + 1;
                text = text.Substring(num, text.LastIndexOf("}") - num);
                return text;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return "";
        }

    }

}
