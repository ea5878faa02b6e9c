/*
 * Wraps an HPSocket TcpServer, wires its accept, send, receive, close, error and shutdown events
 * to this class, and tracks each connection as a TelnoRioServerClient in a concurrent dictionary
 * keyed by the connection id cast to int. OnAccept adds an entry with the remote address.
 * OnReceive picks a protocol version from the first byte received, lets the client's request-info
 * object split raw bytes into messages, and routes normal messages through doReceivedWholeData to
 * the overridable doReceivedOneData. OnClose and OnError remove the entry. Callers set the address
 * through a constructor or init, call Start, and finally Dispose.
 */
using FilterCommom;
using HPSocketCS;
using System.Collections.Concurrent;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

namespace CommonClassLib
{
    /// <summary>
    /// Keeps one TelnoRioServerClient per connection id, picks its protocol version from the first
    /// byte received, and hands each complete message to doReceivedOneData.
    /// </summary>
    public class TELNORIOMarketTcpServerBase
    {
        /// <summary>
        /// Created and wired to this class's handlers in both constructors; the methods here check
        /// it for null before use.
        /// </summary>
        public TcpServer server;
        #region 日志参数
        /// <summary>
        /// Set by init or the parameterized constructor; when false no WriteLog is created and
        /// logData does nothing.
        /// </summary>
        public bool isWriteLog = false;//是否写日志
        private string logFileName = "socketlog.txt";//日志文件名
        /// <summary>
        /// Base folder under the working directory; when logging is on, a yyyyMMdd date folder is
        /// appended to it, and the parameterized constructor can replace it with logfilePath first.
        /// </summary>
        private string logPath = Environment.CurrentDirectory + "\\socketlog\\";//日志路径
        /// <summary>
        /// Stays null unless logging is on, and Dispose sets it back to null; logData checks it.
        /// </summary>
        private WriteLog log = null;//日志对象
        #endregion

        /// <summary>
        /// 是否对数据进行压缩 
        /// </summary>
        public bool isCompress = false;

        /// <summary>
        /// 监听地址
        /// </summary>
        public string listenIp = "";

        /// <summary>
        /// 监听的端口
        /// </summary>
        public ushort listenPort;

        /// <summary>
        /// socket 每次接收数据的最大大小
        /// 暂设置为10M
        /// </summary>
        public int clientBufferSize = 10 * 1024 * 1024;
        //用于存储绑定的相关连接数据
        private ConcurrentDictionary<int, TelnoRioServerClient> Dic_ServerClient = new ConcurrentDictionary<int, TelnoRioServerClient>();

        #region constructor
        /// <summary>
        /// 构造方法
        /// </summary>
        public TELNORIOMarketTcpServerBase()
        {
            // This constructor only wires events; listen address and logging come from a later
            // init call.
            server = new TcpServer();
            server.OnAccept += new TcpServerEvent.OnAcceptEventHandler(OnAccept);
            server.OnSend += new TcpServerEvent.OnSendEventHandler(OnSend);
            server.OnReceive += new TcpServerEvent.OnReceiveEventHandler(OnReceive);
            server.OnClose += new TcpServerEvent.OnCloseEventHandler(OnClose);
            server.OnError += new TcpServerEvent.OnErrorEventHandler(OnError);
            server.OnShutdown += new TcpServerEvent.OnShutdownEventHandler(OnShutdown);
        }

