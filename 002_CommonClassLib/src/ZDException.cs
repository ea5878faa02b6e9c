/*
 * Wraps a caught exception together with the module, class and method where it arose and a log
 * level, and can write an entry to a WriteLog while it is being built. The logging constructors
 * pass the exception to AnayException, which maps common exception types to a numeric code plus
 * two texts: a short Chinese description and a detail string. Socket errors, whether thrown
 * directly or carried as the inner exception of an IOException, go on to AnaySocketError, which
 * picks a text per SocketError value and returns the socket's own ErrorCode. When the code is not
 * -1, the log line is "module;class;method;" followed by the two texts; otherwise it holds the
 * exception's target site, message, stack trace and ToString.
 */
using System;
using System.IO;
using System.Security;
using System.Net.Sockets;

namespace CommonClassLib
{
    /// <summary>
    /// The context is held in the public fields below rather than in the base Exception. No
    /// constructor passes a message or inner exception to the base, so the base Message is the
    /// default text and InnerException is null; the wrapped exception is in ex.
    /// </summary>
    public class ZDException:Exception 
    {
        /// <summary>
        /// Selects whether a logging constructor writes an entry. Logging happens only for Write
        /// and only with a non-null log; NoWrite skips it, and the out-code constructor then
        /// reports 0.
        /// </summary>
        public enum ISWriteLog
        { 
            Write =0,
            NoWrite =1
        }

        /// <summary>
        /// 异常类对象
        /// </summary>
        public Exception ex;
        /// <summary>
        /// 异常对象转换成object类型
        /// </summary>
        public object exceptionObject;
        /// <summary>
        /// 出现异常的模块名
        /// </summary>
        public string modalName;
        /// <summary>
        /// 出现异常的类名
        /// </summary>
        public string className;
        /// <summary>
        /// 出现异常的方法名
        /// </summary>
        public string methodName;
        /// <summary>
        /// 记录日志
        /// </summary>
        public WriteLog  log;
        /// <summary>
        /// 记录日志的级别
        /// </summary>
        public int logLevel;

        /// <summary>
        /// 保存出现的异常
        /// </summary>
        /// <param name="e"></param>
        public ZDException(Exception e)
        {
            // Stores the exception only. The context fields stay null, logLevel stays 0, log stays
            // null and nothing is written.
            ex = e;
            exceptionObject = e;
        }

        /// <summary>
        /// 保存出现的异常及其所在的模块、类和方法
        /// </summary>
        /// <param name="e"></param>
        /// <param name="className"></param>
        /// <param name="methodName"></param>
        /// <param name="logLevel">记录日志的级别</param>
        public ZDException(Exception e, string modalName, string className, string methodName, int logLevel)
        {
            // Records the context without logging, and log stays null. A later copy through the
            // ZDException constructor can still log this data with a WriteLog supplied at that
            // point.
            ex = e;
            exceptionObject = e;
            this.modalName = modalName;
            this.className = className;
            this.methodName = methodName;
            this.logLevel = logLevel;
        }

        /// <summary>
        /// 构造类的实例，不输出错误对应的文本（2012-06-21）
        /// </summary>
        /// <param name="e"></param>
        /// <param name="modalName"></param>
        /// <param name="className"></param>
        /// <param name="methodName"></param>
        /// <param name="logLevel"></param>
        /// <param name="log"></param>
        /// <param name="isWriteLog"></param>
        /// <param name="errorCode"></param>
        public ZDException(Exception e, string modalName, string className, string methodName, int logLevel, WriteLog log, 
            ISWriteLog isWriteLog, out int errorCode)
        {
            // The fields are set before any logging, so the instance is fully populated even when
            // no entry is written.
            ex = e;
            exceptionObject = e;
            this.modalName = modalName;
            this.className = className;
            this.methodName = methodName;
            this.logLevel = logLevel;
            this.log = log;
            
            // Both conditions are needed: a null log with Write requested, or any log with
            // NoWrite, skips analysis entirely and sets errorCode to 0. A caller cannot tell this
            // 0 apart from the 0 that AnayException returns for an InvalidOperationException or an
            // unlisted socket error.
            if (this.log != null && isWriteLog == ISWriteLog.Write)
            {
                string outString = "";
                string errorString = "";
                // The code from AnayException is handed back through errorCode. For example, it is
                // 9004 for an ArgumentOutOfRangeException or the socket's ErrorCode for a
                // SocketException.
                errorCode =   AnayException(e, out outString, out errorString);
                if (errorCode != -1)
                {
                    // With modalName "A", className "B" and methodName "C", the entry starts
                    // "A;B;C;" and continues with the short text, a space and the detail text.
                    this.log.log(logLevel, this.modalName + ";" + this.className + ";" + this.methodName + ";" + 
                    outString+" "+errorString);
                }
                else
                {
                    // This branch applies only when the code is -1. It writes the raw target site,
                    // message, stack trace and ToString straight after the context, with no
                    // separators between them.
                    this.log.log(logLevel, this.modalName + ";" + this.className + ";" + this.methodName + ";" +
                  ex.TargetSite   + ex.Message + ex.StackTrace + ex.ToString());
                }             
            }
            else
            {
                errorCode = 0;
            }
        }

