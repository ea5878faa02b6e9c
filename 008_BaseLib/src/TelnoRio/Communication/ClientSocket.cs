/*
 * Implements the client side of a framed TCP session on SocketInitor, turning its callbacks into
 * the OnConnect, OnError, OnReceived and OnRawDataReceived events. When the base reports a
 * connection, onConnectStateChange sizes buffers, picks a frame parser by the compression option
 * and, with encryption on, starts a key exchange instead of raising OnConnect. onMsgReady drives
 * that exchange through sessionWorkSate and isEncryptioning, then decodes later frames by
 * decrypting, inflating or reading UTF-8 from the payload after an 8-byte header. sendData
 * encrypts with the negotiated AES key or sends plain bytes, and Stop runs the disconnect path.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using AuthCommon;
using CommonClassLib;

namespace BaseLib.TelnoRio.Communication
{
    public partial class ClientSocket : SocketInitor
    {
        /// <summary>
        /// Passes the static errorLogger and the endpoint to the base together with fixed "10" and
        /// "30" arguments, then stores the options; the heartbeat bytes are prepared here.
        /// </summary>
        public ClientSocket(string serverIP, string strPort, bool isCompress = false, bool isencryption = false)
            : base(ClientSocket.errorLogger, serverIP, strPort, "10", "30")
        {
            try
            {
                serverIp = serverIP;
                serverPort = strPort;
                IsCompress = isCompress;
                Isencryption = isencryption;
                heartbeatMsg = CommonFunction.ObjectStringToBytes2("TEST0001@@@@@@@@@&");
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        ~ClientSocket()
        {
        }

        public event EventHandler OnConnect;

        public event EventHandler OnError;

        public event Action<object, string> OnReceived;

        public event Func<object, byte[], bool> OnRawDataReceived;

        public string serverIp { get; set; }

        public string serverPort { get; set; }

        public string localIp { get; set; }

        public string localPort { get; set; }

        public bool isConnected { get; private set; }

        public bool IsCompress { get; private set; }

        public bool Isencryption { get; set; }

        /// <summary>
        /// Set from the REQ_PUBLIC_KEY request until the SEND_KEY reply; while set, decoded frames
        /// are treated as handshake messages and never reach OnReceived.
        /// </summary>
        private bool isEncryptioning;

        /// <summary>
        /// Created only when the REQ_PUBLIC_KEY reply arrives; an encrypted send before then
        /// throws, is logged and returns false.
        /// </summary>
        private AESUtil aesUtil;

        /// <summary>
        /// KEY_REQ means incoming payloads are read as plain UTF-8 and APP means they are
        /// AES-decrypted; any other value leaves plainStr null.
        /// </summary>
        private SessionWorkState sessionWorkSate;
        
        #region 回调函数

        public override void onConnectStateChange(int code, string state)
        {
            try
            {
                // Code 1 is treated as connected and every other code as disconnected, including
                // the 2 that Stop passes in.
                if (code == 1)
                {
                    isConnected = true;
                    receiveSocket.ReceiveBufferSize = 1024 * 512;
                    receiveSocket.SendBufferSize = 1024 * 512;
                    {
                        // A new NetDataState is built for each connection, so parser state from an
                        // earlier session is not carried over.
                        NetDataState tempRet = new NetDataState();
                        tempRet.readBuffer = new byte[10240];
                        netDataState = tempRet;
                    }
                    // Compressed sessions use AyersParser and others NetInfoParserV2, both
                    // constructed with 5 * 1024 * 1024 = 5,242,880.
                    if (IsCompress)
                    {
                        AyersParser parser = new AyersParser(5 * 1024 * 1024);
                        parser.setErrLogger(errorLogger);
                        netDataState.networkParser = parser;
                    }
                    else
                        netDataState.networkParser = new NetInfoParserV2(5 * 1024 * 1024);

                    IPEndPoint ipendpoint = receiveSocket.LocalEndPoint as IPEndPoint;
                    if (ipendpoint != null)
                    {
                        localIp = ipendpoint.Address.ToString();
                        localPort = ipendpoint.Port.ToString();
                    }

                    // With encryption, OnConnect is held back: a plain REQ_PUBLIC_KEY request is
                    // sent and the session waits in KEY_REQ for the reply handled in onMsgReady.
                    if (Isencryption)
                    {
                        isEncryptioning = true;
                        sessionWorkSate = SessionWorkState.KEY_REQ;
                        NetInfo netObject = new NetInfo();
                        netObject.code = "REQ_PUBLIC_KEY";
                        byte[] netData = CommonFunction.ObjectStringToBytes2(netObject.MyToString());
                        sendMsg(netData);
                    }
                    else
                    {
                        if (OnConnect != null)
                        {
                            OnConnect(this, null);
                        }
                    }
                }
                else
                {
                    isConnected = false;
                    if (OnError != null)
                    {
                        OnError(this, null);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public override void onMsgReady(byte[] rawMsg)
        {
            try
            {
                // A raw handler that returns true takes the whole frame and skips all decoding
                // below, handshake frames included.
                if (OnRawDataReceived != null)
                {
                    if (OnRawDataReceived(this, rawMsg))
                    {
                        return;
                    }
                }

                if (Isencryption)
                {
                    // The length is read with BitConverter from the first four bytes and the
                    // payload starts at offset 8; for example a length of 20 reads bytes 8 through
                    // 27.
                    int msgLength = BitConverter.ToInt32(rawMsg, 0);
                    string plainStr = null;
                    if (sessionWorkSate == SessionWorkState.KEY_REQ)
                    {
                        plainStr = Encoding.UTF8.GetString(rawMsg, 8, msgLength);
                    }
                    else if (sessionWorkSate == SessionWorkState.APP)
                    {
                        plainStr = aesUtil.AESDecrypt(rawMsg, 8, msgLength, false);
                    }
                    if (isEncryptioning)
                    {
                        NetInfo cipherInfo = new NetInfo();
                        cipherInfo.MyReadString(plainStr);
                        // The reply's localSystemCode and systemCode fields construct RSAUtil; a
                        // new 256-bit AES key and IV are then sent RSA-encrypted.
                        if (cipherInfo.code == "REQ_PUBLIC_KEY")
                        {
                            RSAUtil rsaEnc = new RSAUtil(cipherInfo.localSystemCode, cipherInfo.systemCode);
                            aesUtil = new AESUtil(256);
                            // The state moves to APP before the key is sent, so the next incoming
                            // frame, including SEND_KEY, is decrypted with the new AES key.
                            sessionWorkSate = SessionWorkState.APP;
                            NetInfo rawInfo = new NetInfo();
                            rawInfo.code = "SEND_KEY";
                            rawInfo.localSystemCode = aesUtil.Key;
                            rawInfo.systemCode = aesUtil.IV;
                            byte[] tmp = rsaEnc.RSAEncrypt(rawInfo.MyToString(), false);
                            rsaEnc.Dispose();
                            NetworkLogic.sendEncryptedData(receiveSocket, tmp);
                        }
                        else if (cipherInfo.code == "SEND_KEY")
                        {
                            // SEND_KEY ends the handshake: later frames go to OnReceived, and
                            // OnConnect is raised only now.
                            isEncryptioning = false;
                            if (OnConnect != null)
                            {
                                OnConnect(this, null);
                            }
                        }
                    }
                    else
                    {
                        string str = "";
                        // When compression is on, the payload is decrypted with
                        // AESDecrypt_Welvetro and DeCompress then skips the first 8 bytes of that
                        // result before inflating.
                        if (IsCompress)
                        {
                            str = DeCompress(aesUtil.AESDecrypt_Welvetro(rawMsg, 8, msgLength, false));
                        }
                        else
                            str = plainStr;
                        if (OnReceived != null)
                        {
                            OnReceived(this, str);
                        }
                    }
                }
                else
                {
                    string str = "";
                    if (IsCompress)
                    {
                        // Unencrypted compressed frames are inflated from offset 8 of the raw
                        // frame, without reading the length field.
                        str = DeCompress(rawMsg);
                    }
                    else
                    {
                        int msgLength = BitConverter.ToInt32(rawMsg, 0);
                        str = Encoding.UTF8.GetString(rawMsg, 8, msgLength);
                    }
                    if (OnReceived != null)
                    {
                        OnReceived(this, str);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Empty override, so nothing is sent when the base invokes this hook.
        /// </summary>
        public override void onTimeSendHeartbeat()
        {
        }

        #endregion

        #region 功能

        public void Connect()
        {
            try
            {
                start();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public bool sendData(NetInfo netInfo)
        {
            try
            {
                // The AES output goes to sendEncryptedMsg, which handles framing; plain text goes
                // through ObjectStringToBytes2 and sendMsg.
                if (Isencryption)
                {
                    byte[] raw =aesUtil.AESEncrypt(netInfo.MyToString(), false) ;
                    return base.sendEncryptedMsg(raw);
                }
                byte[] netData = CommonFunction.ObjectStringToBytes2(netInfo.MyToString());
                return sendMsg(netData);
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
                if (Isencryption)
                {
                    byte[] raw = aesUtil.AESEncrypt(obj, false);
                    return base.sendEncryptedMsg(raw);
                }
                byte[] netData = CommonFunction.ObjectStringToBytes2(obj);
                return sendMsg(netData);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            return false;
        }

        public void Stop()
        {
            try
            {
                // After the base stops, code 2 is fed to onConnectStateChange so isConnected turns
                // false and OnError is raised; ClientConnectionBase relies on this to report the
                // disconnect.
                stop();
                onConnectStateChange(2, "");
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        #endregion

        public static string gatewayErrorFile = "gatewayLog.txt";

        public static ZDLogger errorLogger;

        /// <summary>
        /// Inflates a Deflate stream starting at offset 8, decodes it as ASCII and keeps the text
        /// after the first ')' up to, not including, the last '}'. Example: "ab)x=1}" gives "x=1";
        /// with no ')' the cut starts at 0; with no '}' Substring throws and the catch returns an
        /// empty string.
        /// </summary>
        string DeCompress(byte[] inputData)
        {
            try
            {
                MemoryStream memstreamIn = new System.IO.MemoryStream(inputData, 8, inputData.Length - 8);
                MemoryStream memstreamOut = new System.IO.MemoryStream();
                System.IO.Compression.DeflateStream decompressStream = new System.IO.Compression.DeflateStream(memstreamIn, System.IO.Compression.CompressionMode.Decompress, true);
                decompressStream.CopyTo(memstreamOut);
                decompressStream.Close();
                byte[] byteRet = memstreamOut.ToArray();
                memstreamOut.Close();
                memstreamIn.Close();
                decompressStream.Close();
                string str = Encoding.ASCII.GetString(byteRet);
                int index = str.IndexOf(")") + 1;
                str = str.Substring(index, str.LastIndexOf("}") - index);
                return str;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            return "";
       }

    }
}