        /// <summary>
        /// Must run before Start when the parameterless constructor was used. port is cast to
        /// ushort, so 65536 becomes 0. When logging is on, it picks a log file name not yet on
        /// disk.
        /// </summary>
        public void init(string ip, int port,bool isWriteLog =false,int loglevel = 11)
        {
            this.listenIp = ip;
            this.listenPort = (ushort)port;
            this.isWriteLog = isWriteLog;
            if (this.isWriteLog)
            {
                logPath = logPath + "\\" + DateTime.Now.ToString("yyyyMMdd") + "\\";
                string tempLogFileName = logPath + logFileName;
                string fileType = ".txt";
                string existsSuffix = "";
                int suffix = 1;
                // Example: if socketlog.txt exists, ".txt" is stripped and "_1.txt" appended; if
                // socketlog_1.txt also exists, "_1" is removed and "_2.txt" appended, and so on
                // until a free name is found.
                while (File.Exists(tempLogFileName))
                {
                    tempLogFileName = tempLogFileName.Replace(fileType, "");
                    if (existsSuffix != "")
                    {
                        tempLogFileName = tempLogFileName.Replace(existsSuffix, "");
                    }
                    existsSuffix = "_" + suffix.ToString();
                    tempLogFileName = tempLogFileName + existsSuffix + fileType;
                    suffix++;
                }

                // logFileName now holds the full path rather than the bare name.
                logFileName = tempLogFileName;
                log = new WriteLog(logFileName, loglevel, Encoding.UTF8);//新建一个日志记录
            }

        }
        /// <summary>
        /// 构造方法，新建tcp server
        /// </summary>
        /// <param name="ip">端口监听IP</param>
        /// <param name="port">监听端口</param>
        /// <param name="isWriteLog">是否记录日志</param>
        /// <param name="loglevel">记录日志等级</param>
        /// <param name="logfilePath">日志记录地址</param>
        public TELNORIOMarketTcpServerBase(string ip, int port, bool isWriteLog = false, int loglevel = 11, string logfilePath = "")
        {
            this.listenIp = ip;
            this.listenPort = (ushort)port;
            this.isWriteLog = isWriteLog;
            // Null or empty logfilePath keeps the default folder.
            if (!String.IsNullOrEmpty(logfilePath))
            {
                this.logPath = logfilePath;
            }

            server = new TcpServer();
            server.OnAccept += new TcpServerEvent.OnAcceptEventHandler(OnAccept);
            server.OnSend += new TcpServerEvent.OnSendEventHandler(OnSend);
            server.OnReceive += new TcpServerEvent.OnReceiveEventHandler(OnReceive);
            server.OnClose += new TcpServerEvent.OnCloseEventHandler(OnClose);
            server.OnError += new TcpServerEvent.OnErrorEventHandler(OnError);
            server.OnShutdown += new TcpServerEvent.OnShutdownEventHandler(OnShutdown);
            if (this.isWriteLog)
            {
                logPath = logPath + "\\" + DateTime.Now.ToString("yyyyMMdd") + "\\";
                string tempLogFileName = logPath + logFileName;
                string fileType = ".txt";
                string existsSuffix = "";
                int suffix = 1;
                while (File.Exists(tempLogFileName))
                {
                    tempLogFileName = tempLogFileName.Replace(fileType, "");
                    if (existsSuffix != "")
                    {
                        tempLogFileName = tempLogFileName.Replace(existsSuffix, "");
                    }
                    existsSuffix = "_" + suffix.ToString();
                    tempLogFileName = tempLogFileName + existsSuffix + fileType;
                    suffix++;
                }
                logFileName = tempLogFileName;
                log = new WriteLog(logFileName, loglevel, Encoding.UTF8);//新建一个日志记录
                // Replace(logPath, "") strips the folder, leaving only the file name for the
                // socket library.
                server.setLogObj(logPath, tempLogFileName.Replace(logPath, ""));
            }
        }

        #endregion


        #region 日志写入
        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="data">日志内容</param>
        /// <param name="loglevel">日志记录等级</param>
        public void logData(string data, int loglevel = 0)
        {
            if (log != null)
            {
                log.log(loglevel, data);
            }
        }
        #endregion


        #region start,shutdown
        /// <summary>
        /// 启动服务端连接
        /// </summary>
        public bool Start()
        {
            // Returns false and logs a failure both when server is null and when server.Start
            // fails.
            if (server != null && server.Start(this.listenIp, this.listenPort))
            {
                logData("启动成功！");
                return true;
            }
            logData("启动失败！");
            return false;
        }
        /// <summary>
        /// 服务端停止
        /// </summary>
        public bool ShutDown()
        {
            // With no server, there is nothing to stop, and it reports success.
            if (server != null)
            {
                logData("服务停止！");
                return server.Stop();
            }
            return true;
        }
        #endregion