        /// <summary>
        ///  构造类的实例，输出错误对应的文本（2012-06-21）
        /// </summary>
        /// <param name="e"></param>
        /// <param name="modalName"></param>
        /// <param name="className"></param>
        /// <param name="methodName"></param>
        /// <param name="logLevel"></param>
        /// <param name="log"></param>
        /// <param name="isWriteLog"></param>
        public ZDException(Exception e, string modalName, string className, string methodName, int logLevel, WriteLog log, 
            ISWriteLog isWriteLog)
        {
            // Logs in the same way as the out-code constructor, but discards the code from
            // AnayException. When logging is skipped, nothing is computed.
            ex = e;
            exceptionObject = e;
            this.modalName = modalName;
            this.className = className;
            this.methodName = methodName;
            this.logLevel = logLevel;
            this.log = log;

            if (this.log != null && isWriteLog == ISWriteLog.Write)
            {
                string outString = "";
                string errorString = "";
                int errorCode = AnayException(e, out outString, out errorString);
                if (errorCode != -1)
                {
                    this.log.log(logLevel, this.modalName + ";" + this.className + ";" + this.methodName + ";" +
                    outString + " " + errorString);
                }
                else
                {
                    this.log.log(logLevel, this.modalName + ";" + this.className + ";" + this.methodName + ";" +
                        ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString());
                }            
            }
        }

        /// <summary>
        /// 构造类的实例，使用本类
        /// </summary>
        /// <param name="e"></param>
        /// <param name="log"></param>
        /// <param name="isWriteLog"></param>
        public ZDException(ZDException  e, WriteLog log, 
            ISWriteLog isWriteLog)
        {
            // Copies the context and logLevel from an existing ZDException but logs through the
            // log passed here, not through e.log. Passing null for e throws NullReferenceException
            // at this line.
            ex = e.ex;
            exceptionObject = e.exceptionObject;
            modalName = e.modalName;
            className = e.className;
            methodName = e.methodName;
            logLevel = e.logLevel;
            this.log = log;

            if (this.log != null && isWriteLog == ISWriteLog.Write)
            {
                string outString = "";
                string errorString = "";
                // The wrapped e.ex is analysed, not the outer ZDException. When e came from the
                // object constructor with a non-Exception value, e.ex is null. Requesting logging
                // then makes AnayException fall to its last branch, where reading e.Message throws
                // NullReferenceException.
                int errorCode = AnayException(e.ex, out outString, out errorString);
                if (errorCode != -1)
                {
                    this.log.log(logLevel, modalName + ";" + className+ ";" + methodName + ";" +
                    outString + " " + errorString);
                }
                else
                {
                    this.log.log(logLevel, modalName + ";" + className + ";" + methodName + ";" +
                     ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString());
                }
            
            }
        }

