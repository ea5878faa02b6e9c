/*
 * Wraps one TCP socket that either connects out to serverIP:serverPort or listens there and
 * creates a child Connection for each accepted client. Incoming bytes come from an asynchronous
 * receive (ReadCallback) or a polling loop (syncReceive) and go to analyzeData. analyzeData holds
 * partial data in totalReadByte until a '}' arrives. do_OneReceiveData then cuts out '{...}'
 * frames, checks each declared length and raises infoEvent with a NetInfo parsed from the payload.
 * Connect, receive and send failures are logged and sent through onConnectException, which raises
 * exceptionEvent and then either calls connect() again, up to canReconnectNum times, or marks the
 * socket broken and closes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Threading;
using System.Text;
using System.Runtime.Remoting.Messaging;
using System.Xml.Serialization;
using System.IO;

namespace CommonClassLib
{
    /// <summary>
    /// One instance owns the socket in conn. It is a client after connect(), a listener after
    /// lisenter(), or an accepted peer created in AcceptCallback. A listener's events also carry
    /// its peers' messages, with the peer Connection as sender.
    /// </summary>
    public class Connection
    {

        /// <summary>
        /// connect() uses this port to reach the server, and lisenter() uses it as the local port
        /// to bind. Accepted peers are created with 0 here.
        /// </summary>
        public int serverPort;
        //新Socket
        private Socket conn;
        //listen socket
        private Socket listenSocket;
        //用于接收数据的状态
        private class ReadSocketState
        {
            public Socket socket;
            public volatile bool isStopFlag;
        }

        //可以尝试重新连接的次数
        public int canReconnectNum = 0;
        //set reconnect num.
        public int ReconnectedNum = 0;

        //异常日志
        public WriteLog exceptionMsgLog;
        /// <summary>
        /// 数据接收处缓冲区
        /// </summary>
        public byte[] read;

        /// <summary>
        /// 数据发送缓冲区
        /// </summary>
        public byte[] write;

        public const int DATA_OFFSET = 4;
        /// <summary>
        /// These codes are carried in ExceptionEventHandler. SUCCESS_CONNECT marks a new or
        /// restored connection, and the other three name the stage that failed.
        /// </summary>
        public static string SUCCESS_CONNECT = "SUCCESS";
        public static string EXCEPTION_CONNECT = "CONNECT";
        public static string EXCEPTION_RECEIVE = "RECEIVE";
        public static string EXCEPTION_SEND = "SEND";
        /// <summary>
        /// 报文起始偏移量
        /// </summary>
        public static int GOOD_PARSER_OFFSET = 8;
        //数据接收线程
        private Task receiveDataTask = null;
        //数据监听线程
        private Task lisenerTask = null;

        /// <summary>
        /// Holds bytes received but not yet ending in a frame end. analyzeData keeps them here
        /// between reads and addByteToTotal grows the array. It is null when nothing is pending.
        /// </summary>
        public byte[] totalReadByte;
        /// <summary>
        /// 设置连接的socket
        /// </summary>
        public Socket workSocket;

        /// <summary>
        /// 读取数据的状态用对象
        /// </summary>
        private ReadSocketState rss;
        #region 全局事件,提供给外层调用者使用，此功能象征着公共平台的引入，主要用于处理读到数据及连接异常的通知

        /// <summary>
        /// 读到数据后有响应的事件把数据以全局事件的方式发送
        /// </summary>
        public event NetInfoEventHandler.InfoEvent infoEvent;    //定义全局事件

        //连接异常或读取数据异常全局事件
        public event ExceptionEventHandler.ExceptionEvent exceptionEvent;    //定义全局事件

        #endregion
        /// <summary>
        /// lisenter() parses this with IPAddress.Parse, so a listener needs a literal address.
        /// connect() passes it straight to Socket.Connect, which also accepts a host name.
        /// </summary>
        public string serverIP = "";
        /// <summary>
        /// 标识服务是否已经停止运行
        /// </summary>
        private volatile bool stopFlag = true;
        /// <summary>
        /// Starts true and is cleared only once a socket is connected, bound or accepted.
        /// syncReceive keeps looping only while it is false.
        /// </summary>
        public volatile bool isSocketBroken = true;
        /// <summary>
        /// Handshake for the accept loop. startListen resets it before each BeginAccept and waits
        /// on it. AcceptCallback sets it once a client is taken, and disconnect sets it so the loop
        /// can see stopFlag and exit.
        /// </summary>
        private ManualResetEvent allDone = new ManualResetEvent(false);
        /// <summary>
        /// Every frame on the wire is wrapped in these two characters. analyzeData uses the end
        /// character to decide when buffered data is complete, and do_OneReceiveData cuts frames
        /// between the pair.
        /// </summary>
        private char DataBeginChar = '{';
        private char DataEndChar = '}';
        /// <summary>
        /// Leaves serverIP empty and the buffers null, so serverIP and serverPort have to be
        /// assigned before connect() or lisenter() can reach a real endpoint.
        /// </summary>
        public Connection()
        {

        }
        /// <summary>
        /// The buffers stay null here, so connect() or lisenter() sizes them from the socket's
        /// ReceiveBufferSize and SendBufferSize.
        /// </summary>
        public Connection(string serverIp, int serverPort, WriteLog errorLog)
        {
            serverIP = serverIp;
            this.serverPort = serverPort;
            exceptionMsgLog = errorLog;
        }
        /// <summary>
        /// Preallocates both buffers. One receive never returns more than read.Length bytes, so
        /// receiveBufferSize caps how much a single read hands to analyzeData.
        /// </summary>
        public Connection(string serverIp, int serverPort, int receiveBufferSize, int sendBufferSize, WriteLog errorLog)
        {
            serverIP = serverIp;
            this.serverPort = serverPort;
            exceptionMsgLog = errorLog;
            read = new byte[receiveBufferSize];
            write = new byte[sendBufferSize];
        }
        /// <summary>
        /// 连接或重新连接TCP的方法
        /// </summary>
        public bool connect()
        {
            bool result = false;
            try
            {
                // A new socket is created on every call, so a retry started from
                // onConnectException never reuses the socket that disconnect() just closed.
                conn = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                conn.Connect(serverIP, serverPort);
                isSocketBroken = false;
                stopFlag = false;
                if (read == null)
                {
                    read = new byte[conn.ReceiveBufferSize];
                }
                if (write == null)
                {
                    write = new byte[conn.SendBufferSize];
                }
                SocketError outsx;
                // Passes this instance as the state, so ReadCallback works on this instance's
                // socket and buffer. Each completed read arms the next one.
                conn.BeginReceive(read, 0, read.Length, 0, out outsx, new AsyncCallback(ReadCallback), this);
                // Raises SUCCESS_CONNECT and resets the retry count, so a later failure gets the
                // full canReconnectNum attempts again.
                onConnectSuccess();
                result = true;
            }
            catch (Exception ex)
            {
                if (exceptionMsgLog != null)
                {
                    exceptionMsgLog.log(LogLevel.SYSTEMERROR, ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString());
                }
                // onConnectException may call connect() again from here, so failures can nest up
                // to canReconnectNum levels deep. The nested result is not passed back: this call
                // still returns false even when a retry succeeds, and isSocketBroken is false in
                // that case.
                onConnectException(ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString(), EXCEPTION_CONNECT);
            }
            return result;
        }
        private void onConnectSuccess()
        {
            try
            {
                if (exceptionEvent != null)
                {
                    exceptionEvent(this, new ExceptionEventHandler("", SUCCESS_CONNECT));
                }
                // The reset comes after the event is raised, so a handler that throws skips the
                // reset; the catch below only logs.
                ReconnectedNum = 0;
            }
            catch (Exception ex)
            {
                if (exceptionMsgLog != null)
                {
                    exceptionMsgLog.log(LogLevel.SYSTEMERROR, ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString());
                }
            }
        }
        private void onConnectException(string exceptionInfo, string exceptionCode)
        {
            try
            {
                if (exceptionEvent != null)
                {
                    exceptionEvent(this, new ExceptionEventHandler(exceptionInfo, exceptionCode));
                }
                // A canReconnectNum of 0 or below means no retries: the socket is marked broken
                // and closed. Above 0, each failure retries while ReconnectedNum is below the
                // limit. With a limit of 3, the fourth failure in a row finds ReconnectedNum at 3
                // and only raises the event.
                if (canReconnectNum > 0)
                {
                    if (ReconnectedNum < canReconnectNum)
                    {
                        ReconnectedNum++;
                        // disconnect() sets stopFlag and isSocketBroken, and connect() clears them
                        // again only if the new Connect succeeds.
                        if (conn != null)
                        {
                            disconnect();
                        }
                        connect();
                    }
                }
                else
                {
                    isSocketBroken = true;
                    if (conn != null)
                    {
                        disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                if (exceptionMsgLog != null)
                {
                    exceptionMsgLog.log(LogLevel.SYSTEMERROR, ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString());
                }
            }
        }
        /// <summary>
        /// Receive and send failures take the same path as connect failures. A client with
        /// canReconnectNum above 0 therefore reconnects from inside the receive callback or on the
        /// sending thread.
        /// </summary>
        private void onReceiveException(string exceptionInfo, string exceptionCode)
        {
            try
            {
                onConnectException(exceptionInfo, exceptionCode);
            }
            catch (Exception ex)
            {
                if (exceptionMsgLog != null)
                {
                    exceptionMsgLog.log(LogLevel.SYSTEMERROR, ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString());
                }
            }
        }
        private void onSendException(string exceptionInfo, string exceptionCode)
        {
            try
            {
                onConnectException(exceptionInfo, exceptionCode);
            }
            catch (Exception ex)
            {
                if (exceptionMsgLog != null)
                {
                    exceptionMsgLog.log(LogLevel.SYSTEMERROR, ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString());
                }
            }
        }
        /// <summary>
        /// Binds conn to serverIP:serverPort and starts the accept loop. From then on conn is the
        /// listening socket, and data travels over the child Connection created for each client.
        /// </summary>
        public bool lisenter()
        {
            bool result = false;
            try
            {
                IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Parse(serverIP), serverPort);
                conn = new Socket(localEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                conn.Bind(localEndPoint);
                isSocketBroken = false;
                stopFlag = false;
                if (read == null)
                {
                    read = new byte[conn.ReceiveBufferSize];
                }
                if (write == null)
                {
                    write = new byte[conn.SendBufferSize];
                }
                // startListen calls Listen and loops on its own task, so this method returns as
                // soon as the socket is bound.
                lisenerTask = new Task(() => { startListen(); });
                lisenerTask.Start();
                allDone.Set();
                result = true;
            }
            catch (Exception ex)
            {
                if (exceptionMsgLog != null)
                {
                    exceptionMsgLog.log(LogLevel.SYSTEMERROR, ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString());
                }
                onConnectException(ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString(), EXCEPTION_CONNECT);
            }
            return result;
        }

        private void startListen()
        {
            try
            {
                // Allows up to 100 pending connections to wait to be accepted.
                conn.Listen(100);
                // Each pass arms one BeginAccept and then blocks on allDone until AcceptCallback
                // or disconnect sets it, so at most one accept is outstanding. stopFlag is checked
                // only after that wait.
                while (!stopFlag)
                {
                    allDone.Reset();
                    try
                    {
                        conn.BeginAccept(new AsyncCallback(AcceptCallback), conn);
                    }
                    catch (Exception)
                    {

                    }
                    allDone.WaitOne();
                }
            }
            catch (Exception ex)
            {
                if (exceptionMsgLog != null)
                {
                    exceptionMsgLog.log(LogLevel.SYSTEMERROR, ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString());
                }
                onConnectException(ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString(), EXCEPTION_CONNECT);
            }
        }

        /// <summary>
        /// Runs once per accepted client. It wraps the accepted socket in a child Connection whose
        /// events report through this listener.
        /// </summary>
        public void AcceptCallback(IAsyncResult ar)
        {
            try
            {
                // Get the socket that handles the client request.
                Socket listener = (Socket)ar.AsyncState;
                Socket handler = listener.EndAccept(ar);

                // Signal the main thread to continue.
                allDone.Set();

                // Setting allDone before this setup lets the listen loop accept the next client in
                // parallel. The address family name and port 0 only fill the child's fields. The
                // child's canReconnectNum stays 0, so a failure on it marks it broken and closes
                // it rather than calling connect() with these values.
                Connection clientSocket = new Connection(listener.AddressFamily.ToString(), 0, exceptionMsgLog);
                clientSocket.conn = handler;
                clientSocket.read = new byte[handler.ReceiveBufferSize];
                clientSocket.write = new byte[handler.SendBufferSize];
                clientSocket.isSocketBroken = false;

                // The child's events are routed to this listener's handlers. They drop HEARTBIT
                // messages and re-raise the rest with the child as sender.
                clientSocket.infoEvent += new NetInfoEventHandler.InfoEvent(ClientSocket_infoEvent);

                clientSocket.exceptionEvent += new ExceptionEventHandler.ExceptionEvent(ClientSocket_ExceptionEvent);
                //接收第一个包数据
                SocketError outsx;
                // Uses the listener's ReadCallback with the child as state, so each read fills the
                // child's own buffer and uses the child's totalReadByte.
                clientSocket.conn.BeginReceive(clientSocket.read, 0, clientSocket.read.Length, 0, out outsx, new AsyncCallback(ReadCallback), clientSocket);
                if (exceptionEvent != null)
                {
                    // The child is the sender here, which hands subscribers the Connection whose
                    // sendMsg writes to this client.
                    exceptionEvent(clientSocket, new ExceptionEventHandler("客户端有新的客户连进来了", SUCCESS_CONNECT));
                }
            }
            catch (Exception ex)
            {
                if (exceptionMsgLog != null)
                {
                    exceptionMsgLog.log(LogLevel.SYSTEMERROR, ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString());
                }
                // Failures here go to the listener's own onConnectException. With canReconnectNum
                // at 0, that marks the listener broken and closes its socket.
                onConnectException(ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString(), EXCEPTION_CONNECT);
            }
        }
        /// <summary>
        /// Completion handler for every asynchronous read, for clients and accepted peers alike.
        /// All work is done on the Connection passed as state. The next read is armed only after
        /// this chunk is fully handled, so the chunks of one connection are processed one at a time
        /// in arrival order.
        /// </summary>
        public void ReadCallback(IAsyncResult ar)
        {
            string strTmp;
            Connection con = null;
            try
            {
                con = (Connection)ar.AsyncState;
                SocketError outsx;
                int readLen = con.conn.EndReceive(ar, out outsx);
                // The log text and the MARKET/TEST filter decode the whole buffer, not only the
                // readLen new bytes, so bytes left over from an earlier, longer read are included.
                string strTest = Encoding.UTF8.GetString(con.read);
                if (readLen != 0)
                {
                    #region 测试数据
                    string strRet = Encoding.UTF8.GetString(con.read);
                    if (exceptionMsgLog != null && strTest.IndexOf("MARKET") < 0 && strTest.IndexOf("TEST") < 0)
                    {
                        exceptionMsgLog.log(LogLevel.SYSTEMERROR, strRet);
                    }
                    #endregion
                    // Returns only complete '{...}' text, or an empty string while a frame is
                    // still partial. The partial bytes stay in con.totalReadByte.
                    strTmp = con.analyzeData(readLen, con);
                    if (!string.IsNullOrEmpty(strTmp))
                    {
                        // 按接收顺序执行数据报文处理
                        if (exceptionMsgLog != null)
                            exceptionMsgLog.log(LogLevel.SYSTEMERROR, "启动任务前");
                        // Runs on this instance with con as the target. The null check inside
                        // tests this instance's infoEvent, but the event raised is con's, so a
                        // peer's messages are delivered only while the listener has subscribers.
                        do_OneReceiveData(strTmp, con);
                        if (exceptionMsgLog != null)
                            exceptionMsgLog.log(LogLevel.SYSTEMERROR, "启动任务后");
                    }
                }
                else
                {
                    // A zero-length read means the peer closed the connection. It is turned into a
                    // SocketException so the handler below reports it, and no further read is
                    // armed.
                    throw new SocketException(Convert.ToInt32(SocketError.ConnectionReset));
                }
                con.conn.BeginReceive(con.read, 0, con.read.Length, 0, out outsx, new AsyncCallback(ReadCallback), con);
            }
            catch (SocketException sex)
            {
                if (exceptionMsgLog != null)
                {
                    exceptionMsgLog.log(LogLevel.SYSTEMERROR, sex.StackTrace);
                }
                if (con != null)
                {
                    // Applies con's retry rules. With canReconnectNum 0, the connection is marked
                    // broken and closed, which ends its reads.
                    con.onReceiveException(sex.StackTrace, EXCEPTION_RECEIVE);
                }
            }
            catch (Exception ex)
            {
                if (exceptionMsgLog != null)
                {
                    exceptionMsgLog.log(LogLevel.SYSTEMERROR, ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString());
                }
                if (con != null)
                {
                    con.onReceiveException(ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString(), EXCEPTION_RECEIVE);
                }
            }
        }
        /// <summary>
        /// HEARTBIT messages from accepted peers stop here and never reach the listener's
        /// subscribers.
        /// </summary>
        private void ClientSocket_infoEvent(Connection sender, NetInfoEventHandler e)
        {
            try
            {
                NetInfo info = e.EventArg;
                if (info.code == CommandCode.HEARTBIT)
                {
                    return;
                }
                if (infoEvent != null)
                {
                    infoEvent(sender, new NetInfoEventHandler(info));
                }
            }
            catch (Exception e1)
            {
                exceptionMsgLog.log(LogLevel.SYSTEMERROR, e1.TargetSite + e1.Message + e1.StackTrace + e1.ToString());
            }
        }
        /// <summary>
        /// Re-raises a peer's connect, receive and send notifications on the listener, keeping the
        /// peer as sender.
        /// </summary>
        private void ClientSocket_ExceptionEvent(Connection sender, ExceptionEventHandler e)
        {
            try
            {
                string Code = e.EventCode;
                string str = e.EventArg;
                if (exceptionEvent != null)
                {
                    exceptionEvent(sender, new ExceptionEventHandler(str, Code));
                }
            }
            catch (Exception e1)
            {
                exceptionMsgLog.log(LogLevel.SYSTEMERROR, e1.TargetSite + e1.Message + e1.StackTrace + e1.ToString());
            }
        }
        public void syncReceive(object stateObj)
        {
        }
        /// <summary>
        /// 接收客户端的报文
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout">超时时间单位毫秒</param>
        /// <returns></returns>
        public NetInfo readClientRequestMsg(Socket socket, int timeout)
        {
            try
            {
                byte[] sendmes = syncReceive(socket, timeout);
                if (sendmes == null)
                {
                    return null;
                }
                // When bytes come back, the first GOOD_PARSER_OFFSET (8) bytes are skipped and the
                // rest is decoded as ASCII for NetInfo.MyReadString.
                string check = Encoding.ASCII.GetString(sendmes, GOOD_PARSER_OFFSET, sendmes.Length - GOOD_PARSER_OFFSET);
                NetInfo info = new NetInfo();
                info.MyReadString(check);
                return info;
            }
            catch (Exception ex)
            {
                if (exceptionMsgLog != null)
                {
                    exceptionMsgLog.log(LogLevel.SYSTEMERROR, ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString());
                }
                onConnectException(ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString(), EXCEPTION_CONNECT);
            }
            return null;
        }

        /// <summary>
        /// Sets both flags before closing, so the accept loop and syncReceive see the stop. Closing
        /// conn ends the pending asynchronous accepts and reads on it.
        /// </summary>
        public bool disconnect()
        {
            bool result = false;
            try
            {
                isSocketBroken = true;
                stopFlag = true;
                // Throws if no socket was ever created. The catch then goes through
                // onConnectException, which does not call disconnect() again while conn is null.
                conn.Close();
                if (receiveDataTask != null)
                {
                    receiveDataTask.Dispose();
                    receiveDataTask = null;
                }
                if (lisenerTask != null)
                {
                    // Task.Dispose throws while a task is still running, so an unfinished listen
                    // task is only dropped here, not disposed.
                    if (lisenerTask.IsCompleted)
                        lisenerTask.Dispose();
                    lisenerTask = null;
                }
                // Wakes startListen from WaitOne so it rechecks stopFlag, which is now true, and
                // leaves the loop.
                allDone.Set();
                result = true;
            }
            catch (Exception ex)
            {
                if (exceptionMsgLog != null)
                {
                    exceptionMsgLog.log(LogLevel.SYSTEMERROR, ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString());
                }
                onConnectException(ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString(), EXCEPTION_CONNECT);
            }
            return result;
        }
        /// <summary>
        /// 同步读取: the messages read go to infoEvent; it ends with null once the socket is null or
        /// broken, or nothing arrives within the timeout.
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout">超时时间单位毫秒</param>
        /// <returns></returns>
        private byte[] syncReceive(Socket socket, int timeout)
        {
            try
            {
                // Runs on the calling thread until the socket is broken or a wait times out. It
                // uses this instance's read buffer and totalReadByte, whatever socket is passed
                // in.
                while (socket != null && !isSocketBroken)
                {
                    // Poll takes microseconds, so the millisecond timeout is multiplied by 1000;
                    // 500 ms becomes 500000. Values above 2,147,483 ms overflow the int product in
                    // the default unchecked context. A wait that ends with nothing readable stops
                    // the loop.
                    if (socket.Poll(timeout * 1000, SelectMode.SelectRead))
                    {
                        int length;

                        length = socket.Receive(read, 0, read.Length, 0);
                        string read1 = Encoding.UTF8.GetString(read);
                        // Poll also reports the socket as readable when the peer has closed it,
                        // and Receive then returns 0 bytes. That becomes a ConnectionReset
                        // SocketException, handled by the general catch below.
                        if (length == 0)
                        {
                            throw new SocketException(Convert.ToInt32(SocketError.ConnectionReset));
                        }
                        if (exceptionMsgLog != null && read1.IndexOf("MARKET") < 0)
                        {
                            exceptionMsgLog.log(LogLevel.SYSTEMERROR, read1);
                        }
                        // Handles the chunk the same way ReadCallback does, but always on this
                        // instance.
                        string strTmp = analyzeData(length, this);
                        if (!string.IsNullOrEmpty(strTmp))
                        {
                            do_OneReceiveData(strTmp, this);
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (ObjectDisposedException ode)
            {
                if (exceptionMsgLog != null)
                {
                    exceptionMsgLog.log(LogLevel.SYSTEMERROR, ode.StackTrace);
                }
                onReceiveException(ode.StackTrace, EXCEPTION_RECEIVE);
            }
            catch (Exception ex)
            {
                if (exceptionMsgLog != null)
                {
                    exceptionMsgLog.log(LogLevel.SYSTEMERROR, ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString());
                }
                onReceiveException(ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString(), EXCEPTION_RECEIVE);
            }
            return null;
        }
        /// <summary>
        /// Cuts each '{...}' frame out of the input in order. Inside a frame, the text between '('
        /// and ')' carries the length after its first four characters, and the payload follows ')'.
        /// For "{(abcd0005)hello}": x is 0, y is 9, the bracket text is "abcd0005", the length is
        /// "0005" = 5, and that equals "hello".Length, so a NetInfo is built and raised on conn.
        /// Frames whose length differs are dropped silently.
        /// </summary>
        private void do_OneReceiveData(string inPut, Connection conn)
        {
            try
            {
                //所有报文均由一对花括号进行包围   下面这段代码的意思是遇到花括号就进行一次处理
                int x = inPut.IndexOf(DataBeginChar);
                int y = inPut.IndexOf(DataEndChar);
                while (x != -1 && y != -1)
                {
                    //将完整一个报文挑出来
                    string onePackageMes = inPut.Substring(x + 1, y - x - 1);
                    //此时将已经处理过的报文从输入字符串中去掉
                    inPut = inPut.Substring(y + 1);
                    //取出报文长度
                    x = onePackageMes.IndexOf('(');
                    y = onePackageMes.IndexOf(')');
                    // The substring length y - 1 covers exactly the text between the brackets only
                    // when '(' is the frame's first character. A non-numeric length, or a '}'
                    // before '{', throws into the catch, which also drops every frame still left
                    // in the input.
                    int tmpLen = int.Parse(onePackageMes.Substring(x + 1, y - 1).Substring(4));
                    //去掉报文长度后剩余的数据就是报文数据部分
                    onePackageMes = onePackageMes.Substring(y + 1);
                    // A frame ends at the first '}', so a payload containing '}' is cut short and
                    // fails this length check.
                    if (tmpLen == onePackageMes.Length)
                    {
                        NetInfo info = new NetInfo();
                        info.MyReadString(onePackageMes);
                        if (infoEvent != null)
                        {
                            conn.infoEvent(conn, new NetInfoEventHandler(info));
                        }
                    }
                    x = inPut.IndexOf(DataBeginChar);
                    y = inPut.IndexOf(DataEndChar);
                }
            }
            catch (Exception e)
            {
                if (exceptionMsgLog != null)
                {
                    exceptionMsgLog.log(LogLevel.SYSTEMERROR, e.TargetSite + e.Message + e.StackTrace + e.ToString());
                }
            }
        }
        /// <summary>
        /// Uses the same framing as do_OneReceiveData, but raises this instance's own infoEvent
        /// with the given Connection as sender, instead of that Connection's event.
        /// </summary>
        private void do_OneReceiveClientData(string inPut, Connection socket)
        {
            try
            {
                //所有报文均由一对花括号进行包围   下面这段代码的意思是遇到花括号就进行一次处理
                int x = inPut.IndexOf(DataBeginChar);
                int y = inPut.IndexOf(DataEndChar);
                while (x != -1 && y != -1)
                {
                    //将完整一个报文挑出来
                    string onePackageMes = inPut.Substring(x + 1, y - x - 1);
                    //此时将已经处理过的报文从输入字符串中去掉
                    inPut = inPut.Substring(y + 1);
                    //取出报文长度
                    x = onePackageMes.IndexOf('(');
                    y = onePackageMes.IndexOf(')');
                    int tmpLen = int.Parse(onePackageMes.Substring(x + 1, y - 1).Substring(4));
                    //去掉报文长度后剩余的数据就是报文数据部分
                    onePackageMes = onePackageMes.Substring(y + 1);
                    if (tmpLen == onePackageMes.Length)
                    {
                        NetInfo info = new NetInfo();
                        info.MyReadString(onePackageMes);
                        if (infoEvent != null)
                        {
                            infoEvent(socket, new NetInfoEventHandler(info));
                        }
                    }
                    x = inPut.IndexOf(DataBeginChar);
                    y = inPut.IndexOf(DataEndChar);
                }
            }
            catch (Exception e)
            {
                if (exceptionMsgLog != null)
                {
                    exceptionMsgLog.log(LogLevel.SYSTEMERROR, e.TargetSite + e.Message + e.StackTrace + e.ToString());
                }
            }
        }
        /// <summary>
        /// Turns one received chunk of len bytes into text that ends on a frame boundary, keeping
        /// any unfinished tail in totalReadByte for the next call. Example: "{(abcd0005)he" has no
        /// closing brace, so it is stored and "" is returned. Then "llo}{(ab" is appended, giving
        /// "{(abcd0005)hello}{(ab". The last '}' splits it: "{(abcd0005)hello}" is returned and
        /// "{(ab" stays pending.
        /// </summary>
        public string analyzeData(int len, Connection con)
        {
            try
            {
                //此处为了去掉接收数据块后面的字符0x00 因为服务器端有时会发送较大数据块 而接收端开辟的接收数据块较大 不去掉的话 会接收到一段0x00数据
                byte[] strByte = new byte[len];
                //此处将数据从接收数据块中复制出来
                List<byte> tmpList = con.read.ToList<byte>();
                // Drops everything past len, so padding or bytes from an earlier, longer read are
                // not decoded.
                tmpList.RemoveRange(len, tmpList.Count - len);
                strByte = tmpList.ToArray().Clone() as byte[];

                bool bBegin = false;
                string strRet = Encoding.UTF8.GetString(strByte);
                bool bEnd = strRet.EndsWith(DataEndChar.ToString());
                // With len 0 the string is empty and ElementAt(0) throws, which lands in the catch
                // and is reported as a receive failure.
                if (strRet.ElementAt(0) == DataBeginChar)
                {
                    bBegin = true;
                }
                // A chunk that both starts with '{' and ends with '}' is returned as it is,
                // without looking at totalReadByte, so any pending bytes stay there for a later
                // chunk.
                if (bBegin && bEnd)
                {
                    return strRet;
                }
                else if (bEnd)
                {
                    // A chunk ending in '}' completes whatever was pending: all the stored text is
                    // returned and the store is cleared.
                    addByteToTotal(strByte);
                    strRet = Encoding.UTF8.GetString(totalReadByte);
                    totalReadByte = null;
                    return strRet;
                }
                addByteToTotal(strByte);
                strRet = Encoding.UTF8.GetString(totalReadByte);
                int nIndexEnd = strRet.LastIndexOf(DataEndChar);
                string strReturn = "";
                string strLeft = "";
                // With no '}' yet, "" is returned and all bytes stay pending. Otherwise, the text
                // after the last '}' is re-encoded from the decoded string and stored as the new
                // pending data.
                if (nIndexEnd >= 0)
                {
                    strReturn = strRet.Substring(0, nIndexEnd + 1);
                    strLeft = strRet.Substring(nIndexEnd + 1);
                    if (strLeft.Length > 0)
                    {
                        totalReadByte = Encoding.UTF8.GetBytes(strLeft);
                    }
                }
                return strReturn;
            }
            catch (Exception e)
            {
                if (exceptionMsgLog != null)
                {
                    exceptionMsgLog.log(LogLevel.SYSTEMERROR, e.TargetSite + e.Message + e.StackTrace + e.ToString());
                }
                onReceiveException(e.TargetSite + e.Message + e.StackTrace + e.ToString(), EXCEPTION_RECEIVE);
                return "";
            }
        }
        /// <summary>
        /// Replaces totalReadByte with a new array holding the old bytes followed by the new ones;
        /// 3 held plus 5 new gives 8. The lock on this keeps two appends on the same instance from
        /// interleaving.
        /// </summary>
        public void addByteToTotal(byte[] bytes)
        {
            if (bytes == null)
                return;
            try
            {
                lock (this)
                {
                    byte[] tmp = null;
                    int orginLen = 0;
                    if (totalReadByte != null)
                        orginLen = totalReadByte.Length;
                    if (orginLen != 0)
                        tmp = totalReadByte.Clone() as byte[];
                    totalReadByte = new byte[orginLen + bytes.Length];
                    if (orginLen > 0)
                        tmp.CopyTo(totalReadByte, 0);
                    bytes.CopyTo(totalReadByte, orginLen);
                }
            }
            catch (Exception e)
            {
                if (exceptionMsgLog != null)
                {
                    exceptionMsgLog.log(LogLevel.SYSTEMERROR, e.TargetSite + e.Message + e.StackTrace + e.ToString());
                }
                onReceiveException(e.TargetSite + e.Message + e.StackTrace + e.ToString(), EXCEPTION_RECEIVE);
            }
        }
        public void sendNetInfo(NetInfo obj)
        {
            try
            {
                // Serializes the NetInfo with MyToString and converts it with
                // CommonFunction.ObjectStringToBytes. A failure here goes down the same
                // send-exception path as a socket error.
                sendMsg(CommonFunction.ObjectStringToBytes(obj.MyToString()));
            }
            catch (Exception e)
            {
                if (exceptionMsgLog != null)
                {
                    exceptionMsgLog.log(LogLevel.SYSTEMERROR, e.TargetSite + e.Message + e.StackTrace + e.ToString());
                }
                onSendException(e.TargetSite + e.Message + e.StackTrace + e.ToString(), EXCEPTION_SEND);
            }
        }
        public void sendMsg(byte[] data)
        {
            try
            {
                // Locking conn keeps concurrent senders on one connection from interleaving their
                // bytes. A null conn makes lock throw ArgumentNullException, which the catch
                // reports as a send failure.
                lock (conn)
                {
                    int sendLen = 0;
                    int totalLen = data.Length;
                    // Socket.Send may accept fewer bytes than asked, so the loop sends the
                    // remainder from sendLen until all totalLen bytes are out.
                    while (sendLen < totalLen)
                    {
                        int singleLen = conn.Send(data, sendLen, totalLen - sendLen, SocketFlags.None);
                        sendLen = sendLen + singleLen;
                    }
                }
            }
            catch (Exception e)
            {
                if (exceptionMsgLog != null)
                {
                    exceptionMsgLog.log(LogLevel.SYSTEMERROR, e.TargetSite + e.Message + e.StackTrace + e.ToString());
                }
                onSendException(e.TargetSite + e.Message + e.StackTrace + e.ToString(), EXCEPTION_SEND);
            }
        }
    }
}