        #region 发送数据
        /// <summary>
        /// 发送数据给特定的连接客户端
        /// </summary>
        /// <param name="client"></param>
        /// <param name="data"></param>
        public virtual bool SendData(string data, TelnoRioServerClient client)
        {

            return SendData(data, client, false, false);
        }
        /// <summary>
        /// 发送数据给特定的连接客户端
        /// </summary>
        /// <param name="data"></param>
        /// <param name="client"></param>
        /// <param name="isZip"></param>
        /// <param name="isEncode"></param>
        /// <returns></returns>
        public virtual bool SendData(string data, TelnoRioServerClient client, bool isZip = false, bool isEncode = false)
        {
            if (server != null)
            {
                logData("发送给客户端连接" + client.IpAddress + ":" + client.Port.ToString() + "的数据：" + data);
                return server.ServerClientSendInfoStr(client, data, isZip, isEncode);
            }

            return false;
        }
        #endregion

        #region 关闭连接
        /// <summary>
        /// 关闭与一个客户端的连接
        /// </summary>
        /// <param name="connId"></param>
        /// <returns></returns>
        public virtual bool CloseOneClientConnect(int connId)
        {
            if (!Dic_ServerClient.ContainsKey(connId))
            {
                return false;
            }
            return server != null && server.Disconnect((IntPtr)connId, true);
        }

        /// <summary>
        /// 关闭与一个客户端的连接
        /// </summary>
        /// <param name="connId"></param>
        /// <returns></returns>
        public virtual bool CloseOneClientConnect(IntPtr connId)
        {
            // Casts to int to match the dictionary key.
            return CloseOneClientConnect((int)connId);
        }

        /// <summary>
        /// 关闭与一个客户端的连接
        /// </summary>
        /// <param name="connId"></param>
        /// <returns></returns>
        public virtual bool CloseOneClientConnect(TelnoRioServerClient client)
        {
            // A null client returns false without touching the server.
            if (client == null)
            {
                return false;
            }
            return CloseOneClientConnect(client.ConnId);
        }
        #endregion

        #region //程序结束时的资源释放
        /// <summary>
        /// The log is closed before ShutDown runs, so ShutDown's stop message is not written.
        /// Exceptions from closing, stopping or destroying are swallowed, and the result is true in
        /// every case.
        /// </summary>
        public bool Dispose()
        {
            try
            {
                if (log != null)
                {
                    log.close();//关闭日志记录
                    log = null;
                }
                ShutDown();
                if (server != null)
                {
                    server.Destroy();
                }
            }
            catch (Exception ex)
            {
            }
            return true;
        }
        #endregion

        #region //实现tcp事件方法


        HandleResult OnPrepareListen(IntPtr soListen)
        {
            return HandleResult.Ok;
        }
        /// <summary>
        /// 响应客户端连接请求
        /// </summary>
        /// <param name="connId"></param>
        /// <param name="pClient"></param>
        /// <returns></returns>
        public virtual HandleResult OnAccept(IntPtr connId, IntPtr pClient)
        {
            if (!Dic_ServerClient.ContainsKey((int)connId))
            {
                if (server != null)
                {
                    TelnoRioServerClient client = new TelnoRioServerClient();
                    client.ConnId = connId;
                    client.pClient = pClient;
                    client.isConnected = true;



                    string ip = string.Empty;
                    ushort port = 0;
                    // When the address lookup fails, IpAddress and Port keep the client object's
                    // initial values.
                    if (server.GetRemoteAddress(connId, ref ip, ref port))
                    {
                        client.IpAddress = ip;
                        client.Port = port;
                    }
                    // TryAdd does not overwrite an entry that another thread added first.
                    Dic_ServerClient.TryAdd((int)connId, client);
                }
            }
            return HandleResult.Ok;
        }
        /// <summary>
        /// 发送完一次数据包后返回的事件
        /// </summary>
        /// <param name="connId"></param>
        /// <param name="pData"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public virtual HandleResult OnSend(IntPtr connId, IntPtr pData, Int32 length)
        {
            return HandleResult.Ok;
        }

        /// <summary>
        /// 重写本方法进行每个信息的处理
        /// </summary>
        /// <param name="client"></param>
        /// <param name="data"></param>
        public virtual void doReceivedOneData(TelnoRioServerClient client, string data)
        {

        }