        /// <summary>
        /// 解析异常，返回对应的错误编码
        /// </summary>
        /// <param name="e"></param>
        /// <param name="outString"></param>
        /// <param name="errorString"></param>
        /// <returns>出现异常对应的错误编码</returns>
        public static int AnayException(Exception e, out string outString, out string errorString)
        {
            // The branch order matters. ArgumentNullException and ArgumentOutOfRangeException
            // derive from ArgumentException, and ObjectDisposedException derives from
            // InvalidOperationException, so the more specific tests come first. Moving the
            // ArgumentException test up would turn the codes 9001 and 9004 into 9006.
            if (e is ArgumentNullException)
            {
                ArgumentNullException argNullEx =(ArgumentNullException)e;
                
                // For example, an ArgumentNullException with ParamName "x" gives the text
                // "参数：x不能为空" and code 9001, with the stack trace as the detail.
                outString ="参数："+argNullEx.ParamName+"不能为空";
                errorString = argNullEx.StackTrace;
                return 9001;

            }
            else if (e is SocketException)
            {
                SocketException sEx =(SocketException) e;
              // A directly thrown socket error returns the socket's own ErrorCode, not a 900x
              // code, so the number a caller sees depends on the platform's socket error
              // numbering.
              return  AnaySocketError(sEx, out outString, out errorString);
              
            }
            else if (e is IOException)
            {
                IOException ioEx = (IOException)e;
                // Reads and writes on a network stream report socket failures as an IOException
                // that wraps a SocketException. Unwrapping it gives the same code and text as a
                // socket error thrown directly; only one level of wrapping is examined.
                if (ioEx.InnerException is SocketException)
                {
                    return AnaySocketError((SocketException)ioEx.InnerException, out outString, out errorString);
                }
                else
                {
                    // Any other I/O failure gets code 9002. Its short text names the failing
                    // method through TargetSite, and its detail holds the full exception text.
                    outString = "引发输入输出异常的方法："+ioEx.TargetSite;
                    errorString = ioEx.TargetSite + ioEx.Message + ioEx.StackTrace + ioEx.ToString();
                    return 9002;
                }
               
            }else if (e is ObjectDisposedException)
            {
                ObjectDisposedException ode=(ObjectDisposedException)e;
                // The text combines the exception's Source with the ObjectName supplied by the
                // thrower, and the code is 9003.
                outString = "在方法："+ode.Source +"中对象："+ode.ObjectName +" 已释放，不能使用；"; 
                errorString = ode.StackTrace;
                return 9003;
            }
            else if (e is ArgumentOutOfRangeException)
            {
                ArgumentOutOfRangeException aor = (ArgumentOutOfRangeException)e;
                // ActualValue is null when the thrower did not supply one, and the text then
                // simply ends in "=". The code is 9004.
                outString = "在方法："+aor.Source+"中引发异常的参数："+aor.ParamName+"="+aor.ActualValue;
                errorString = aor.StackTrace;
                return 9004;
            }
            else if (e is SecurityException)
            {
                SecurityException s = (SecurityException)e;
                // Action and Demanded are appended through their string forms, so a null Demanded
                // leaves an empty spot after the colon. The code is 9005.
                outString = "在方法：" + s.Source +"中引发安全异常："+"操作："+s.Action+"操作需要的权限："+s.Demanded;
                errorString = s.StackTrace;
                return 9005;
            }
            else if (e is ArgumentException)
            {
                ArgumentException ae = (ArgumentException)e;
                // Plain ArgumentException and any subclass not tested above reach this branch and
                // get 9006, with only Source and ParamName in the short text.
                outString = "在方法：" + ae.Source + "中引发异常的参数：" + ae.ParamName;
                errorString = ae.StackTrace;
                return 9006;
            }
            else if (e is InvalidOperationException)
            {
                // This branch has no return of its own, so control continues into the block after
                // the if chain.
                InvalidOperationException trip = (InvalidOperationException)e;
                     outString = "在方法：" + trip.TargetSite + "中引发非法的操作异常";
                errorString = trip.StackTrace;
            }
            else
            {
                // Any exception type not listed gets code 100001. Its own Message is the short
                // text and the full exception text is the detail.
                outString = e.Message;
                errorString =e.TargetSite+e.Message+e.StackTrace+e.ToString();
                return 100001;
            }
            {
                // This block is reached only from the InvalidOperationException branch. It
                // replaces the short text with an empty string and returns 0.
                outString = "";
                errorString = e.TargetSite + e.Message + e.StackTrace + e.ToString();
                return 0;
            }
           
        }

