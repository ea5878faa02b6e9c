/*
 * Logs a client in through a gate server and then opens market connections to the gates that
 * server lists. init stores the two gate addresses, creates a random Rijndael key and loads the
 * RSA public key from RSAKeyFile.xml, and it must run before login. login connects to gate A, or
 * gate B if A fails. It sends the Rijndael key and IV under RSA, then the credentials under
 * Rijndael, then reads the encrypted gate list. For each listed gate it opens a socket and
 * registers the ones that are acknowledged. Those sockets are kept by gate name in a concurrent
 * dictionary that getMarketLink reads.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace AuthCommon
{
    public class AuthenticatorImpl : Authenticator
    {
        /// <summary>
        /// Public so a caller can set its own logger before init; init creates one only when this
        /// is still null.
        /// </summary>
        public ZDLogger zdLogger = null;

        private KeyGenerator keyGenerator = new KeyGenerator();
        private System.Security.Cryptography.RijndaelManaged rijn = null;
        private System.Security.Cryptography.RSACryptoServiceProvider rsa = null;

        /// <summary>
        /// Keyed by the first field of each gate-list entry. TryAdd keeps the first socket stored
        /// under a name, so a later login does not replace it.
        /// </summary>
        private System.Collections.Concurrent.ConcurrentDictionary<string, Socket> marketLinkDict = new System.Collections.Concurrent.ConcurrentDictionary<string, Socket>();
        private System.Net.Sockets.Socket marketSocket = null;

        public string gateAIP = null;
        public string gateAPort = null;
        public string gateBIP = null;
        public string gateBPort = null;

        /// <summary>
        /// Ports are kept as strings and converted to numbers only when connect2Gate connects. Each
        /// call creates a new Rijndael key and IV, which later logins send to the gate.
        /// </summary>
        public void init(string gateAIP, string gateAPort, string gateBIP, string gateBPort)
        {
            if (zdLogger == null)
            {
                zdLogger = ZDLoggerFactory.getSynWriteLogger("ClientAuth.log");
                zdLogger.setLogLevel(ZDLogger.LVL_TRACE);
            }
            this.gateAIP = gateAIP;
            this.gateAPort = gateAPort;
            this.gateBIP = gateBIP;
            this.gateBPort = gateBPort;

            rijn = keyGenerator.createRijndael();
            zdLogger.log(ZDLogger.LVL_TRACE, "Secret key(symmetric) generated.");

            rsa = keyGenerator.getClientRSA("RSAKeyFile.xml");
            zdLogger.log(ZDLogger.LVL_TRACE, "RSA public key(asymmetric) loaded.");
        }

        /// <summary>
        /// 如果报错则会触发异常
        /// </summary>
        /// <param name="user"></param>
        /// <param name="psw"></param>
        public void login(string user, string psw)
        {
            // The gate socket carries only the handshake; finally closes it whether login succeeds
            // or throws.
            Socket gateSocket = null;
            try
            {
                gateSocket = new Socket(System.Net.Sockets.AddressFamily.InterNetwork,
                            System.Net.Sockets.SocketType.Stream,
                            System.Net.Sockets.ProtocolType.Tcp);

                if (marketSocket != null)
                {
                    marketSocket.Close();
                    marketSocket = null;
                }

                //连接Gate线
                bool isConnLinkA = connect2Gate(gateSocket);
                if (!isConnLinkA)
                {
                    throw new Exception("Can not connect to Gate Server!");
                }

                //将key，IV传送回去
                byte[] key_RsaPublicKeyEncrypted = rsa.Encrypt(rijn.Key, false);
                // The key and the IV are each encrypted with the RSA public key using PKCS#1 v1.5
                // padding (false). Both go in one message 1, and the gate must answer with ack
                // code 0.
                byte[] IV_RsaPublicKeyEncrypted = rsa.Encrypt(rijn.IV, false);
                List<byte[]> dataList = new List<byte[]>();
                dataList.Add(key_RsaPublicKeyEncrypted);
                dataList.Add(IV_RsaPublicKeyEncrypted);
                NetworkLogic.sendMsg(gateSocket, 1, dataList);
                //等待对方返回结果
                ZDMsg rsp = NetworkLogic.readOneMsg(gateSocket);
                // Any ack code other than the string 0 stops the login. The code and description
                // become the exception message, which the outer catch logs and rethrows.
                if (rsp.ackCode != "0")
                {
                    throw new Exception(rsp.ackCode + ":" + rsp.ackDesc);
                }

                //将用户名和密码传送回去
                string user_psw = user + "," + psw;
                // User and password are joined with a comma and encrypted with the Rijndael key
                // just sent, so the gate needs the key from message 1 to read them.
                byte[] user_pswBytes = RijndaelImpl.EncryptStringToBytes(user_psw, rijn);
                NetworkLogic.sendMsg(gateSocket, 3, user_pswBytes);
                //等待对方返回结果
                rsp = NetworkLogic.readOneMsg(gateSocket);
                if (rsp.ackCode != "0")
                {
                    throw new Exception(rsp.ackCode + ":" + rsp.ackDesc);
                }

                zdLogger.log(ZDLogger.LVL_TRACE, "Secret key(symmetric) negotiated.");

                //等待对方传送Gate列表信息
                UserStringMsg gateList = new UserStringMsg(rijn);
                // The gate list arrives encrypted. UserStringMsg is built with the same Rijndael
                // object, and its strData is split below.
                NetworkLogic.readOneMsg(gateSocket, gateList);
                // Only message 5 is accepted here; the reply, message 6 with 0,OK, acknowledges
                // it.
                if (gateList.msgCmd != 5)
                {
                    throw new Exception(string.Format("Exptecting message: {0}, but {1}", 5, gateList.msgCmd));
                }
                NetworkLogic.sendMsg(gateSocket, 6, "0,OK");

                //依次使用里面的Gate尝试合成
                string[] gates = gateList.strData.Split(';');
                // The local port of the gate connection is sent to each market gate together with
                // its cookie. It is read here, before the loop, while the gate socket is still
                // open.
                System.Net.IPEndPoint gateEP = (System.Net.IPEndPoint)gateSocket.LocalEndPoint;
                // Each entry has the form name,status,host,port,cookie. For "M1,0,hostX,9000,ck;"
                // Split gives that entry plus a trailing empty string, and the empty string ends
                // the loop.
                for (int i = 0; i < gates.Length; i++)
                {
                    if (gates[i] == null || gates[i].Length == 0)
                    {
                        //已经结束了
                        break;
                    }

                    string[] gateInfo = gates[i].Split(',');
                    // A status other than 0 on any entry ends the whole login, using that entry as
                    // the message, even if earlier gates were already registered.
                    if (gateInfo[1] != "0")
                    {
                        zdLogger.log(ZDLogger.LVL_CRITCAL, "AuthenticatorImpl", "login", gates[i]);
                        //该Gate服务不正常
                        throw new Exception(gates[i]);
                    }

                    //该Gate服务正常,发起咨询
                    System.Net.Sockets.Socket marketSocket = new Socket(System.Net.Sockets.AddressFamily.InterNetwork,
                              System.Net.Sockets.SocketType.Stream,
                              System.Net.Sockets.ProtocolType.Tcp);

                    // A bad port or a failed connect here happens outside the inner try, so it
                    // also ends the login.
                    int marketPort = Convert.ToInt32(gateInfo[3]);
                    marketSocket.Connect(gateInfo[2], marketPort);

                    string cookie = gateInfo[4];
                    // Message 51 carries the local gate port and the cookie, for example 50321,ck.
                    NetworkLogic.sendMsg(marketSocket, 51, gateEP.Port.ToString() + "," + cookie);

                    //接受反馈消息.这个可能被堵住,会有超时问题
                    try
                    {
                        rsp = null;
                        // The answer for this market connection is read from the gate socket, not
                        // the market socket. Only ack 0 registers the socket.
                        rsp = NetworkLogic.readOneMsg(gateSocket);

                        if (rsp.ackCode == "0")
                        {
                            //获取行情成功,可以终止发起连接
                            marketLinkDict.TryAdd(gateInfo[0], marketSocket);                            
                        }
                    }
                    catch (Exception e1)
                    {
                        // rsp is reset to null before each read, so the description is logged only
                        // when a reply arrived before the exception.
                        if (rsp != null)
                            zdLogger.log(ZDLogger.LVL_CRITCAL, "Login fail: " + rsp.ackDesc);
                        zdLogger.log(ZDLogger.LVL_ERROR, e1.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are written to the client log and then passed on to the caller.
                zdLogger.log(ZDLogger.LVL_ERROR, e.ToString());
                throw e;
            }
            finally 
            {
                if (gateSocket != null) gateSocket.Close();
            }
        }

        /// <summary>
        /// 连接到Gate服务器
        /// </summary>
        protected bool connect2Gate(Socket gateSocket)
        {
            bool isConnLinkA = false;

            // All eight values must be non-empty, even when gate A alone would answer.
            if (gateAIP == null || gateAIP == "" || gateAPort == null || gateAPort == "" ||
                gateBIP == null || gateBIP == "" || gateBPort == null || gateBPort == "")
            {
                throw new Exception("Must set IP and Port of Gate A&B!");
            }

            // Starts as true, so any failure on A that is not excluded below falls through to B.
            bool needConnLinkB = true; //需要链接备份
            //先连接Gate服务器的A节点
            try
            {
                //ip, port可以自行配置
                int gateAPortInt = Convert.ToInt32(gateAPort);

                gateSocket.Connect(gateAIP, gateAPortInt);
                isConnLinkA = true;
                needConnLinkB = false;
            }
            catch (SocketException se)
            {
                //如果是网络错误引起,则不必连接备份了
                if (se.SocketErrorCode == SocketError.NetworkDown ||
                    se.SocketErrorCode == SocketError.NetworkUnreachable)
                {
                    // When the local network is down or unreachable, B would fail the same way, so
                    // B is skipped and false is returned.
                    needConnLinkB = false;
                    zdLogger.log(ZDLogger.LVL_CRITCAL, "Local network down!");
                }
            }
            catch (Exception e)
            {
                // Other errors, such as a port string that is not a number, are logged and B is
                // still tried. Socket errors other than the two network codes go to B without a
                // log line.
                zdLogger.log(ZDLogger.LVL_ERROR, e.ToString());
            }

            //如果连接A节点失败,则再连接B节点
            if (needConnLinkB)
            {
                try
                {
                    int gateBPortInt = Convert.ToInt32(gateBPort);
                    //ip, port可以自行配置
                    gateSocket.Connect(gateBIP, gateBPortInt);
                    // The flag is named for A but also reports a successful B connection; the
                    // caller only checks whether either link is up.
                    isConnLinkA = true;
                }
                catch (Exception e)
                {
                    zdLogger.log(ZDLogger.LVL_ERROR, e.ToString());
                }
            }

            return isConnLinkA;
        }

        /// <summary>
        /// 获取交易连接通道
        /// </summary>
        /// <returns></returns>
        public Socket getTradeLink()
        {
            // No trade link is kept; this always returns null.
            return null;
        }

        /// <summary>
        /// 获取行情连接通道
        /// </summary>
        /// <param name="upperCode"></param>
        /// <returns></returns>
        public Socket getMarketLink(string upperCode)
        {
            // The links opened by login are kept by gate name; an unknown name gives null.
            Socket socket;
            marketLinkDict.TryGetValue(upperCode, out socket);
            return socket;
        }
    }
}