        /// <summary>
        /// 接收到发送方发来通信协议完整的数据时触发此方法
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void doReceivedWholeData(TelnoRioServerClient client, InfoEventData data)
        {

            if (client == null || client.selfRequestInfo == null)
            {
                return;
            }

            string dataStr = "";
            NetInfo info = new NetInfo();

            if (data.InfoType == (int)InfoType.正常信息)
            {
                byte[] datas = (byte[])data.obj;
                dataStr = Encoding.UTF8.GetString(datas);
                int refundNo = client.selfRequestInfo.getNextReceiveNumber();
                info.MyReadString(dataStr);
                // This applies only while the client is at 300. Example: infoT "400" replaces the
                // handler through SetRequestInfo(400, clientBufferSize), while "200" leaves it
                // unchanged; either way the message is not passed on.
                if (client.version == 300 && info.code == CommandCode.GETVERSIONCOMU)
                {
                    int v = CommonFunction.PaseInt(info.infoT);
                    if (v > client.version)
                    {
                        client.SetRequestInfo(v, clientBufferSize);
                    }
                    return;
                }
            }
            // The handler runs before the log line, so an exception thrown in it skips the log and
            // reaches OnReceive's catch, which returns Ignore.
            doReceivedOneData(client, dataStr);

            logData("接收到" + client.IpAddress + ":" + client.Port.ToString() + "的数据：" + dataStr);
        }

        /// <summary>
        /// 接收到发送方发来的数据时触发此方法
        /// </summary>
        /// <param name="connId"></param>
        /// <param name="pData"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        HandleResult OnReceive(IntPtr connId, IntPtr pData, Int32 length)
        {
            try
            {

                if (Dic_ServerClient.ContainsKey((int)connId))
                {
                    TelnoRioServerClient client = Dic_ServerClient[(int)connId];
                    var request_info = client.selfRequestInfo;
                    //如果客户端对应的请求处理对象为空，则进行分析版本
                    if (request_info == null)
                    {
                        // Only the first byte of the first chunk decides the version: '{' gives
                        // 100, and anything else gives 300. The byte is only peeked, so the whole
                        // chunk still goes to FilterRequestInfo below.
                        byte[] data = new byte[1];
                        Marshal.Copy(pData, data, 0, 1);
                        int versionNo = 0;
                        if (Encoding.UTF8.GetString(data) == "{")
                        {
                            versionNo = 100;
                        }
                        else
                        {
                            versionNo = 300;
                        }
                        //根据不同的版本初始化相应的处理对象
                        client.SetRequestInfo(versionNo, clientBufferSize);
                        request_info = client.selfRequestInfo;
                    }

                    // FilterRequestInfo turns this chunk into a list of InfoEventData, which the
                    // loop handles in order.
                    List<InfoEventData> allData = request_info.FilterRequestInfo(pData, length);
                    for (int i = 0; i < allData.Count; i++)
                    {

                        //如果顺序是正确的话，那么就将其进行下一步处理
                        if (allData[i].InfoType == (int)InfoType.正常信息)
                        {
                            doReceivedWholeData(client, allData[i]);
                        }
                        //接收到不完整的数据，需要进行类似清理的操作
                        else if (allData[i].InfoType == (int)InfoType.错误信息 && allData[i].obj.ToString() == "1000")
                        {
                            byte[] data = new byte[length];
                            Marshal.Copy(pData, data, 0, length);
                            string tempexcep = Encoding.UTF8.GetString(data);
                            OnError(connId, SocketOperation.Receive, 1000);
                        }
                    }
                    return HandleResult.Ok;
                }
                return HandleResult.Error;
            }
            catch (Exception er)
            {

                return HandleResult.Ignore;
            }
        }




        /// <summary>
        /// 与客户端关闭与我的组件的连接
        /// </summary>
        /// <param name="connId"></param>
        /// <returns></returns>
        public virtual HandleResult OnClose(IntPtr connId)
        {
            if (Dic_ServerClient.ContainsKey((int)connId))
            {
                TelnoRioServerClient client = Dic_ServerClient[(int)connId];
                client.isConnected = false;
                Dic_ServerClient.TryRemove((int)connId, out client);
            }
            return HandleResult.Ok;
        }
        /// <summary>
        /// 监听器出现错误时执行此方法
        /// </summary>
        /// <param name="connId"></param>
        /// <param name="enOperation"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public virtual HandleResult OnError(IntPtr connId, SocketOperation enOperation, Int32 errorCode)
        {
            return OnClose(connId);
        }
        /// <summary>
        /// 服务端停止时执行本方法
        /// </summary>
        /// <returns></returns>
        public virtual HandleResult OnShutdown()
        {
            ShutDown();
            return HandleResult.Ok;
        }
        #endregion
    }
}
