/*
 * Runs a TCP server on top of HPSocket's TcpServer. It keeps one TelnoRioServerClient per
 * connection in Dic_ServerClient, and every event handler reads or changes that shared dictionary.
 * Set the listen address and logging first, through init or the parameterised constructor, then
 * call Start. OnAccept registers each connection, and OnClose and OnError remove it. OnReceive
 * fixes a protocol version from the first byte a connection sends. It then splits the incoming
 * bytes with the client's request info and passes each normal packet through doReceivedWholeData,
 * which decodes it and calls the overridable doReceivedOneData.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Text;
using HPSocketCS;
using FilterCommom;
using System.IO;

namespace CommonClassLib
{
    /// <summary>
    /// Base TCP server. It keeps one TelnoRioServerClient per connId and detects each client's
    /// protocol version from its first byte. It splits the stream into whole packets and passes
    /// each decoded message to doReceivedOneData, which derived classes override.
    /// </summary>
    public class TELNORIOTcpServerBase
    {
        public TcpServer server;                                                                   /***服务端具体对象*/
        /// <summary>
        /// When false, log stays null and every logData call does nothing.
        /// </summary>
        public bool isWriteLog;                                                                     //是否写log
        private WriteLog log;                                                                  //日志
        /// <summary>
        /// Keyed by the connection id cast to int. Entries are added in OnAccept and removed in
        /// OnClose and TryRemoveListener.
        /// </summary>
        public ConcurrentDictionary<int, TelnoRioServerClient> Dic_ServerClient = new ConcurrentDictionary<int, TelnoRioServerClient>();   //服务端连接字典
        public bool isCompress;                                                                    //传输的数据是否启用压缩
        private string logFileName = "socketlog.txt";                                              //日志文件名
        /// <summary>
        /// Default log folder under the working directory. A non-empty logfilePath passed to the
        /// constructor replaces it.
        /// </summary>
        private string logPath = Environment.CurrentDirectory + "\\socketlog\\";  //日志的文件夹路径
        public string listenIp = "";                                                               //监听ip
        public System.UInt16 listenPort ;                                                             //监听端口
        /// <summary>
        /// Buffer size passed to each client's SetRequestInfo: 10485760 bytes, which is 10 × 1024 ×
        /// 1024.
        /// </summary>
        public int clientBufferSize = 10485760;

        /// <summary>
        /// Only wires the event handlers. The listen address and logging still have to be set
        /// through init before Start.
        /// </summary>
        public TELNORIOTcpServerBase()
        {
            server = new TcpServer();
            server.OnAccept += OnAccept;
            server.OnSend += OnSend;
            server.OnReceive += OnReceive;
            server.OnClose += OnClose;
            server.OnError += OnError;
            server.OnShutdown += OnShutdown;
        }
        /// <summary>
        /// Unlike the parameterised constructor, this does not call server.setLogObj, so the server
        /// object gets no log location here.
        /// </summary>
        public void init(string ip, int port, bool isCompress = false,  bool isWriteLog = false,  int loglevel = 11)
        {
            this.listenIp = ip;
            this.listenPort = (ushort)port;
            this.isCompress = isCompress;
            this.isWriteLog = isWriteLog;
            if (this.isWriteLog)
            {
                // Logs go into a per-day subfolder named yyyyMMdd under logPath.
                this.logPath = this.logPath + "\\" + DateTime.Now.ToString("yyyyMMdd")+"\\";
                string logFilePath = logPath + logFileName;
                string strType = ".txt";
                string fileSuffix = "";
                int suffixNumber = 1;
                // Picks the first unused name. If socketlog.txt exists, the next try is
                // socketlog_1.txt. If that also exists, ".txt" and "_1" are stripped and
                // socketlog_2.txt is tried, and so on.
                while (File.Exists(logFilePath))
                {
                    logFilePath = logFilePath.Replace(strType, "");
                    if (fileSuffix != "")
                        logFilePath = logFilePath.Replace(fileSuffix, "");
                    fileSuffix = "_" + suffixNumber;
                    logFilePath = logFilePath + fileSuffix + strType;
                    suffixNumber++;
                }
                // From here on, logFileName holds the full chosen path, not just a file name.
                logFileName = logFilePath;
                this.log = new WriteLog(logFilePath, loglevel, Encoding.UTF8);
            }

        }
        /// <summary>
        /// 构造函数初始化socket
        /// </summary>
        /// <param name="ip">ip地址</param>
        ///  <param name="port">端口</param>
        ///  <param name="isCompress">true：压缩传输数据;false：不压缩传输传输数据</param>
        ///  <param name="isWriteLog">true：写日志;false;不写日志</param>
        ///  <param name="loglevel">log的等级购置，eg（1111）：每一位1表示打印，0表示打印；从左到右，依次为：调试，消息，警告，错误</param>
        ///  <param name="logfilePath">日志文件地址</param>
        public TELNORIOTcpServerBase(string ip, int port, bool isCompress = false, bool isWriteLog = false,
            int loglevel = 11, string logfilePath = "")
        {
            this.listenIp = ip;
            this.listenPort = (ushort)port;
            this.isCompress = isCompress;
            this.isWriteLog = isWriteLog;
            // An empty or null path keeps the default folder under the working directory.
            if (!string.IsNullOrEmpty(logfilePath))
                logPath = logfilePath;

            server = new TcpServer();
            server.OnAccept += OnAccept;
            server.OnSend += OnSend;
            server.OnReceive += OnReceive;
            server.OnClose += OnClose;
            server.OnError += OnError;
            server.OnShutdown += OnShutdown;
            if (this.isWriteLog)
            {
                this.logPath = this.logPath + "\\" + DateTime.Now.ToString("yyyyMMdd")+"\\";
                string logFilePath = logPath + logFileName;
                string strType = ".txt";
                string fileSuffix = "";
                int suffixNumber = 1;
                while (File.Exists(logFilePath))
                {
                    logFilePath = logFilePath.Replace(strType, "");
                    if (fileSuffix != "")
                        logFilePath = logFilePath.Replace(fileSuffix, "");
                    fileSuffix = "_" + suffixNumber;
                    logFilePath = logFilePath + fileSuffix + strType;
                    suffixNumber++;
                }
                logFileName = logFilePath;
                this.log = new WriteLog(logFilePath, loglevel, Encoding.UTF8);
                // Passes the folder and the file name to the server separately, getting the name
                // by removing the folder prefix from the full path.
                server.setLogObj(logPath, logFilePath.Replace(logPath, ""));
            }
               
        }


        /// <summary>
        /// Level 0 is used for every call in this class. Whether a given level is written depends
        /// on the loglevel given to WriteLog.
        /// </summary>
        public void logData(string data, int loglevel = 0)
        {
            if (log != null)
                log.log(loglevel, data);
        }
        /// <summary>
        /// 启动服务
        /// </summary>
        /// <returns>如果返回true则启动服务成功；反之失败</returns>
        public bool Start()
        {
            // Returns false, and logs the failure, both when no server exists and when HPSocket
            // fails to bind listenIp:listenPort.
            if (server != null)
            {
                if(server.Start(listenIp, listenPort))
                {
                    logData("启动成功！", 0);
                    return true;
                }

            }
            logData("启动失败！", 0);
            return false;
        }

        /// <summary>
        /// 停止服务
        /// </summary>
        /// <returns>如果return false,则表示停止服务失败</returns>
        public bool ShutDown()
        {
            // With no server, there is nothing to stop, so this counts as success.
            if (server != null)
            {
                logData("服务停止！", 0);
                return server.Stop();
            }
            return true;
        }

        /// <summary>
        /// 发送数据到客户端
        /// </summary>
        /// <param name="data">要发送的数据(是未压缩的数据)</param>
        /// <param name="client">指定的客户端的连接客户端对象。所有客户端可在Dic_ServerClient属性里找到。</param>
        /// <returns>发送成功返回true；反之false</returns>
        public virtual bool SendData(string data, TelnoRioServerClient client)
        {
            // Sends without compression or encryption by passing both flags as false.
            return SendData(data, client, false, false);
        }
        /// <summary>
        /// 发送数据到客户端
        /// </summary>
        /// <param name="data">要发送的数据</param>
        /// <param name="client">指定的客户端的连接客户端对象。所有客户端可在Dic_ServerClient属性里找到。</param>
        /// <param name="isZip">是压缩</param>
        /// <param name="isEncode">是加密</param>
        /// <returns>发送成功返回true；反之false</returns>
        public virtual bool SendData(string data, TelnoRioServerClient client, bool isZip = false, bool isEncode = false)
        {
            // client must not be null, because its address is read for the log line before
            // sending.
            if (server != null)
            {
                logData("发送给客户端连接" + client.IpAddress + ":" + client.Port + "的数据：" + data, 0);
                return server.ServerClientSendInfoStr(client, data, isZip, isEncode);
            }
            return false;
        }
        /// <summary>
        /// 根据连接connId,关闭客户端的连接
        /// <param name="connId">一个int类型的数值，不是socket连接对象，而是connId</param>
        /// </summary>
        public virtual bool CloseOneClientConnect(int connId)
        {
            // Only connections still held in Dic_ServerClient are closed. An unknown or already
            // removed id returns false without calling the server.
            if (!Dic_ServerClient.ContainsKey(connId)) return false;
            if (server != null)
            {
                // The id is rebuilt as an IntPtr for HPSocket, and true asks for a forced
                // disconnect.
                return server.Disconnect(new IntPtr(connId), true);    //强制断开客户端连接
            }
            return false;
        }
        /// <summary>
        /// 根据连接connId,关闭客户端的连接
        /// </summary>
        /// <param name="connId">是IntPtr 类型，不是socket连接对象，而是connId</param>
        public virtual bool CloseOneClientConnect(IntPtr  connId)
        {
            return CloseOneClientConnect((int)connId);
        }
        /// <summary>
        ///  根据连接对象（client）,关闭客户端的连接
        /// </summary>
        /// <param name="client"></param>
        public virtual bool CloseOneClientConnect(TelnoRioServerClient client)
        {
            // A null client returns false. Otherwise the call goes through the int overload, which
            // does the dictionary check.
            if (client == null) return false;
            else return CloseOneClientConnect(client.ConnId);
        }
        /// <summary>
        /// 释放socket服务端对象
        /// </summary>
        /// <returns>反正就是true吧</returns>
        public bool Dispose()
        {
            try
            {
                // The log is closed first, so the ShutDown call below finds log null and writes
                // nothing.
                if (log != null)
                {
                    log.close();
                    log = null;
                }
                ShutDown();
                if (server != null)
                {
                    // Any exception from closing, stopping or destroying is swallowed, and the
                    // method returns true whatever happened.
                    server.Destroy();
                }
            }
            catch
            {

            }
            return true;
        }

        #region Socket事件
        /// <summary>
        /// 服务器启动监听时，该方法被回调（监听工作在独立的线程中，所以该方法在 OnStart 之后，但不一定在 OnAccept 之前） 。
        /// </summary>
        /// <param name="soListen"></param>
        /// <returns></returns>
        private HandleResult OnPrepareListen(IntPtr soListen)
        {
            return HandleResult.Ok;
        }
        /// <summary>
        /// 响应客户端的socket连接请求事件，接受客户端的连接请求，默认是开启连接。重写该方法，加入操作日志
        /// </summary>
        /// <param name="connId">连接ID（用于唯一标识客户端连接）</param>
        /// <param name="pClient">连接客户端对象</param>
        /// <returns></returns>
        public virtual HandleResult OnAccept(IntPtr connId, IntPtr pClient)
        {
            // A duplicate id or a missing server skips registration, but the connection is still
            // accepted because Ok is returned.
            if (!Dic_ServerClient.ContainsKey((int)connId) && server != null)
            {
                TelnoRioServerClient client = new TelnoRioServerClient();
                client.ConnId = connId;
                client.pClient = pClient;
                client.isConnected = true;
                string ip =  string.Empty;
                ushort port = 0;
                // If the remote address cannot be read, IpAddress and Port keep their default
                // values.
                if (server.GetRemoteAddress(connId, ref ip, ref port))
                {
                    client.IpAddress = ip;
                    client.Port = port;
                }
                Dic_ServerClient.TryAdd((int)connId, client);
            }
            return HandleResult.Ok;
        }
        /// <summary>
        /// 当数据发送成功后，触发该事件
        /// </summary>
        /// <param name="connId">连接ID（用于唯一标识客户端连接）</param>
        /// <param name="pData"></param>
        /// <param name="length">数据的大小</param>
        /// <returns></returns>
        public virtual HandleResult OnSend(IntPtr connId, IntPtr pData, int length)
        {
            return HandleResult.Ok;
        }
        /// <summary>
        /// 接收到一个完整的包，由子类实现，然后解析数据做自己的业务逻辑
        /// </summary>
        /// <param name="client"></param>
        /// <param name="data"></param>
        public virtual void doReceivedOneData(TelnoRioServerClient client,string data)
        {
            
        }
        /// <summary>
        /// 接收到客户端发过来的若干个包，处理包与包之间的粘包问题，取完整高的包
        /// </summary>
        /// <param name="client"></param>
        /// <param name="data"></param>
        private void doReceivedWholeData(TelnoRioServerClient client,InfoEventData data)
        {
            // selfRequestInfo is set on a connection's first OnReceive, so a client that has sent
            // nothing yet is ignored here.
            if (client == null || client.selfRequestInfo == null) return;
            string payload = "";
            NetInfo tempInfo= new NetInfo();
            // Only type-1 items carry a full packet; for anything else, payload stays empty and an
            // empty string is still handed on.
            if (data.InfoType == (int)InfoType.正常信息)          //切包后完整数据整包接收
            {
                byte[] packet = (byte[])data.obj;
                // Version 100: the whole packet is UTF-8 text. The receive counter is advanced,
                // and the text itself is passed on as the payload.
                if (client.version == 100)
                {
                    payload = Encoding.UTF8.GetString(packet);
                    client.selfRequestInfo.getNextReceiveNumber();
                    tempInfo.MyReadString(payload);
                }
                else
                {
                    // Other versions use a 10-byte header: bytes 0–7 hold a sequence number in
                    // BitConverter's byte order, byte 8 is the zip flag and byte 9 is the encode
                    // flag. For example, a 25-byte packet leaves a 15-byte body.
                    byte[] sequenceBytes = new byte[8];
                    Array.Copy(packet, 0, sequenceBytes, 0, 8);
                    UInt64 nextnum = (UInt64)BitConverter.ToInt64(sequenceBytes, 0);
                    // Keeps the stored maximum from going down when packets arrive out of order.
                    if (nextnum > client.selfRequestInfo.getCurrentMaxReceiveNumber())
                        client.selfRequestInfo.setCurrentMaxReceiveNumber(nextnum);
                    byte[] zipFlagBytes = new byte[1];
                    Array.Copy(packet, 8, zipFlagBytes, 0, 1);
                    byte[] encodeFlagBytes = new byte[1];
                    Array.Copy(packet, 9, encodeFlagBytes, 0, 1);
                    // A flag counts as set only when its byte is the character '1' (0x31), not the
                    // numeric value 1.
                    bool isZip = (Encoding.UTF8.GetString(zipFlagBytes) == "1" ? true : false);
                    bool isEncode = (Encoding.UTF8.GetString(encodeFlagBytes) == "1" ? true : false);
                    byte[] bodyBytes = new byte[packet.Length - 10];
                    Array.Copy(packet, 10, bodyBytes, 0, bodyBytes.Length);
                    payload = Encoding.UTF8.GetString(bodyBytes);
                    tempInfo.MyReadString(payload);  
                    // A version message is handled here and never reaches doReceivedOneData. A
                    // client at version 200 that reports 300 gets SetRequestInfo(300,
                    // clientBufferSize). A report of 200 or lower changes nothing.
                    if (tempInfo.code == CommandCode.GETVERSIONCOMU)
                    {
                        int clientVersion = CommonFunction.PaseInt(tempInfo.infoT);
                        if (clientVersion > client.version)    //如果客户端上送的协议版本比服务端的协议版本高，则升级为客户端的协议版本号
                        {
                            client.SetRequestInfo(clientVersion, clientBufferSize);
                        }
                        return;
                    }
                }    
            }
            // The log line is written only after the subclass handler returns.
            doReceivedOneData(client, payload);
            this.logData("接收到" + client.IpAddress+":" + client.Port + "的数据：" + payload, 0);
        }
        /// <summary>
        /// 接收到客户端的发送请求：客户端接受数据都由该方法接收
        /// </summary>
        /// <param name="connId">连接ID（用于唯一标识客户端连接）</param>
        /// <param name="pData"></param>
        /// <param name="length">数据的大小</param>
        /// <returns></returns>
        private HandleResult OnReceive(IntPtr connId, IntPtr pData, int length)
        {
            try
            {
                // Data on a connection id that OnAccept never registered is answered with Error.
                if (Dic_ServerClient.ContainsKey((int)connId))
                {
                    TelnoRioServerClient client = Dic_ServerClient[(int)connId];
                    // Only the first chunk a connection sends sets its version. A leading '{'
                    // selects 100 and any other byte selects 200, and later chunks are not checked
                    // again.
                    if (client.selfRequestInfo == null)
                    {
                        byte[] firstByte = new byte[1];
                        System.Runtime.InteropServices.Marshal.Copy(pData, firstByte, 0, 1);
                        int version = 0;
                        if (Encoding.UTF8.GetString(firstByte) == "{")
                        {
                            version = 100;
                        }
                        else
                            version = 200;
                        client.SetRequestInfo(version, clientBufferSize);
                    }

                    // Each returned item is handled according to its InfoType. Normal items are
                    // passed on, and an error item carrying "1000" closes the connection through
                    // OnError.
                    List<InfoEventData> packets = client.selfRequestInfo.FilterRequestInfo(pData, length);
                    for (int i = 0; i < packets.Count; i++)  //切包后每个完整数据包接收
                    {
                        if (packets[i].InfoType == (int)InfoType.正常信息)          //切包后完整数据整包接收
                        {
                            doReceivedWholeData(client, packets[i]);
                        }
                        else if (packets[i].InfoType == (int)InfoType.错误信息 && packets[i].obj.ToString() == "1000")
                        {
                            byte[] temparray = new byte[length];
                            System.Runtime.InteropServices.Marshal.Copy(pData, temparray, 0, length);
                            string receivedText = Encoding.UTF8.GetString(temparray);
                            // OnError removes the client from Dic_ServerClient, so later data on
                            // this id gets Error.
                            OnError(connId, SocketOperation.Receive, 1000);
                        }
                    }
                    return HandleResult.Ok;
                }
                else
                    return HandleResult.Error;
            }
            catch(Exception)
            {
                // Any exception while handling the data, including from a subclass's
                // doReceivedOneData, makes this return Ignore.
                return HandleResult.Ignore;
            }
        }
        /// <summary>
        /// 当Connection被关闭时，触发该事件（无论被正常关闭和被意外关闭都会触发该事件）
        /// </summary>
        /// <param name="connId"> 连接ID（用于唯一标识客户端连接）</param>
        /// <returns></returns>
        public virtual HandleResult OnClose(IntPtr connId)
        {
            if (Dic_ServerClient.ContainsKey((int)connId))
            {
                TelnoRioServerClient client = Dic_ServerClient[(int)connId];
                // The client is marked disconnected before removal, so code still holding the
                // object sees the change.
                client.isConnected = false;
                Dic_ServerClient.TryRemove((int)connId, out client);
            }
            return HandleResult.Ok;
        }
        /// <summary>
        /// 从字典连接中移除某个关闭了的连接客户端
        /// </summary>
        /// <param name="connId"></param>
        public void TryRemoveListener(IntPtr connId)
        {
            // Same removal as OnClose, for callers outside the event flow. It returns nothing, and
            // an unknown id is a no-op.
            if (Dic_ServerClient.ContainsKey((int)connId))
            {
                TelnoRioServerClient client = Dic_ServerClient[(int)connId];
                client.isConnected = false;
                Dic_ServerClient.TryRemove((int)connId, out client);
            }
        }
        /// <summary>
        /// 出错事件
        /// </summary>
        /// <param name="connId"> 连接ID（用于唯一标识客户端连接）</param>
        /// <param name="enOperation">socket的操作方法{Accept = 1，Connect=2，symmetric 对称的Send 3， Receive = 4， Close = 5 }</param>
        /// <param name="errorCode">错误代码</param>
        /// <returns></returns>
        public virtual HandleResult OnError(IntPtr connId, SocketOperation enOperation, int errorCode)
        {
            // Every error, whatever the operation or code, is treated as a close and removes the
            // client.
            return OnClose(connId); 
        }
        /// <summary>
        /// 在关闭服务器时触发，该事件执行以后，仍会继续执行连接断开的关闭事件
        /// </summary>
        /// <returns></returns>
        public virtual HandleResult OnShutdown()
        {
            // Calls ShutDown, which logs and stops the server again when one exists.
            ShutDown();
            return HandleResult.Ok;
        }
        #endregion
    }
}