        /// <summary>
        /// 对sokcet异常进行分析（2012-06-21）
        /// 【1】将sokcect异常作为通用异常处理（注：还存在嵌套异常未处理）
        /// 【2】扩展可以进行信息提示，保证用户能够知道有异常发生date20120521
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="outString"></param>
        /// <param name="errorString">错误详细信息：源方法+异常信息（异常源+异常信息+堆栈+异常本身）</param>
        /// <returns></returns>
        public static int AnaySocketError(SocketException ex, out string outString, out string errorString)
        {
            // Compares SocketErrorCode against a fixed set of SocketError values, each with its
            // own Chinese text. Every listed branch builds the detail string the same way and
            // returns ex.ErrorCode. Because each test compares against a distinct value, the order
            // of the branches does not change the result.
            if (ex.SocketErrorCode == SocketError.AccessDenied)
            {
                outString = "已试图通过被其访问权限禁止的方式访问 Socket。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.ConnectionAborted)
            {
                outString = "此连接由 .NET Framework 或基础套接字提供程序中止。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.Disconnecting)
            {
                outString = "正常关机正在进行中。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.Fault)
            {
                outString = "基础套接字提供程序检测到无效的指针地址。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.HostDown)
            {
                outString = "由于远程主机被关闭，操作失败。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.HostNotFound)
            {
                outString = "无法识别这种主机。该名称不是正式的主机名或别名。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.HostUnreachable)
            {
                outString = "没有到指定主机的网络路由。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.InProgress)
            {
                outString = "阻止操作正在进行中。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.Interrupted)
            {
                outString = "已取消阻止 Socket 调用的操作。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.InvalidArgument)
            {
                outString = "给 Socket 成员提供了一个无效参数。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.IOPending)
            {
                outString = "应用程序已启动一个无法立即完成的重叠操作。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.IsConnected)
            {
                outString = "Socket 已连接。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.MessageSize)
            {
                outString = "数据报太长。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.NetworkDown)
            {
                outString = "网络不可用。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.NetworkReset)
            {
                // The text for NetworkReset describes only the keep-alive case, although the
                // socket code itself is passed through unchanged.
                outString = "应用程序试图在已超时的连接上设置 KeepAlive。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.NetworkUnreachable)
            {
                outString = "不存在到远程主机的路由。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.NoBufferSpaceAvailable)
            {
                outString = "没有可用于 Socket 操作的可用缓冲区空间。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.NoData)
            {
                outString = "在名称服务器上找不到请求的名称或 IP 地址。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.NoRecovery)
            {
                outString = "错误不可恢复或找不到请求的数据库。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.NotConnected)
            {
                outString = "应用程序试图发送或接收数据，但是 Socket 未连接。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.NotInitialized)
            {
                outString = "尚未初始化基础套接字提供程序。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.NotSocket)
            {
                outString = "对非套接字尝试 Socket 操作。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.OperationAborted)
            {
                outString = "由于 Socket 已关闭，重叠的操作被中止。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.OperationNotSupported)
            {
                outString = "协议族不支持地址族。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.ProcessLimit)
            {
                outString = "正在使用基础套接字提供程序的进程过多。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.ProtocolFamilyNotSupported)
            {
                outString = "未实现或未配置协议族。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.ProtocolNotSupported)
            {
                outString = "未实现或未配置协议。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.ProtocolOption)
            {
                outString = "对 Socket 使用了未知、无效或不受支持的选项或级别。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.ProtocolType)
            {
                outString = "此 Socket 的协议类型不正确。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.Shutdown)
            {
                outString = "发送或接收数据的请求未得到允许，因为 Socket 已被关闭。 ";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.SocketError)
            {
                // SocketError.SocketError is the catch-all value of the enumeration. It is still
                // matched explicitly here, so it gets its own text and returns ex.ErrorCode
                // instead of 0.
                outString = "发生了未指定的 Socket 错误。 ";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.SocketNotSupported)
            {
                outString = "在此地址族中不存在对指定的套接字类型的支持。 ";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.SystemNotReady)
            {
                outString = "网络子系统不可用。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.TimedOut)
            {
                outString = "连接尝试超时，或者连接的主机没有响应。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.TooManyOpenSockets)
            {
                outString = "基础套接字提供程序中打开的套接字太多。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.TryAgain)
            {
                outString = "无法解析主机名。请稍后重试。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.TypeNotFound)
            {
                outString = "未找到指定的类。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.VersionNotSupported)
            {
                outString = "基础套接字提供程序的版本超出范围。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.WouldBlock)
            {
                outString = "对非阻止性套接字的操作不能立即完成。";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.ConnectionRefused)
            {
                // ConnectionRefused and ConnectionReset are checked last. Since each comparison is
                // exact, their position does not affect which branch is taken.
                outString = "远程主机正在主动拒绝连接。查看设置是否正确！";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else if (ex.SocketErrorCode == SocketError.ConnectionReset)
            {
                outString = "此连接由远程对等计算机重置！";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return ex.ErrorCode;
            }
            else
            {
                // Values not listed, for example SocketError.AddressAlreadyInUse, return 0 with an
                // empty short text. The calling constructors then take the formatted branch,
                // because 0 is not -1.
                outString = "";
                errorString = ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString();
                return 0;
            }
          
        }
        

        /// <summary>
        /// 把oject对象转换成 exception 类型
        /// </summary>
        /// <param name="oe"></param>
        public ZDException(object  oe)
        {
            // Accepts any thrown value. ex is set only when the value is an Exception; otherwise
            // ex stays null and only exceptionObject holds it. Nothing is logged, and the context
            // fields stay null.
            exceptionObject = oe;
            if (oe is Exception )
            {
               ex = oe as Exception ;
            }         
        }
    }
}
