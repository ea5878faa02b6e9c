// Stand-in, not the maker's servers: the wire side of the stand-in servers of stubs/Server. Records go out in
// their class's MyPropToString order; frames are those the client's BaseLib parsers read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using AuthCommon;
using BaseLib.TelnoRio.Communication;
using CommonClassLib;

namespace Server
{
    /// <summary>
    /// Writes and reads the client's record classes field by field, in the order their static MyPropToString
    /// names ('@' between fields, '^' between records).
    /// </summary>
    public static class Wire
    {
        public static string Fields(Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod("MyPropToString", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null)
                {
                    return (string)m.Invoke(null, null);
                }
            }
            throw new ArgumentException(type.Name + " has no MyPropToString");
        }

        public static string Line(object record)
        {
            return string.Join("@", Fields(record.GetType()).Split('@').Select(n => Get(record, n)).Select(v => v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(v, CultureInfo.InvariantCulture)));
        }

        public static string List<T>(IEnumerable<T> records)
        {
            return string.Join("^", records.Select(r => Line(r)));
        }

        public static T Read<T>(string line) where T : new()
        {
            return CommonClassLib.CommonFunction.ObjectListFromString<T>(Fields(typeof(T)), line).FirstOrDefault() ?? new T();
        }

        public static object Get(object record, string name)
        {
            PropertyInfo p = record.GetType().GetProperty(name);
            if (p != null)
            {
                return p.GetValue(record, null);
            }
            FieldInfo f = record.GetType().GetField(name);
            return f == null ? null : f.GetValue(record);
        }

        public static void Set(object record, string name, string value)
        {
            PropertyInfo p = record.GetType().GetProperty(name);
            FieldInfo f = p == null ? record.GetType().GetField(name) : null;
            Type type = p != null ? p.PropertyType : f != null ? f.FieldType : null;
            if (type == null)
            {
                throw new ArgumentException(record.GetType().Name + " has no field " + name);
            }
            object v = type == typeof(string) ? value : string.IsNullOrEmpty(value) ? Activator.CreateInstance(type) : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            if (p != null) p.SetValue(record, v, null); else f.SetValue(record, v);
        }

        /// <summary>
        /// A plain frame as CommonFunction.ObjectStringToBytes2 writes it; on a compressed link (the history
        /// server's) the frame is deflated and sent after NetworkLogic's length and code, as AyersParser reads it.
        /// </summary>
        public static byte[] Frame(string text, bool compressed)
        {
            byte[] frame = CommonClassLib.CommonFunction.ObjectStringToBytes2(text);
            if (!compressed)
            {
                return frame;
            }
            byte[] body = DataZipperFactory.getDataZipper().compress(frame);
            byte[] msg = new byte[8 + body.Length];
            BitConverter.GetBytes(body.Length).CopyTo(msg, 0);
            body.CopyTo(msg, 8);
            return msg;
        }
    }

    /// <summary>
    /// One client connection of a role: replies go back to it, and the role may keep what it learned (the user).
    /// </summary>
    public class Session
    {
        private readonly Socket socket;
        private readonly bool compressed;
        private readonly object sendLock = new object();

        public string User;
        public bool Closed;

        public Session(Socket socket, bool compressed)
        {
            this.socket = socket;
            this.compressed = compressed;
        }

        public void Close()
        {
            Closed = true;
            socket.Close();
        }

        public void Send(NetInfo info)
        {
            byte[] data = Wire.Frame(info.MyToString(), compressed);
            lock (sendLock)
            {
                try
                {
                    socket.Send(data);
                }
                catch (Exception)
                {
                    Closed = true;
                }
            }
        }
    }

    /// <summary>
    /// A role listening on one 127.0.0.1 port for the client's NetInfo messages in {(len=N)...} frames; the
    /// heartbeat (TEST0001) is read and dropped, every other message goes to Handle.
    /// </summary>
    public abstract class Role
    {
        private TcpListener listener;
        protected readonly List<Session> sessions = new List<Session>();
        protected readonly object sync = new object();

        public int Port { get; private set; }

        protected virtual bool Compressed => false;

        protected Role(int port)
        {
            Port = port;
        }

        public virtual void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, Port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Thread accept = new Thread(AcceptLoop) { IsBackground = true };
            accept.Start();
        }

        public virtual void Stop()
        {
            listener.Stop();
            lock (sync)
            {
                foreach (Session session in sessions.ToList())
                {
                    session.Close();
                }
            }
        }

        private void AcceptLoop()
        {
            while (true)
            {
                Socket socket;
                try
                {
                    socket = listener.AcceptSocket();
                }
                catch (Exception)
                {
                    return;
                }
                Thread t = new Thread(() => Serve(socket)) { IsBackground = true };
                t.Start();
            }
        }

        private void Serve(Socket socket)
        {
            Session session = new Session(socket, Compressed);
            lock (sync) sessions.Add(session);
            NetInfoParserV2 parser = new NetInfoParserV2(5 * 1024 * 1024);
            byte[] buffer = new byte[65536];
            try
            {
                int n;
                while ((n = socket.Receive(buffer)) > 0)
                {
                    foreach (byte[] msg in parser.parse(buffer, 0, n))
                    {
                        NetInfo request = new NetInfo();
                        request.MyReadString(Encoding.UTF8.GetString(msg, 8, BitConverter.ToInt32(msg, 0)));
                        if (request.code == CommandCode.HEARTBIT)
                        {
                            continue;
                        }
                        try
                        {
                            lock (sync)
                            {
                                Handle(session, request);
                            }
                        }
                        catch (Exception e)
                        {
                            // a request this stand-in can't read fails alone, as a failed command
                            Console.Error.WriteLine(GetType().Name + " " + request.code + ": " + e.Message);
                            session.Send(Error(request, ErrorCode.ERR_COMMON_0002, ErrorCode.ERR_COMMON_0002_MSG));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(GetType().Name + ": " + e.Message);
            }
            session.Closed = true;
            socket.Close();
            lock (sync) sessions.Remove(session);
        }

        protected abstract void Handle(Session session, NetInfo request);

        /// <summary>
        /// The reply to a request: its header back (compress too, so list replies are compressed as asked),
        /// success and the given body.
        /// </summary>
        public static NetInfo Reply(NetInfo request, string infoT)
        {
            return new NetInfo
            {
                code = request.code,
                localSystemCode = request.localSystemCode,
                systemCode = request.systemCode,
                todayCanUse = request.todayCanUse,
                errorCode = ErrorCode.SUCCESS,
                accountNo = request.accountNo,
                exchangeCode = request.exchangeCode,
                clientNo = request.clientNo,
                compress = request.compress,
                RequestNo = request.RequestNo,
                infoT = infoT,
            };
        }

        public static NetInfo Error(NetInfo request, string errorCode, string errorMsg)
        {
            NetInfo reply = Reply(request, "");
            reply.errorCode = errorCode;
            reply.errorMsg = errorMsg;
            return reply;
        }
    }
}
